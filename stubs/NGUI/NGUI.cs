// Stand-in for NGUI, the UI kit the game's views are built with: not NGUI, only the members the game's scripts call.
// Widgets hold their state (text, sprite, colour, alpha, depth), UIEventListener keeps the delegates it is handed,
// tweens move their value over frames; nothing is drawn.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class UIDrawCall
{
	public int renderQueue;
}

public class UIWidget : MonoBehaviour
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	public Color color = Color.white;
	public int depth;
	public int width = 100, height = 100;
	public Pivot pivot = Pivot.Center;

	public float alpha { get { return color.a; } set { color.a = value; } }
	public GameObject cachedGameObject { get { return gameObject; } }
	public Transform cachedTransform { get { return transform; } }

	// Nothing is drawn, so no widget is ever in a draw call.
	public UIDrawCall drawCall { get { return null; } }
}

public class UILabel : UIWidget
{
	public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

	public string text = "";
	public int fontSize = 16;
	public FontStyle fontStyle;
	public Font trueTypeFont;
	public Overflow overflowMethod;
}

public class UISpriteData
{
	public string name;
	public int width, height;
}

public class UIAtlas : MonoBehaviour
{
	// The atlas art is not held: every sprite asked for is a blank placeholder.
	public UISpriteData GetSprite(string name) { return new UISpriteData { name = name }; }
}

public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName = "";
	public float fillAmount = 1f;
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
}

public class UIPanel : MonoBehaviour
{
	public Vector4 clipRange;
	public int depth;
}

public class UIButton : MonoBehaviour
{
	public Color disabledColor = Color.gray;
}

public class UIButtonScale : MonoBehaviour
{
	public Vector3 hover = new Vector3(1.1f, 1.1f, 1.1f);
	// This game's NGUI adds a base scale that the hover and press scales multiply.
	public Vector3 MScale = Vector3.one;
}

public class UIPlaySound : MonoBehaviour
{
	public AudioClip audioClip;
}

public class UIToggle : MonoBehaviour
{
	public bool value;
}

public class UIInput : MonoBehaviour
{
	public string value = "";
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void FloatDelegate(GameObject go, float delta);

	public VoidDelegate onClick;

	// The listener on the object, added the first time it is asked for.
	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		return listener != null ? listener : go.AddComponent<UIEventListener>();
	}
}

public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut }

	public Method method = Method.Linear;
	public float delay, duration = 1f;
	float factor, started = -1f, lastRealtime = -1f;

	// NGUI's tweens run on real time, so a paused game still animates its UI.
	void Update()
	{
		float now = Time.realtimeSinceStartup;
		float delta = lastRealtime < 0f ? 0f : now - lastRealtime;
		lastRealtime = now;
		if (started < 0f) started = now + delay;
		if (now < started) return;
		factor = duration > 0f ? Mathf.Clamp01(factor + delta / duration) : 1f;
		OnUpdate(Ease(factor));
		if (factor >= 1f) enabled = false;
	}

	float Ease(float f)
	{
		switch (method)
		{
			case Method.EaseIn: return 1f - Mathf.Sin(0.5f * Mathf.PI * (1f - f));
			case Method.EaseOut: return Mathf.Sin(0.5f * Mathf.PI * f);
			case Method.EaseInOut: return f - Mathf.Sin(f * 2f * Mathf.PI) / (2f * Mathf.PI);
			default: return f;
		}
	}

	// Back to the start: the value returns to its beginning and the tween runs again from there.
	public void Reset()
	{
		factor = 0f;
		started = -1f;
		lastRealtime = -1f;
		OnUpdate(0f);
		enabled = true;
	}

	protected abstract void OnUpdate(float factor);
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	protected override void OnUpdate(float f) { transform.localPosition = from * (1f - f) + to * f; }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;
	protected override void OnUpdate(float f) { transform.localScale = from * (1f - f) + to * f; }
}

public class TweenAlpha : UITweener
{
	public float from = 1f, to = 1f;

	protected override void OnUpdate(float f)
	{
		UIWidget w = GetComponent<UIWidget>();
		if (w != null) w.alpha = Mathf.Lerp(from, to, f);
	}
}

public class TweenVolume : UITweener
{
	public float from = 1f, to = 1f;

	protected override void OnUpdate(float f)
	{
		AudioSource source = GetComponent<AudioSource>();
		if (source != null) source.volume = Mathf.Lerp(from, to, f);
	}
}

public class UICenterOnChild : MonoBehaviour
{
	// This game's NGUI lets the caller name the child to center on.
	public Transform closestObj;

	// Moves the panel so that the chosen child stands at its centre.
	public void Recenter()
	{
		if (closestObj != null) transform.localPosition = -closestObj.localPosition;
	}
}

public class UIDraggablePanel : MonoBehaviour
{
	public void ResetPosition() { transform.localPosition = Vector3.zero; }
}

public static class NGUITools
{
	public static float soundVolume = 1f;

	public static GameObject AddChild(GameObject parent)
	{
		var go = new GameObject("GameObject");
		if (parent != null)
		{
			go.transform.parent = parent.transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localRotation = Quaternion.identity;
			go.transform.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	public static T AddWidget<T>(GameObject go) where T : UIWidget
	{
		GameObject child = AddChild(go);
		child.name = typeof(T).Name;
		return child.AddComponent<T>();
	}

	public static UISprite AddSprite(GameObject go, UIAtlas atlas, string spriteName)
	{
		UISprite sprite = AddWidget<UISprite>(go);
		sprite.atlas = atlas;
		sprite.spriteName = spriteName;
		return sprite;
	}
}

public static class NGUIText
{
	// Removes NGUI's markup: colours such as [ff0000], [-], and [b], [i], [u], [s], [sub], [sup] and their ends.
	public static string StripSymbols(string text)
	{
		return text == null ? null : Regex.Replace(text, @"\[(?:[0-9a-fA-F]{6}|[0-9a-fA-F]{8}|-|/?(?:b|i|u|s|sub|sup))\]", "");
	}
}

public class BetterList<T> : IEnumerable<T>
{
	readonly List<T> items = new List<T>();

	public int size { get { return items.Count; } }
	public T this[int i] { get { return items[i]; } set { items[i] = value; } }
	public void Add(T item) { items.Add(item); }
	public bool Contains(T item) { return items.Contains(item); }
	public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }
	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
}
