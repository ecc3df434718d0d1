/*
 * Lists the 25 assistant levels in order, so dat[i] has id i + 1. The datas property returns this
 * same array reference.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class AssistantInfoData{

	/// <summary>
	/// The arguments are id, n2o, dash, magnet, times and buy id. After level 1, which has no
	/// purchase, each level adds 0.5 to one duration in turn and 0.01 to times. For example, level
	/// 5 is 1, 0.5, 0.5 with 0.13, bought through id 77.
	/// </summary>
	public static readonly AssistantInfo[] dat=new AssistantInfo[]{
		//消火器,加速板,磁铁,金币加成
		new AssistantInfo(1,0f,0f,0f,0f,null),
		new AssistantInfo(2,0.5f,0f,0f,0.1f,74),
		new AssistantInfo(3,0.5f,0.5f,0f,0.11f,75),
		new AssistantInfo(4,0.5f,0.5f,0.5f,0.12f,76),
		new AssistantInfo(5,1f,0.5f,0.5f,0.13f,77),
		new AssistantInfo(6,1f,1f,0.5f,0.14f,78),
		new AssistantInfo(7,1f,1f,1f,0.15f,79),
		new AssistantInfo(8,1.5f,1f,1f,0.16f,80),
		new AssistantInfo(9,1.5f,1.5f,1f,0.17f,81),
		new AssistantInfo(10,1.5f,1.5f,1.5f,0.18f,82),
		new AssistantInfo(11,2f,1.5f,1.5f,0.19f,83),
		new AssistantInfo(12,2f,2f,1.5f,0.2f,84),
		new AssistantInfo(13,2f,2f,2f,0.21f,85),
		new AssistantInfo(14,2.5f,2f,2f,0.22f,86),
		new AssistantInfo(15,2.5f,2.5f,2f,0.23f,87),
		new AssistantInfo(16,2.5f,2.5f,2.5f,0.24f,88),
		new AssistantInfo(17,3f,2.5f,2.5f,0.25f,89),
		new AssistantInfo(18,3f,3f,2.5f,0.26f,90),
		new AssistantInfo(19,3f,3f,3f,0.27f,91),
		new AssistantInfo(20,3.5f,3f,3f,0.28f,92),
		new AssistantInfo(21,3.5f,3.5f,3f,0.29f,93),
		new AssistantInfo(22,3.5f,3.5f,3.5f,0.3f,94),
		new AssistantInfo(23,4f,3.5f,3.5f,0.31f,95),
		new AssistantInfo(24,4f,4f,3.5f,0.32f,96),
		new AssistantInfo(25,4f,4f,4f,0.33f,97)
	};
	public static AssistantInfo[] datas { get { return dat; } }
}
