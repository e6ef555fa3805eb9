/*
 * Quick play puts a random SdConfig enemy, index 0 to 2, into GlobalData. Play then sets level 1,
 * reward 1200 and no tutorial, keeps that enemy and enters the Playing scene.
 */
using Game;
using sd.scene;
using UnityEngine;

namespace UI.DALMEDOR
{
	public static class PageQuickPlay
	{
		public static void SetQuickPlayRandomEnemy()
		{
			var enemies = jalriNor.Unity.GlobalSingletonScript<SdConfig>.Instance.enemies;
			GlobalData.Instance.enemyChooseBean = enemies[Random.Range(0, enemies.Length)];
		}

		public static void Play()
		{
			GlobalData.Instance.ResetLevelData(1, 1200, GlobalData.Instance.enemyChooseBean, false);
			SceneSwitcher.Instance.EnterScene("Playing");
		}
	}
}
