/*
 * Keeps the page stack for the UI: pages are built once per type and cached by type name, and
 * ForceShow closes the pages it replaces before linking the new page to the current one through
 * LastPage. Last walks that link backwards, and the top bar follows each page's hasTopbar flag.
 * Global and local caches are kept apart so ClearOnLoading can destroy only local pages while
 * global ones stay.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

using yX.Unity;

using UI.DALMEDOR;


namespace brinenor.ui
{
    public class DalmeDorManager : GlobalSingletonScript<DalmeDorManager>
    {
        private AbsPage _currentPage;
        /// <summary>
        /// Setting the page also refreshes currentName and lastName, using "null" where there is no
        /// page.
        /// </summary>
        public AbsPage CurrentPage
        {
            get
            {
                return _currentPage;
            }
            set
            {
                _currentPage = value;
				if(value == null)
				{
					currentName = "null";
				}
				else
				{
					currentName = _currentPage.prefabName;
				}
				if(value == null || value.LastPage == null){
					lastName = "null";
				}else{
					lastName = value.LastPage.prefabName;
				}
            }
        }
		public string currentName;
		public string lastName;

        private Dictionary<String, AbsPage> cacheGlobalPages = new Dictionary<String, AbsPage>();
        private Dictionary<String, AbsPage> cacheLocalPages = new Dictionary<String, AbsPage>();

		private AbsPage defaultPage;

		public void SetDefaultPage( AbsPage page ) {
			defaultPage = page;
		}

        public T Show<T>(params object[] parms) where T : AbsPage, new()
		{
            return ForceShow<T>(false, parms);
		}

        /// <summary>
        /// With forceShow false, asking for the page that is already current returns it without
        /// reopening it.
        /// </summary>
        public T ForceShow<T>(bool forceShow = false, params object[] parms) where T : AbsPage, new()
		{
			T page = GetPage<T>();
            if (page == CurrentPage && !forceShow)
            {
                return page;
            }

			switch (page.pageType)
			{ 
				case PageType.FullScreen:
					// A full-screen page first closes every open dialog down the LastPage chain,
					// then closes the full-screen page it reaches.
					while(CurrentPage != null && CurrentPage.pageType == PageType.Dialogue)
					{
						CurrentPage.Close();
						CurrentPage = CurrentPage.LastPage;
					}
					if(CurrentPage != null && CurrentPage.pageType == PageType.FullScreen)
					{
						CurrentPage.Close();
					}
					break;
				case PageType.Dialogue:
					// A dialog replaces only a current dialog; a full-screen page under it stays
					// open.
					if(CurrentPage != null && CurrentPage.pageType == PageType.Dialogue)
					{
						CurrentPage.Close();
					}
					break;
				case PageType.Anchor:
					break;
			}

			// Anchor pages are shown without entering the back chain or changing CurrentPage.
			// A page unwound back to keeps its own LastPage.
			if(page.pageType != PageType.Anchor)
			{
				if(page != CurrentPage) page.LastPage = CurrentPage;
				CurrentPage = page;
			}

			// Non-full-screen pages without a top bar leave the top bar as it is.
			if (page.hasTopbar)
			{
				ForceShow<PageTopBar>();
			}
			else if(page.pageType == PageType.FullScreen)
			{
				Close<PageTopBar>();
			}

			page.Show(parms);
			return page;
		}

        /// <summary>
        /// Returns the cached page for T's full type name, constructing it on first request; the
        /// page is then stored in the cache its life selects.
        /// </summary>
        public T GetPage<T>() where T: AbsPage ,new()
		{
			AbsPage page = null;
			Type type = typeof(T);
			string pageTypeStr = type.ToString();

            cacheGlobalPages.TryGetValue(pageTypeStr, out page);
            if (page == null)
            {
                cacheLocalPages.TryGetValue(pageTypeStr, out page);
            }

            if (page == null)
            {
                page = new T();
            }

            if (page.life == UILife.Globle)
            {
                cacheGlobalPages[pageTypeStr] = page;
            }
            else
            {
                cacheLocalPages[pageTypeStr] = page;
            }

            return page as T;
		}

        void Close<T>() where T : AbsPage, new()
        {
            AbsPage page = GetPage<T>();

            if (page != null)
            {
                page.Close();
            }
        }

	    public void Last()
	    {
            // Does nothing at the bottom of the chain, where the current page has no LastPage.
            if (CurrentPage != null && CurrentPage.LastPage != null)
            {
                CurrentPage.Close();
                // The top bar is hidden when leaving a page that had it for one that does not,
                // and shown again when the page gone back to has it.
                if(CurrentPage.hasTopbar && CurrentPage.LastPage.hasTopbar == false)
                {
                    Close<PageTopBar>();
                }
                else if(CurrentPage.LastPage.hasTopbar)
                {
                    ForceShow<PageTopBar>();
                }
                CurrentPage = CurrentPage.LastPage;
                if(CurrentPage != null)
                {
                    // The previous page is shown with no parameters.
                    CurrentPage.Show();
                }
            }
	    }
        
        /// <summary>
        /// Loading时调用
        /// </summary>
        public void ClearOnLoading()
        {
            CloseAll();

            List<String> keys = new List<string>(cacheLocalPages.Keys);
            for (int i = 0; i < keys.Count; i++)
            {
                // Local pages have their GameObjects destroyed before the cache is emptied, so the
                // next GetPage builds them afresh.
                Destroy(cacheLocalPages[keys[i]].GameObject);
            }
            cacheLocalPages.Clear();
            CurrentPage = null;
        }

        public void CloseAll()
        {
            // Every cached page is closed, global and local, but none is removed from its cache.
            List<String> globalKeys = new List<string>(cacheGlobalPages.Keys);
            for (int i = 0; i < globalKeys.Count; i++)
            {
                cacheGlobalPages[globalKeys[i]].Close();
            }

            List<String> localKeys = new List<string>(cacheLocalPages.Keys);
            for (int i = 0; i < localKeys.Count; i++)
            {
                cacheLocalPages[localKeys[i]].Close();
            }

			CurrentPage = null;
        }

        public void Pause(DialogPause.PauseType type)
        {
            GetPage<DialogPause>().Show(type);
        }

        public void Resume()
        {
            GetPage<DialogPause>().Close();
        }
		
		/// <summary>
		/// Wraps an Action, which Exceute invokes.
		/// </summary>
		public class CallbackWrapper
		{
			private Action action;
			
			public CallbackWrapper(Action action)
			{
				this.action = action;
			}
			
			public void Exceute()
			{
				action();
			}
		}
	}
}
