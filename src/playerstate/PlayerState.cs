/*
 * A fighter's state: idle, defending or dodging; IsDefence tests for defending.
 */
namespace playerstate
{
	public enum PlayerState { Idle, Defence, Dodge }

	public class PlayerStateSystem
	{
		public PlayerState current;

		public bool IsDefence
		{
			get { return current == PlayerState.Defence; }
		}
	}
}
