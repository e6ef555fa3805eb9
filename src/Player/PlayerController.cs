using Game;
using player;
using UnityEngine;

namespace Player
{
	public class PlayerController
	{
		Animator animator;

		public PlayerController(Animator animator)
		{
			this.animator = animator;
		}

		// Plays the move; a clinch becomes the match's clinch in progress.
		public void Input(InputSignal signal)
		{
			animator.Play(GameDataHelper.Convert2StringID(signal));
			if (signal == InputSignal.Clinch1 || signal == InputSignal.Clinch2)
			{
				GameContext.Instance.clinchSignal = signal;
			}
		}
	}
}
