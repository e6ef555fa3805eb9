/*
 * Builds a test panel whose buttons each send one clinch or rage-punch input signal to the player
 * controller, so each animation can be triggered by hand. The controller is looked up once in
 * Initiate and shared by every button callback. Show closes the shared dialog background after the
 * base page is shown.
 */
using brinenor.ui;
using UnityEngine;
using yX.Unity;

namespace UI.DALMEDOR
{
    public class DialogAnimationTest : AbsDialogPage
    {
        public DialogAnimationTest() : base(UILife.Local, "test_animation_panel")
        {

        }

        protected override void Initiate()
        {
            // Each button lambda captures this local, so clicks go to the controller found when
            // Initiate ran rather than one looked up per click.
            var playerController = yX.Unity.SingletonScript<Game.GameContext>.Instance.context1.playerController;
            InitButton("clinch_1", () =>
            {
                playerController.Input(player.InputSignal.Clinch1);
            });
            InitButton("clinch_2", () =>
            {
                playerController.Input(player.InputSignal.Clinch2);
            });
            InitButton("ragepunch1", () =>
            {
                playerController.Input(player.InputSignal.RagePunch1);
            });
            InitButton("ragepunch2", () =>
            {
                playerController.Input(player.InputSignal.RagePunch2);
            });
            InitButton("ragepunch3", () =>
            {
                playerController.Input(player.InputSignal.RagePunch3);
            });
            InitButton("ragepunch4", () =>
            {
                playerController.Input(player.InputSignal.RagePunch4);
            });
            InitButton("ragepunch5", () =>
            {
                playerController.Input(player.InputSignal.RagePunch5);
            });
            InitButton("ragepunch6", () =>
            {
                playerController.Input(player.InputSignal.RagePunch6);
            });
        }

        protected override string ClosePath()
        {
            return "xx";
        }

        public override void Show(params object[] parms)
        {
            base.Show(parms);
            // Closed after base Show runs, so this page is displayed without the dialog
            // background.
            DialogBackground.Instance.Close();
        }
    }
}
