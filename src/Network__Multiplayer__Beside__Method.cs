/// <summary>
/// The ids of the beside mode's messages, one for each beside receiver: the host starting a
/// client's game, kicking it, telling of a client gone, of one joining, and a guest's candy gift.
/// Init numbers them once.
/// </summary>
public class Network__Multiplayer__Beside__Method : MyBehaviour
{
	public _Server server = new _Server();
	public class _Server
	{
		public int start_Game;
		public int kick;
		public int client_Disconnect;
		public int client_Joining_Start;
		public int client_Joining_End;
	}

	public _Common common = new _Common();
	public class _Common
	{
		public int give_Candy;
	}

	public void Init()
	{
		int id = -1;
		Order(ref id, ref server.start_Game);
		Order(ref id, ref server.kick);
		Order(ref id, ref server.client_Disconnect);
		Order(ref id, ref server.client_Joining_Start);
		Order(ref id, ref server.client_Joining_End);
		Order(ref id, ref common.give_Candy);
	}
}
