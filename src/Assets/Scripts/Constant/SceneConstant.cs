/*
 * Tracks which screen of the common scene is open, switches between screens and keeps a stack of
 * earlier screens for going back. CreateScene records the index and creates the matching
 * controller under commonController, so commonController must be registered first. ShowCommonScene
 * clears the stack and loads the scene, and leaves sceneIndex as the screen to open once loading
 * is done.
 */
using UnityEngine;
using System.Collections.Generic;

public class SceneConstant
{
	// 公共场景: 车库背景和各界面都在这个场景里, 比赛结束后回到这里
	public const string COMMON_SCENE = "CommonScene";

	// 公共场景中的界面: 主界面、关卡、车库
	public enum SceneIndex
	{
		LOAD = 0,
		LEVEL = 1,
		DRIVE = 2
	};

	// 公共场景载入后要打开的界面
	public static int sceneIndex = (int)SceneIndex.LOAD;

	// 公共场景的控制器, 由CommonController自己登记
	public static CommonController commonController;

	public static CommonController COMMON_CONTROLLER_CLASS
	{
		get { return commonController; }
	}

	// 打开当前界面之前的界面, 返回时逐个回去
	private static Stack<int> lastSceneIndexes = new Stack<int>();

	/**
	 * 打开公共场景中的界面
	 */
	public static void CreateScene(int index)
	{
		sceneIndex = index;
		switch (index) {
		case (int)SceneIndex.LEVEL:
			LevelController.Create(commonController);
			break;
		case (int)SceneIndex.DRIVE:
			CarController.Create(commonController);
			break;
		// Any index other than LEVEL and DRIVE, including LOAD, opens the primary screen.
		default:
			PrimaryController.Create(commonController);
			break;
		}
	}

	/**
	 * 关闭当前界面并打开另一个界面, 记下返回时要回到的界面
	 */
	public static void ReplaceScene(AbstractController controller, int lastIndex, int index)
	{
		// The previous index is pushed before the current controller is removed, and
		// ReplaceLastScene pops it.
		lastSceneIndexes.Push(lastIndex);
		controller.Remove();
		CreateScene(index);
	}

	/**
	 * 关闭当前界面并回到打开它的界面, 没有记录时回主界面
	 */
	public static void ReplaceLastScene(AbstractController controller)
	{
		// An empty stack falls back to LOAD, which opens the primary screen.
		int index = (int)SceneIndex.LOAD;
		if (lastSceneIndexes.Count > 0) {
			index = lastSceneIndexes.Pop();
		}
		controller.Remove();
		CreateScene(index);
	}

	/**
	 * 从比赛等场景回到公共场景, 并打开指定的界面
	 */
	public static void ShowCommonScene(int index)
	{
		// The stack is cleared so that going back from the reopened screen leads to the primary
		// screen, not to indexes pushed before the reload.
		lastSceneIndexes.Clear();
		sceneIndex = index;
		Application.LoadLevel(COMMON_SCENE);
	}
}
