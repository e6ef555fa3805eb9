/*
 * Two clinches and six rage punches; lowercased, each name is that move's ID.
 */
namespace player
{
	public enum InputSignal
	{
		Clinch1, Clinch2,
		RagePunch1, RagePunch2, RagePunch3, RagePunch4, RagePunch5, RagePunch6,
	}
}
