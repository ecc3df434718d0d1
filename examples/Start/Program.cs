// The start: does the engine's part for the game's first two scenes and no more. It makes the first scene's object,
// Welcome, with the AudioSource the scene gives it, runs the player loop until Welcome asks for the next scene, then
// makes the preload scene's object and runs the loop until it asks for the common scene, whose screens come from
// prefabs (engine assets). It prints each scene asked for, the screen scale and what the preload loaded.
using System;
using UnityEngine;

class Program
{
	// Runs the player loop until the scene's script asks for the next scene; ends the program if it never does.
	static void RunUntilASceneIsAskedFor(string asker)
	{
		if (!PlayerLoop.RunUntil(() => Application.loadedLevelName != "", 600))
		{
			Console.WriteLine(asker + " asked for no scene.");
			Environment.Exit(1);
		}
	}

	static void Main()
	{
		// As a scene loads: the object's fields are set before its Awake runs.
		var go = new GameObject("Welcome");
		go.SetActive(false);
		Welcome welcome = go.AddComponent<Welcome>();
		welcome.sound = go.AddComponent<AudioSource>();
		go.SetActive(true);

		RunUntilASceneIsAskedFor("Welcome");
		Console.WriteLine("Scene asked for: " + Application.loadedLevelName);
		Console.WriteLine("Screen " + Screen.width + "x" + Screen.height + ", scale: xScale=" + Constant.xScale + " yScale=" + Constant.yScale + " yScaleInverse=" + Constant.yScaleInverse);

		// The preload scene replaces the first one.
		PlayerLoop.Reset();
		new GameObject("Preload").AddComponent<Preload>();
		RunUntilASceneIsAskedFor("The preload");
		Console.WriteLine("Scene asked for: " + Application.loadedLevelName + " (screen " + (SceneConstant.SceneIndex)SceneConstant.sceneIndex + ")");
		Console.WriteLine("Loaded: coins=" + GameSettings.CountCoin + " diamonds=" + GameSettings.CountDiamond + " main car=" + GameSettings.MAIN_CAR_ID + " demo deadline passed=" + Constant.IsDeadTime());
	}
}
