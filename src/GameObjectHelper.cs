/*
 * Turns NGUI nodes into buttons. AddButtonScript gives a node a collider if it has none, plus a
 * ButtonScript whose OnClick plays the click sound and then runs the action.
 * AddButtonScriptInChild first reaches the node by path, and UIHide deactivates a node.
 */
using System;
using UnityEngine;
using Game;

public static class GameObjectHelper
{
	public enum BtnType { Normal }

	// The click script NGUI taps reach through OnClick.
	public class ButtonScript : MonoBehaviour
	{
		public Action onClick;
		public bool playSound;

		void OnClick()
		{
			if (playSound)
			{
				SoundManager.Instance.Play("sfx/fx_click");
			}
			// Runs after the sound; a button added with a null action throws here.
			onClick();
		}
	}

	// A collider the object lacks is sized to its widget scaled by colliderScaleX/Y.
	public static void AddButtonScript(GameObject go, Action onClick, BtnType type = BtnType.Normal,
		bool playSound = true, float colliderScaleX = 1f, float colliderScaleY = 1f)
	{
		var widget = go.GetComponent<UIWidget>();
		// A collider already on the node is left as it is, and the scale arguments then have no
		// effect.
		if (go.GetComponent<BoxCollider>() == null)
		{
			go.AddComponent<BoxCollider>();
			if (widget != null)
			{
				widget.boxColliderScaleX = colliderScaleX;
				widget.boxColliderScaleY = colliderScaleY;
				widget.ResizeCollider();
			}
		}
		// A ButtonScript already on the node is reused, so a second call replaces its action and
		// sound setting rather than adding a second script.
		var button = go.AddMissingComponent<ButtonScript>();
		button.onClick = onClick;
		button.playSound = playSound;
	}

	public static void AddButtonScriptInChild(Transform root, string path, Action onClick, BtnType type = BtnType.Normal,
		bool playSound = true, float colliderScaleX = 1f, float colliderScaleY = 1f)
	{
		AddButtonScript(root.Find(path).gameObject, onClick, type, playSound, colliderScaleX, colliderScaleY);
	}

	public static void UIHide(Transform t)
	{
		t.gameObject.SetActive(false);
	}
}
