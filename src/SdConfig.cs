/*
 * Global settings: five skin tones, each with a menu swatch, a body colour and a face colour, and
 * the three enemies that quick play picks from.
 */
using Game;
using UnityEngine;

public class SdConfig : jalriNor.Unity.GlobalSingletonScript<SdConfig>
{
	public SkinColor skinColor = new SkinColor();
	public EnemyBean[] enemies = { new EnemyBean { name = "striker" }, new EnemyBean { name = "wrestler" }, new EnemyBean { name = "boxer" } };

	// Skin tones 0-4: the swatch in the menu, the body and the face.
	public class SkinColor
	{
		Color[] menu = { new Color(1f, 0.9f, 0.8f), new Color(0.9f, 0.8f, 0.6f), new Color(0.8f, 0.6f, 0.5f), new Color(0.6f, 0.4f, 0.3f), new Color(0.4f, 0.3f, 0.2f) };
		Color[] body = { new Color(1f, 0.8f, 0.7f), new Color(0.9f, 0.7f, 0.6f), new Color(0.8f, 0.6f, 0.4f), new Color(0.6f, 0.4f, 0.3f), new Color(0.3f, 0.2f, 0.2f) };
		Color[] face = { new Color(1f, 0.9f, 0.7f), new Color(0.9f, 0.8f, 0.5f), new Color(0.8f, 0.7f, 0.4f), new Color(0.5f, 0.4f, 0.3f), new Color(0.4f, 0.2f, 0.1f) };

		/// <summary>
		/// The same index picks matching entries in all three arrays, and it must be 0 to 4 or the
		/// array throws; index 2, for example, gives the swatch (0.8, 0.6, 0.5).
		/// </summary>
		public Color GetMenuColor(int index) { return menu[index]; }
		public Color GetBodyColor(int index) { return body[index]; }
		public Color GetFaceColor(int index) { return face[index]; }
	}
}
