using brinenor.ui;
using UnityEngine;
using yX.Unity;

namespace sd.scene
{
	public class SceneSwitcher : GlobalSingletonScript<SceneSwitcher>
	{
		// Fades out, then clears the pages and loads the level.
		public void EnterScene(string name)
		{
			TransitionManager.Instance.Transition(() =>
			{
				DalmeDorManager.Instance.ClearOnLoading();
				Application.LoadLevel(name);
			});
		}
	}
}
