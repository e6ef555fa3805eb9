/*
 * Base for full-screen pages, passing the top-bar choice to the base constructor.
 */
using System;

namespace brinenor.ui
{
	public abstract class AbsFullScreenPage : AbsPage
	{
        public AbsFullScreenPage(UILife life, bool hasTopbar, String prefabName)
            : base(life, PageType.FullScreen, hasTopbar, prefabName)
        {
        }
	}
}
