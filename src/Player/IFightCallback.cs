/*
 * Lets fighter states send fight events to one handler: damage taken, which returns an int, and
 * death checks. The other events mark the steps of a clinch, a takedown, a dodge and a ground
 * skill. All but two of them pass the PlayerContext concerned.
 */
using Player;

namespace player
{
	// What a fighter's states report as a fight goes on.
	public interface IFightCallback
	{
		int OnSufferDamage(PlayerContext context, string attackAction);
		void CheckIsDead(PlayerContext context, string attackAction);
		void OnInputClinch();
		void OnEnterClinchTakeDown(PlayerContext context, bool isPerfect);
		void OnClinchTakeDownLanded(PlayerContext context, bool isPerfect);
		void OnClinchFailed(PlayerContext context);
		void OnAggressorClinchReady(PlayerContext context);
		void OnDefenderClinchReady(PlayerContext context);
		void OnEnterClinchFinished(PlayerContext context);
		void OnClinchFinished(PlayerContext context);
		void OnDodgeFinished();
		void OnGroundSkillEnterA(PlayerContext context);
		void OnGroundSkillReadyA(PlayerContext context);
	}
}
