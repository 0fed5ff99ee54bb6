// Stand-in for the PerfectPixelCamera plug-in (a camera component that snaps to whole pixels).
// Nothing is drawn here; the game only switches it on and off through Behaviour.enabled.
public class PerfectPixelCamera : UnityEngine.Behaviour
{
}
