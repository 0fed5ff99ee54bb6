/// <summary>
/// The ids of the beside mode's messages. No beside message is sent or read anywhere, so there are
/// none to number; Init is the step that Network__Multiplayer's start calls.
/// </summary>
public class Network__Multiplayer__Beside__Method : MyBehaviour
{
	public void Init()
	{
	}
}
