/*
 * Drives a match scene and checks how fight callbacks, the animation test dialog and the skin
 * colour page change game state and HUD visibility. StartMatch builds two fighters with Animators
 * and projector children, an assembler, a game loop and a camera, steps one frame, then reads both
 * player contexts from GameContext and the gameplay page from the UI manager. Every test except
 * the skin one calls it first and then uses the shared human, ai and hud fields. The fight tests
 * call IFightCallback methods in a set order and assert on health, GameLoop, ClinchLogic, the
 * camera and which HUD children are active.
 */
using Database;
using Game;
using Player;
using player;
using playerstate;
using UI.DALMEDOR;
using UI.PageGamePlayWidget;
using UnityEngine;
using Xunit;

public class MatchTests : Scene
{
	/// <summary>
	/// xUnit builds a new instance for each test, so every test gets its own fighters and callback
	/// object.
	/// </summary>
	GameObject fighter1 = new GameObject("player1"), fighter2 = new GameObject("player2");
	IFightCallback fight = new CommonFightCallback();
	/// <summary>
	/// Set only by StartMatch, so they stay null in tests that never call it.
	/// </summary>
	PlayerContext human, ai;
	PageGamePlay hud;

	// The match scene as the level would hold it, after its first frame.
	void StartMatch(bool goodPhone = false)
	{
		// Set before the frame is stepped, because the theory expects each projector's active flag
		// to equal this value afterwards.
		DoodlePlatform.goodPhone = goodPhone;
		fighter1.AddComponent<Animator>();
		fighter2.AddComponent<Animator>();
		// These child names must match the Find paths used in the assertions.
		new GameObject("PlayerProjector").transform.parent = fighter1.transform;
		new GameObject("EnemyProjector").transform.parent = fighter2.transform;
		var assemble = new GameObject("assemble").AddComponent<MatchPlayerContextAssemble>();
		assemble.player1 = fighter1;
		assemble.player2 = fighter2;
		new GameObject("loop").AddComponent<GameLoop>();
		new GameObject("camera").AddComponent<ThirdPersonCamera>();
		// The contexts and the HUD page are read only after this step.
		Frames(1);
		human = GameContext.Instance.context1;
		ai = GameContext.Instance.context2;
		hud = UI.GetPage<PageGamePlay>();
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void AssemblyBuildsOpposedContextsAndTrimsProjectorsOnWeakPhones(bool goodPhone)
	{
		StartMatch(goodPhone);
		Assert.True(human.isPlayer && !ai.isPlayer && human.opponent == ai && ai.opponent == human);
		Assert.Equal(goodPhone, fighter1.transform.Find("PlayerProjector").gameObject.active);
		Assert.Equal(goodPhone, fighter2.transform.Find("EnemyProjector").gameObject.active);
		Assert.True(Shown(hud));
	}

	[Fact]
	public void AnimationTestButtonsPlayEachMoveOnTheHuman()
	{
		StartMatch();
		var test = UI.Show<DialogAnimationTest>();
		Assert.False(Shown(DialogBackground.Instance));
		// Each tap is expected to play the button name without its underscore, so "clinch_1"
		// becomes "clinch1".
		foreach (var button in new[] { "clinch_1", "clinch_2", "ragepunch1", "ragepunch2", "ragepunch3", "ragepunch4", "ragepunch5", "ragepunch6" })
		{
			Tap(test, button);
			Assert.Equal(button.Replace("_", ""), fighter1.GetComponent<Animator>().playing);
		}
		Assert.Null(fighter2.GetComponent<Animator>().playing);
		// clinch_2 is the last clinch button tapped, so the stored signal is expected to be
		// Clinch2.
		Assert.Equal(InputSignal.Clinch2, GameContext.Instance.clinchSignal);
	}

	[Fact]
	public void SkinSwatchColoursTheModelAndIsStored()
	{
		var model = new GameObject("main_page").AddComponent<MainPageContext>().uiPlayerModel.decor;
		var config = SdConfig.Instance.skinColor;
		var page = UI.Show<PageSkinColor>();
		// Swatch names count from one and colour indexes from zero, so skin_color_5 shows index 4
		// and skin_color_3 picks index 2.
		Assert.Equal(config.GetMenuColor(4), page.panelTrans.Find("skin_popup/skin_color_5").GetComponent<UIWidget>().color);
		Tap(page, "skin_button");
		Assert.True(Shown(page, "skin_popup"));
		Tap(page, "skin_popup/skin_color_3");
		Assert.Equal((config.GetBodyColor(2), config.GetFaceColor(2)), (model.bodyColor, model.faceColor));
		Assert.Equal(2, BFPlayer.SkinColor);
		Assert.False(Shown(page, "skin_popup"));
		// Showing another page and then this one again checks that the current swatch is rebuilt
		// from the stored choice.
		UI.Show<PageTrain>();
		UI.Show<PageSkinColor>();
		Assert.Equal(config.GetMenuColor(2), page.panelTrans.Find("skin_current").GetComponent<UIWidget>().color);
	}

	[Fact]
	public void DamageIsLessWhenDefendingNoneWhenDodgingAndKnockoutEndsTheMatch()
	{
		StartMatch();
		// Trace for ragepunch6: 30 when idle, halved to 15 in Defence, 0 in Dodge, so health 100 -
		// 30 - 15 = 55.
		Assert.Equal(30, fight.OnSufferDamage(ai, "ragepunch6"));
		ai.stateSystem.current = PlayerState.Defence;
		Assert.Equal(15, fight.OnSufferDamage(ai, "ragepunch6"));
		ai.stateSystem.current = PlayerState.Dodge;
		Assert.Equal(0, fight.OnSufferDamage(ai, "ragepunch6"));
		Assert.Equal(55, ai.playerHealth.health);
		Assert.False(GameLoop.Instance.isGameOver);
		ai.stateSystem.current = PlayerState.Idle;
		fight.OnSufferDamage(ai, "ragepunch6");
		fight.OnSufferDamage(ai, "ragepunch6");
		// 55 - 30 = 25, then the next 30 is expected to stop health at 0, not below, and end the
		// match.
		Assert.Equal(0, ai.playerHealth.health);
		Assert.True(GameLoop.Instance.isGameOver);
		// Clinch callbacks after game over must leave all the clinch controls hidden.
		fight.OnInputClinch();
		fight.OnDefenderClinchReady(human);
		fight.OnClinchFinished(human);
		Assert.False(Shown(hud, "btn_ground_defence") || Shown(hud, "clinch_time") || Shown(hud, "btn_skill2defence"));
	}

	[Fact]
	public void ClinchAndTakedownDriveTheHud()
	{
		StartMatch();
		var effects = UI.GetPage<PageEffect>();
		fight.OnInputClinch();
		Assert.False(Shown(hud, "btn_skill2defence"));
		human.playerController.Input(InputSignal.Clinch1);
		fight.OnAggressorClinchReady(ai);
		Assert.Same(ai, hud.GetWidget<GroundSkillEnergy>().context);
		fight.OnDefenderClinchReady(ai);
		Assert.False(Shown(hud, "btn_ground_defence"));
		Assert.Same(ai, hud.GetWidget<ClinchTimeManager>().context);
		// Only the human being defender-ready sets up the clinch; the ai doing so leaves the
		// defender empty.
		Assert.Null(ClinchLogic.Instance.defender);
		fight.OnDefenderClinchReady(human);
		Assert.True(Shown(hud, "btn_ground_defence"));
		Assert.Same(ai, ClinchLogic.Instance.aggressor);
		fight.OnEnterClinchTakeDown(human, false);
		Assert.True(ThirdPersonCamera.Instance.submission && Shown(effects, "gameplay/clinch_good"));
		fight.OnClinchTakeDownLanded(human, true);
		Assert.Equal("sfx/fx_knock_down", SoundManager.Instance.audioSource.lastOneShot.name);
		// The landed takedown on the ai is expected to cost 15 health, 100 down to 85.
		Assert.Equal(85, ai.playerHealth.health);
		fight.OnEnterClinchFinished(human);
		fight.OnClinchFinished(human);
		fight.OnDodgeFinished();
		Assert.False(Shown(hud, "btn_ground_defence") || Shown(hud, "clinch_time"));
		Assert.True(Shown(hud, "btn_skill2defence") && !ThirdPersonCamera.Instance.submission);
		Assert.Null(ClinchLogic.Instance.defender);
		fight.OnClinchFailed(human);
		Assert.True(Shown(effects, "gameplay/clinch_miss") && !Shown(effects, "gameplay/clinch_good"));
	}

	[Fact]
	public void GroundSkillTearsDownTheClinchAndStartsTheRightQte()
	{
		StartMatch();
		fight.OnDefenderClinchReady(human);
		fight.OnGroundSkillEnterA(ai);
		Assert.False(Shown(hud, "btn_ground_defence") || Shown(hud, "clinch_time"));
		Assert.Null(ClinchLogic.Instance.defender);
		fight.OnGroundSkillReadyA(ai);
		// When the ai is ready, the human HUD is expected to show the defender QTE and not the
		// aggressor one.
		Assert.True(Shown(hud, "qte_defender") && !Shown(hud, "qte_aggressor"));
		fight.OnGroundSkillReadyA(human);
		Assert.Same(human, hud.GetWidget<GroundSkillAggresorQTE1>().context);
	}
}
