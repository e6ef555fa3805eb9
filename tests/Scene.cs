/*
 * Shared base for the xUnit test classes: its constructor resets the world state before each test,
 * and its helpers step frames, tap controls and read visibility by path under a page's panel.
 */
using brinenor.ui;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty world, as a fresh scene.
public abstract class Scene
{
	protected Scene()
	{
		StandIn.Reset();
		Application.loadedLevelName = null;
		DoodlePlatform.goodPhone = false;
		new GameObject("transition").AddComponent<TransitionManager>();
	}

	protected static DalmeDorManager UI => DalmeDorManager.Instance;
	/// <summary>
	/// Frames(6) makes six steps of 0.1 each.
	/// </summary>
	protected static void Frames(int count) { for (int i = 0; i < count; i++) StandIn.Step(0.1f); }
	protected static void Tap(AbsPage page, string path) { page.panelTrans.Find(path).gameObject.SendMessage("OnClick"); }
	protected static bool Shown(AbsPage page) => page.GameObject.active;
	protected static bool Shown(AbsPage page, string path) => page.panelTrans.Find(path).gameObject.active;
}
