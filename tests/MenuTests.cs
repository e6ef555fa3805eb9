/*
 * Exercises the page manager: the history of pages and the dialogs over them, pausing, clearing on
 * level load, dialog framing, rating, and the level warning and tutorial start that load the
 * Playing level. It also covers fade transitions and the currency icon extension. Each test
 * reaches the manager through Scene's UI property and checks results through visibility,
 * CurrentPage, LastPage and platform flags.
 */
using brinenor.ui;
using Game;
using UI;
using UI.DALMEDOR;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	[Fact]
	public void NavigationShowsDialogsOverPagesAndGoesBack()
	{
		// Going back with no history is expected to leave no current page.
		UI.Last();
		Assert.Null(UI.CurrentPage);
		var train = UI.Show<PageTrain>();
		// A background dialog does not take over as the current page.
		UI.Show<DialogBackground>();
		Assert.Same(train, UI.CurrentPage);
		Assert.True(Shown(UI.GetPage<PageTopBar>()));
		var rate = UI.Show<DialogRate>();
		// A dialog over a dialog records the one under it as LastPage and hides it.
		var warn = UI.Show<DialogLevelWarn>();
		Assert.Same(rate, warn.LastPage);
		Assert.False(Shown(rate));
		UI.Last();
		Assert.Same(rate, UI.CurrentPage);
		Assert.True(Shown(rate) && !Shown(warn));
		// A full page hides the open dialogs and the top bar, and its LastPage is the previous
		// page, not a dialog.
		var game = UI.Show<PageGamePlay>();
		Assert.Same(train, game.LastPage);
		Assert.False(Shown(rate) || Shown(train) || Shown(UI.GetPage<PageTopBar>()));
		UI.Last();
		Assert.True(Shown(UI.GetPage<PageTopBar>()));
	}

	[Fact]
	public void PauseStopsTheClockUntilResumed()
	{
		UI.Pause(DialogPause.PauseType.Normal);
		Assert.Equal(0f, Time.timeScale);
		Tap(UI.GetPage<DialogPause>(), "btn_resume");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Shown(UI.GetPage<DialogPause>()));
	}

	[Fact]
	public void ClearOnLoadingDestroysLocalPagesAndKeepsGlobalOnes()
	{
		var train = UI.Show<PageTrain>();
		var bar = UI.GetPage<PageTopBar>();
		// The top bar is global, so the same instance returns; the train page is destroyed and
		// built anew.
		UI.ClearOnLoading();
		Assert.False(Shown(bar));
		Assert.Null(UI.CurrentPage);
		Assert.True(train.GameObject == null);
		Assert.Same(bar, UI.GetPage<PageTopBar>());
		Assert.NotSame(train, UI.GetPage<PageTrain>());
	}

	[Fact]
	public void DialogFramesItsCloseButtonDepthsBackgroundAndTween()
	{
		UI.Show<PageTrain>();
		var warn = UI.Show<DialogLevelWarn>();
		Assert.Equal(new Vector3(400, 300, 0), warn.panelTrans.Find("rate_tanchuang/btn_close").GetComponent<BoxCollider>().size);
		Assert.Equal(200, warn.panel.depth);
		Assert.Equal(202, warn.panelTrans.Find("rate_tanchuang").GetComponent<UIPanel>().depth);
		Assert.True(Shown(DialogBackground.Instance));
		// The dialog starts at half scale and is expected to reach full scale after one 0.1 frame.
		Assert.Equal(0.5f, warn.panelTrans.localScale.x);
		Frames(1);
		Assert.Equal(1f, warn.panelTrans.localScale.x);
		Tap(warn, "rate_tanchuang/btn_close");
		Assert.False(Shown(warn) || Shown(DialogBackground.Instance));
		Assert.IsType<PageTrain>(UI.CurrentPage);
		Assert.Equal(2, UI.GetPage<DialogRate>().panelTrans.GetComponentsInChildren<GameObjectHelper.ButtonScript>().Length);
	}

	[Fact]
	public void RateAsksTheStoreAndLaterGoesBack()
	{
		UI.Show<PageTrain>();
		var rate = UI.Show<DialogRate>();
		Tap(rate, "rate_redbutton/rate_rate");
		Assert.Equal("com.example.app", DoodlePlatform.ratedAppId);
		Tap(rate, "rate_button/rate_later");
		Assert.IsType<PageTrain>(UI.CurrentPage);
	}

	[Fact]
	public void LevelWarningOpensTheGymOrStartsTheQuickMatch()
	{
		var train = UI.Show<PageTrain>();
		Tap(UI.Show<DialogLevelWarn>(), "go_gym");
		Assert.Same(train, UI.CurrentPage);
		// go_gym returns to the train page with its back link cleared.
		Assert.Null(train.LastPage);
		PageQuickPlay.SetQuickPlayRandomEnemy();
		Tap(UI.Show<DialogLevelWarn>(), "btn_fight");
		Assert.False(GlobalData.Instance.isTutorial);
		// Six frames are needed for the fade to finish before the level loads.
		Frames(6);
		Assert.Equal("Playing", Application.loadedLevelName);
	}

	[Fact]
	public void TutorialStartSignalsPicksAnOpponentAndLoadsPlaying()
	{
		var tutor = UI.Show<PageTutorStart>();
		Assert.Equal(100, tutor.panel.depth);
		// A signal before the first tap is expected to leave the step at 0.
		TutorialManager.Instance.Signal("clinch_ready");
		Assert.Equal(0, TutorialManager.Instance.step);
		Tap(tutor, "dialogue/tutor_button");
		var data = GlobalData.Instance;
		Assert.Equal(1, TutorialManager.Instance.step);
		Assert.Contains(data.enemyChooseBean, SdConfig.Instance.enemies);
		Assert.True(data.level == 1 && data.reward == 1200 && data.isTutorial);
		Assert.Null(Application.loadedLevelName);
		Frames(6);
		Assert.Equal("Playing", Application.loadedLevelName);
		Assert.True(tutor.GameObject == null);
	}

	[Fact]
	public void FadeRunsEachCallbackOnceWhenDone()
	{
		var fade = TransitionManager.Instance;
		Assert.False(fade.gameObject.active);
		int first = 0, second = 0;
		fade.Transition(() => first++);
		Assert.True(DoodlePlatform.adsHidden && DoodlePlatform.featureviewHidden && fade.gameObject.active);
		Frames(4);
		// After 4 frames the callback has not run; by frame 6 the fade is done and it runs.
		Assert.Equal(0, first);
		Frames(2);
		Assert.Equal(1f, fade.GetComponent<TweenAlpha>().value);
		fade.Transition(() => second++);
		Frames(6);
		// The second transition runs only its own callback, and the first is not run again.
		Assert.Equal((1, 1), (first, second));
	}

	[Fact]
	public void CurrencyIconIsBucksForOneElseGems()
	{
		var sprite = new GameObject("icon").AddComponent<UISprite>();
		sprite.SetCurrencyIcon(1);
		Assert.Equal("bucks_icon", sprite.spriteName);
		// Only 1 gives bucks; 0 and any other value give gems.
		sprite.SetCurrencyIcon(0);
		Assert.Equal("gems_icon", sprite.spriteName);
	}
}
