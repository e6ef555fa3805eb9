/*
 * Stores the chosen skin tone index in PlayerPrefs; it reads 0 while none is stored.
 */
using UnityEngine;

namespace Database
{
	public static class BFPlayer
	{
		public static int SkinColor
		{
			get { return PlayerPrefs.GetInt("SkinColor", 0); }
			set { PlayerPrefs.SetInt("SkinColor", value); }
		}
	}
}
