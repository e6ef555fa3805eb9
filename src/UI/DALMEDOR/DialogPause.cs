/*
 * A global dialog whose resume button calls DalmeDorManager.Resume. Show sets Time.timeScale to 0
 * after base.Show, and Close sets it to 1 after base.Close, whatever value it held before.
 */
using brinenor.ui;
using UnityEngine;

namespace UI.DALMEDOR
{
	// Stops the game clock while shown.
	public class DialogPause : AbsDialogPage
	{
		public enum PauseType { Normal }

		public DialogPause() : base(UILife.Globle, "pause")
		{
		}

		protected override void Initiate()
		{
			InitButton("btn_resume", () => DalmeDorManager.Instance.Resume());
		}

		protected override string ClosePath()
		{
			return string.Empty;
		}

		public override void Show(params object[] parms)
		{
			base.Show(parms);
			Time.timeScale = 0f;
		}

		public override void Close()
		{
			base.Close();
			Time.timeScale = 1f;
		}
	}
}
