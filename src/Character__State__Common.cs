using UnityEngine;

/// <summary>
/// What every state shares: blink, shyness, the fast-move effect, flower smell, rock-paper-scissors.
/// </summary>
public class Character__State__Common : MyBehaviour
{
	public Manager mag;
	public Character__Manager chr;
	public Character__Sprite sprite;

	public _Move_Fast _move_Fast = new _Move_Fast();
	[System.Serializable]
	public class _Move_Fast
	{
		public Effect_ effect = new Effect_();
		[System.Serializable]
		public class Effect_
		{
			public Time_ time = new Time_();
			[System.Serializable]
			public class Time_
			{
				public float climb = 0.3f;
				public float stair = 0.3f;
			}
		}
	}
	public _Shy _shy = new _Shy();
	[System.Serializable]
	public class _Shy
	{
		public float time = 0.3f;
	}

	public _Blink _blink = new _Blink();
	[System.Serializable]
	public class _Blink
	{
		/// <summary>
		/// Eyes stay open this long, then shut for time.
		/// </summary>
		public float interval = 3f;
		public float time = 0.1f;
	}
	public _Smell_Flower _smell_Flower = new _Smell_Flower();
	[System.Serializable]
	public class _Smell_Flower
	{
		/// <summary>
		/// The head nods up this far and back over time.
		/// </summary>
		public float time = 1.5f;
		public float angle = 10f;
	}

	//---Blink
	public void Blink_Reset(ref int Step, ref float Timer)
	{
		Zero(ref Step);
		Zero(ref Timer);
	}
	/// <summary>
	/// A character blinks only in states that show its face with the eyes at rest.
	/// </summary>
	public bool Term_Blink_Update(int State)
	{
		if (chr._states[State].face.enable && chr._states[State].face.state.eyes == _Dressing._face.eyes.state.standard)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Open eyes (step 0) for the interval, shut (step 1) for a moment, and so on; the eyes and
	/// brows are drawn again when the step changes.
	/// </summary>
	public void Blink_Run(ref Player__Image__Head Head, ref int Step, ref float Timer, int Eyes_State, int Direction, int[] Dressing_Id)
	{
		float _Time = Step == 0 ? _blink.interval : _blink.time;
		if (Term_Timer(ref Timer, _Time, true))
		{
			Set(ref Step, Step == 0 ? 1 : 0);
			Blink_Set(ref Head, Dressing_Id, Direction, Eyes_State, Step);
		}
	}
	public void Blink_Set(ref Player__Image__Head Head, int[] Dressing_Id, int Direction, int Eyes_State, int Step)
	{
		sprite.part.Eyes_Refresh(ref Head, Dressing_Id[_Dressing._type.face], Direction, Eyes_State, Step, Dressing_Id[_Dressing._type._color.eyeball], Dressing_Id[_Dressing._type._color.eyelid]);
		sprite.part.Brow_Set(ref Head, Dressing_Id[_Dressing._type.face], Dressing_Id[_Dressing._type.hat], Dressing_Id[_Dressing._type._color.hair], Direction, Step);
	}

	//---Moving fast on stairs and ladders leaves puffs of smoke
	public void Move_Fast_Effect_Run(ref float Timer, float Time_, Physics__Manager.Physics Phy)
	{
		if (Term_Timer(ref Timer, Time_, true))
		{
			mag.effect._Set(mag.effect._id.move_Smoke, Phy.position.world, Phy.direction);
		}
	}

	//---Smelling a flower: the head nods
	public void Smell_Flower__Animation__Setup(Player__Image Image, ref float Timer, ref AnimationCurve Angle)
	{
		Zero(ref Timer);
		float _Angle = AngleZ(Image.head.head_Angle);
		float _Time = _smell_Flower.time;
		Angle = new AnimationCurve
		(
			new Keyframe(0, _Angle),
			new Keyframe(Half(_Time), _Angle + _smell_Flower.angle),
			new Keyframe(_Time, _Angle)
		);
	}
	public void Smell_Flower__Animation__Run(Player__Image Image, ref float Timer, AnimationCurve Angle)
	{
		Term_Timer(ref Timer, _smell_Flower.time, true);
		AngleSet(Image.head.head_Angle, Angle.Evaluate(Timer));
	}

	//---Rock, paper, scissors: the hand shakes before it shows
	/// <summary>
	/// Image_States are the pose's ready frames (squat, sit, kneel ...); Step picks one in turn.
	/// </summary>
	public void Rock_Paper_Scissors__Ready_Sprite(ref Player__Image Image, int[] Image_States, int Step, int[] Dressing_Id, int Depth_Id)
	{
		sprite.Set__Body(ref Image, Image_States[Step % Image_States.Length], Dressing_Id, false, Depth_Id);
	}
}
