/*
 * A local full-screen page built from the train view, with its top-bar flag on.
 */
using brinenor.ui;

namespace UI.DALMEDOR
{
	// The gym.
	public class PageTrain : AbsFullScreenPage
	{
		public PageTrain() : base(UILife.Local, true, "train")
		{
		}
	}
}
