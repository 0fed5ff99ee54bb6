/*
 * Fills in, once, the drawing depth of arm, leg and foot parts for the bicycle, motorcycle and car
 * states, writing into the entries of chr._images picked by each image state number. Init walks
 * the vehicle groups in a fixed list. Each group method loops over or lists its state numbers from
 * _Image.state and hands each one to a per-state method whose name ends in an underscore. That
 * method either passes one depth array of image plus six numbers to image.Init__State__Arm_Right,
 * or writes single fields with Set, taking values from the image._arm, image._leg and image._foot
 * depth arrays. Nothing is returned; all results live in chr._images.
 */
using UnityEngine;

	public class Character__Image__Special__Objects : MyBehaviour
	{
	public Manager mag;
	/// <summary>
	/// Holds _images, indexed by image state number, whose depth fields are written here; every
	/// state number used must be a valid index into it.
	/// </summary>
	public Character__Manager chr;
	/// <summary>
	/// Supplies the depth arrays (_arm, _leg, _foot) and the Init__State helpers used for whole-arm
	/// settings.
	/// </summary>
	public Character__Image image;
	
	// ========
	// = Init =
	// ========
		public void					Init()
		{
			Bicycle__Side			();
			Bicycle__Standard		();
			Motorcycle__Side		();
			Motorcycle__Standard	();

			// The car has no loop: each of the seven side states is listed, so a new car side
			// state needs its own call here.
			Car__Side				(_Image.state.car.side.idle);
			Car__Side				(_Image.state.car.side.forward.normal);
			Car__Side				(_Image.state.car.side.forward.turbo);
			Car__Side				(_Image.state.car.side.forward.jump);
			Car__Side				(_Image.state.car.side.backward.normal);
			Car__Side				(_Image.state.car.side.backward.turbo);
			Car__Side				(_Image.state.car.side.backward.jump);
		}

		private void				Bicycle__Side			() 
		{
			// Normal and lean are walked with the same index, so lean must hold at least as many
			// entries as normal; a shorter lean throws, and a longer one leaves its extra entries
			// untouched by this method. Jump is a single state handled after the loop.
			for (int a = 0; a < _Image.state.bicycle.side.normal.Length; a++) {
			Bicycle__Side_			(_Image.state.bicycle.side.normal[a]);
			Bicycle__Side_			(_Image.state.bicycle.side.lean[a]);
							}
			Bicycle__Side_			(_Image.state.bicycle.side.jump);
		}
		private void				Bicycle__Side_			(int Image_State)
		{
			// Every bicycle side state gets the same right arm: the middles array with 4, 2, 5, 3,
			// 1, 0, the same numbers the motorcycle side uses.
			image.Init__State__Arm_Right(Image_State	, image._arm.depth.middles
												, 4, 2, 5, 3, 1, 0);
		}

		private void				Bicycle__Standard		() 
		{
			// The same rule as the side loop applies: lean must be at least as long as normal.
			for (int a = 0; a < _Image.state.bicycle.standard.normal.Length; a++) {
			Bicycle__Standard_		(_Image.state.bicycle.standard.normal[a]);
			Bicycle__Standard_		(_Image.state.bicycle.standard.lean[a]);
							}
			Bicycle__Standard_		(_Image.state.bicycle.standard.jump);
		}
		private void				Bicycle__Standard_		(int Image_State)
		{
            // The right arm is written field by field because it mixes middles (upper and lower
            // parts) with fronts (sleeve and hand), while the helper takes one array as called
            // here. The left arm draws from backs, with the same fronts sleeve and hand.
            Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.middles[2]);
            Set(ref chr._images[Image_State].depth.arm.right.upper.back, image._arm.depth.middles[0]);
            Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.middles[3]);
            Set(ref chr._images[Image_State].depth.arm.right.lower.back, image._arm.depth.middles[1]);
            Set(ref chr._images[Image_State].depth.arm.right.sleeve, image._arm.depth.fronts[5]);
            Set(ref chr._images[Image_State].depth.arm.right.hand, image._arm.depth.fronts[0]);

            Set(ref chr._images[Image_State].depth.arm.left.upper.front, image._arm.depth.backs[3]);
            Set(ref chr._images[Image_State].depth.arm.left.upper.back, image._arm.depth.backs[1]);
            Set(ref chr._images[Image_State].depth.arm.left.lower.front, image._arm.depth.backs[2]);
            Set(ref chr._images[Image_State].depth.arm.left.lower.back, image._arm.depth.backs[0]);
            Set(ref chr._images[Image_State].depth.arm.left.sleeve, image._arm.depth.fronts[5]);
            Set(ref chr._images[Image_State].depth.arm.left.hand, image._arm.depth.fronts[0]);
		}
		private void				Motorcycle__Side		()
		{
			Motorcycle__Side_		(_Image.state.motorcycle.side.idle);
			Motorcycle__Side_		(_Image.state.motorcycle.side.normal);
			Motorcycle__Side_		(_Image.state.motorcycle.side.turbo);
			Motorcycle__Side_		(_Image.state.motorcycle.side.jump);
			// Running is an array of any length; when it is empty, only the four fixed states
			// above are set.
			for (int a = 0; a < _Image.state.motorcycle.side.running.Length; a++) {
			Motorcycle__Side_		(_Image.state.motorcycle.side.running[a]);
							}
		}
		private void				Motorcycle__Side_		(int Image_State)
		{
			image.Init__State__Arm_Right
								(Image_State, image._arm.depth.middles
											, 4, 2, 5, 3, 1, 0);
            // The right leg parts are fixed. The upper leg uses the middles front slot, and the
            // lower leg and both foot parts use back slots, indexed by _Image._depth.front and
            // _Image._depth.back.
            Set(ref chr._images[Image_State].depth.leg.right.upper, image._leg.depth.middles[_Image._depth.front]);
            Set(ref chr._images[Image_State].depth.leg.right.lower, image._leg.depth.middles[_Image._depth.back]);
            Set(ref chr._images[Image_State].depth.foot.right.upper, image._foot.depth.middle.fronts[_Image._depth.back]);
            Set(ref chr._images[Image_State].depth.foot.right.lower, image._foot.depth.middle.backs[_Image._depth.back]);
		}
		private void				Motorcycle__Standard	()
		{
			Motorcycle__Standard_	(_Image.state.motorcycle.standard.idle);
			Motorcycle__Standard_	(_Image.state.motorcycle.standard.normal);
			Motorcycle__Standard_	(_Image.state.motorcycle.standard.jump);
			for (int a = 0; a < _Image.state.motorcycle.standard.running.Length; a++) {
			Motorcycle__Standard_	(_Image.state.motorcycle.standard.running[a]);
							}
		}
		private void				Motorcycle__Standard_	(int Image_State)
		{
			// The leg and foot settings match Motorcycle__Side_; only the six arm numbers differ
			// (2, 0, 3, 1, 5, 4 here against 4, 2, 5, 3, 1, 0 there).
			image.Init__State__Arm_Right
								(Image_State, image._arm.depth.middles
											, 2, 0, 3, 1, 5, 4);
            Set(ref chr._images[Image_State].depth.leg.right.upper, image._leg.depth.middles[_Image._depth.front]);
            Set(ref chr._images[Image_State].depth.leg.right.lower, image._leg.depth.middles[_Image._depth.back]);
            Set(ref chr._images[Image_State].depth.foot.right.upper, image._foot.depth.middle.fronts[_Image._depth.back]);
            Set(ref chr._images[Image_State].depth.foot.right.lower, image._foot.depth.middle.backs[_Image._depth.back]);
		}

		private void				Car__Side				(int Image_State)
		{
			image.Init__State__Arm_Right
								(Image_State, image._arm.depth.middles
											, 3, 1, 4, 2, 5, 0);

            // The right arm goes through the helper. The left arm mixes backs for its upper and
            // lower parts with fronts[4] and fronts[5] for sleeve and hand, so it is set field by
            // field.
            Set(ref chr._images[Image_State].depth.arm.left.upper.front, image._arm.depth.backs[2]);
            Set(ref chr._images[Image_State].depth.arm.left.upper.back, image._arm.depth.backs[1]);
            Set(ref chr._images[Image_State].depth.arm.left.lower.front, image._arm.depth.backs[3]);
            Set(ref chr._images[Image_State].depth.arm.left.lower.back, image._arm.depth.backs[0]);
            Set(ref chr._images[Image_State].depth.arm.left.sleeve, image._arm.depth.fronts[4]);
            Set(ref chr._images[Image_State].depth.arm.left.hand, image._arm.depth.fronts[5]);
		}
	}
