/*
 * Dialog page for the "level_warn" layout with two choices. One button opens the training page
 * through the shared DalmeDorManager singleton. The other starts quick play.
 */
using UnityEngine;

namespace UI.DALMEDOR
{
    public class DialogLevelWarn:brinenor.ui.AbsDialogPage
    {
        public DialogLevelWarn() : base(brinenor.ui.UILife.Local, "level_warn")
        {
            
        }
        protected override void Initiate()
        {
            // Buttons are looked up by child name under panelTrans, so renaming "go_gym" or
            // "btn_fight" in the layout breaks this wiring.
            GameObjectHelper.AddButtonScriptInChild(panelTrans, "go_gym",
                BtnGym, GameObjectHelper.BtnType.Normal, false);
            GameObjectHelper.AddButtonScriptInChild(panelTrans, "btn_fight",
                BtnFight, GameObjectHelper.BtnType.Normal, false);
        }

        void BtnFight()
        {
            PageQuickPlay.Play();
        }

        void BtnGym()
        {
            yX.Unity.GlobalSingletonScript<brinenor.ui.DalmeDorManager>.
                Instance.Show<PageTrain>();
        }

        protected override string ClosePath()
        {
            return "rate_tanchuang/btn_close";
        }
    }
}
