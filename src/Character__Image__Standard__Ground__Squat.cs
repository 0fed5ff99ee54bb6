/*
 * Fills the per-body-part depth entries of chr._images for the squat pose states, so each image
 * state knows which depth layer its arms, legs and feet are drawn from. Init walks the squat
 * states in a fixed sequence. It hands each state number to a helper that either calls image's
 * Init__State__ helpers with index lists or writes slots one at a time through Set. Most helpers
 * finish with Squat__Leg__Standard, so the squat poses here share one leg layout, apart from those
 * handled by Squat__Kneel_Give_. Init reads image's depth arrays and chr._images throughout, so
 * both must exist before it runs.
 */
using UnityEngine;

//Squat

public class Character__Image__Standard__Ground__Squat : MyBehaviour
{
	public	Manager		mag;
	/// <summary>
	/// chr._images is indexed directly by image state number, so every state passed in here must be
	/// a valid index into it.
	/// </summary>
	public	Character__Manager	chr;

	public	Character__Image	image;
	/// <summary>
	/// Only used to reach standard.ground.Pick for the kneel-give ready state.
	/// </summary>
	public	Character__Image__Standard	standard;

	public void Init()
	{
		Squat__Standard(_Image.state.squat.standard);

		Squat__Action();

		Squat__Fart(_Image.state.squat.fart.ready);
		Squat__Fart(_Image.state.squat.fart.action);

		Squat__Rock_Paper_Scissors__Ready();
		Squat__Rock_Paper_Scissors(_Image.state.squat.rock_Paper_Scissors.rock);
		Squat__Rock_Paper_Scissors(_Image.state.squat.rock_Paper_Scissors.paper);
		Squat__Rock_Paper_Scissors(_Image.state.squat.rock_Paper_Scissors.scissors);

		// The kneel-give ready frame is handed to the ground component's Pick instead of a local
		// helper, while its action frames are handled by Squat__Kneel_Give.
		standard.ground.Pick(_Image.state.squat.kneel_Give.ready);

		Squat__Kneel_Give();

		// Sneeze ready gets the plain squat layout rather than the sneeze action layout.
		Squat__Standard(_Image.state.squat.sneeze.ready);
		Squat__Sneeze__Action(_Image.state.squat.sneeze.action);
		Squat__Sneeze__Action(_Image.state.squat.sneeze.end.middle);
		Squat__Sneeze__Action(_Image.state.squat.sneeze.end.left);
		Squat__Sneeze__Action(_Image.state.squat.sneeze.end.right);
		Squat__Sneeze__Action(_Image.state.squat.sneeze.end.up);
		Squat__Sneeze__Action(_Image.state.squat.sneeze.end.down);

		Squat__Umberlla(_Image.state.squat.umberlla);
	}

	/// <summary>
	/// The right leg comes from the shared helper: the middles leg array and the middle.fronts foot
	/// array, at back depth for both. The left leg is written slot by slot because its upper and
	/// lower parts read different arrays (backs vs middles).
	/// </summary>
	void Squat__Leg__Standard(int Image_State)
	{
		image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.back, _Image._depth.back);

		Set(ref chr._images[Image_State].depth.leg.left.upper,	image._leg.depth.backs		[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.leg.left.lower,	image._leg.depth.middles	[_Image._depth.back]);

		// Both left foot slots read the same back.fronts array, split by depth: upper at the back
		// index, lower at the front index.
		Set(ref chr._images[Image_State].depth.foot.left.upper,	image._foot.depth.back.fronts	[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.foot.left.lower,	image._foot.depth.back.fronts	[_Image._depth.front]);
	}

	void Squat__Standard(int Image_State)
	{
		// The six numbers are indices into the depth array passed before them; Squat__Fart writes
		// the same first four middles indices (1, 0, 3, 2) to upper front, upper back, lower front
		// and lower back explicitly.
		image.Init__State__Arm_Right(Image_State, image._arm.depth.middles	, 1, 0, 3, 2, 5, 4);
		image.Init__State__Arm_Left	(Image_State, image._arm.depth.backs	, 3, 1, 2, 0, 4, 5);

		Squat__Leg__Standard(Image_State);
	}

	void Squat__Action()
	{
		for(int a = 0 ; a < _Image.state.squat.action.Length ; a++)
		{
			Squat__Action_(_Image.state.squat.action[a], a);
		}
	}

	void Squat__Action_(int Image_State, int I)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.middles	, 1, 0, 3, 2, 5, 4);

		// Only the first action frame keeps the left arm's last two indices as 4, 5, and every
		// later frame swaps them to 5, 4. With three action states, a = 0 takes this branch and a
		// = 1 and a = 2 take the else.
		if(I == 0)
		{
			image.Init__State__Arm_Left	(Image_State, image._arm.depth.backs	, 3, 1, 2, 0, 4, 5);
		}
		else
		{
			image.Init__State__Arm_Left	(Image_State, image._arm.depth.backs	, 3, 1, 2, 0, 5, 4);
		}

		Squat__Leg__Standard(Image_State);
	}

	/// <summary>
	/// Written out with Set instead of the helper so both hands come from fronts[4], while the
	/// upper and lower arm stay on middles for the right arm and backs for the left.
	/// </summary>
	void Squat__Fart(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.arm.right.upper.front,	image._arm.depth.middles[1]);
		Set(ref chr._images[Image_State].depth.arm.right.upper.back	,	image._arm.depth.middles[0]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.front,	image._arm.depth.middles[3]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.back	,	image._arm.depth.middles[2]);
		Set(ref chr._images[Image_State].depth.arm.right.hand		,	image._arm.depth.fronts[4]);

		Set(ref chr._images[Image_State].depth.arm.left.upper.front	,	image._arm.depth.backs	[3]);
		Set(ref chr._images[Image_State].depth.arm.left.upper.back	,	image._arm.depth.backs	[1]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.front	,	image._arm.depth.backs	[2]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.back	,	image._arm.depth.backs	[0]);
		Set(ref chr._images[Image_State].depth.arm.left.hand		,	image._arm.depth.fronts[4]);

		Squat__Leg__Standard(Image_State);
	}

	/// <summary>
	/// Every ready frame gets the same layout as rock, paper and scissors.
	/// </summary>
	void Squat__Rock_Paper_Scissors__Ready()
	{
		for(int a = 0 ; a < _Image.state.squat.rock_Paper_Scissors.ready.Length ; a++)
		{
			Squat__Rock_Paper_Scissors(_Image.state.squat.rock_Paper_Scissors.ready[a]);
		}
	}

	/// <summary>
	/// The right arm uses the shared helper, and the left arm is set slot by slot so its sleeve
	/// sits on backs[4] and its hand on fronts[5]. Squat__Sneeze__Action assigns exactly the same
	/// values.
	/// </summary>
	void Squat__Rock_Paper_Scissors(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.middles	, 1, 0, 3, 2, 5, 4);

		Set(ref chr._images[Image_State].depth.arm.left.upper.front,	image._arm.depth.backs[3]);
		Set(ref chr._images[Image_State].depth.arm.left.upper.back	,	image._arm.depth.backs[1]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.front,	image._arm.depth.backs[2]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.back	,	image._arm.depth.backs[0]);
		Set(ref chr._images[Image_State].depth.arm.left.sleeve		,	image._arm.depth.backs[4]);
		Set(ref chr._images[Image_State].depth.arm.left.hand		,	image._arm.depth.fronts[5]);

		Squat__Leg__Standard(Image_State);
	}

	void Squat__Kneel_Give()
	{
		for(int a = 0 ; a < _Image.state.squat.kneel_Give.action.Length ; a++)
		{
			Squat__Kneel_Give_(_Image.state.squat.kneel_Give.action[a]);
		}
	}

	void Squat__Kneel_Give_(int Image_State)
	{
		// Compares the state value, not a loop index, against the first action state. That frame
		// gets right-arm indices 3, 0, 2, 1, 4, 5 and all others get 4, 1, 3, 2, 5, 0.
		if(Image_State == _Image.state.squat.kneel_Give.action[0])
		{
			image.Init__State__Arm_Right(Image_State, image._arm.depth.middles	, 3, 0, 2, 1, 4, 5);
		}
		else
		{
			image.Init__State__Arm_Right(Image_State, image._arm.depth.middles	, 4, 1, 3, 2, 5, 0);
		}

		// The right leg is set directly, with upper from the middles back slot and lower from the
		// middles front slot. The left leg uses the backs leg array and the back.backs foot array
		// at front depth, and Squat__Leg__Standard is not called here.
		Set(ref chr._images[Image_State].depth.leg.right.upper,	image._leg.depth.middles[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.leg.right.lower,	image._leg.depth.middles[_Image._depth.front]);

		image.Init__State__Leg_Left(Image_State, image._leg.depth.backs, image._foot.depth.back.backs, _Image._depth.front, _Image._depth.front);
	}

	void Squat__Sneeze__Action(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.middles	, 1, 0, 3, 2, 5, 4);

		Set(ref chr._images[Image_State].depth.arm.left.upper.front,	image._arm.depth.backs[3]);
		Set(ref chr._images[Image_State].depth.arm.left.upper.back	,	image._arm.depth.backs[1]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.front,	image._arm.depth.backs[2]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.back	,	image._arm.depth.backs[0]);
		Set(ref chr._images[Image_State].depth.arm.left.sleeve		,	image._arm.depth.backs[4]);
		Set(ref chr._images[Image_State].depth.arm.left.hand		,	image._arm.depth.fronts[5]);

		Squat__Leg__Standard(Image_State);
	}

	void Squat__Umberlla(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.middles	, 1, 0, 3, 2, 5, 4);
		Set(ref chr._images[Image_State].depth.arm.left.upper.front,	image._arm.depth.backs[3]);
		Set(ref chr._images[Image_State].depth.arm.left.upper.back	,	image._arm.depth.backs[1]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.front,	image._arm.depth.backs[2]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.back	,	image._arm.depth.backs[0]);
		// Unlike the other left-arm layouts in this class, the hand here comes from middles[4] and
		// no sleeve slot is written.
		Set(ref chr._images[Image_State].depth.arm.left.hand		,	image._arm.depth.middles[4]);

		Squat__Leg__Standard(Image_State);
	}
}
