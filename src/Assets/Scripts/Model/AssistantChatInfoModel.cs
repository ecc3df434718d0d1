/*
 * Returns the localized text of a chat line for a scene and method, or an empty string when no
 * line fits.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AssistantChatInfoModel{

	public static string GetChatInfo(string scene_str,string method_str){
		for(int i = 0; i < AssistantChatInfoData.dat.Length; i++) {
			AssistantChatInfo[] infos = AssistantChatInfoData.dat[i];
            if (infos[0].scene.Equals(scene_str)) {
				// For random, it picks evenly among the group's random lines, because Range
				// excludes its int upper bound. Otherwise the first line with that method wins;
				// for example, coup and rank give text 665.
				if(method_str.Equals(AssistantChatInfo.MethodEnum.random.ToString())){
					List<AssistantChatInfo> chat_infos = new List<AssistantChatInfo> ();
					foreach(AssistantChatInfo info in infos){
						if(info.method.Equals(method_str)){
							chat_infos.Add(info);
						}
					}
					if(chat_infos.Count>0){
						return i18n.GetString (chat_infos [UnityEngine.Random.Range (0, chat_infos.Count)].text_id);
					}
					return string.Empty;
				} else {
					foreach(AssistantChatInfo info in infos){
						if(info.method.Equals(method_str)){
							return i18n.GetString (info.text_id);
						}
					}
				}
			}
		}
		return string.Empty;
	}
}
