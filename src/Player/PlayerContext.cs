/*
 * Holds one fighter's match state: health, current state, controller and a link to the opponent.
 * CurrentStateKey reads the state from the state system.
 */
using playerstate;

namespace Player
{
	public class PlayerContext
	{
		public bool isPlayer;
		public PlayerContext opponent;
		public PlayerHealth playerHealth = new PlayerHealth();
		public PlayerStateSystem stateSystem = new PlayerStateSystem();
		public PlayerController playerController;

		public PlayerState CurrentStateKey
		{
			get { return stateSystem.current; }
		}
	}
}
