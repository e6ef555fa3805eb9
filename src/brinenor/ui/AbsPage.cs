/*
 * Base of every UI page, holding its lifetime, kind, top-bar flag and the view the constructor
 * builds. Show and Close only switch the view's root on and off, and overrides call base to keep
 * that. InitButton turns a child, found by path, into a button.
 */
using UnityEngine;

namespace brinenor.ui
{
	// Globle pages survive DalmeDorManager.ClearOnLoading; Local ones are destroyed by it.
	public enum UILife { Globle, Local }

	public enum PageType { FullScreen, Dialogue, Anchor }

	public abstract class AbsPage
	{
		public UILife life;
		public PageType pageType;
		public bool hasTopbar;
		public string prefabName;
		public AbsPage LastPage;
		public GameObject GameObject;
		public Transform panelTrans;
		public UIPanel panel;

		// Builds the view from Resources/UI/<prefabName>, initiates it once and leaves it hidden.
		public AbsPage(UILife life, PageType pageType, bool hasTopbar, string prefabName)
		{
			this.life = life;
			this.pageType = pageType;
			this.hasTopbar = hasTopbar;
			this.prefabName = prefabName;
			GameObject = (GameObject)Object.Instantiate(Resources.Load("UI/" + prefabName));
			panelTrans = GameObject.transform;
			panel = GameObject.GetComponent<UIPanel>();
			// Runs inside the base constructor, before the subclass's constructor body. Initiate
			// can use panelTrans and field initializers, but not fields that the subclass
			// constructor assigns.
			Initiate();
			GameObject.SetActive(false);
		}

		protected virtual void Initiate()
		{
		}

		public virtual void Show(params object[] parms)
		{
			GameObject.SetActive(true);
		}

		public virtual void Close()
		{
			GameObject.SetActive(false);
		}

		protected void InitButton(string path, System.Action action, GameObjectHelper.BtnType type = GameObjectHelper.BtnType.Normal,
			bool playSound = true, float colliderScaleX = 1f, float colliderScaleY = 1f)
		{
			GameObjectHelper.AddButtonScriptInChild(panelTrans, path, action, type, playSound, colliderScaleX, colliderScaleY);
		}
	}
}
