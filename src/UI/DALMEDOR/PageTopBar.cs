/*
 * A global anchor page built from the top_bar view, with its top-bar flag off.
 */
using brinenor.ui;

namespace UI.DALMEDOR
{
	public class PageTopBar : AbsPage
	{
		public PageTopBar() : base(UILife.Globle, PageType.Anchor, false, "top_bar")
		{
		}
	}
}
