// The start: does the engine's part for the game's first scene and no more. It makes the scene's object, Welcome,
// with the AudioSource the scene gives it, runs the player loop until Welcome asks for the next scene, and prints
// that scene and the screen scale Welcome worked out.
using System;
using UnityEngine;

class Program
{
	static void Main()
	{
		// As a scene loads: the object's fields are set before its Awake runs.
		var go = new GameObject("Welcome");
		go.SetActive(false);
		Welcome welcome = go.AddComponent<Welcome>();
		welcome.sound = go.AddComponent<AudioSource>();
		go.SetActive(true);

		if (!PlayerLoop.RunUntil(() => Application.loadedLevelName != "", 600))
		{
			Console.WriteLine("Welcome asked for no scene.");
			Environment.Exit(1);
		}
		Console.WriteLine("Scene asked for: " + Application.loadedLevelName);
		Console.WriteLine("Screen " + Screen.width + "x" + Screen.height + ", scale: xScale=" + Constant.xScale + " yScale=" + Constant.yScale + " yScaleInverse=" + Constant.yScaleInverse);
	}
}
