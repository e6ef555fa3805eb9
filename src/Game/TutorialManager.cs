using yX.Unity;

namespace Game
{
	public class TutorialManager : GlobalSingletonScript<TutorialManager>
	{
		public static readonly string[] steps = { "continue", "clinch_ready" };
		public int step;

		// Moves on only when the signal is the step the tutorial waits for.
		public void Signal(string name)
		{
			if (step < steps.Length && steps[step] == name)
			{
				step++;
			}
		}
	}
}
