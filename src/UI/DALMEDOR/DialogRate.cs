/*
 * Dialog page for the "rate" layout with two buttons. Rating passes a fixed app identifier to
 * DoodlePlatform.Rate, and "later" calls Last() on the DalmeDorManager singleton.
 */
namespace UI.DALMEDOR
{
    public class DialogRate:brinenor.ui.AbsDialogPage
    {
        public DialogRate() : base(brinenor.ui.UILife.Local, "rate")
        {
        }

        protected override void Initiate()
        {
            InitButton("rate_redbutton/rate_rate", BtnRate, GameObjectHelper.BtnType.Normal, false, 1, 1);
            InitButton("rate_button/rate_later", BtnLater, GameObjectHelper.BtnType.Normal, false, 1, 1);
        }

        void BtnLater()
        {
            yX.Unity.GlobalSingletonScript<brinenor.ui.DalmeDorManager>.Instance.Last();
        }

        void BtnRate()
        {
            DoodlePlatform.Rate("com.example.app");
        }

        /// <summary>
        /// Returns an empty path, whereas the level warning dialog returns its close button
        /// location.
        /// </summary>
        protected override string ClosePath()
        {
            return string.Empty;
        }
    }
}
