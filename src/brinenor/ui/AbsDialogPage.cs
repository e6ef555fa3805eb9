/*
 * Builds a dialog page: the constructor wires the close control and sets panel depths while the
 * panel is briefly active, and Show and Close pair the page with the shared dialog background.
 */
using System;
using UnityEngine;
using yX.Unity.Extensions;
using player.Util.ngui;
using UI.DALMEDOR;

namespace brinenor.ui
{
	public abstract class AbsDialogPage : AbsPage
	{
		protected UIPanel uiPanel;

		protected abstract String ClosePath();

		public int dialogDepth = 200;

		protected bool openAnimation = true;

		public AbsDialogPage(UILife life, String prefabName) : base(life, PageType.Dialogue, false, prefabName)
		{
			panelTrans.gameObject.SetActiveRecursively(true);

			// The close control is set up only when ClosePath names a non-empty path found under
			// the panel; its collider is enlarged, and clicking it goes back through BtnClosePage.
			if (ClosePath() != String.Empty && panelTrans.Find(ClosePath()) != null)
			{
				var widget = panelTrans.FindComponent<UIWidget>(ClosePath());
				if (widget != null)
				{
					widget.gameObject.AddMissingComponent<BoxCollider>();
					widget.boxColliderScaleX = 4;
					widget.boxColliderScaleY = 3;
					widget.ResizeCollider();
				}

				GameObjectHelper.AddButtonScriptInChild(
					panelTrans, ClosePath(),
					BtnClosePage, GameObjectHelper.BtnType.Normal);
			}

			uiPanel = panelTrans.GetComponent<UIPanel>();
			uiPanel.depth = dialogDepth;
			UIPanel[] childPanels = panelTrans.GetComponentsInChildren<UIPanel>();
			for (int i=0; i<childPanels.Length; ++i)
			{
				UIPanel childPanel = childPanels[i];
				if (childPanel != uiPanel)
				{
					// Child panels stack above the root in array order; with depth 200 and panels
					// [root, a, b], a gets 202 and b gets 203.
					childPanel.depth = dialogDepth + 1 + i;
				}
			}

			panelTrans.gameObject.SetActiveRecursively(false);
		}

		protected virtual void BtnClosePage()
		{
			// Going back returns to the previous page in the manager's chain.
			DalmeDorManager.Instance.Last();
		}
		
        public override void Show(params object[] parms)
        {
            base.Show(parms);
            DialogBackground.Instance.Show();
			if(openAnimation)
			{
				GameObject.AddScaleTween(0.5f, 1.0f, 0.1f,UITweener.Style.Once,false,OnShowAnimationFinished);
			}
		}

		protected virtual void OnShowAnimationFinished()
		{
			
		}

        public override void Close()
        {
            base.Close();
            DialogBackground.Instance.Close();
        }
	}
}
