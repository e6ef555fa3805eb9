/*
 * The skin colour page. Initiate wires a SkinColorManager to the button, the popup and the current
 * swatch, and each Show calls its OnPageShow after base.Show.
 */
using brinenor.ui;
using yX.Unity.Extensions;

namespace UI.DALMEDOR
{
	public class PageSkinColor : AbsFullScreenPage
	{
		SkinColorManager skinColorManager;

		public PageSkinColor() : base(UILife.Local, true, "skin_color")
		{
		}

		protected override void Initiate()
		{
			skinColorManager = new SkinColorManager(panelTrans.Find("skin_button"), panelTrans.Find("skin_popup"),
				panelTrans.FindComponent<UIWidget>("skin_current"));
		}

		public override void Show(params object[] parms)
		{
			base.Show(parms);
			skinColorManager.OnPageShow();
		}
	}
}
