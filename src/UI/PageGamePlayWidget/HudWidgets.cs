/*
 * HUD nodes whose Awake closes them, so they start hidden until a start call shows them. The start
 * calls also keep the context or energy they were given. ClinchTimeManager.Cancle drops its
 * context as well as hiding.
 */
using Player;
using UnityEngine;

namespace UI.PageGamePlayWidget
{
	// A node of the match HUD, hidden until its widget is started.
	public class HudWidget : MonoBehaviour
	{
		void Awake() { Close(); }
		public void Show() { gameObject.SetActive(true); }
		public void Close() { gameObject.SetActive(false); }
	}

	public class BtnGroundDefence : HudWidget { }

	public class ClinchTimeManager : HudWidget
	{
		public PlayerContext context;
		public void Start(PlayerContext context) { this.context = context; Show(); }
		public void Cancle() { context = null; Close(); }
	}

	public class GroundSkillEnergy : HudWidget
	{
		public PlayerContext context;
		public float energy;
		public void ShowSubmissionEnergy(PlayerContext context, float energy) { this.context = context; this.energy = energy; Show(); }
	}

	public class GroundSkillAggresorQTE1 : HudWidget
	{
		public PlayerContext context;
		public void StartQte(PlayerContext context) { this.context = context; Show(); }
	}

	public class GroundSkillDefenderQTE1 : HudWidget
	{
		public void StartQTE() { Show(); }
	}
}
