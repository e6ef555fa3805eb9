/*
 * A local anchor page over the match, built from the effect view. Initiate wraps its gameplay node
 * in GamePlayEffect and exposes it as gamePlay.
 */
using brinenor.ui;
using UnityEngine;

namespace UI.DALMEDOR
{
	// Overlay of the match's effects.
	public class PageEffect : AbsPage
	{
		public GamePlayEffect gamePlay;

		public PageEffect() : base(UILife.Local, PageType.Anchor, false, "effect")
		{
		}

		protected override void Initiate()
		{
			gamePlay = new GamePlayEffect(panelTrans.Find("gameplay"));
		}

		// Shows one effect at a time.
		public class GamePlayEffect
		{
			static readonly string[] effects = { "clinch_perfect", "clinch_good", "clinch_miss" };
			Transform root;

			public GamePlayEffect(Transform root)
			{
				this.root = root;
				// Null matches no name, so all three effects start hidden.
				ShowEffect(null);
			}

			void ShowEffect(string effect)
			{
				// Shows the named child and hides the other two, and a name outside the list hides
				// all three. Each of the three children must exist, or Find gives null and this
				// throws.
				foreach (var name in effects)
				{
					root.Find(name).gameObject.SetActive(name == effect);
				}
			}

			public void ClinchPerfect() { ShowEffect("clinch_perfect"); }
			public void ClinchGood() { ShowEffect("clinch_good"); }
			public void ClinchMiss() { ShowEffect("clinch_miss"); }
		}
	}
}
