/*
 * Stops or plays player sound effects, pairing each local ("self") sound with an "other" id sent
 * through the multiplayer passage at the player's world position.
 */
using UnityEngine;

public class Player__Sound : MyBehaviour {

	public Manager mag;
	public Player__Manager ply;

	public void Stop(){
		Stop_Watering ();
		Stop_Whistle ();
		Stop_Piss ();
	}
	public void Stop_Watering(){
		mag.sound.Stop (_Sound._id.se.watering.self);
		mag.multi.passage.Sound__Stop (_Sound._id.se.watering.other);
	}
	public void Stop_Whistle(){
		mag.sound.Stop (_Sound._id.se.whistle.self);
		mag.multi.passage.Sound__Stop (_Sound._id.se.whistle.other);
	}
	public void Stop_Piss(){
		mag.sound.Stop (_Sound._id.se.piss.self);
		mag.multi.passage.Sound__Stop (_Sound._id.se.piss.other);
	}

	public void Play_Send(int Id){
		mag.sound.Play__Send (Id, ply.phy.position.world, display_Offset_Standard);
	}
	/// <summary>
	/// Plays Id_Self locally but sends Id_Other to other clients, unlike the one-id overload, which
	/// hands a single id to Play__Send.
	/// </summary>
	public void Play_Send(int Id_Self, int Id_Other){
		mag.sound.Play (Id_Self);
		mag.multi.passage.Sound (Id_Other, ply.phy.position.world, display_Offset_Standard);
	}

}
