/*
 * Sets the arm and leg depth data for the piano, vibraphone, drum kit, temple block and taiko
 * states. Init goes through each instrument in turn, and many states are built from a few shared
 * arm settings. These are a standard arm from backs with 4, 2, 3, 1, 5, 0, an Up_1 arm written
 * field by field, and an arm from backs with 3, 1, 2, 0, 5, 4. Combining methods pair one setting
 * for the right arm with one for the left, and every taiko state adds the same leg setting. Some
 * states are handed to special.tile.sit_Side and special.tile.kneel instead.
 */
using UnityEngine;

	public class Character__Image__Special__Tile__Instrument : MyBehaviour
	{
	public Manager mag;
	public Character__Manager chr;
	public Character__Image image;
	/// <summary>
	/// Gives access to the other tile helpers (special.tile.sit_Side and special.tile.kneel) so
	/// these states can reuse their settings.
	/// </summary>
	public Character__Image__Special special;
	
	// ========
	// = Init =
	// ========
		public void					Init()
		{
			Piano__Front				();
			Piano__Side					();

			// The vibraphone idle and every vibraphone action state use the drum kit standard
			// arms, so both arms keep one setting across the whole vibraphone set.
			Drum_Kit__Standard			(_Image.state.vibraphone.idle);
			Vibraphone__Action			();

			Drum_Kit__Standard			(_Image.state.drum_Kit.idle);
			// The crash entries change the left arm and the ride entries change the right arm.
			// Index 0 goes through the hand-written Up_1 and index 1 through the helper, while the
			// arm not playing stays standard. The hi-hats, snare and floor states keep both arms
			// standard.
			Drum_Kit__Arm_Left__1		(_Image.state.drum_Kit.crash[0]);
			Drum_Kit__Arm_Left__2		(_Image.state.drum_Kit.crash[1]);
			Drum_Kit__Arm_Right__1		(_Image.state.drum_Kit.ride[0]);
			Drum_Kit__Arm_Right__2		(_Image.state.drum_Kit.ride[1]);
			Drum_Kit__Standard			(_Image.state.drum_Kit.hi_Hats[0]);
			Drum_Kit__Standard			(_Image.state.drum_Kit.hi_Hats[1]);
			Drum_Kit__Standard			(_Image.state.drum_Kit.snare[0]);
			Drum_Kit__Standard			(_Image.state.drum_Kit.snare[1]);
			Drum_Kit__Standard			(_Image.state.drum_Kit.floor[0]);
			Drum_Kit__Standard			(_Image.state.drum_Kit.floor[1]);

			// The temple block idle comes from the kneel helper; only the hit states are set here.
			special.tile.kneel			.Standard(_Image.state.temple_Block.idle);
			Temple_Block				();

			Taiko__Idle					(_Image.state.taiko.idle);
			// Dong and ka follow one pattern: index 0 hits with the right arm and index 1 with the
			// left.
			Taiko__Hit__Arm_Right		(_Image.state.taiko.dong[0]);
			Taiko__Hit__Arm_Left		(_Image.state.taiko.dong[1]);
			Taiko__Hit__Arm_Right		(_Image.state.taiko.ka[0]);
			Taiko__Hit__Arm_Left		(_Image.state.taiko.ka[1]);
		}
		private void				Piano__Front			()
		{
			for (int a = 0; a < _Image.state.piano.front.Length; a++) {
			Piano__Front_				(_Image.state.piano.front[a]);
							}
		}
		private void				Piano__Front_			(int Image_State)
		{
			// Both arms take the backs array with the same numbers as the drum kit standard arm.
			image.Init__State__Arm_Right		(Image_State, image._arm.depth.backs
													, 4, 2, 3, 1, 5, 0);
			image.Init__State__Arm_Left			(Image_State, image._arm.depth.backs
													, 4, 2, 3, 1, 5, 0);
		}
		private void				Piano__Side				()
		{
			for (int a = 0; a < _Image.state.piano.side.Length; a++) {
			special.tile.sit_Side				.Action_(_Image.state.piano.side[a]);
							}
		}

		private void				Vibraphone__Action		()
		{
			// The right and left lists are walked with one index, so left must be at least as long
			// as right or the loop throws.
			for (int a = 0; a < _Image.state.vibraphone.right.Length; a++) {
			Drum_Kit__Standard					(_Image.state.vibraphone.right[a]);
			Drum_Kit__Standard					(_Image.state.vibraphone.left [a]);
							}
		}
		private void				Drum_Kit__Arm_Right__Standard	(int Image_State)
		{
			image.Init__State__Arm_Right		(Image_State, image._arm.depth.backs
													, 4, 2, 3, 1, 5, 0);
		}
		private void				Drum_Kit__Arm_Right__Up_1		(int Image_State)
		{
            // The upper parts come from backs[4] and backs[5] and the rest from fronts. Because
            // two arrays are mixed, each field is set with Set rather than through the helper,
            // which takes one array as called here.
            Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.backs[4]);
            Set(ref chr._images[Image_State].depth.arm.right.upper.back, image._arm.depth.backs[5]);
            Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.fronts[1]);
            Set(ref chr._images[Image_State].depth.arm.right.lower.back, image._arm.depth.fronts[0]);
            Set(ref chr._images[Image_State].depth.arm.right.sleeve, image._arm.depth.fronts[5]);
            Set(ref chr._images[Image_State].depth.arm.right.hand, image._arm.depth.fronts[2]);
		}
		private void				Drum_Kit__Arm_Right__Up_2		(int Image_State)
		{
			// Uses the same backs numbers as the taiko hit arm.
			image.Init__State__Arm_Right		(Image_State, image._arm.depth.backs
													, 3, 1, 2, 0, 5, 4);
		}
		private void				Drum_Kit__Arm_Left__Standard		(int Image_State)
		{
			image.Init__State__Arm_Left			(Image_State, image._arm.depth.backs
													, 4, 2, 3, 1, 5, 0);
		}
		private void				Drum_Kit__Arm_Left__Up_1			(int Image_State)
		{
            Set(ref chr._images[Image_State].depth.arm.left.upper.front, image._arm.depth.backs[4]);
            Set(ref chr._images[Image_State].depth.arm.left.upper.back, image._arm.depth.backs[5]);
            Set(ref chr._images[Image_State].depth.arm.left.lower.front, image._arm.depth.fronts[1]);
            Set(ref chr._images[Image_State].depth.arm.left.lower.back, image._arm.depth.fronts[0]);
            Set(ref chr._images[Image_State].depth.arm.left.sleeve, image._arm.depth.fronts[5]);
            Set(ref chr._images[Image_State].depth.arm.left.hand, image._arm.depth.fronts[2]);
		}
		private void				Drum_Kit__Arm_Left__Up_2			(int Image_State)
		{
			image.Init__State__Arm_Left			(Image_State, image._arm.depth.backs
													, 3, 1, 2, 0, 5, 4);
		}

		/// <summary>
		/// Puts both arms at the standard setting; the vibraphone states use it as well.
		/// </summary>
		private void				Drum_Kit__Standard		(int Image_State)
		{
			Drum_Kit__Arm_Right__Standard		(Image_State);
			Drum_Kit__Arm_Left__Standard		(Image_State);
		}
		private void				Drum_Kit__Arm_Right__1	(int Image_State)
		{
			Drum_Kit__Arm_Right__Up_1			(Image_State);
			Drum_Kit__Arm_Left__Standard		(Image_State);
		}
		private void				Drum_Kit__Arm_Right__2	(int Image_State)
		{
			Drum_Kit__Arm_Right__Up_2			(Image_State);
			Drum_Kit__Arm_Left__Standard		(Image_State);
		}
		private void				Drum_Kit__Arm_Left__1	(int Image_State)
		{
			Drum_Kit__Arm_Right__Standard		(Image_State);
			Drum_Kit__Arm_Left__Up_1			(Image_State);
		}
		private void				Drum_Kit__Arm_Left__2	(int Image_State)
		{
			Drum_Kit__Arm_Right__Standard		(Image_State);
			Drum_Kit__Arm_Left__Up_2			(Image_State);
		}

		private void				Temple_Block			()
		{
			for (int a = 0; a < _Image.state.temple_Block.hit.Length; a++) {
			Temple_Block_						(_Image.state.temple_Block.hit[a]);
							}
		}
		private void				Temple_Block_			(int Image_State)
		{
			// Only the right arm and right leg are set for each hit state. The arm uses middles
			// rather than backs, and the leg call passes _Image._depth.front and then
			// _Image._depth.back.
			image.Init__State__Arm_Right		(Image_State, image._arm.depth.middles
													, 4, 2, 3, 1, 5, 0);
			image.Init__State__Leg_Right		(Image_State, image._leg.depth.middles
													, image._foot.depth.middle.fronts
													, _Image._depth.front, _Image._depth.back);
		}

		private void				Taiko__Leg				(int Image_State)
		{
			// Shared by every taiko state: both legs take the backs leg array and the back foot
			// fronts array, with the front and then the back depth slot.
			image.Init__State__Leg_Right		(Image_State, image._leg.depth.backs
													, image._foot.depth.back.fronts
													, _Image._depth.front, _Image._depth.back);
			image.Init__State__Leg_Left			(Image_State, image._leg.depth.backs
													, image._foot.depth.back.fronts
													, _Image._depth.front, _Image._depth.back);
		}
		private void				Taiko__Arm_Right__Ready	(int Image_State)
		{
            // The arm that is not hitting is set field by field: upper and lower parts from backs
            // 3, 1, 2, 0, and sleeve and hand from middles[5] and middles[0].
            Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.backs[3]);
            Set(ref chr._images[Image_State].depth.arm.right.upper.back, image._arm.depth.backs[1]);
            Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.backs[2]);
            Set(ref chr._images[Image_State].depth.arm.right.lower.back, image._arm.depth.backs[0]);
            Set(ref chr._images[Image_State].depth.arm.right.sleeve, image._arm.depth.middles[5]);
            Set(ref chr._images[Image_State].depth.arm.right.hand, image._arm.depth.middles[0]);
		}
		private void				Taiko__Arm_Right__Hit	(int Image_State)
		{
			image.Init__State__Arm_Right		(Image_State, image._arm.depth.backs
													, 3, 1, 2, 0, 5, 4);
		}
		private void				Taiko__Arm_Left__Ready	(int Image_State)
		{
            Set(ref chr._images[Image_State].depth.arm.left.upper.front, image._arm.depth.backs[3]);
            Set(ref chr._images[Image_State].depth.arm.left.upper.back, image._arm.depth.backs[1]);
            Set(ref chr._images[Image_State].depth.arm.left.lower.front, image._arm.depth.backs[2]);
            Set(ref chr._images[Image_State].depth.arm.left.lower.back, image._arm.depth.backs[0]);
            Set(ref chr._images[Image_State].depth.arm.left.sleeve, image._arm.depth.middles[5]);
            Set(ref chr._images[Image_State].depth.arm.left.hand, image._arm.depth.middles[0]);
		}
		private void				Taiko__Arm_Left__Hit	(int Image_State)
		{
			image.Init__State__Arm_Left			(Image_State, image._arm.depth.backs
													, 3, 1, 2, 0, 5, 4);
		}

		private void				Taiko__Idle				(int Image_State)
		{
			// At idle both arms use the same backs numbers as a hitting arm. A hit state therefore
			// differs from idle only in the other arm, which switches to the ready setting.
			image.Init__State__Arm_Right		(Image_State, image._arm.depth.backs
													, 3, 1, 2, 0, 5, 4);
			image.Init__State__Arm_Left			(Image_State, image._arm.depth.backs
													, 3, 1, 2, 0, 5, 4);
									Taiko__Leg	(Image_State);
		}
		private void				Taiko__Hit__Arm_Right	(int Image_State)
		{
			Taiko__Arm_Right__Hit				(Image_State);
			Taiko__Arm_Left__Ready				(Image_State);
									Taiko__Leg	(Image_State);
		}
		private void				Taiko__Hit__Arm_Left	(int Image_State)
		{
			Taiko__Arm_Right__Ready				(Image_State);
			Taiko__Arm_Left__Hit				(Image_State);
									Taiko__Leg	(Image_State);
		}
	}
