/*
 * A global anchor page built from the dialog_background view; Instance fetches it from
 * DalmeDorManager each time it is read.
 */
using brinenor.ui;

namespace UI.DALMEDOR
{
	// The shade shown behind dialogs.
	public class DialogBackground : AbsPage
	{
		public static DialogBackground Instance
		{
			get { return DalmeDorManager.Instance.GetPage<DialogBackground>(); }
		}

		public DialogBackground() : base(UILife.Globle, PageType.Anchor, false, "dialog_background")
		{
		}
	}
}
