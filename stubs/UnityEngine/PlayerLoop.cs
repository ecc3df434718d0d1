// Stand-in for the Unity engine's player loop: not the engine. It does what the engine does each frame for the
// scripts: Start, FixedUpdate, Update, due Invokes, coroutines, LateUpdate, then the Destroys asked for.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		// The length of one frame before Time.timeScale, in seconds.
		public static float frameTime = 1f / 30f;
		static readonly List<(Object target, float at)> pendingDestroys = new List<(Object, float)>();

		internal static void ScheduleDestroy(Object obj, float delay) { pendingDestroys.Add((obj, Time.time + delay)); }

		// Runs one frame.
		public static void Frame()
		{
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += frameTime;

			foreach (MonoBehaviour b in Running().Where(b => !b.started))
			{
				if (!b.isActiveAndEnabled || b.destroyed) continue;
				b.started = true;
				b.Call("Start");
			}
			if (Time.timeScale > 0f) Each("FixedUpdate");
			Each("Update");
			foreach (MonoBehaviour b in AllBehaviours()) if (!b.destroyed) b.RunInvokes();
			foreach (MonoBehaviour b in AllBehaviours()) if (!b.destroyed) b.RunCoroutines();
			Each("LateUpdate");

			foreach (var d in pendingDestroys.ToList())
			{
				if (d.at > Time.time) continue;
				pendingDestroys.Remove(d);
				if (d.target) d.target.DestroyNow();
			}
		}

		// Runs frames until the condition holds or the frame count is spent; true if it held.
		public static bool RunUntil(System.Func<bool> condition, int maxFrames)
		{
			for (int i = 0; i < maxFrames; i++)
			{
				if (condition()) return true;
				Frame();
			}
			return condition();
		}

		// Destroys every object of the scene and starts the clock again, as loading a new scene would.
		public static void Reset()
		{
			GameObject.UnloadScene();
			pendingDestroys.Clear();
			Time.time = 0f;
			Time.deltaTime = 0f;
			Time.timeScale = 1f;
			Application.loadedLevelName = "";
		}

		static List<MonoBehaviour> AllBehaviours() { return GameObject.Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList(); }

		static List<MonoBehaviour> Running() { return AllBehaviours().Where(b => b.isActiveAndEnabled).ToList(); }

		static void Each(string message)
		{
			foreach (MonoBehaviour b in Running())
				if (!b.destroyed && b.started && b.isActiveAndEnabled) b.Call(message);
		}
	}
}
