/*
 * Runs the guest's per-frame movement and collision, with all motion state kept in guest.phy and
 * the tile, border, conveyor and liquid work handed to mag.physics. Init must run before _Update
 * because it builds guest.phy and the per-timing climb contact array that _Update indexes. Each
 * frame _Update derives the tile coordinate, clears last frame's results and gathers tiles around
 * the previous position, then applies conveyors. Only when speed.add is non-zero does it run
 * liquid, climb, speed-limit, slope or border checks, compute the new position, re-gather tiles
 * there and commit the wrapped position. The liquid splash step runs after that branch whether or
 * not the guest moved, but the tourist-train state returns before it.
 */
using UnityEngine;

public class Guest__Physics : MyBehaviour
{
    public Manager mag;
    public Guest__Main guest;

    public void Init (Vector2 Position, int _Direction)
    {
        mag.physics._New (ref guest.phy, mag.character.collider.standard.pivot, mag.character.collider.standard.size.width, mag.character.collider.standard.size.height, 0);
		// One contact pair per physics timing slot, indexed later by mag.physics._timeing.prev and
		// _timeing._new; Prev__Clear walks every slot, so the array must exist before the first
		// _Update.
		guest._physics.climb.contact = new Guest__Main._Physics.Climb.Contact [mag.physics._timeing.number];
		for (int i = 0; i < guest._physics.climb.contact.Length; i++)
			guest._physics.climb.contact [i] = new Guest__Main._Physics.Climb.Contact ();
        Set (ref guest.phy.position.world, Position);
        guest.Direction (_Direction);
    }

    public void _Update ()
    {
        // The int cast truncates toward zero, so with a pixel size of 16 a world x of 70 gives
        // tile column 4.
        int _Tile_X = (int)(guest.phy.position.world.x / _Tile.pixel_Size);
        int _Tile_Y = (int)(guest.phy.position.world.y / _Tile.pixel_Size);

        // Only the column wraps at the world width; the row is left as computed.
        Value_Loop (ref _Tile_X, mag.tile.world_Size.width);

        Set (ref guest.phy.position.tile, new Vector2 (_Tile_X, _Tile_Y));

        //	Tourist Train, No Collide
        if (mag.character.state.term.special.Tourist_Train (guest.state))
            return;

        //	Clear, Physics. && 타일 예상(prev) 수집
        Prev__Clear ();
        // The tiles gathered around world_Prev feed the conveyor, liquid and climb checks that
        // follow, so this must come after Prev__Clear.
        mag.physics.Margin_Tiles_Get (ref guest.phy, mag.physics._timeing.prev, guest.phy.position.world_Prev);

		//	Conveyor
		Prev__Conveyor();

        //	Move
        if (Term__Collide__Check ())
        {
			//	액체(수영), 사다리(줄넘기) 체크
			Prev__Interact ();

			//	최소 , 최대 속도 제한
			mag.physics.Speed_Limit (ref guest.phy);

			//	경사(기본 숙이기 모음.) 체크
			Slope ();
            // When slope handling has already moved the guest, the clear, border and check-tile
            // steps are skipped, but Position_New below still runs.
            if (!guest.phy.slope.movement)
            {
                //	Clear, Physics.
                mag.physics.Clear_Check (ref guest.phy);
                mag.physics.Position_Check (ref guest.phy);

                // 타일 수집 (Check)
                mag.physics.Margin_Tiles_Get (ref guest.phy, mag.physics._timeing.check, guest.phy.position.world_Check);

                mag.physics.Border_Left (ref guest.phy);
                mag.physics.Border_Right (ref guest.phy);
                mag.physics.Border_Top (ref guest.phy);
                Border__Bottom ();
            }

            mag.physics.Position_New (ref guest.phy);

            // Tiles and liquid are gathered again at the _new timing so the climb contacts below
            // describe the destination, not the start.
            mag.physics.Margin_Tiles_Get (ref guest.phy, mag.physics._timeing._new, guest.phy.position.world_New);
            mag.physics.Liquid (ref guest.phy, mag.physics._timeing._new);

            //	Contact, Interact    Climb
            Contact__Interact__Climb (mag.physics._timeing._new);

            // Covered__Check runs after the position is committed, so it sees this frame's final
            // world position.
            Renew__Position ();
			mag.physics.Covered__Check (ref guest.phy);
        }

        //	액체(수영) 체크
        mag.character.physics.Liquid__Splash__Across (ref guest.phy);
    }




    //	Clear, Prev


    void Prev__Clear ()
    {
		// Both flags of every timing slot are reset, so a contact set in an earlier frame never
		// carries over.
		for (int i = 0; i < mag.physics._timeing.number; i++) {
			False (ref guest._physics.climb.contact [i].top);
			False (ref guest._physics.climb.contact [i].bottom);
		}

        mag.physics.Clear_Prev (ref guest.phy);
    }



//	Conveyor
	void Prev__Conveyor()
	{
		if (mag.character.physics.Term__Conveyor__State__Horizontal (guest.state))
			mag.physics.Conveyor_Prev_Horizontal (ref guest.phy);
		if (mag.character.physics.Term__Conveyor__State__Vertical (guest.state))
			mag.physics.Conveyor_Prev_Vertical (ref guest.phy);

		//	Conveyor_Prev_Speed_Add
		mag.physics.Conveyor_Prev_Speed_Add (ref guest.phy);
	}




    //	Check, Prev


    bool Term__Collide__Check ()
    {
        //	Move
        if (guest.phy.speed.add.x != 0 || guest.phy.speed.add.y != 0)
            return true;

        // False only when both components of speed.add are exactly zero; a guest with no added
        // speed skips every collision step this frame.
        return false;
    }






    //	Liquid, Ladder


    //	액체(수영), 사다리(줄넘기) 체크
    void Prev__Interact ()
    {
        Prev__Interact__Liquid ();
        // The same climb scan used after the move, here applied to the tiles gathered at the prev
        // timing.
        Contact__Interact__Climb (mag.physics._timeing.prev);
    }


    void Prev__Interact__Liquid ()
    {
        // Liquid speed offset below depends on the contact found here and is skipped while
        // climbing, flying or touching a conveyor.
        mag.physics.Liquid (ref guest.phy, mag.physics._timeing.prev);
        mag.physics.Liquid_Contact (ref guest.phy);

        //	액체(수영), 사다리(줄넘기) 접촉, Not Climb Movement
        if ((!mag.character.state.term.standard.Climb__Movement (guest.state)) && (!mag.character.state.term.standard.Fly (guest.state)))
            if (!guest.phy.interact.conveyor.contact)
                mag.physics.Liquid_Speed_Offset (ref guest.phy);
    }


	//	Contact, Interact    Climb
	void Contact__Interact__Climb (int Timeing)
	{
		//	Top
		Contact__Interact__Climb_ (ref guest._physics.climb.contact [Timeing].top, Timeing, mag.physics.tile.middle.bottom.upper);

		//	Bottom
		Contact__Interact__Climb_ (ref guest._physics.climb.contact [Timeing].bottom, Timeing, mag.physics.tile.middle.bottom.lower);
	}

	//	Contact, Interact    Climb, _
	void Contact__Interact__Climb_ (ref bool Contact, int Timeing, int Tile)
	{
		// Scans every collider depth layer of the first tile in the list; the first climbable id
		// sets the flag and stops the scan, and nothing here ever clears it.
		for (int i = 0; i < _Tile.depth.collider; i++) {
			int e_Tile_Id = guest.phy.tiles [Timeing] [Tile].list [0].id [i];

			if (mag.tile.term.Interact__Climb (e_Tile_Id)) {
				True (ref Contact);
				// margin_Bottom is overwritten on each match, so when the top and bottom tiles
				// both match the bottom one, called second, wins, and the _new pass overrides the
				// prev pass.
				Set (ref guest._physics.climb.margin_Bottom, MyExtension.TPS (guest.phy.tiles [Timeing] [Tile].list [0].y + 1));
				break;
			}
		}
	}







    //	Slope


    //	경사(기본 숙이기 모음.) 체크
    void Slope ()
    {
		// Slope handling applies only while running, braking, sliding, or dashing as allowed by
		// Term__Slope__Dash_.
		if (Term__Slope ())
			mag.physics.Slope (ref guest.phy, true);
    }

    bool Term__Slope ()
    {
        //	Run, Dash, Brake, Slide State
		if (mag.character.state.term.standard.Run (guest.state)
			|| Term__Slope__Dash ()
			|| mag.character.state.term.standard.Brake (guest.state) || mag.character.state.term.standard.Slide (guest.state))
			return true;
		return false;
    }

	bool Term__Slope__Dash()
	{
		if (mag.character.state.term.standard.Dash (guest.state))
			return Term__Slope__Dash_ ();
		return false;
	}

	/// <summary>
	/// A dash moving upward into the side of a slope it touches is excluded: with add.y 3, add.x 2
	/// and right contact this returns false; the left side is checked only when there is no right
	/// contact.
	/// </summary>
	bool Term__Slope__Dash_()
	{
		//	Move Up
		if (guest.phy.speed.add.y > 0)
		{
			if (guest.phy.slope.right.contact) {
				if (guest.phy.speed.add.x > 0)
					return false;
			}
			else if (guest.phy.slope.left.contact) {
				if (guest.phy.speed.add.x < 0)
					return false;
			}
		}
		return true;
	}





//	Wall, Floor


	//	지형 체크, 하단
	void Border__Bottom ()
	{
        // The plane and slope floor checks are skipped while the guest touched a downward conveyor
        // at the prev timing; the conveyor check below still runs.
        if (!guest.phy.interact.conveyor.contacts [mag.physics._timeing.prev].down)
        {
            mag.physics.Border_Bottom_Plane (ref guest.phy);
            mag.physics.Border_Bottom_Slope (ref guest.phy);
        }
        mag.physics.Conveyor_Check (ref guest.phy);

        //	상 또는 하 컨베이어 이동 상태
        Border__Bottom__Conveyor ();

        //	상태 변경 체크
        mag.physics.Border_Conveyor_Offset (ref guest.phy);
	}

	//	지형 체크, 하단, Conveyor
	void Border__Bottom__Conveyor ()
	{
		if (mag.character.physics.Term__Conveyor__State__Vertical (guest.state))
			mag.physics.Border_Conveyor (ref guest.phy);
	}







    //	New


    void Renew__Position ()
    {
        //	0 ~ Max, Loop
        float x = guest.phy.position.world_End.x;
        // world_End.x is wrapped into 0 up to the world width converted by MyExtension.TPS, so
        // leaving one edge re-enters at the other.
        Value_Loop (ref x, MyExtension.TPS (mag.tile.world_Size.width));
        PosSetX (ref guest.phy.position.world_End, x);

        // world is updated only here, from the wrapped end position.
        Set (ref guest.phy.position.world, guest.phy.position.world_End);
    }
}
