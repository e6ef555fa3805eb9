/// <summary>
/// Records whether the camera is in submission mode; SetSubmission and SetNormal switch it on and
/// off.
/// </summary>
public class ThirdPersonCamera : SingletonComponent<ThirdPersonCamera>
{
	public bool submission;

	public void SetSubmission() { submission = true; }
	public void SetNormal() { submission = false; }
}
