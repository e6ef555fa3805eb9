/*
 * Fades this object in from transparent to opaque over half a second, after hiding platform ads
 * and the feature view, then runs the caller's callback once the fade ends. Awake hides the
 * object, so it shows only during a transition.
 */
using UnityEngine;
using System.Collections;

public class TransitionManager : SingletonComponent<TransitionManager> {
	protected override void Awake ()
	{
		base.Awake ();
		gameObject.active = false;
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Transition(EventDelegate.Callback callback, bool playSound = true) {
		DoodlePlatform.HideAds ();
		DoodlePlatform.HideFeatureview ();

		gameObject.active = true;
		// Reuses a TweenAlpha already on the object, so repeated transitions share one tween.
		TweenAlpha ta = NGUITools.AddMissingComponent<TweenAlpha> (gameObject);
		ta.from = 0f;
		ta.to = 1f;
		ta.duration = 0.5f;
		ta.Play ();

		// The true flag makes the callback one-shot, so earlier callbacks don't fire again on
		// later fades.
		EventDelegate.Add (ta.onFinished, callback, true);
	}

	IEnumerator TransitionC (EventDelegate.Callback callback) {
		yield return new WaitForSeconds (0.5f);
		callback.Invoke ();
	}
}
