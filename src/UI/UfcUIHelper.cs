using UnityEngine;
using yX.Unity;
using Game;


namespace UI
{
	public static class UfcUIHelper
	{
	
		public static void SetCurrencyIcon(this UISprite sprite,int type)
		{
			// Only type 1 shows bucks; any other value shows gems.
			if (type == 1) {
					sprite.spriteName = "bucks_icon";
			} else {
					sprite.spriteName = "gems_icon";
			}
		}
	}
}
