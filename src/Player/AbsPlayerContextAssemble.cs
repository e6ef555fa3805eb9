/*
 * Start pairs two PlayerContexts as each other's opponent, each driving its own object's Animator,
 * and publishes them on GameContext. It then calls OnFinished so that subclasses can continue.
 * player1 and player2 must be set before the first frame.
 */
using Game;
using UnityEngine;

namespace Player
{
	// Builds the match's two fighter contexts, player1 the human, on the first frame.
	public abstract class AbsPlayerContextAssemble<T> : SingletonComponent<T> where T : AbsPlayerContextAssemble<T>
	{
		public GameObject player1;
		public GameObject player2;

		void Start()
		{
			var context1 = new PlayerContext { isPlayer = true, playerController = new PlayerController(player1.GetComponent<Animator>()) };
			var context2 = new PlayerContext { opponent = context1, playerController = new PlayerController(player2.GetComponent<Animator>()) };
			context1.opponent = context2;
			GameContext.Instance.context1 = context1;
			GameContext.Instance.context2 = context2;
			OnFinished();
		}

		public virtual void OnFinished()
		{
		}
	}
}
