/*
 * Shows the match HUD and the effect page on its first frame; isGameOver marks the match as ended.
 */
using brinenor.ui;
using UI.DALMEDOR;

namespace Game
{
	public class GameLoop : SingletonComponent<GameLoop>
	{
		public bool isGameOver;

		void Start()
		{
			DalmeDorManager.Instance.Show<PageGamePlay>();
			DalmeDorManager.Instance.Show<PageEffect>();
		}
	}
}
