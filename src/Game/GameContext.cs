using Player;
using player;
using yX.Unity;

namespace Game
{
	public class GameContext : SingletonScript<GameContext>
	{
		// context1 is the human fighter, context2 the AI.
		public PlayerContext context1;
		public PlayerContext context2;
		public InputSignal clinchSignal;
	}
}
