using UnityEngine;

/// <summary>
/// Short notices during gameplay: a player who arrives in the multiplayer world, and candy given by
/// a guest. Each shows through the shared note (mag.ui.Note) for the standard time.
/// </summary>
public class UI_Gameplay_Message : MyBehaviour
{
	public Manager mag;

	public _Text _text = new _Text();
	public class _Text
	{
		public string arrive = "[Player_Name] HAS ARRIVED!";
		public string candy_Receive = "[Player_Name] GAVE YOU [Number] CANDIES!";
	}

	public void Init()
	{
		// Nothing to set up: the note itself belongs to mag.ui.
	}

	public void Is_Arrive(string User)
	{
		string text = _text.arrive;
		// Without an account the name is empty: the note names the player as its guest is named (PLAYER).
		String_Replace(ref text, str_Key_Player_Name, User.Length > 0 ? User : new Guest__Main.Account().user_Name);
		mag.ui.Note(text, mag.ui._note.times.standard);
	}

	/// <summary>
	/// Guest_Index indexes mag.guest.guests; the candy has already been added by the caller.
	/// </summary>
	public void Candy_Receive(int Guest_Index, int Candy)
	{
		string text = _text.candy_Receive;
		String_Replace(ref text, str_Key_Player_Name, mag.guest.guests[Guest_Index].account.user_Name);
		String_Replace(ref text, str_Key_Number, Candy.ToString());
		mag.ui.Note(text, mag.ui._note.times.standard);
	}
}
