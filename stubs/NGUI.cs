// Stand-in for the NGUI widgets and tweens and for the publisher's platform SDK (DoodlePlatform):
// only the members the game's scripts call. Tweens advance with StandIn.Step frames.
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : MonoBehaviour { public int depth; }

public class UIWidget : MonoBehaviour
{
	public Color color = new Color(1f, 1f, 1f);
	public int width = 100, height = 100;
	public float boxColliderScaleX = 1f, boxColliderScaleY = 1f;

	public void ResizeCollider()
	{
		var collider = GetComponent<BoxCollider>();
		if (collider != null) collider.size = new Vector3(width * boxColliderScaleX, height * boxColliderScaleY, 0f);
	}
}

public class UISprite : UIWidget { public string spriteName; }

public abstract class UITweener : MonoBehaviour
{
	public enum Style { Once }
	public Style style = Style.Once;
	public float duration = 1f;
	public float factor;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	public void Play() { factor = 0f; enabled = true; OnUpdate(0f); }

	void Update()
	{
		factor += duration > 0f ? Time.deltaTime / duration : 1f;
		OnUpdate(factor < 1f ? factor : 1f);
		if (factor >= 1f) { enabled = false; EventDelegate.Execute(onFinished); }
	}

	protected abstract void OnUpdate(float f);
}

public class TweenAlpha : UITweener
{
	public float from = 1f, to = 1f, value = 1f;
	/// <summary>
	/// Only value changes; NGUI's TweenAlpha also applies the alpha to the widget or panel it is
	/// on.
	/// </summary>
	protected override void OnUpdate(float f) { value = from + (to - from) * f; }
}

public class TweenScale : UITweener
{
	public Vector3 from = new Vector3(1f, 1f, 1f), to = new Vector3(1f, 1f, 1f);
	protected override void OnUpdate(float f) { transform.localScale = new Vector3(from.x + (to.x - from.x) * f, from.y + (to.y - from.y) * f, from.z + (to.z - from.z) * f); }
}

public static class NGUITools
{
	public static T AddMissingComponent<T>(this GameObject go) where T : Component
	{
		return go.GetComponent<T>() ?? go.AddComponent<T>();
	}
}

public class EventDelegate
{
	public delegate void Callback();
	public Callback callback;
	public bool oneShot;

	// The same callback is not added twice.
	public static void Add(List<EventDelegate> list, Callback callback, bool oneShot)
	{
		if (!list.Exists(d => d.callback == callback)) list.Add(new EventDelegate { callback = callback, oneShot = oneShot });
	}

	public static void Execute(List<EventDelegate> list)
	{
		foreach (var d in list.ToArray())
		{
			if (d.oneShot) list.Remove(d);
			d.callback();
		}
	}
}

public static class DoodlePlatform
{
	public static bool goodPhone, adsHidden, featureviewHidden;
	public static string ratedAppId;

	public static bool IsGoodPhone() { return goodPhone; }
	public static void HideAds() { adsHidden = true; }
	public static void HideFeatureview() { featureviewHidden = true; }
	public static void Rate(string appId) { ratedAppId = appId; }
}
