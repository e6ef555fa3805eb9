/*
 * Carries the next match's settings across level loads: level, reward, the chosen enemy and the
 * tutorial flag. ResetLevelData sets all four together.
 */
using yX.Unity;

namespace Game
{
	public class EnemyBean
	{
		public string name;
	}

	// What the next match is played with.
	public class GlobalData : GlobalSingletonScript<GlobalData>
	{
		public EnemyBean enemyChooseBean;
		public int level;
		public int reward;
		public bool isTutorial;

		public void ResetLevelData(int level, int reward, EnemyBean enemy, bool isTutorial)
		{
			this.level = level;
			this.reward = reward;
			enemyChooseBean = enemy;
			this.isTutorial = isTutorial;
		}
	}
}
