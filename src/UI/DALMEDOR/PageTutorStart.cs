/*
 * Tutorial start page shown above other panels; its continue button signals the tutorial, sets a
 * random quick-play enemy, resets level data and enters the Playing scene.
 */
using sd.scene;
using brinenor.ui;
using UI.DALMEDOR;
using Game;
using yX.Unity;

namespace UI.DALMEDOR {
	public class PageTutorStart : AbsFullScreenPage {

		public PageTutorStart() : base( UILife.Local, true, "tutor_start")
		{
			// Depth 100 draws this panel over panels with lower depth.
			panel.depth = 100;
		}

		protected override void Initiate ()
		{
			InitButton("dialogue/tutor_button", BtnContinue, GameObjectHelper.BtnType.Normal, false, 1f, 1f);
		}

		void BtnContinue() {
			TutorialManager.Instance.Signal ("continue");

			PageQuickPlay.SetQuickPlayRandomEnemy ();

			GlobalData.Instance.ResetLevelData (1, 1200, GlobalData.Instance.enemyChooseBean, true);
			SceneSwitcher.Instance.EnterScene ("Playing");
		}
	}
}
