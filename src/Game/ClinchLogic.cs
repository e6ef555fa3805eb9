/*
 * Holds the two fighters of the clinch in progress. EnterBeClinched records the defender and the
 * aggressor, and End clears both to null.
 */
using Player;
using yX.Unity;

namespace Game
{
	public class ClinchLogic : SingletonScript<ClinchLogic>
	{
		public PlayerContext defender;
		public PlayerContext aggressor;

		public void EnterBeClinched(PlayerContext defender, PlayerContext aggressor)
		{
			this.defender = defender;
			this.aggressor = aggressor;
		}

		public void End()
		{
			defender = null;
			aggressor = null;
		}
	}
}
