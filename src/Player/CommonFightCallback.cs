/*
 * Implements the IFightCallback hooks, turning fight and clinch events for a PlayerContext into
 * damage, death checks, camera modes, sound and gameplay UI changes. All damage goes through
 * OnSufferDamage, and a landed takedown reuses it against the opponent. Hit effects are shown only
 * when the context is the human player (isPlayer). The skill-to-defence control is hidden on
 * clinch input and shown again on failure or finish, unless the game is over. The defence button
 * and timer opened at defender clinch-ready are closed when the ground skill starts.
 */
using Game;
using Player;
using playerstate;
using brinenor.ui;
using UI.PageGamePlayWidget;
using UI.DALMEDOR;
using UnityEngine;
using jalriNor.Unity;
using Database;

namespace player
{
    public class CommonFightCallback : IFightCallback
    {
        public int OnSufferDamage(PlayerContext context, string attackAction) 
        {
            // The amount depends on the attack action and on whether the victim is defending or in
            // the Dodge state, so one action can yield different damage.
            int damage = context.playerHealth.GetDamage(attackAction, context.stateSystem.IsDefence, context.CurrentStateKey == PlayerState.Dodge);
            context.playerHealth.Hitted(damage, attackAction);
            // Health is updated first, so GameJudge checks for death against the post-hit state.
            CheckIsDead(context, attackAction);
            return damage;
        }

        public void CheckIsDead(PlayerContext context, string attackAction)
        {
            GameJudge.Instance.CheckIsDead(context, attackAction);
        }

        public void OnInputClinch() 
        {
            DalmeDorManager.Instance.GetPage<PageGamePlay>().HideSkill2Defence();
        }

        public void OnEnterClinchTakeDown(PlayerContext context, bool isPerfect) 
        {
            // The submission camera is set for either side; only the clinch effect below is
            // limited to the human player.
            SingletonComponent<ThirdPersonCamera>.Instance.SetSubmission();
            if(context.isPlayer)
            {
                var detail = DalmeDorManager.Instance.GetPage<PageEffect>().gamePlay;
                if(isPerfect)
                {
                    detail.ClinchPerfect();
                }
                else
                {
                    detail.ClinchGood();
                }
            }
        }

        public void OnClinchTakeDownLanded(PlayerContext context, bool isPerfect) 
        {
            SoundManager.Instance.Play("sfx/fx_knock_down");
            var signal = GameDataHelper.Convert2StringID(GameContext.Instance.clinchSignal);
            // The opponent is damaged, using GameContext's clinch signal as the attack action, so
            // the takedown follows the same damage and death-check path as any hit.
            OnSufferDamage(context.opponent, signal);
        }

        public void OnClinchFailed(PlayerContext context) 
        {
            if(context.isPlayer)
            {
                DalmeDorManager.Instance.GetPage<PageEffect>().gamePlay.ClinchMiss();
            }
            DalmeDorManager.Instance.GetPage<PageGamePlay>().ShowSkill2Defence();
        }

        public void OnAggressorClinchReady(PlayerContext context) 
        {
            if (context.isPlayer)
            {
                TutorialManager.Instance.Signal("clinch_ready");
            }

            DalmeDorManager.Instance.GetPage<PageGamePlay>().GetWidget<GroundSkillEnergy>().ShowSubmissionEnergy(context, 0);
        }

        public void OnDefenderClinchReady(PlayerContext context) 
        {
            // After game over, neither the defence button nor the clinch timer is started.
            if (GameLoop.Instance.isGameOver)
            {
                return;
            }
            var page = DalmeDorManager.Instance.GetPage<PageGamePlay>();
            if (context.isPlayer)
            {
                page.GetWidget<BtnGroundDefence>().Show();
                ClinchLogic.Instance.EnterBeClinched(context, context.opponent);
            }
            // The timer starts for both the player and the opponent, and OnGroundSkillEnterA
            // cancels it.
            page.GetWidget<ClinchTimeManager>().Start(context);
        }

        public void OnEnterClinchFinished(PlayerContext context) 
        {
            // Clinch logic is ended before the clinch UI is hidden.
            ClinchLogic.Instance.End();

            var page = DalmeDorManager.Instance.GetPage<PageGamePlay>();
            page.HideClinchUI();
        }

        public void OnClinchFinished(PlayerContext context)
        {
            if (!GameLoop.Instance.isGameOver)
            {
                DalmeDorManager.Instance.GetPage<PageGamePlay>().ShowSkill2Defence();
            }
        }

        public void OnDodgeFinished() {
            SingletonComponent<ThirdPersonCamera>.Instance.SetNormal();
        }

        public void OnGroundSkillEnterA(PlayerContext context)
        {
            ClinchLogic.Instance.End();

                // Closes the defence button and cancels the clinch timer that
                // OnDefenderClinchReady opened.
                var page = DalmeDorManager.Instance.GetPage<PageGamePlay>();
                page.GetWidget<BtnGroundDefence>().Close();
                page.GetWidget<ClinchTimeManager>().Cancle();
        }
        public void OnGroundSkillReadyA(PlayerContext context)
        {
                var page = DalmeDorManager.Instance.GetPage<PageGamePlay>();
                // The player gets the aggressor QTE with its context; otherwise the defender QTE
                // starts without one.
                if (context.isPlayer)
                {
                    page.GetWidget<GroundSkillAggresorQTE1>().StartQte(context);
                }
                else
                {
                    page.GetWidget<GroundSkillDefenderQTE1>().StartQTE();
                }
        }
    }
}
