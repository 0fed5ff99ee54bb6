/*
 * Builds the pose table in chr._states. Each public method takes a state index and passes fields
 * of that entry (head, hair, hat, face, mouth, handheld, image and the hat_Trilinear light sprite)
 * by reference to the inherited Set and False helpers. The values come from the Character__State
 * constants, the chr.part and chr.sprite tables, the static _Dressing and _Image tables, or ids
 * the caller passes in. Character__Init__State.Init runs the standard initializer and then the
 * special one, which runs its tile, objects and handheld initializers in that order. Those
 * initializers build poses by chaining the head and hat helpers here, so when two helpers touch
 * the same field, the order of the calls decides which value reaches it last.
 */
using UnityEngine;

/// <summary>
/// Holds the shared pose helpers that the standard and special initializers call. Every helper
/// writes only into the chr._states entry chosen by its State argument.
/// </summary>
public class Character__Init__State : MyBehaviour {

	/// <summary>
	/// Owner of the _states table and of the part and sprite lookup tables that the hat_Trilinear
	/// helpers read.
	/// </summary>
	public Character__Manager chr;
	/// <summary>
	/// Source of the head, hair, hat, mouth, handheld and face_Plus constants, and of the state ids
	/// the special initializers use.
	/// </summary>
	public Character__State state;
	public Character__Init__State__Standard standard;
	public Character__Init__State__Special special;

	/// <summary>
	/// Standard runs before special, so for any state both of them configure, the special
	/// initializer's calls come last.
	/// </summary>
	public void Init() {
		standard.Init();
		special.Init();
	}

	/// <summary>
	/// Changes only the eyes and face_Plus and never the head or hat. It can therefore be layered
	/// on top of any Head pose without undoing it.
	/// </summary>
	public void Face__Shy(
		int State
	) {
		Set(ref chr._states[State].face.state.eyes, _Dressing._face.eyes.state.shy);
		Set(ref chr._states[State].face.state.face_Plus, state._face_Plus.shy);
	}

	/// <summary>
	/// Base head pose: the standard head, hair and hat states, then the standard hat light.
	/// Head__Standard__Long, the trumpet idle pose and the standard vehicle poses all start from
	/// here.
	/// </summary>
	public void Head__Standard(
		int State
	) {
		Set(ref chr._states[State].head.state, state._head.standard);
		Set(ref chr._states[State].hair.state, state._hair.standard);
		Set(ref chr._states[State].hat.state, state._hat.standard);
		Hat__Trilinear__Standard(State);
	}
	/// <summary>
	/// Runs Head__Standard first and then raises the upper head by chr.part.head._long. Its hair
	/// and hat Set calls come after the standard ones, so a caller that keeps the defaults leaves 0
	/// rather than state._hair.standard as the last value passed to hair.state and hat.state.
	/// </summary>
	public void Head__Standard__Long(
		int State,
		int Hair = 0,
		int Hat = 0
	) {
		Head__Standard(State);
		Set(ref chr._states[State].head.upper_Position_Y_Offset, chr.part.head._long);
		Set(ref chr._states[State].hair.state, Hair);
		Set(ref chr._states[State].hat.state, Hat);
	}
	/// <summary>
	/// Same steps as Head__Standard, except the head state is standard_Plump. Hair, hat and the hat
	/// light stay standard, and no offsets are touched.
	/// </summary>
	public void Head__Standard__Plump(
		int State
	) {
		Set(ref chr._states[State].head.state, state._head.standard_Plump);
		Set(ref chr._states[State].hair.state, state._hair.standard);
		Set(ref chr._states[State].hat.state, state._hat.standard);
		Hat__Trilinear__Standard(State);
	}
	/// <summary>
	/// Down variant: the head and hat use their _Down states and the hat light uses the Down angle,
	/// while the hair keeps the plain standard state.
	/// </summary>
	public void Head__Standard__Down(
		int State
	) {
		Set(ref chr._states[State].head.state, state._head.standard_Down);
		Set(ref chr._states[State].hair.state, state._hair.standard);
		Set(ref chr._states[State].hat.state, state._hat.standard_Down);
		Hat__Trilinear__Standard__Down(State);
	}
	/// <summary>
	/// The only Standard variant that also moves the face. It sets the long head offset plus the
	/// face upper and lower "up" offsets, which Head__Standard leaves alone, so those offsets stay
	/// whatever an earlier call set unless this one runs.
	/// </summary>
	public void Head__Standard__Up(
		int State
	) {
		Set(ref chr._states[State].head.state, state._head.standard_Up);
		Set(ref chr._states[State].hair.state, state._hair.standard_Up);
		Set(ref chr._states[State].hat.state, state._hat.standard_Up);
		Set(ref chr._states[State].head.upper_Position_Y_Offset, chr.part.head._long);
		Set(ref chr._states[State].face.lower_Position_Y_Offset, chr.part.face.lower.up);
		Set(ref chr._states[State].face.upper_Position_Y_Offset, chr.part.face.upper.up);
		Hat__Trilinear__Standard__Up(State);
	}

	/// <summary>
	/// Side-facing head. Mouth is stored as mouth.state and also chooses the face mouth sprite
	/// below. The back hair is put at the front depth, whereas the Back poses use middle.
	/// </summary>
	public void Head__Side(
		int State,
		int Mouth = 0
	) {
		Set(ref chr._states[State].head.state, state._head.side);
		Set(ref chr._states[State].mouth.state, Mouth);
		Set(ref chr._states[State].hair.state, state._hair.side);
		Set(ref chr._states[State].hair.back.depth, state._hair._back._depth.front);
		Set(ref chr._states[State].hat.state, state._hat.side);
		Hat__Trilinear__Side__Full(State);
		Set(ref chr._states[State].face.direction, _Dressing._face.direction.side);
		Set(ref chr._states[State].face.state.nose, _Dressing._face.nose.side);
		// full and eat both map to the side mouth sprite. open_2 and open_3 raise the head as Long
		// does and give the face mouth the _null state. A Mouth value matching none of the four,
		// such as the default 0 if no constant equals 0, leaves face.state.mouth untouched.
		if(Mouth == state._mouth.full) {
			Set(ref chr._states[State].face.state.mouth, _Dressing._face.mouth.state.side);
		} else if(Mouth == state._mouth.eat) {
			Set(ref chr._states[State].face.state.mouth, _Dressing._face.mouth.state.side);
		} else if(Mouth == state._mouth.open_2) {
			Set(ref chr._states[State].head.upper_Position_Y_Offset, chr.part.head._long);
			Set(ref chr._states[State].face.state.mouth, _Dressing._face.mouth.state._null);
		} else if(Mouth == state._mouth.open_3) {
			Set(ref chr._states[State].head.upper_Position_Y_Offset, chr.part.head._long);
			Set(ref chr._states[State].face.state.mouth, _Dressing._face.mouth.state._null);
		}
	}

	/// <summary>
	/// Front-facing head with the front hat light. face.enable is never touched here, so a face
	/// turned off by an earlier Back call on the same entry stays as that call left it.
	/// </summary>
	public void Head__Front(
		int State
	) {
		Set(ref chr._states[State].head.state, state._head.front);
		Set(ref chr._states[State].hair.state, state._hair.front);
		Set(ref chr._states[State].hat.state, state._hat.front);
		Hat__Trilinear__Front(State);
		Set(ref chr._states[State].face.direction, _Dressing._face.direction.front);
	}
	/// <summary>
	/// Head__Front followed by the long upper-head offset, mirroring Head__Standard__Long but with
	/// no hair or hat overrides.
	/// </summary>
	public void Head__Front__Long(
		int State
	) {
		Head__Front(State);
		Set(ref chr._states[State].head.upper_Position_Y_Offset, chr.part.head._long);
	}
	/// <summary>
	/// Uses the _Down head, hair and hat states but the same Hat__Trilinear__Front light as
	/// Head__Front. Setting the face direction before the hat light has no effect on the result,
	/// because the two touch different fields.
	/// </summary>
	public void Head__Front__Down(
		int State
	) {
		Set(ref chr._states[State].head.state, state._head.front_Down);
		Set(ref chr._states[State].hair.state, state._hair.front_Down);
		Set(ref chr._states[State].hat.state, state._hat.front_Down);
		Set(ref chr._states[State].face.direction, _Dressing._face.direction.front);
		Hat__Trilinear__Front(State);
	}
	/// <summary>
	/// The face is switched off through False, yet its direction is still set to front. The back
	/// hair goes to middle depth, and the hat light uses the Back setup, whose depth type is back.
	/// </summary>
	public void Head__Back(
		int State
	) {
		Set(ref chr._states[State].head.state, state._head.back);
		Set(ref chr._states[State].hair.state, state._hair.back);
		Set(ref chr._states[State].hair.back.depth, state._hair._back._depth.middle);
		Set(ref chr._states[State].hat.state, state._hat.back);
		Hat__Trilinear__Back(State);
		False(ref chr._states[State].face.enable);
		Set(ref chr._states[State].face.direction, _Dressing._face.direction.front);
	}
	/// <summary>
	/// Same as Head__Back but with the _Up head, hair and hat states and the Back__Up hat light.
	/// </summary>
	public void Head__Back__Up(
		int State
	) {
		Set(ref chr._states[State].head.state, state._head.back_Up);
		Set(ref chr._states[State].hair.state, state._hair.back_Up);
		Set(ref chr._states[State].hair.back.depth, state._hair._back._depth.middle);
		Set(ref chr._states[State].hat.state, state._hat.back_Up);
		Hat__Trilinear__Back__Up(State);
		False(ref chr._states[State].face.enable);
		Set(ref chr._states[State].face.direction, _Dressing._face.direction.front);
	}

	/// <summary>
	/// Starts from Head__Side with the default Mouth 0, so mouth.state receives 0. The later _null
	/// face-mouth call comes after any branch Head__Side took, so it decides the face mouth for
	/// this pose.
	/// </summary>
	public void Head__Kiss(
		int State
	) {
		Head__Side(State);
		Set(ref chr._states[State].face.state.eyes, _Dressing._face.eyes.state.kiss);
		Set(ref chr._states[State].face.state.mouth, _Dressing._face.mouth.state._null);
	}



	/// <summary>
	/// Every Hat__Trilinear method writes the same eight fields in the same order: root and object
	/// positions, angle, scale type, sprite name, depth type, width and height. Whichever one runs
	/// last therefore decides the whole light sprite. This one uses the standard root and object
	/// positions, the side angle, the spot sprite and the full size.
	/// </summary>
	public void Hat__Trilinear__Standard(
		int State
	) {
		Set(ref chr._states[State].hat_Trilinear.position_Root, chr.part.hat_Trilinear.position.root.standard);
		Set(ref chr._states[State].hat_Trilinear.position_Obj, chr.part.hat_Trilinear.position._object.light_Spot.standard);
		Set(ref chr._states[State].hat_Trilinear.angle, chr.part.hat_Trilinear.angle.side);
		Set(ref chr._states[State].hat_Trilinear.animation.scale_Type, chr.sprite.part._hat_Trilinear.animation.scale_Type.x);
		Set(ref chr._states[State].hat_Trilinear.sprite_Name, chr.sprite.part._hat_Trilinear.sprite_Name.light_Spot);
		Set(ref chr._states[State].hat_Trilinear.sprite.depth_Type, chr.sprite.part._hat_Trilinear.depth_Type.front);
		Set(ref chr._states[State].hat_Trilinear.sprite.size.width, chr.part.hat_Trilinear.sprite_Size.light_Spot.full.width);
		Set(ref chr._states[State].hat_Trilinear.sprite.size.height, chr.part.hat_Trilinear.sprite_Size.light_Spot.full.height);
	}
	/// <summary>
	/// Differs from Hat__Trilinear__Standard only in the object position and the size, which both
	/// use light_Spot.half.
	/// </summary>
	public void Hat__Trilinear__Standard__Half(
		int State
	) {
		Set(ref chr._states[State].hat_Trilinear.position_Root, chr.part.hat_Trilinear.position.root.standard);
		Set(ref chr._states[State].hat_Trilinear.position_Obj, chr.part.hat_Trilinear.position._object.light_Spot.half);
		Set(ref chr._states[State].hat_Trilinear.angle, chr.part.hat_Trilinear.angle.side);
		Set(ref chr._states[State].hat_Trilinear.animation.scale_Type, chr.sprite.part._hat_Trilinear.animation.scale_Type.x);
		Set(ref chr._states[State].hat_Trilinear.sprite_Name, chr.sprite.part._hat_Trilinear.sprite_Name.light_Spot);
		Set(ref chr._states[State].hat_Trilinear.sprite.depth_Type, chr.sprite.part._hat_Trilinear.depth_Type.front);
		Set(ref chr._states[State].hat_Trilinear.sprite.size.width, chr.part.hat_Trilinear.sprite_Size.light_Spot.half.width);
		Set(ref chr._states[State].hat_Trilinear.sprite.size.height, chr.part.hat_Trilinear.sprite_Size.light_Spot.half.height);
	}
	/// <summary>
	/// Differs from Hat__Trilinear__Standard only in the angle, standard_Down.
	/// </summary>
	public void Hat__Trilinear__Standard__Down(
		int State
	) {
		Set(ref chr._states[State].hat_Trilinear.position_Root, chr.part.hat_Trilinear.position.root.standard);
		Set(ref chr._states[State].hat_Trilinear.position_Obj, chr.part.hat_Trilinear.position._object.light_Spot.standard);
		Set(ref chr._states[State].hat_Trilinear.angle, chr.part.hat_Trilinear.angle.standard_Down);
		Set(ref chr._states[State].hat_Trilinear.animation.scale_Type, chr.sprite.part._hat_Trilinear.animation.scale_Type.x);
		Set(ref chr._states[State].hat_Trilinear.sprite_Name, chr.sprite.part._hat_Trilinear.sprite_Name.light_Spot);
		Set(ref chr._states[State].hat_Trilinear.sprite.depth_Type, chr.sprite.part._hat_Trilinear.depth_Type.front);
		Set(ref chr._states[State].hat_Trilinear.sprite.size.width, chr.part.hat_Trilinear.sprite_Size.light_Spot.full.width);
		Set(ref chr._states[State].hat_Trilinear.sprite.size.height, chr.part.hat_Trilinear.sprite_Size.light_Spot.full.height);
	}
	/// <summary>
	/// Differs from Hat__Trilinear__Standard in the root position and the angle, both standard_Up.
	/// The object position and size stay standard and full.
	/// </summary>
	public void Hat__Trilinear__Standard__Up(
		int State
	) {
		Set(ref chr._states[State].hat_Trilinear.position_Root, chr.part.hat_Trilinear.position.root.standard_Up);
		Set(ref chr._states[State].hat_Trilinear.position_Obj, chr.part.hat_Trilinear.position._object.light_Spot.standard);
		Set(ref chr._states[State].hat_Trilinear.angle, chr.part.hat_Trilinear.angle.standard_Up);
		Set(ref chr._states[State].hat_Trilinear.animation.scale_Type, chr.sprite.part._hat_Trilinear.animation.scale_Type.x);
		Set(ref chr._states[State].hat_Trilinear.sprite_Name, chr.sprite.part._hat_Trilinear.sprite_Name.light_Spot);
		Set(ref chr._states[State].hat_Trilinear.sprite.depth_Type, chr.sprite.part._hat_Trilinear.depth_Type.front);
		Set(ref chr._states[State].hat_Trilinear.sprite.size.width, chr.part.hat_Trilinear.sprite_Size.light_Spot.full.width);
		Set(ref chr._states[State].hat_Trilinear.sprite.size.height, chr.part.hat_Trilinear.sprite_Size.light_Spot.full.height);
	}

	/// <summary>
	/// Side root and side object position with the side angle and the full spot size. Head__Side
	/// uses this one.
	/// </summary>
	public void Hat__Trilinear__Side__Full(
		int State
	) {
		Set(ref chr._states[State].hat_Trilinear.position_Root, chr.part.hat_Trilinear.position.root.side);
		Set(ref chr._states[State].hat_Trilinear.position_Obj, chr.part.hat_Trilinear.position._object.light_Spot.side);
		Set(ref chr._states[State].hat_Trilinear.angle, chr.part.hat_Trilinear.angle.side);
		Set(ref chr._states[State].hat_Trilinear.animation.scale_Type, chr.sprite.part._hat_Trilinear.animation.scale_Type.x);
		Set(ref chr._states[State].hat_Trilinear.sprite_Name, chr.sprite.part._hat_Trilinear.sprite_Name.light_Spot);
		Set(ref chr._states[State].hat_Trilinear.sprite.depth_Type, chr.sprite.part._hat_Trilinear.depth_Type.front);
		Set(ref chr._states[State].hat_Trilinear.sprite.size.width, chr.part.hat_Trilinear.sprite_Size.light_Spot.full.width);
		Set(ref chr._states[State].hat_Trilinear.sprite.size.height, chr.part.hat_Trilinear.sprite_Size.light_Spot.full.height);
	}
	/// <summary>
	/// Like Side__Full, except the object position and the width and height come from
	/// light_Spot.half.
	/// </summary>
	public void Hat__Trilinear__Side__Half(
		int State
	) {
		Set(ref chr._states[State].hat_Trilinear.position_Root, chr.part.hat_Trilinear.position.root.side);
		Set(ref chr._states[State].hat_Trilinear.position_Obj, chr.part.hat_Trilinear.position._object.light_Spot.half);
		Set(ref chr._states[State].hat_Trilinear.angle, chr.part.hat_Trilinear.angle.side);
		Set(ref chr._states[State].hat_Trilinear.animation.scale_Type, chr.sprite.part._hat_Trilinear.animation.scale_Type.x);
		Set(ref chr._states[State].hat_Trilinear.sprite_Name, chr.sprite.part._hat_Trilinear.sprite_Name.light_Spot);
		Set(ref chr._states[State].hat_Trilinear.sprite.depth_Type, chr.sprite.part._hat_Trilinear.depth_Type.front);
		Set(ref chr._states[State].hat_Trilinear.sprite.size.width, chr.part.hat_Trilinear.sprite_Size.light_Spot.half.width);
		Set(ref chr._states[State].hat_Trilinear.sprite.size.height, chr.part.hat_Trilinear.sprite_Size.light_Spot.half.height);
	}
	/// <summary>
	/// Like Side__Full, except the object position and size come from light_Spot.third, the
	/// smallest spot entry used in this class.
	/// </summary>
	public void Hat__Trilinear__Side__Third(
		int State
	) {
		Set(ref chr._states[State].hat_Trilinear.position_Root, chr.part.hat_Trilinear.position.root.side);
		Set(ref chr._states[State].hat_Trilinear.position_Obj, chr.part.hat_Trilinear.position._object.light_Spot.third);
		Set(ref chr._states[State].hat_Trilinear.angle, chr.part.hat_Trilinear.angle.side);
		Set(ref chr._states[State].hat_Trilinear.animation.scale_Type, chr.sprite.part._hat_Trilinear.animation.scale_Type.x);
		Set(ref chr._states[State].hat_Trilinear.sprite_Name, chr.sprite.part._hat_Trilinear.sprite_Name.light_Spot);
		Set(ref chr._states[State].hat_Trilinear.sprite.depth_Type, chr.sprite.part._hat_Trilinear.depth_Type.front);
		Set(ref chr._states[State].hat_Trilinear.sprite.size.width, chr.part.hat_Trilinear.sprite_Size.light_Spot.third.width);
		Set(ref chr._states[State].hat_Trilinear.sprite.size.height, chr.part.hat_Trilinear.sprite_Size.light_Spot.third.height);
	}

	/// <summary>
	/// Like Side__Full, but with the standard_Down angle.
	/// </summary>
	public void Hat__Trilinear__Side__Down__Full(
		int State
	) {
		Set(ref chr._states[State].hat_Trilinear.position_Root, chr.part.hat_Trilinear.position.root.side);
		Set(ref chr._states[State].hat_Trilinear.position_Obj, chr.part.hat_Trilinear.position._object.light_Spot.side);
		Set(ref chr._states[State].hat_Trilinear.angle, chr.part.hat_Trilinear.angle.standard_Down);
		Set(ref chr._states[State].hat_Trilinear.animation.scale_Type, chr.sprite.part._hat_Trilinear.animation.scale_Type.x);
		Set(ref chr._states[State].hat_Trilinear.sprite_Name, chr.sprite.part._hat_Trilinear.sprite_Name.light_Spot);
		Set(ref chr._states[State].hat_Trilinear.sprite.depth_Type, chr.sprite.part._hat_Trilinear.depth_Type.front);
		Set(ref chr._states[State].hat_Trilinear.sprite.size.width, chr.part.hat_Trilinear.sprite_Size.light_Spot.full.width);
		Set(ref chr._states[State].hat_Trilinear.sprite.size.height, chr.part.hat_Trilinear.sprite_Size.light_Spot.full.height);
	}
	/// <summary>
	/// Half-size side spot with the slope_Down angle.
	/// </summary>
	public void Hat__Trilinear__Side__Slope__Down__Half(
		int State
	) {
		Set(ref chr._states[State].hat_Trilinear.position_Root, chr.part.hat_Trilinear.position.root.side);
		Set(ref chr._states[State].hat_Trilinear.position_Obj, chr.part.hat_Trilinear.position._object.light_Spot.half);
		Set(ref chr._states[State].hat_Trilinear.angle, chr.part.hat_Trilinear.angle.slope_Down);
		Set(ref chr._states[State].hat_Trilinear.animation.scale_Type, chr.sprite.part._hat_Trilinear.animation.scale_Type.x);
		Set(ref chr._states[State].hat_Trilinear.sprite_Name, chr.sprite.part._hat_Trilinear.sprite_Name.light_Spot);
		Set(ref chr._states[State].hat_Trilinear.sprite.depth_Type, chr.sprite.part._hat_Trilinear.depth_Type.front);
		Set(ref chr._states[State].hat_Trilinear.sprite.size.width, chr.part.hat_Trilinear.sprite_Size.light_Spot.half.width);
		Set(ref chr._states[State].hat_Trilinear.sprite.size.height, chr.part.hat_Trilinear.sprite_Size.light_Spot.half.height);
	}

	/// <summary>
	/// Switches to the circle sprite with the full scale type and middle positions and angle. Width
	/// and height both read sprite_Size.middle, so the sprite is square.
	/// </summary>
	public void Hat__Trilinear__Front(
		int State
	) {
		Set(ref chr._states[State].hat_Trilinear.position_Root, chr.part.hat_Trilinear.position.root.middle);
		Set(ref chr._states[State].hat_Trilinear.position_Obj, chr.part.hat_Trilinear.position._object.middle);
		Set(ref chr._states[State].hat_Trilinear.angle, chr.part.hat_Trilinear.angle.middle);
		Set(ref chr._states[State].hat_Trilinear.animation.scale_Type, chr.sprite.part._hat_Trilinear.animation.scale_Type.full);
		Set(ref chr._states[State].hat_Trilinear.sprite_Name, chr.sprite.part._hat_Trilinear.sprite_Name.light_Circle);
		Set(ref chr._states[State].hat_Trilinear.sprite.depth_Type, chr.sprite.part._hat_Trilinear.depth_Type.front);
		Set(ref chr._states[State].hat_Trilinear.sprite.size.width, chr.part.hat_Trilinear.sprite_Size.middle);
		Set(ref chr._states[State].hat_Trilinear.sprite.size.height, chr.part.hat_Trilinear.sprite_Size.middle);
	}

	/// <summary>
	/// Identical to Hat__Trilinear__Front except the depth type is back, which is the depth value
	/// used by the Back poses.
	/// </summary>
	public void Hat__Trilinear__Back(
		int State
	) {
		Set(ref chr._states[State].hat_Trilinear.position_Root, chr.part.hat_Trilinear.position.root.middle);
		Set(ref chr._states[State].hat_Trilinear.position_Obj, chr.part.hat_Trilinear.position._object.middle);
		Set(ref chr._states[State].hat_Trilinear.angle, chr.part.hat_Trilinear.angle.middle);
		Set(ref chr._states[State].hat_Trilinear.animation.scale_Type, chr.sprite.part._hat_Trilinear.animation.scale_Type.full);
		Set(ref chr._states[State].hat_Trilinear.sprite_Name, chr.sprite.part._hat_Trilinear.sprite_Name.light_Circle);
		Set(ref chr._states[State].hat_Trilinear.sprite.depth_Type, chr.sprite.part._hat_Trilinear.depth_Type.back);
		Set(ref chr._states[State].hat_Trilinear.sprite.size.width, chr.part.hat_Trilinear.sprite_Size.middle);
		Set(ref chr._states[State].hat_Trilinear.sprite.size.height, chr.part.hat_Trilinear.sprite_Size.middle);
	}
	/// <summary>
	/// Mixes the two styles: the back_Up root and the back depth like the Back poses, but the spot
	/// sprite with the x scale type and the third-size object position and size.
	/// </summary>
	public void Hat__Trilinear__Back__Up(
		int State
	) {
		Set(ref chr._states[State].hat_Trilinear.position_Root, chr.part.hat_Trilinear.position.root.back_Up);
		Set(ref chr._states[State].hat_Trilinear.position_Obj, chr.part.hat_Trilinear.position._object.light_Spot.third);
		Set(ref chr._states[State].hat_Trilinear.angle, chr.part.hat_Trilinear.angle.middle);
		Set(ref chr._states[State].hat_Trilinear.animation.scale_Type, chr.sprite.part._hat_Trilinear.animation.scale_Type.x);
		Set(ref chr._states[State].hat_Trilinear.sprite_Name, chr.sprite.part._hat_Trilinear.sprite_Name.light_Spot);
		Set(ref chr._states[State].hat_Trilinear.sprite.depth_Type, chr.sprite.part._hat_Trilinear.depth_Type.back);
		Set(ref chr._states[State].hat_Trilinear.sprite.size.width, chr.part.hat_Trilinear.sprite_Size.light_Spot.third.width);
		Set(ref chr._states[State].hat_Trilinear.sprite.size.height, chr.part.hat_Trilinear.sprite_Size.light_Spot.third.height);
	}



	/// <summary>
	/// Writes only the handheld depth and state. It does not pass enable or pivot, so those keep
	/// whatever an earlier call set on the entry.
	/// </summary>
	public void Body__Idle(
		int State
	) {
		Set(ref chr._states[State].handheld.depth, state._handheld.depth.middle_Middle);
		Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.idle);
	}

	/// <summary>
	/// Stores the given image id unchanged. The special initializers call this first when building
	/// a pose.
	/// </summary>
	public void Image(
		int State,
		int Image
	) {
		Set(ref chr._states[State].image_State, Image);
	}

}

/// <summary>
/// Groups the special initializers. Each one writes poses for its own ids from
/// Character__State._id.
/// </summary>
public class Character__Init__State__Special : MyBehaviour {
	public Character__Init__State__Special__Tile tile;
	public Character__Init__State__Special__Objects objects;
	public Character__Init__State__Special__Handheld handheld;

	/// <summary>
	/// The order is tile, objects, handheld. If two of them ever configure the same id, the later
	/// one's calls come last.
	/// </summary>
	public void Init() {
		tile.Init();
		objects.Init();
		handheld.Init();
	}
}
/// <summary>
/// Builds the trumpet poses: one idle id and three blow ids, all sharing the same handheld setup.
/// </summary>
public class Character__Init__State__Special__Handheld : MyBehaviour {
	public Character__Manager chr;
	public Character__State state;
	/// <summary>
	/// Shared helper instance whose Image and Head methods these poses are built from.
	/// </summary>
	public Character__Init__State init;

	/// <summary>
	/// The idle id is fixed. Blow steps _1, _2 and end all get the same plump-cheeked,
	/// sleeping-eyes pose.
	/// </summary>
	public void Init() {
		Trumpet__Idle();
		Trumpet__Blow(state._id.trumpet.blow._1);
		Trumpet__Blow(state._id.trumpet.blow._2);
		Trumpet__Blow(state._id.trumpet.blow.end);
	}

	/// <summary>
	/// Common handheld setup for every trumpet id: the trumpet image, middle_Front depth, the
	/// right-arm pivot and the trumpet handheld state. Enable is not passed here.
	/// </summary>
	private void Trumpet(
		int State
	) {
		init.Image(State, _Image.state.trumpet.standard);
		Set(ref chr._states[State].handheld.depth, state._handheld.depth.middle_Front);
		Set(ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
		Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.trumpet);
	}
	/// <summary>
	/// The idle pose is the trumpet setup plus the plain standard head.
	/// </summary>
	private void Trumpet__Idle(
	) {
		Trumpet(state._id.trumpet.idle);
		init.Head__Standard(state._id.trumpet.idle);
	}
	/// <summary>
	/// The plump head runs before the sleep eyes. Because Head__Standard__Plump never touches the
	/// eyes, the order does not change the outcome.
	/// </summary>
	private void Trumpet__Blow(
		int State
	) {
		Trumpet(State);
		init.Head__Standard__Plump(State);
		Set(ref chr._states[State].face.state.eyes, _Dressing._face.eyes.state.sleep);
	}
}
/// <summary>
/// Builds the bicycle, motorcycle and car poses. Each pose pairs a state id with an image and a
/// head direction, and every one passes handheld.enable to False.
/// </summary>
public class Character__Init__State__Special__Objects : MyBehaviour {
	public Character__Manager chr;
	public Character__State state;
	public Character__Init__State init;

	/// <summary>
	/// Side ids use the side head, and standard ids use the standard head. The idle and normal ids
	/// share a builder, and so do the lean and brake ids.
	/// </summary>
	public void Init() {
		Bicycle__Side__Normal(state._id.bicycle.side.idle);
		Bicycle__Side__Normal(state._id.bicycle.side.normal);
		Bicycle__Side__Lean(state._id.bicycle.side.lean);
		Bicycle__Side__Lean(state._id.bicycle.side.brake);
		Bicycle__Side__Jump(state._id.bicycle.side.jump);
		Bicycle__Standard__Normal(state._id.bicycle.standard.idle);
		Bicycle__Standard__Normal(state._id.bicycle.standard.normal);
		Bicycle__Standard__Lean(state._id.bicycle.standard.lean);
		Bicycle__Standard__Lean(state._id.bicycle.standard.brake);
		Bicycle__Standard__Jump(state._id.bicycle.standard.jump);
		// Motorcycle ids take their image as an argument. On the ground, idle gets the idle image,
		// while in the air, brake and normal operation share the normal image, and all jump ids
		// share the jump image.
		Motorcycle__Side(state._id.motorcycle.side.idle.ground, _Image.state.motorcycle.side.idle);
		Motorcycle__Side(state._id.motorcycle.side.idle.air, _Image.state.motorcycle.side.normal);
		Motorcycle__Side(state._id.motorcycle.side.brake, _Image.state.motorcycle.side.normal);
		Motorcycle__Side(state._id.motorcycle.side.operate.normal, _Image.state.motorcycle.side.normal);
		Motorcycle__Side(state._id.motorcycle.side.operate.turbo, _Image.state.motorcycle.side.turbo);
		Motorcycle__Side(state._id.motorcycle.side.jump.idle, _Image.state.motorcycle.side.jump);
		Motorcycle__Side(state._id.motorcycle.side.jump.normal, _Image.state.motorcycle.side.jump);
		Motorcycle__Side(state._id.motorcycle.side.jump.turbo, _Image.state.motorcycle.side.jump);
		// Every standard operate id here, including turbo, is paired with the standard normal
		// image, and all standard jump ids share the jump image.
		Motorcycle__Standard(state._id.motorcycle.standard.idle.ground, _Image.state.motorcycle.standard.idle);
		Motorcycle__Standard(state._id.motorcycle.standard.idle.air, _Image.state.motorcycle.standard.normal);
		Motorcycle__Standard(state._id.motorcycle.standard.brake, _Image.state.motorcycle.standard.normal);
		Motorcycle__Standard(state._id.motorcycle.standard.operate.normal, _Image.state.motorcycle.standard.normal);
		Motorcycle__Standard(state._id.motorcycle.standard.operate.turbo, _Image.state.motorcycle.standard.normal);
		Motorcycle__Standard(state._id.motorcycle.standard.jump.idle, _Image.state.motorcycle.standard.jump);
		Motorcycle__Standard(state._id.motorcycle.standard.jump.normal, _Image.state.motorcycle.standard.jump);
		Motorcycle__Standard(state._id.motorcycle.standard.jump.turbo, _Image.state.motorcycle.standard.jump);
		// Car side ids are not all side-headed. The backward operate and backward jump ids go
		// through Car__Head__Standard and only the forward ones through Car__Head__Side.
		Car__Head__Side(state._id.car.side.idle.ground, _Image.state.car.side.idle);
		Car__Head__Side(state._id.car.side.idle.air, _Image.state.car.side.forward.normal);
		Car__Head__Side(state._id.car.side.brake, _Image.state.car.side.forward.normal);
		Car__Head__Side(state._id.car.side.operate.forward.normal, _Image.state.car.side.forward.normal);
		Car__Head__Side(state._id.car.side.operate.forward.turbo, _Image.state.car.side.forward.turbo);
		Car__Head__Standard(state._id.car.side.operate.backward.normal, _Image.state.car.side.backward.normal);
		Car__Head__Standard(state._id.car.side.operate.backward.turbo, _Image.state.car.side.backward.turbo);
		Car__Head__Side(state._id.car.side.jump.idle, _Image.state.car.side.forward.jump);
		Car__Head__Side(state._id.car.side.jump.forward.normal, _Image.state.car.side.forward.jump);
		Car__Head__Side(state._id.car.side.jump.forward.turbo, _Image.state.car.side.forward.jump);
		Car__Head__Standard(state._id.car.side.jump.backward.normal, _Image.state.car.side.backward.jump);
		Car__Head__Standard(state._id.car.side.jump.backward.turbo, _Image.state.car.side.backward.jump);
		// All car standard ids use the standard head. Only operate turbo gets the turbo image, and
		// the jump ids share the jump image.
		Car__Head__Standard(state._id.car.standard.idle.ground, _Image.state.car.standard.normal);
		Car__Head__Standard(state._id.car.standard.idle.air, _Image.state.car.standard.normal);
		Car__Head__Standard(state._id.car.standard.brake, _Image.state.car.standard.normal);
		Car__Head__Standard(state._id.car.standard.operate.normal, _Image.state.car.standard.normal);
		Car__Head__Standard(state._id.car.standard.operate.turbo, _Image.state.car.standard.turbo);
		Car__Head__Standard(state._id.car.standard.jump.idle, _Image.state.car.standard.jump);
		Car__Head__Standard(state._id.car.standard.jump.normal, _Image.state.car.standard.jump);
		Car__Head__Standard(state._id.car.standard.jump.turbo, _Image.state.car.standard.jump);
	}

	/// <summary>
	/// The normal and lean images are read at index 0 of their collections, while jump is a single
	/// value.
	/// </summary>
	private void Bicycle__Side__Normal(
		int State
	) {
		init.Image(State, _Image.state.bicycle.side.normal[0]);
		init.Head__Side(State);
		False(ref chr._states[State].handheld.enable);
	}
	private void Bicycle__Side__Lean(
		int State
	) {
		init.Image(State, _Image.state.bicycle.side.lean[0]);
		init.Head__Side(State);
		False(ref chr._states[State].handheld.enable);
	}
	private void Bicycle__Side__Jump(
		int State
	) {
		init.Image(State, _Image.state.bicycle.side.jump);
		init.Head__Side(State);
		False(ref chr._states[State].handheld.enable);
	}
	/// <summary>
	/// Head__Standard sets the standard hat light first, and then Hat__Trilinear__Standard__Half
	/// runs on the same eight fields. The half-size spot is therefore the last value those fields
	/// receive.
	/// </summary>
	private void Bicycle__Standard__Normal(
		int State
	) {
		init.Image(State, _Image.state.bicycle.standard.normal[0]);
		init.Head__Standard(State);
		init.Hat__Trilinear__Standard__Half(State);
		False(ref chr._states[State].handheld.enable);
	}
	/// <summary>
	/// Same steps as Bicycle__Standard__Normal, with the lean image at index 0.
	/// </summary>
	private void Bicycle__Standard__Lean(
		int State
	) {
		init.Image(State, _Image.state.bicycle.standard.lean[0]);
		init.Head__Standard(State);
		init.Hat__Trilinear__Standard__Half(State);
		False(ref chr._states[State].handheld.enable);
	}
	/// <summary>
	/// Same steps as Bicycle__Standard__Normal, with the single jump image.
	/// </summary>
	private void Bicycle__Standard__Jump(
		int State
	) {
		init.Image(State, _Image.state.bicycle.standard.jump);
		init.Head__Standard(State);
		init.Hat__Trilinear__Standard__Half(State);
		False(ref chr._states[State].handheld.enable);
	}

	/// <summary>
	/// Same steps as Car__Head__Side: the given image, the side head with default mouth 0, and the
	/// handheld off.
	/// </summary>
	private void Motorcycle__Side(
		int State,
		int Image_State
	) {
		init.Image(State, Image_State);
		init.Head__Side(State);
		False(ref chr._states[State].handheld.enable);
	}
	/// <summary>
	/// Same steps as Car__Head__Standard: the given image, the standard head with its standard hat
	/// light, and the handheld off.
	/// </summary>
	private void Motorcycle__Standard(
		int State,
		int Image_State
	) {
		init.Image(State, Image_State);
		init.Head__Standard(State);
		False(ref chr._states[State].handheld.enable);
	}

	/// <summary>
	/// Calls Head__Side with no mouth argument, so mouth.state receives 0 and the face mouth
	/// follows whichever branch of Head__Side 0 matches, if any.
	/// </summary>
	private void Car__Head__Side(
		int State,
		int Image_State
	) {
		init.Image(State, Image_State);
		init.Head__Side(State);
		False(ref chr._states[State].handheld.enable);
	}
	/// <summary>
	/// Unlike the standard bicycle poses, this does not add the half-size hat light after
	/// Head__Standard, so the full standard spot is the last one set.
	/// </summary>
	private void Car__Head__Standard(
		int State,
		int Image_State
	) {
		init.Image(State, Image_State);
		init.Head__Standard(State);
		False(ref chr._states[State].handheld.enable);
	}
}
