/*
 * Holds the menu model's colours, reached as Instance.uiPlayerModel.decor. Decor keeps the body
 * and face colours last passed to SetSkinColor.
 */
using UnityEngine;

// The menu scene's fighter model.
public class MainPageContext : SingletonComponent<MainPageContext>
{
	public UIPlayerModel uiPlayerModel = new UIPlayerModel();

	public class UIPlayerModel
	{
		public Decor decor = new Decor();
	}

	public class Decor
	{
		public Color bodyColor, faceColor;

		public void SetSkinColor(Color body, Color face)
		{
			bodyColor = body;
			faceColor = face;
		}
	}
}
