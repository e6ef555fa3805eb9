using UnityEngine;

namespace UI.DALMEDOR
{
	// A swatch (currentColor) whose button opens a popup of colours to pick from.
	internal abstract class ColorManager
	{
		protected Transform popup;
		protected UIWidget currentColor;

		public ColorManager(Transform btn, Transform popup, UIWidget currentColor)
		{
			this.popup = popup;
			this.currentColor = currentColor;
			GameObjectHelper.AddButtonScript(btn.gameObject, () => popup.gameObject.SetActive(true));
			InitBtns();
		}

		protected abstract void InitBtns();

		protected abstract Color CurrentColor();

		public void OnPageShow()
		{
			currentColor.color = CurrentColor();
			popup.gameObject.SetActive(false);
		}
	}
}
