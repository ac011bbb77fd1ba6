// Stand-in for the camera fade component of the scenes (not in the source): it receives fadeOut and
// fadeIn and keeps how dark the screen is, drawing nothing.
using UnityEngine;

public class ScreenFader : MonoBehaviour
{
	public bool faded;

	public void fadeOut() { faded = true; }

	public void fadeIn() { faded = false; }
}
