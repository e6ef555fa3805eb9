/*
 * Runs the menu scene and then the match scene outside the engine. It builds the objects each
 * scene would hold, shows pages through DalmeDorManager and taps buttons by sending OnClick to a
 * named child. It advances 0.1 s frames with StandIn.Step and prints what each step changed. The
 * numbers at the head of the printed lines label the checks and are not in order. Start methods
 * and tweens run only inside Frames.
 */
using static System.Console;
using brinenor.ui;
using Database;
using Game;
using Player;
using player;
using playerstate;
using UI;
using UI.DALMEDOR;
using UnityEngine;

// Plays the host's part, as Unity and NGUI would: builds what the scenes hold, runs frames, taps buttons.
static class Program
{
	static DalmeDorManager ui;

	/// <summary>
	/// At 0.1 s a frame, a tween lasting one second reaches its end after Frames(10).
	/// </summary>
	static void Frames(int count) { for (int i = 0; i < count; i++) StandIn.Step(0.1f); }
	/// <summary>
	/// A wrong path makes Find return null and this throw; OnClick goes to every component of the
	/// node, so it reaches its ButtonScript.
	/// </summary>
	static void Tap(AbsPage page, string path) { page.panelTrans.Find(path).gameObject.SendMessage("OnClick"); }
	/// <summary>
	/// Reads the node's own active flag, not activeInHierarchy, so a child left active under a
	/// hidden page still counts as shown.
	/// </summary>
	static bool Shown(AbsPage page, string path = null) { return (path == null ? page.panelTrans : page.panelTrans.Find(path)).gameObject.active; }

	static void Main()
	{
		// The menu scene.
		new GameObject("transition").AddComponent<TransitionManager>();
		// Only the model's decor is kept; step 8 reads its body and face colours back.
		var model = new GameObject("main_page").AddComponent<MainPageContext>().uiPlayerModel.decor;
		ui = DalmeDorManager.Instance;

		ui.Show<PageTrain>();
		var rate = ui.Show<DialogRate>();
		WriteLine($"1. navigation: {ui.currentName} over {ui.lastName}, top bar shown {Shown(ui.GetPage<PageTopBar>())}");
		// Scale is printed before and after one 0.1 s frame, so any scale tween the dialog starts
		// shows its progress.
		Write($"2. dialog: depth {rate.panel.depth}, background shown {Shown(DialogBackground.Instance)}, scale {rate.panelTrans.localScale.x}");
		Frames(1);
		WriteLine($" then {rate.panelTrans.localScale.x}");
		Tap(rate, "rate_redbutton/rate_rate");
		Tap(rate, "rate_button/rate_later");
		WriteLine($"3. rate: store asked for {DoodlePlatform.ratedAppId}; later -> {ui.currentName}");
		ui.Pause(DialogPause.PauseType.Normal);
		// DialogPause.Show sets the clock to 0 and its Close sets it to 1; the two prints show the
		// clock on either side of the resume tap.
		Write($"1. pause: clock {Time.timeScale}");
		Tap(ui.GetPage<DialogPause>(), "btn_resume");
		WriteLine($", resume: clock {Time.timeScale}");

		Tap(ui.Show<DialogLevelWarn>(), "go_gym");
		Write($"4. level warning: gym -> {ui.currentName}");
		var warn = ui.Show<DialogLevelWarn>();
		Tap(warn, "rate_tanchuang/btn_close");
		WriteLine($"; close -> {ui.currentName}");

		var skin = ui.Show<PageSkinColor>();
		// The skin button is tapped first to open the popup. Step 8 then compares the model, the
		// stored index and the swatch widget.
		Tap(skin, "skin_button");
		Tap(skin, "skin_popup/skin_color_3");
		WriteLine($"8. skin colour: body {model.bodyColor}, face {model.faceColor}, stored {BFPlayer.SkinColor}, swatch {skin.panelTrans.Find("skin_current").GetComponent<UIWidget>().color}");

		var icon = new GameObject("icon").AddComponent<UISprite>();
		for (int type = 0; type < 3; type++)
		{
			// SetCurrencyIcon is an extension on UISprite; each pass prints the sprite name it
			// picks for currency types 0, 1 and 2.
			icon.SetCurrencyIcon(type);
			WriteLine($"9. currency {type} -> {icon.spriteName}");
		}

		var tutor = ui.Show<PageTutorStart>();
		Tap(tutor, "dialogue/tutor_button");
		var data = GlobalData.Instance;
		WriteLine($"5. tutorial start: depth {tutor.panel.depth}, tutorial step {TutorialManager.Instance.step}, level {data.level}/{data.reward} against {data.enemyChooseBean.name}, tutorial {data.isTutorial}");
		var fade = TransitionManager.Instance.GetComponent<TweenAlpha>();
		for (int i = 0; i < 3; i++)
		{
			WriteLine($"6. fade: ads hidden {DoodlePlatform.adsHidden}, alpha {fade.value}, level {Application.loadedLevelName ?? "-"}, page {ui.currentName}");
			Frames(3);
		}

		Tap(ui.Show<DialogLevelWarn>(), "btn_fight");
		Frames(6);
		WriteLine($"4. fight: against {data.enemyChooseBean.name}, tutorial {data.isTutorial}, loaded {Application.loadedLevelName}");

		// The match scene.
		var assemble = new GameObject("assemble").AddComponent<MatchPlayerContextAssemble>();
		assemble.player1 = new GameObject("player1");
		assemble.player2 = new GameObject("player2");
		var animator = assemble.player1.AddComponent<Animator>();
		assemble.player2.AddComponent<Animator>();
		new GameObject("PlayerProjector").transform.parent = assemble.player1.transform;
		new GameObject("EnemyProjector").transform.parent = assemble.player2.transform;
		new GameObject("loop").AddComponent<GameLoop>();
		var camera = new GameObject("camera").AddComponent<ThirdPersonCamera>();
		Frames(1);
		var human = GameContext.Instance.context1;
		var ai = GameContext.Instance.context2;
		WriteLine($"10. match: human {human.isPlayer}, opponents {human.opponent == ai && ai.opponent == human}, projector shown {assemble.player1.transform.Find("PlayerProjector").gameObject.active}, HUD {ui.currentName}");

		var test = ui.Show<DialogAnimationTest>();
		Tap(test, "ragepunch3");
		Write($"7. animation test: ragepunch3 -> {animator.playing}");
		Tap(test, "clinch_1");
		WriteLine($", clinch_1 -> {animator.playing}, clinch {GameContext.Instance.clinchSignal}");
		ui.Last();

		// Events are sent in clinch order: input, both sides ready, takedown entered and landed,
		// then finish and dodge end.
		IFightCallback fight = new CommonFightCallback();
		var hud = ui.GetPage<PageGamePlay>();
		fight.OnInputClinch();
		fight.OnAggressorClinchReady(human);
		fight.OnDefenderClinchReady(ai);
		WriteLine($"12. clinch: skill button shown {Shown(hud, "btn_skill2defence")}, timer shown {Shown(hud, "clinch_time")}, tutorial step {TutorialManager.Instance.step}");
		fight.OnEnterClinchTakeDown(human, true);
		fight.OnClinchTakeDownLanded(human, true);
		WriteLine($"    takedown: perfect shown {Shown(ui.GetPage<PageEffect>(), "gameplay/clinch_perfect")}, camera submission {camera.submission}, {SoundManager.Instance.audioSource.lastOneShot.name}, AI health {ai.playerHealth.health}");
		fight.OnEnterClinchFinished(human);
		fight.OnClinchFinished(human);
		fight.OnDodgeFinished();
		WriteLine($"    finished: timer shown {Shown(hud, "clinch_time")}, skill button shown {Shown(hud, "btn_skill2defence")}, camera submission {camera.submission}");

		// The AI's state is set directly, so it defends, then dodges, then stands idle for the
		// remaining hits.
		ai.stateSystem.current = PlayerState.Defence;
		Write($"11. damage: ragepunch6 on a defending AI {fight.OnSufferDamage(ai, "ragepunch6")}");
		ai.stateSystem.current = PlayerState.Dodge;
		WriteLine($", on a dodging AI {fight.OnSufferDamage(ai, "ragepunch6")}");
		ai.stateSystem.current = PlayerState.Idle;
		// Loops until GameLoop.isGameOver is set; GameJudge.CheckIsDead sets it when health is 0
		// or below.
		while (!GameLoop.Instance.isGameOver)
		{
			WriteLine($"    ragepunch6 {fight.OnSufferDamage(ai, "ragepunch6")}, AI health {ai.playerHealth.health}, over {GameLoop.Instance.isGameOver}");
		}
	}
}
