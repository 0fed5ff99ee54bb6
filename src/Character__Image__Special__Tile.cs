/*
 * Sets the arm, leg and foot depth data for the sit, kneel, sleep, defecate, swing, hide, tourist
 * train and instrument states of _Image.state. Init drives the work in a fixed order. It hands
 * some states to the helper components sit_Side, sit_Front, kneel and instrument, and one to
 * image.standard.interact, and it handles the rest in its own private methods. Those methods write
 * into chr._images at the given state number. They do so either through image's Init__State
 * helpers, with one depth array and a list of numbers, or field by field with Set.
 */
using UnityEngine;

	public class Character__Image__Special__Tile : MyBehaviour
	{
	public Manager mag;
	public Character__Manager chr;
	public Character__Image image;
	/// <summary>
	/// These helpers own whole families of states. Their Init runs inside this Init, and the Idle
	/// of sit_Side and sit_Front is then reused for single states from other families.
	/// </summary>
	public Character__Image__Special__Tile__Sit_Side sit_Side;
	public Character__Image__Special__Tile__Sit_Front sit_Front;
	public Character__Image__Special__Tile__Kneel kneel;
	public Character__Image__Special__Tile__Instrument instrument;
	
	// ========
	// = Init =
	// ========
		public void					Init()
		{
			sit_Side							.Init();
			sit_Front							.Init();

			Sit_Back__Standard					(_Image.state.sit.back.standard);

			kneel								.Init();

			Sleep__Side__Action					();

			// The defecate states reuse the sitting idle arms, with two exceptions. The side end
			// gets the Side_Jump arm, and the three front tissue states get their own arms and
			// legs.
			sit_Side							.Idle(_Image.state.defecate.side.piss);
			sit_Side							.Idle(_Image.state.defecate.side.action);
			Side_Jump							(_Image.state.defecate.side.end);
			sit_Side							.Idle(_Image.state.defecate.side.tissue.up);
			sit_Side							.Idle(_Image.state.defecate.side.tissue.down);
			sit_Side							.Idle(_Image.state.defecate.side.tissue.drop);

			sit_Front							.Idle(_Image.state.defecate.front.piss);
			sit_Front							.Idle(_Image.state.defecate.front.action);
			sit_Front							.Idle(_Image.state.defecate.front.end);
			Defecate__Front__Tissue				(_Image.state.defecate.front.tissue.up);
			Defecate__Front__Tissue				(_Image.state.defecate.front.tissue.down);
			Defecate__Front__Tissue				(_Image.state.defecate.front.tissue.drop);

			Swing								();

			// The hide climb state borrows the climb setup from image.standard.interact, while
			// hide ready reuses the front sitting idle.
			image.standard.interact				.Climb__Move_(_Image.state.hide.climb);

			sit_Front							.Idle(_Image.state.hide.ready);

			// The standard train state sets both arms alike; the action states are then set one by
			// one, each with its index.
			Tourist_Train						(_Image.state.tourist_Train.standard);
			Tourist_Train__Action				();

			instrument							.Init();
		}

		private void				Side_Jump				(int Image_State)
		{
			// Sets only the right arm, from middles with 3, 1, 2, 0, 5, 4.
			image.Init__State__Arm_Right		(Image_State, image._arm.depth.middles
													, 3, 1, 2, 0, 5, 4);
		}

		private void				Sit_Back__Standard		(int Image_State)
		{
            // Both arms are identical: upper and lower parts come from backs, and sleeve and hand
            // from middles[5] and middles[0]. Because two arrays are mixed, each field is set with
            // Set.
            Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.backs[3]);
            Set(ref chr._images[Image_State].depth.arm.right.upper.back, image._arm.depth.backs[1]);
            Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.backs[2]);
            Set(ref chr._images[Image_State].depth.arm.right.lower.back, image._arm.depth.backs[0]);
            Set(ref chr._images[Image_State].depth.arm.right.sleeve, image._arm.depth.middles[5]);
            Set(ref chr._images[Image_State].depth.arm.right.hand, image._arm.depth.middles[0]);

            Set(ref chr._images[Image_State].depth.arm.left.upper.front, image._arm.depth.backs[3]);
            Set(ref chr._images[Image_State].depth.arm.left.upper.back, image._arm.depth.backs[1]);
            Set(ref chr._images[Image_State].depth.arm.left.lower.front, image._arm.depth.backs[2]);
            Set(ref chr._images[Image_State].depth.arm.left.lower.back, image._arm.depth.backs[0]);
            Set(ref chr._images[Image_State].depth.arm.left.sleeve, image._arm.depth.middles[5]);
            Set(ref chr._images[Image_State].depth.arm.left.hand, image._arm.depth.middles[0]);
		}

		private void				Sleep__Side__Action		()
		{
			// Each sleep side action state goes through the same method, which picks out the first
			// one by value.
			for (int a = 0; a < _Image.state.sleep.side.action.Length; a++) {
			Sleep__Side__Action_	(_Image.state.sleep.side.action[a]);
							}
		}
		private void				Sleep__Side__Action_	(int Image_State)
		{
            // The upper and lower parts of the right arm come from the tiles depth array; only the
            // sleeve then depends on which state this is.
            Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.tiles[3]);
            Set(ref chr._images[Image_State].depth.arm.right.upper.back, image._arm.depth.tiles[1]);
            Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.tiles[2]);
            Set(ref chr._images[Image_State].depth.arm.right.lower.back, image._arm.depth.tiles[0]);

            // The state is matched by value against action[0]. The first entry, and any later
            // entry holding the same number, takes tiles[5] for the sleeve, and every other entry
            // takes middles[5]. The hand is middles[0] either way.
            if (Image_State == _Image.state.sleep.side.action[0]) // 0
            {
                Set(ref chr._images[Image_State].depth.arm.right.sleeve, image._arm.depth.tiles[5]);
                Set(ref chr._images[Image_State].depth.arm.right.hand, image._arm.depth.middles[0]);
            }
            else // 1
            {
                Set(ref chr._images[Image_State].depth.arm.right.sleeve, image._arm.depth.middles[5]);
                Set(ref chr._images[Image_State].depth.arm.right.hand, image._arm.depth.middles[0]);
            }
		}

		private void				Defecate__Side__Piss	(int Image_State)
		{
			image.Init__State__Arm_Right		(Image_State, image._arm.depth.middles
													, 3, 1, 2, 0, 5, 4);
		}
		private void				Defecate__Front__Tissue	(int Image_State)
		{
            Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.backs[3]);
            Set(ref chr._images[Image_State].depth.arm.right.upper.back, image._arm.depth.backs[1]);
            Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.backs[2]);
            Set(ref chr._images[Image_State].depth.arm.right.lower.back, image._arm.depth.backs[0]);
            Set(ref chr._images[Image_State].depth.arm.right.sleeve, image._arm.depth.middles[5]);
            Set(ref chr._images[Image_State].depth.arm.right.hand, image._arm.depth.middles[0]);

            // The left arm differs from the right: its upper parts come from backs[1] and
            // backs[0], and its lower parts from middles[4] and middles[3].
            Set(ref chr._images[Image_State].depth.arm.left.upper.front, image._arm.depth.backs[1]);
            Set(ref chr._images[Image_State].depth.arm.left.upper.back, image._arm.depth.backs[0]);
            Set(ref chr._images[Image_State].depth.arm.left.lower.front, image._arm.depth.middles[4]);
            Set(ref chr._images[Image_State].depth.arm.left.lower.back, image._arm.depth.middles[3]);
            Set(ref chr._images[Image_State].depth.arm.left.sleeve, image._arm.depth.middles[5]);
            Set(ref chr._images[Image_State].depth.arm.left.hand, image._arm.depth.middles[0]);

			// Both legs take the middles leg array and the middle foot fronts array, with the back
			// depth slot passed twice.
			image.Init__State__Leg_Right		(Image_State, image._leg.depth.middles
													, image._foot.depth.middle.fronts
													, _Image._depth.back, _Image._depth.back);
			image.Init__State__Leg_Left			(Image_State, image._leg.depth.middles
													, image._foot.depth.middle.fronts
													, _Image._depth.back, _Image._depth.back);
		}

		private void				Swing					()
		{
			// Every swing state gets the front sitting idle setting; an empty swing array sets
			// nothing.
			for (int a = 0; a < _Image.state.swing.Length; a++) {
			sit_Front						.Idle(_Image.state.swing[a]);
							}
		}
		private void				Tourist_Train__Action	()
		{
			for (int a = 0; a < _Image.state.tourist_Train.action.Length; a++) {
			// The loop index is passed along, so the first action state is picked out by position
			// rather than by value.
			Tourist_Train__Action_			(_Image.state.tourist_Train.action[a], a);
							}
		}
		private void				Tourist_Train__Action_	(int Image_State, int I)
		{
			image.Init__State__Arm_Right		(Image_State
													, image._arm.depth.middles
													, 3, 1, 2, 0, 5, 4);
		// Only the first action state swaps the last two left arm numbers to 4, 5; all others pass
		// 5, 4, the same as the right arm. With three action states, for example, index 0 gets 3,
		// 1, 2, 0, 4, 5, while indices 1 and 2 get 3, 1, 2, 0, 5, 4.
		if (I == 0) {
			image.Init__State__Arm_Left		(Image_State
													, image._arm.depth.middles
													, 3, 1, 2, 0, 4, 5);
					} else {
			image.Init__State__Arm_Left		(Image_State
													, image._arm.depth.middles
													, 3, 1, 2, 0, 5, 4);
					}
		}
		private void				Tourist_Train			(int Image_State)
		{
			image.Init__State__Arm_Right		(Image_State, image._arm.depth.middles
													, 3, 1, 2, 0, 5, 4);
			image.Init__State__Arm_Left			(Image_State, image._arm.depth.middles
													, 3, 1, 2, 0, 5, 4);
		}
	}
