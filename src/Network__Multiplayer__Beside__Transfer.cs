/// <summary>
/// The transfer of the beside mode (players side by side, without a Photon room). The beside parts
/// hold it, but nothing sends through it: the beside mode has no transport of its own here.
/// </summary>
public class Network__Multiplayer__Beside__Transfer : MyBehaviour
{
}
