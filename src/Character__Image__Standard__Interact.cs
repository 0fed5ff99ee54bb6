/*
 * Assigns depth-layer entries for each image state of the walking and climbing animations by
 * passing arm and leg index lists to image's Init__State__ helpers. Init runs the back walk twice,
 * once with the standard right arm and once with the Umberlla right arm, then the front walk for
 * two state arrays, then the climb groups. Each back-walk frame is built by a frame helper that
 * sets the left arm and legs, followed by a wrapper that sets the right arm for the variant. All
 * climb poses share Climb__Leg and differ only in arm indices.
 */
using UnityEngine;

//Interact

public class Character__Image__Standard__Interact : MyBehaviour
{
	public	Manager		mag;
	public	Character__Manager	chr;

	/// <summary>
	/// Holds the depth arrays (_arm, _leg, _foot) and the Init__State__ helpers used by every
	/// method here.
	/// </summary>
	public	Character__Image	image;
	
	public void Init()
	{
		Walk__Back__Standard();
		Walk__Back__Umberlla();
		Walk__Front(_Image.state.walk.front);
		Walk__Front(_Image.state.walk.front_Umberlla);

		Climb__Move();
		Climb__Action();
		// blow_Bubble.ready gets the plain climb-move layout. Slash action and end reuse the
		// climb-action helper, so they take its first-frame branch only if their value equals
		// climb.action[0].
		Climb__Move_(_Image.state.climb.blow_Bubble.ready);
		Climb__Blow_Bubble();
		Climb__Action_(_Image.state.climb.slash.action);
		Climb__Action_(_Image.state.climb.slash.end);
		Climb__Gun_Shoot();
	}

	void Walk__Back_1(int Image_State)
	{
		// Walk__Back_1 leaves the right arm unset, and callers add it through the variant wrapper.
		image.Init__State__Arm_Left(Image_State, image._arm.depth.backs	, 4, 2, 3, 1, 5, 4);
		image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.back, _Image._depth.back);
		image.Init__State__Leg_Left(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.back, _Image._depth.back);
	}

	void Walk__Back_1__Arm_Right(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
	}

	void Walk__Back_2(int Image_State)
	{
		// Frames 2 and 3 already set the right arm to backs 1, 0, 3, 2, 5, 4 here. The Standard
		// wrapper sets the same values again, while the Umberlla wrapper afterwards calls its
		// right-arm helper with 4, 2, 3, 1, 5, 0.
		Walk__Back_2__Arm_Right(Image_State);
		image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
		// The right foot switches to middle.backs at front depth while the left stays on
		// middle.fronts. Frame 3 keeps fronts on both feet but still moves the right leg to front
		// depth.
		image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.middle.backs, _Image._depth.front, _Image._depth.back);
		image.Init__State__Leg_Left(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.back, _Image._depth.back);
	}

	void Walk__Back_2__Arm_Right(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 1, 0, 3, 2, 5, 4);
	}

	void Walk__Back_3(int Image_State)
	{
		Walk__Back_3__Arm_Right(Image_State);
		image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
		image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.front, _Image._depth.back);
		image.Init__State__Leg_Left(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.back, _Image._depth.back);
	}

	void Walk__Back_3__Arm_Right(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 1, 0, 3, 2, 5, 4);
	}

	void Walk__Back_5(int Image_State)
	{
		Walk__Back_5__Arm_Right(Image_State);
		// Frames 5 and 6 mirror frames 2 and 3: the left arm takes 1, 0, 3, 2, 5, 4 and the left
		// leg takes the front depth.
		image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 1, 0, 3, 2, 5, 4);
		image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.back, _Image._depth.back);
		image.Init__State__Leg_Left(Image_State, image._leg.depth.middles, image._foot.depth.middle.backs, _Image._depth.front, _Image._depth.back);
	}

	void Walk__Back_5__Arm_Right(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
	}

	void Walk__Back_6(int Image_State)
	{
		Walk__Back_6__Arm_Right(Image_State);
		image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 1, 0, 3, 2, 5, 4);
		image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.back, _Image._depth.back);
		image.Init__State__Leg_Left(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.front, _Image._depth.back);
	}

	void Walk__Back_6__Arm_Right(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
	}

	void Walk__Back__Umberlla__Arm_Right(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
	}

	/// <summary>
	/// Walks back[0] through back[5] in the fixed pattern 1, 2, 3, 1, 5, 6, so the fourth frame
	/// reuses frame 1's layout and there is no frame-4 helper. The array must hold at least six
	/// states or indexing throws.
	/// </summary>
	void Walk__Back__Standard()
	{
		int a;
		a = 0; Walk__Back_1__Standard(_Image.state.walk.back[a]);
		a++;   Walk__Back_2__Standard(_Image.state.walk.back[a]);
		a++;   Walk__Back_3__Standard(_Image.state.walk.back[a]);
		a++;   Walk__Back_1__Standard(_Image.state.walk.back[a]);
		a++;   Walk__Back_5__Standard(_Image.state.walk.back[a]);
		a++;   Walk__Back_6__Standard(_Image.state.walk.back[a]);
		a++;
	}

	void Walk__Back_1__Standard(int Image_State)
	{
		Walk__Back_1(Image_State);
		Walk__Back_1__Arm_Right(Image_State);
	}

	void Walk__Back_2__Standard(int Image_State)
	{
		Walk__Back_2(Image_State);
		Walk__Back_2__Arm_Right(Image_State);
	}

	void Walk__Back_3__Standard(int Image_State)
	{
		Walk__Back_3(Image_State);
		Walk__Back_3__Arm_Right(Image_State);
	}

	void Walk__Back_5__Standard(int Image_State)
	{
		Walk__Back_5(Image_State);
		Walk__Back_5__Arm_Right(Image_State);
	}

	void Walk__Back_6__Standard(int Image_State)
	{
		Walk__Back_6(Image_State);
		Walk__Back_6__Arm_Right(Image_State);
	}

	/// <summary>
	/// Same six-step pattern as the standard walk, applied to back_Umberlla, with each wrapper
	/// ending in the Umberlla right arm.
	/// </summary>
	void Walk__Back__Umberlla()
	{
		int a;
		a = 0; Walk__Back_1__Umberlla(_Image.state.walk.back_Umberlla[a]);
		a++;   Walk__Back_2__Umberlla(_Image.state.walk.back_Umberlla[a]);
		a++;   Walk__Back_3__Umberlla(_Image.state.walk.back_Umberlla[a]);
		a++;   Walk__Back_1__Umberlla(_Image.state.walk.back_Umberlla[a]);
		a++;   Walk__Back_5__Umberlla(_Image.state.walk.back_Umberlla[a]);
		a++;   Walk__Back_6__Umberlla(_Image.state.walk.back_Umberlla[a]);
		a++;
	}

	void Walk__Back_1__Umberlla(int Image_State)
	{
		Walk__Back_1(Image_State);
		Walk__Back__Umberlla__Arm_Right(Image_State);
	}

	void Walk__Back_2__Umberlla(int Image_State)
	{
		Walk__Back_2(Image_State);
		Walk__Back__Umberlla__Arm_Right(Image_State);
	}

	void Walk__Back_3__Umberlla(int Image_State)
	{
		Walk__Back_3(Image_State);
		Walk__Back__Umberlla__Arm_Right(Image_State);
	}

	void Walk__Back_5__Umberlla(int Image_State)
	{
		Walk__Back_5(Image_State);
		Walk__Back__Umberlla__Arm_Right(Image_State);
	}

	void Walk__Back_6__Umberlla(int Image_State)
	{
		Walk__Back_6(Image_State);
		Walk__Back__Umberlla__Arm_Right(Image_State);
	}

	/// <summary>
	/// Takes the state array as a parameter so front and front_Umberlla share one layout. The
	/// pattern 1, 2, 2, 1, 5, 5 makes frames two and three identical, and likewise five and six,
	/// and six entries are needed.
	/// </summary>
	void Walk__Front(int[] Image_States)
	{
		int a;
		a = 0; Walk__Front_1(Image_States[a]);
		a++;   Walk__Front_2(Image_States[a]);
		a++;   Walk__Front_2(Image_States[a]);
		a++;   Walk__Front_1(Image_States[a]);
		a++;   Walk__Front_5(Image_States[a]);
		a++;   Walk__Front_5(Image_States[a]);
		a++;
	}

	/// <summary>
	/// Both arms get the same backs indices 4, 2, 3, 1, 5, 0, the order also used for climb moves.
	/// </summary>
	void Walk__Front__Arm(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
		image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
	}

	void Walk__Front_1(int Image_State)
	{
		Walk__Front__Arm(Image_State);
		// Both legs sit at front depth here; frame 2 moves only the right foot to middle.backs and
		// frame 5 only the left.
		image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.front, _Image._depth.back);
		image.Init__State__Leg_Left(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.front, _Image._depth.back);
	}

	void Walk__Front_2(int Image_State)
	{
		Walk__Front__Arm(Image_State);
		image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.middle.backs, _Image._depth.front, _Image._depth.back);
		image.Init__State__Leg_Left(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.front, _Image._depth.back);
	}

	void Walk__Front_5(int Image_State)
	{
		Walk__Front__Arm(Image_State);
		image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.front, _Image._depth.back);
		image.Init__State__Leg_Left(Image_State, image._leg.depth.middles, image._foot.depth.middle.backs, _Image._depth.front, _Image._depth.back);
	}

	/// <summary>
	/// Every climb pose uses backs for both legs and back.fronts for both feet, passing front then
	/// back as the two depth indices.
	/// </summary>
	void Climb__Leg(int Image_State)
	{
		image.Init__State__Leg_Right(Image_State, image._leg.depth.backs, image._foot.depth.back.fronts, _Image._depth.front, _Image._depth.back);
		image.Init__State__Leg_Left(Image_State, image._leg.depth.backs, image._foot.depth.back.fronts, _Image._depth.front, _Image._depth.back);
	}

	void Climb__Move()
	{
		for(int a = 0 ; a < _Image.state.climb.move.Length ; a++)
		{
			Climb__Move_(_Image.state.climb.move[a]);
		}
	}

	/// <summary>
	/// Public, and also called by Init for blow_Bubble.ready.
	/// </summary>
	public void Climb__Move_(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
		image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);

		Climb__Leg(Image_State);
	}

	void Climb__Action()
	{
		for(int a = 0 ; a < _Image.state.climb.action.Length ; a++)
		{
			Climb__Action_(_Image.state.climb.action[a]);
		}
	}

	void Climb__Action_(int Image_State)
	{
		// Tests the state value against the first action state rather than a loop index. That
		// frame ends the right arm with 4, 5, and every other frame ends it with 5, 4.
		if(Image_State == _Image.state.climb.action[0])
		{
			image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 4, 5);
		}
		else
		{
			image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);
		}

		image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);

		Climb__Leg(Image_State);
	}

	void Climb__Blow_Bubble()
	{
		for(int a = 0 ; a < _Image.state.climb.blow_Bubble.move.Length ; a++)
		{
			Climb__Blow_Bubble__Move_(_Image.state.climb.blow_Bubble.move[a]);
		}
	}

	void Climb__Blow_Bubble__Move_(int Image_State)
	{
		// Differs from the climb-move right arm only in the second and fourth indices (1 and 2
		// instead of 2 and 1).
		image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 4, 1, 3, 2, 5, 0);
		image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);

		Climb__Leg(Image_State);
	}

	void Climb__Gun_Shoot()
	{
		Climb__Gun_Shoot_(_Image.state.climb.gun_Shoot.shoot);
		Climb__Gun_Shoot_(_Image.state.climb.gun_Shoot.end);
	}

	/// <summary>
	/// Shoot and end get the same arm and leg layout as a climb move.
	/// </summary>
	void Climb__Gun_Shoot_(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
		image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);

		Climb__Leg(Image_State);
	}
}
