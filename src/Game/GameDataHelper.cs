using player;

namespace Game
{
	public static class GameDataHelper
	{
		// The string ID of a move, as the damage table and the Animator states name it.
		public static string Convert2StringID(InputSignal signal)
		{
			return signal.ToString().ToLower();
		}
	}
}
