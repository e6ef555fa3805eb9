using UnityEngine;

namespace player.Util.ngui
{
	public static class TweenExtensions
	{
		// The tween is reused on the object; oneShot drops onFinished once it has run.
		public static TweenScale AddScaleTween(this GameObject go, float from, float to, float duration,
			UITweener.Style style, bool oneShot, EventDelegate.Callback onFinished)
		{
			TweenScale tween = go.AddMissingComponent<TweenScale>();
			tween.from = new Vector3(from, from, from);
			tween.to = new Vector3(to, to, to);
			tween.duration = duration;
			tween.style = style;
			EventDelegate.Add(tween.onFinished, onFinished, oneShot);
			tween.Play();
			return tween;
		}
	}
}
