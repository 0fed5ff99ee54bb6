/*
 * Returns one frame of the action, clapping or clink-action image sequence for a body, with Step
 * selecting the frame (0 by default). Each method starts from the standard sequence at Step and
 * swaps in the body's own sequence, so Step must be in range for every sequence it may read.
 */
using UnityEngine;

public class Character__Image__Step : MyBehaviour {

	public Character__Image image;
	
	/// <summary>
	/// Only pocket and kimono bodies differ; every other kind keeps the standard frame.
	/// </summary>
	public int Action (int Body_Id, int Step = 0) {
		int _Image_State = _Image.state.action.standard.standard[Step];
		if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.pocket) {
			Set (ref _Image_State, _Image.state.action.standard.pocket[Step]);
		}
		else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.kimono) {
			Set (ref _Image_State, _Image.state.action.standard.kimono[Step]);
		}
		return _Image_State;
	}

	/// <summary>
	/// Bodies whose idle keeps the legs close use the close sequence, and the rest the standard
	/// one, both at Step.
	/// </summary>
	public int Clapping (int Body_Id, int Step = 0) {
		int _Image_State = _Image.state.clapping.standard[Step];
		if (image.Term__Body_Idle__Leg_Close (Body_Id)) {
			Set (ref _Image_State, _Image.state.clapping.close[Step]);
		}
		else {
			Set (ref _Image_State, _Image.state.clapping.standard[Step]);
		}
		return _Image_State;
	}

	/// <summary>
	/// Each of the six idle kinds has its own sequence; unlisted kinds keep the standard frame set
	/// first.
	/// </summary>
	public int Clink__Action (int Body_Id, int Step = 0) {
		int _Image_State = _Image.state.drink.clink.action.standard[Step];
		if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.standard) {
			Set (ref _Image_State, _Image.state.drink.clink.action.standard[Step]);
		}
		else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.standard) {
			Set (ref _Image_State, _Image.state.drink.clink.action.droop.standard[Step]);
		}
		else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.close) {
			Set (ref _Image_State, _Image.state.drink.clink.action.droop.close[Step]);
		}
		else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.pocket) {
			Set (ref _Image_State, _Image.state.drink.clink.action.pocket[Step]);
		}
		else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.slim) {
			Set (ref _Image_State, _Image.state.drink.clink.action.slim[Step]);
		}
		else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.kimono) {
			Set (ref _Image_State, _Image.state.drink.clink.action.kimono[Step]);
		}
		return _Image_State;
	}

}
