using UnityEngine;

/// <summary>
/// The limb draw orders of the image states (mag.character.image): the depth codes that
/// Character__Image__Standard/Special write into chr._images, and the pose choice (state, step).
/// A depth code names a slot of a character's depth block (_Sprite.Player_Images); see
/// Character__Sprite.Depth__Arm/Leg/Foot.
/// </summary>
public class Character__Image : MyBehaviour
{
	public Manager mag;
	public Character__Manager chr;

	public Character__Image__Standard standard;
	public Character__Image__Special special;
	public Character__Image__State state;
	public Character__Image__Step step;

	/// <summary>
	/// Arm depth codes: layer * 7 + slot. Each layer gives six slots to the arm's six sprites,
	/// which Init__State__Arm_* hand out by index.
	/// </summary>
	public static int arm_Layer_Size = 7;
	public _Arm _arm = new _Arm();
	[System.Serializable]
	public class _Arm
	{
		public Depth depth = new Depth();
		[System.Serializable]
		public class Depth
		{
			public int[] backs = { 0, 1, 2, 3, 4, 5 };
			public int[] middles = { 7, 8, 9, 10, 11, 12 };
			public int[] fronts = { 14, 15, 16, 17, 18, 19 };
			public int[] tiles = { 21, 22, 23, 24, 25, 26 };
		}
	}

	/// <summary>
	/// Leg depth codes, indexed by _Image._depth (back, front): 0 and 1 behind the body, 2 and 3
	/// in front of it.
	/// </summary>
	public _Leg _leg = new _Leg();
	[System.Serializable]
	public class _Leg
	{
		public Depth depth = new Depth();
		[System.Serializable]
		public class Depth
		{
			public int[] backs = { 0, 1 };
			public int[] middles = { 2, 3 };
		}
	}

	/// <summary>
	/// Foot depth codes, indexed by _Image._depth: by the leg layer they go with, in front of
	/// (fronts) or behind (backs) that leg.
	/// </summary>
	public _Foot _foot = new _Foot();
	[System.Serializable]
	public class _Foot
	{
		public Depth depth = new Depth();
		[System.Serializable]
		public class Depth
		{
			public Layer back = new Layer(new int[] { 0, 1 }, new int[] { 4, 5 });
			public Layer middle = new Layer(new int[] { 2, 3 }, new int[] { 6, 7 });
			public Layer front = new Layer(new int[] { 8, 9 }, new int[] { 8, 9 });
			[System.Serializable]
			public class Layer
			{
				public int[] fronts;
				public int[] backs;
				public Layer(int[] Fronts, int[] Backs)
				{
					fronts = Fronts;
					backs = Backs;
				}
			}
		}
	}

	/// <summary>
	/// The kinds of run frames (Character__Image__Standard__Ground.Run): their arms differ.
	/// </summary>
	public _Run _run = new _Run();
	[System.Serializable]
	public class _Run
	{
		public int standard;
		public int carry;
		public int throw_Charge;
		public int umberlla;
		public int blow_Bubble;
	}

	/// <summary>
	/// Runs once chr._images exists: every image state is drawn unless a part turns it off, then
	/// the standard and special poses write their depths.
	/// </summary>
	public void Init()
	{
		int a = -1;
		Order(ref a, ref _run.standard);
		Order(ref a, ref _run.carry);
		Order(ref a, ref _run.throw_Charge);
		Order(ref a, ref _run.umberlla);
		Order(ref a, ref _run.blow_Bubble);

		for (int s = 0; s < chr._images.Length; s++)
		{
			True(ref chr._images[s].enable);
			Init__State__Arm_Right(s, _arm.depth.fronts, 1, 0, 3, 2, 5, 4);
			Init__State__Arm_Left(s, _arm.depth.backs, 1, 0, 3, 2, 5, 4);
			Init__State__Leg_Right(s, _leg.depth.middles, _foot.depth.middle.fronts, _Image._depth.front, _Image._depth.front);
			Init__State__Leg_Left(s, _leg.depth.backs, _foot.depth.back.fronts, _Image._depth.back, _Image._depth.back);
		}

		standard.Init();
		special.Init();
	}

	/// <summary>
	/// The six indices pick, from Depths, the codes of the upper front, upper back, lower front,
	/// lower back, hand and sleeve sprites.
	/// </summary>
	public void Init__State__Arm_Right(int Image_State, int[] Depths, int Upper_Front, int Upper_Back, int Lower_Front, int Lower_Back, int Hand, int Sleeve)
	{
		Init__State__Arm(chr._images[Image_State].depth.arm.right, Depths, Upper_Front, Upper_Back, Lower_Front, Lower_Back, Hand, Sleeve);
	}
	public void Init__State__Arm_Left(int Image_State, int[] Depths, int Upper_Front, int Upper_Back, int Lower_Front, int Lower_Back, int Hand, int Sleeve)
	{
		Init__State__Arm(chr._images[Image_State].depth.arm.left, Depths, Upper_Front, Upper_Back, Lower_Front, Lower_Back, Hand, Sleeve);
	}
	void Init__State__Arm(Character__Manager._Images.Depth.Arm.Side Arm, int[] Depths, int Upper_Front, int Upper_Back, int Lower_Front, int Lower_Back, int Hand, int Sleeve)
	{
		Set(ref Arm.upper.front, Depths[Upper_Front]);
		Set(ref Arm.upper.back, Depths[Upper_Back]);
		Set(ref Arm.lower.front, Depths[Lower_Front]);
		Set(ref Arm.lower.back, Depths[Lower_Back]);
		Set(ref Arm.hand, Depths[Hand]);
		Set(ref Arm.sleeve, Depths[Sleeve]);
	}

	/// <summary>
	/// Upper and Lower (each _Image._depth.back or front) pick the leg's codes from Leg_Depths
	/// and the foot's from Foot_Depths.
	/// </summary>
	public void Init__State__Leg_Right(int Image_State, int[] Leg_Depths, int[] Foot_Depths, int Upper, int Lower)
	{
		Init__State__Leg(chr._images[Image_State].depth.leg.right, chr._images[Image_State].depth.foot.right, Leg_Depths, Foot_Depths, Upper, Lower);
	}
	public void Init__State__Leg_Left(int Image_State, int[] Leg_Depths, int[] Foot_Depths, int Upper, int Lower)
	{
		Init__State__Leg(chr._images[Image_State].depth.leg.left, chr._images[Image_State].depth.foot.left, Leg_Depths, Foot_Depths, Upper, Lower);
	}
	void Init__State__Leg(Character__Manager._Images.Depth.Leg.Side Leg, Character__Manager._Images.Depth.Leg.Side Foot, int[] Leg_Depths, int[] Foot_Depths, int Upper, int Lower)
	{
		Set(ref Leg.upper, Leg_Depths[Upper]);
		Set(ref Leg.lower, Leg_Depths[Lower]);
		Set(ref Foot.upper, Foot_Depths[Upper]);
		Set(ref Foot.lower, Foot_Depths[Lower]);
	}

	/// <summary>
	/// Bodies whose idle keeps the legs together (drooping close, kimono) use the leg-close poses.
	/// </summary>
	public bool Term__Body_Idle__Leg_Close(int Body_Id)
	{
		int _Idle = _Dressing.bodys[Body_Id].body.idle;
		if (_Idle == _Dressing._body.idle.droop.close || _Idle == _Dressing._body.idle.kimono)
		{
			return true;
		}
		return false;
	}
}
