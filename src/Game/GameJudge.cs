/*
 * Ends the match by setting GameLoop.isGameOver once a fighter's health is zero or below.
 */
using Player;
using yX.Unity;

namespace Game
{
	public class GameJudge : SingletonScript<GameJudge>
	{
		public void CheckIsDead(PlayerContext context, string attackAction)
		{
			if (context.playerHealth.health <= 0)
			{
				GameLoop.Instance.isGameOver = true;
			}
		}
	}
}
