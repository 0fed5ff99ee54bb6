/*
 * Resolves tile-world bodies against the tile grid; each body's state lives in the nested Physics
 * class. Margin_Tiles_Get turns a position into world-space edge margins and per-edge tile lists
 * for one sampling stage, chosen by a _timeing index. The Border_, Slope_ and Position_ methods
 * compare the prev stage with a check stage of the next position, then record corrections through
 * Collide_Set for Position_New to apply. Init must run before _New, which sizes arrays from the
 * indices Init assigns. The Clear_ methods reset flags and lists between passes, because detection
 * only ever sets flags and appends tiles. Horizontal coordinates wrap at the world width.
 */
using System.Collections.Generic;
using UnityEngine;

public class Physics__Manager : MyBehaviour 
{
	/// <summary>
	/// World source for everything here: the tile world size, the grids of ids, interacts and
	/// colliders, the collider flag indices, the tile term checks, the character's standard speed
	/// for conveyors, and the world-to-tile converter.
	/// </summary>
	public Manager mag;

	/// <summary>
	/// Stage indices. Each Physics keeps one Margin and one set of probe lists per stage, and
	/// callers pass these to choose which sampling a method reads or writes.
	/// </summary>
	public _Timeing              _timeing              = new _Timeing();
	/// <summary>
	/// Pivot mode values. Collider_Set compares the body's stored collider.pivot_Type against them
	/// to place the top, middle and bottom offsets.
	/// </summary>
	public _Collider     _collider         = new _Collider();
	/// <summary>
	/// Probe indices into each stage's Tiles array. number is that array's length, used by _New and
	/// by the loops that empty a stage.
	/// </summary>
	public __Tile                     tile                  = new __Tile();
	/// <summary>
	/// Liquid type indices and speed ratios, plus the conveyor speeds that Init__Interact derives.
	/// </summary>
	public _Interact    _interact         = new _Interact();
	/// <summary>
	/// Holds limit, the per-step bound that Speed_Limit applies to speed.add.
	/// </summary>
	public _Speed _speed            = new _Speed();



	//============================================================
	//============================================================
	//============================================================
	public void Init()
	{
		// The four index sets are independent of each other. All of them must be assigned before
		// _New runs for any body, because _New reads _timeing.number, tile.number and
		// _interact.liquid.type.number as array lengths, and later code indexes those arrays with
		// the other indices.
		Init__Timeing();
		Init__Collider();
		Init__Tile();
		Init__Interact();
	}



	private void Init__Timeing()
	{
		// A shared Counter starting at -1 is threaded through Order, so the order of these calls
		// decides each stage index. number is ordered last and serves in _New as the length of the
		// per-stage arrays. Any new stage must be ordered before it, or its index would fall
		// outside those arrays.
		int Counter = -1;
		Order(ref Counter, ref _timeing.prev  );
		Order(ref Counter, ref _timeing.check );
		Order(ref Counter, ref _timeing.slope );
		Order(ref Counter, ref _timeing._new  );

		Order(ref Counter, ref _timeing.number);
	}



	private void Init__Collider()
	{
		// Only two pivot modes exist. A stored pivot_Type equal to neither makes Collider_Set
		// leave the vertical offsets as they were.
		int Counter = -1;
		Order(ref Counter, ref _collider.pivot_Type.bottom);
		Order(ref Counter, ref _collider.pivot_Type.middle);
	}



	private void Init__Tile()
	{
		int Counter = -1;
		// The call sequence here fixes where each probe's list sits inside Phy.tiles[stage].
		// number stays last because it is the probe count that _New and the Clear_ loops use.
		Order(ref Counter, ref tile.top);

		Order(ref Counter, ref tile.bottom.upper);
		Order(ref Counter, ref tile.bottom.lower);

		Order(ref Counter, ref tile.left);
		Order(ref Counter, ref tile.right);
		
		Order(ref Counter, ref tile.middle.top   .upper);
		Order(ref Counter, ref tile.middle.top   .lower);
		Order(ref Counter, ref tile.middle.bottom.upper);
		Order(ref Counter, ref tile.middle.bottom.lower);

		Order(ref Counter, ref tile.number);
	}



	private void Init__Interact()
	{
		int Counter = -1;
		// all is a combined slot that the Liquid_ methods set whenever any liquid id is found;
		// water and lava are set only for their own kind. number sizes Phy.interact.liquid.
		Order(ref Counter, ref _interact.liquid.type.all  );
		Order(ref Counter, ref _interact.liquid.type.water);
		Order(ref Counter, ref _interact.liquid.type.lava );
		Order(ref Counter, ref _interact.liquid.type.number);

		// b is the character's standard horizontal speed times ratio_By_Player, replacing the
		// field default of 100. a is then half of b, so these two lines must stay in this order.
		// Example: a standard speed of 200 gives b = 200 * 0.9 = 180 and a = 90.
		Set(ref _interact.conveyor.speeds.b, mag.character.speed.x.standard * _interact.conveyor.speeds.ratio_By_Player);
		Set(ref _interact.conveyor.speeds.a, MyExtension.Half(_interact.conveyor.speeds.b));
	}



	//============================================================
	//============================================================
	//============================================================
	public void _New(ref Physics Phy, Vector2 Pivot, float Width, float Height, int Pivot_Type = 0)
	{
		// Collider geometry is set first. Then every per-body array is built with fresh objects:
		// one Margin per stage, a [stage][probe] grid of empty tile lists, per-type liquid contact
		// records per stage, and conveyor contact records per stage. Every length comes from
		// fields Init assigns; called before Init, the arrays get the zero defaults of those
		// fields as lengths.
		Collider_Set(ref Phy, Pivot, Width, Height, Pivot_Type);

		Phy.margin = new Physics.Margin[_timeing.number];
		for (int Timeing = 0; Timeing < Phy.margin.Length; Timeing++)
		{
			Phy.margin[Timeing] = new Physics.Margin();
		}

		// One flag per interact kind, indexed by _Tile.interact constants such as liquid.water and
		// liquid.lava. Clear_Prev clears these flags and Liquid_Contact sets them.
		Phy.contact.interacts = new bool[_Tile.interact.number];

		// The lists stay empty until Margin_Tiles_Get fills a stage. Methods that read list[0] or
		// list[1] of a stage assume it was filled first; otherwise the index throws.
		Phy.tiles = new Physics.Tiles[_timeing.number][];
		for (int Timeing = 0; Timeing < Phy.tiles.Length; Timeing++)
		{
			Phy.tiles[Timeing] = new Physics.Tiles[tile.number];
			for (int Tile_ = 0; Tile_ < Phy.tiles[Timeing].Length; Tile_++)
			{
				Phy.tiles[Timeing][Tile_] = new Physics.Tiles();
			}
		}

		// Separate per-stage records let the prev, check and _new samplings be compared, as
		// Term_Liquid_In, Term_Liquid_Out and Term_Liquid_Leave do.
		Phy.interact.liquid = new Physics.Interact.Liquid[_interact.liquid.type.number];
		for (int Type = 0; Type < Phy.interact.liquid.Length; Type++)
		{
			Phy.interact.liquid[Type] = new Physics.Interact.Liquid();
			Phy.interact.liquid[Type].contacts = new Physics.Interact.Liquid.Contacts[_timeing.number];
			for (int Timeing = 0; Timeing < Phy.interact.liquid[Type].contacts.Length; Timeing++)
			{
				Phy.interact.liquid[Type].contacts[Timeing] = new Physics.Interact.Liquid.Contacts();
			}
		}

		Phy.interact.conveyor.contacts = new Physics.Interact.Conveyor.Contacts[_timeing.number];
		for (int Timeing = 0; Timeing < Phy.interact.conveyor.contacts.Length; Timeing++)
		{
			Phy.interact.conveyor.contacts[Timeing] = new Physics.Interact.Conveyor.Contacts();
		}
	}



	public void Collider_Set(ref Physics Phy, Vector2 Pivot, float Width, float Height, int Pivot_Type = 0)
	{
		// Edges are stored as offsets from the body's position, and Margin later adds the world
		// position. Every correction that subtracts collider.bottom, collider.left and so on is
		// therefore turning an edge back into a position.
		Set(ref Phy.collider.pivot, Pivot);
		Set(ref Phy.collider.size, new Vector2(Width, Height));

		Set(ref Phy.collider._size.width,  Phy.collider.size.x);
		Set(ref Phy.collider._size.height, Phy.collider.size.y);
		// tile_Size is the collider size in whole tiles, truncated by the int cast. Tiles_Get
		// loops from 0 to tile_Size inclusive and then adds an end entry. Example: with
		// _Tile.pixel_Size 16, a width of 24 gives tile_Size.width 1, so the top probe gets
		// entries for i = 0 and i = 1 plus the end entry, three in all.
		Set(ref Phy.collider.tile_Size.width,  (int)(Phy.collider._size.width  / _Tile.pixel_Size));
		Set(ref Phy.collider.tile_Size.height, (int)(Phy.collider._size.height / _Tile.pixel_Size));

		// Only the vertical offsets depend on the pivot mode, chosen by the body's stored
		// collider.pivot_Type. Example: a middle pivot at y 0 with height 32 gives top 16, middle
		// 0, bottom -16. A bottom pivot at y 0 gives top 32, middle 16, bottom 0.
		if (Phy.collider.pivot_Type == _collider.pivot_Type.bottom)
		{
			Set(ref Phy.collider.top,    Pivot.y + Phy.collider._size.height);
			Set(ref Phy.collider.middle, Pivot.y + MyExtension.Half(Phy.collider._size.height));
			Set(ref Phy.collider.bottom, Pivot.y                               );
		}
		else if (Phy.collider.pivot_Type == _collider.pivot_Type.middle)
		{
			Set(ref Phy.collider.top,    Pivot.y + MyExtension.Half(Phy.collider._size.height));
			Set(ref Phy.collider.middle, Pivot.y                                  );
			Set(ref Phy.collider.bottom, Pivot.y - MyExtension.Half(Phy.collider._size.height));
		}
		// Horizontal offsets are centred on pivot.x in both modes. Example: pivot.x 0 and width 24
		// give left -12 and right 12.
		Set(ref Phy.collider.left,  Pivot.x - MyExtension.Half(Phy.collider._size.width));
		Set(ref Phy.collider.right, Pivot.x + MyExtension.Half(Phy.collider._size.width));
	}



	//============================================================
	//============================================================
	//============================================================
	public void Friction_Run(ref Physics Phy, float Decelerate)
	{
		// A body with zero speed.x is left alone. Positive speed gets a negative step (Plus_Minus
		// -1) and negative speed a positive one. On each side 0 is passed as the bound to the
		// Check_Target_ helper, so friction is meant to bring speed to zero without reversing it.
		if (Phy.speed.x > 0)
		{
			float Decelerate_Target = 0;
			Friction_Run_Decelerate(Phy, Decelerate, ref Decelerate_Target, -1);

			Check_Target_Bigger(ref Phy.speed.x, Decelerate_Target, 0);
		}
		else if (Phy.speed.x < 0)
		{
			float Decelerate_Target = 0;
			Friction_Run_Decelerate(Phy, Decelerate, ref Decelerate_Target, 1);

			Check_Target_Smaller(ref Phy.speed.x, Decelerate_Target, 0);
		}
	}



	/// <summary>
	/// Sets Target to speed.x moved by TiMe(Ratio) in the Plus_Minus direction. With no slope
	/// contact, Ratio is Decelerate. Moving right with left-slope contact, or left with right-slope
	/// contact, gives eight times Decelerate. The opposite pairings give half. Every nonzero speed
	/// reaches one of these three branches, so the 1.0 start value is always replaced. Example:
	/// Decelerate 10 with right-slope contact while moving right gives Ratio 5.
	/// </summary>
	private void Friction_Run_Decelerate(Physics Phy, float Decelerate, ref float Target, float Plus_Minus)
	{
		float Ratio = 1.0f;
		if (!Phy.slope.left.contact && !Phy.slope.right.contact)
		{
			Ratio = (Decelerate * 1.0f);
		}
		else if ((Phy.speed.x > 0 && Phy.slope.left.contact) || (Phy.speed.x < 0 && Phy.slope.right.contact))
		{
			Ratio = (Decelerate * 8.0f);
		}
		else if ((Phy.speed.x > 0 && Phy.slope.right.contact) || (Phy.speed.x < 0 && Phy.slope.left.contact))
		{
			Ratio = MyExtension.Half(Decelerate);
		}
		Target = Phy.speed.x + MyExtension.TiMe(Ratio) * Plus_Minus;
	}



	/// <summary>
	/// Gravity acts only while speed.y is above Limit. The step TiMe(Gravity) is subtracted and
	/// Limit is passed as the bound, so a fall is capped at Limit. A speed already at or below
	/// Limit is not touched, so it is not pulled back up either.
	/// </summary>
	public void Gravity_Run(ref Physics Phy, float Gravity, float Limit)
	{
		if (Phy.speed.y > Limit)
		{
			float Target = Phy.speed.y - MyExtension.TiMe(Gravity);
			Check_Target_Bigger(ref Phy.speed.y, Target, Limit);
		}
	}



	//============================================================
	//============================================================
	//============================================================
	public void Margin_Tiles_Get(ref Physics Phy, int Timeing, Vector2 Position)
	{
		// Margin must run before Tiles_Get, which reads the margins and remains Margin writes for
		// the same stage. Tiles_Get appends, so the stage's lists must be empty beforehand.
		// Clear_Prev, Clear_Check, Clear_Slope and Position_New empty the prev, check, slope and
		// _new lists.
		Margin(   ref Phy, Timeing, Position);
		Tiles_Get(ref Phy, Timeing);
	}



	private void Margin(ref Physics Phy, int Timeing, Vector2 Position)
	{
		// Margins are world-space edges: the position plus the collider offsets. middle_X and
		// middle_Y use the pivot, not the stored middle offset.
		Phy.margin[Timeing].top      = Position.y + Phy.collider.top;
		Phy.margin[Timeing].bottom   = Position.y + Phy.collider.bottom;
		Phy.margin[Timeing].left     = Position.x + Phy.collider.left;
		Phy.margin[Timeing].right    = Position.x + Phy.collider.right;
		Phy.margin[Timeing].middle_X = Position.x + Phy.collider.pivot.x;
		Phy.margin[Timeing].middle_Y = Position.y + Phy.collider.pivot.y;

		// Only horizontal values are wrapped, against the world width converted with TPS. Vertical
		// margins stay as computed, and rows outside the world are handled in Tiles_Get_.
		int Size_X = MyExtension.TPS(mag.tile.world_Size.width);
		Value_Loop(ref Phy.margin[Timeing].left,     Size_X);
		Value_Loop(ref Phy.margin[Timeing].right,    Size_X);
		Value_Loop(ref Phy.margin[Timeing].middle_X, Size_X);

		// Each remain is an edge's offset inside its tile, taken with float %. A remain of 0 means
		// the edge lies exactly on a tile boundary, and the probe builders and the slope, border,
		// liquid and conveyor code all branch on that. The Opposite values are the distance to the
		// next boundary. Example with pixel_Size 16: left 37 gives remain.left 5 and left_Opposite
		// 11; left 32 gives 0 and 16.
		Phy.margin[Timeing].remain.top               = Phy.margin[Timeing].top                           % _Tile.pixel_Size;
		Phy.margin[Timeing].remain.bottom            = Phy.margin[Timeing].bottom                        % _Tile.pixel_Size;
		Phy.margin[Timeing].remain.left              = Phy.margin[Timeing].left                          % _Tile.pixel_Size;
		Phy.margin[Timeing].remain.right             = Phy.margin[Timeing].right                         % _Tile.pixel_Size;
		Phy.margin[Timeing].remain.left_Opposite     = _Tile.pixel_Size - Phy.margin[Timeing].remain.left;
		Phy.margin[Timeing].remain.right_Opposite    = _Tile.pixel_Size - Phy.margin[Timeing].remain.right;
		Phy.margin[Timeing].remain.middle_X          = Phy.margin[Timeing].middle_X                      % _Tile.pixel_Size;
		Phy.margin[Timeing].remain.middle_X_Opposite = _Tile.pixel_Size - Phy.margin[Timeing].remain.middle_X;
		Phy.margin[Timeing].remain.middle_Y          = Phy.margin[Timeing].middle_Y                      % _Tile.pixel_Size;
	}



	private void Tiles_Get(ref Physics Phy, int Timeing)
	{
		// Builds the probes for one stage. Top and bottom probes step one tile right per entry
		// from the left margin, then add an end entry pinned to the right margin's column, so the
		// right corner is always sampled even when the width is not a whole number of tiles. Left
		// and right probes step up from the bottom the same way and end on the top row. The four
		// middle probes hold one entry each, at middle_X. Tiles_Get_ then fills every entry from
		// the world.
		int _End = 0;

		// top
		for (int i = 0; i <= Phy.collider.tile_Size.width; i++)
		{
			// Tiles_Get__Add must come first. The calls after it write into list[i], the entry
			// just appended, which matches i only because the list started empty.
			Tiles_Get__Add                            (ref Phy, Timeing,           tile.top);
			Tiles_Get__X_Left         (ref     Phy, Timeing,           tile.top, i   , MyExtension.TPS(i));
			// Top entries use the row holding the top margin, by plain flooring. A top exactly on
			// a boundary therefore samples the row above the body.
			Phy.tiles[Timeing][tile.top].list[i].y = Mathf.FloorToInt(Phy.margin[Timeing].top / _Tile.pixel_Size);

			Tiles_Get_(Phy.tiles[Timeing][tile.top].list[i]);
		}
			// The end entry's column comes from the right margin. When the width is a whole number
			// of tiles it can repeat the last loop entry's column, which is why Border_Top and
			// Border_Bottom_Plane compare list[_End - 1] with list[_End] before scanning inner
			// entries.
			Tiles_Get__Add(ref Phy, Timeing, tile.top);
		Set(ref _End, Phy.tiles[Timeing][tile.top].list.Count - 1);
			Phy.tiles[Timeing][tile.top].list[_End].x = Mathf.FloorToInt(Phy.margin[Timeing].right / _Tile.pixel_Size);
			Phy.tiles[Timeing][tile.top].list[_End].y = Mathf.FloorToInt(Phy.margin[Timeing].top   / _Tile.pixel_Size);
		Tiles_Get_(Phy.tiles[Timeing][tile.top].list[_End]);



		// bottom
		for (int i = 0; i <= Phy.collider.tile_Size.width; i++)
		{
			// bottom.upper uses the row holding the bottom margin. When the bottom is exactly on a
			// boundary, that is the lowest row inside the body.
			Tiles_Get__Add                                         (ref Phy, Timeing,                  tile.bottom.upper);
			Tiles_Get__X_Left                      (ref     Phy, Timeing,                  tile.bottom.upper,  i   , MyExtension.TPS(i));
			Phy.tiles[Timeing][tile.bottom.upper].list[i].y = Mathf.FloorToInt(Phy.margin[Timeing].bottom / _Tile.pixel_Size);

			Tiles_Get_(Phy.tiles[Timeing][tile.bottom.upper].list[i]);
		}
			Tiles_Get__Add(ref Phy, Timeing, tile.bottom.upper);
		Set(ref _End, Phy.tiles[Timeing][tile.bottom.upper].list.Count - 1);
			Phy.tiles[Timeing][tile.bottom.upper].list[_End].x = Mathf.FloorToInt(Phy.margin[Timeing].right  / _Tile.pixel_Size);
			Phy.tiles[Timeing][tile.bottom.upper].list[_End].y = Mathf.FloorToInt(Phy.margin[Timeing].bottom / _Tile.pixel_Size);
		Tiles_Get_(Phy.tiles[Timeing][tile.bottom.upper].list[_End]);



		for (int i = 0; i <= Phy.collider.tile_Size.width; i++)
		{
			// bottom.lower uses Tiles_Get__Y_Bottom_Lower. On a boundary this drops one row, to
			// the ground the body stands on; otherwise it is the same row as bottom.upper. Most
			// floor, slope and conveyor checks read this probe.
			Tiles_Get__Add                                         (ref Phy, Timeing,                  tile.bottom.lower);
			Tiles_Get__X_Left                      (ref     Phy, Timeing,                  tile.bottom.lower, i   , MyExtension.TPS(i));
			Tiles_Get__Y_Bottom_Lower(ref     Phy, Timeing,                  tile.bottom.lower, i   , 0);

			Tiles_Get_(Phy.tiles[Timeing][tile.bottom.lower].list[i]);
		}
			Tiles_Get__Add(ref Phy, Timeing, tile.bottom.lower);
		Set(ref _End, Phy.tiles[Timeing][tile.bottom.lower].list.Count - 1);
			Phy.tiles[Timeing][tile.bottom.lower].list[_End].x = Mathf.FloorToInt(Phy.margin[Timeing].right / _Tile.pixel_Size);
		Tiles_Get__Y_Bottom_Lower(ref     Phy, Timeing,                  tile.bottom.lower, _End, 0);
		Tiles_Get_(Phy.tiles[Timeing][tile.bottom.lower].list[_End]);



		// left
		for (int i = 0; i <= Phy.collider.tile_Size.height; i++)
		{
			// Left entries take their column from Tiles_Get__X_Left with no offset, and their rows
			// from the bottom.lower row plus TPS(i). When the bottom is on a boundary, entry 0 is
			// therefore the row under the feet. Liquid_Left, Covered__Check, Term_Block_Left and
			// the side conveyor tests skip or pick entry 0 for that reason.
			Tiles_Get__Add                                         (ref Phy, Timeing,       tile.left);
			Tiles_Get__X_Left                      (ref     Phy, Timeing,       tile.left, i   , 0);
			Tiles_Get__Y_Bottom_Lower(ref     Phy, Timeing,       tile.left, i   , MyExtension.TPS(i));

			Tiles_Get_(Phy.tiles[Timeing][tile.left].list[i]);
		}
			Tiles_Get__Add(ref Phy, Timeing, tile.left);
		Set(ref _End, Phy.tiles[Timeing][tile.left].list.Count - 1);
		// The end entry's row is the top margin's row. On a boundary that is the row above the
		// head, which Liquid_Left and Liquid_Right drop.
		Tiles_Get__X_Left                      (ref     Phy, Timeing,       tile.left, _End, 0);
			Phy.tiles[Timeing][tile.left].list[_End].y = Mathf.FloorToInt(Phy.margin[Timeing].top / _Tile.pixel_Size);
		Tiles_Get_(Phy.tiles[Timeing][tile.left].list[_End]);



		// right
		for (int i = 0; i <= Phy.collider.tile_Size.height; i++)
		{
			Tiles_Get__Add                                     (ref Phy, Timeing,        tile.right);
			// The right column is the plain floor of the right margin, with no boundary
			// adjustment, because a right edge exactly on a boundary already floors into the next
			// column. Example with pixel_Size 16: right 48 gives column 3, the first column past a
			// body spanning 32 to 48.
			Phy.tiles[Timeing][tile.right].list[i].x = Mathf.FloorToInt(Phy.margin[Timeing].right  / _Tile.pixel_Size);
			Tiles_Get__Y_Bottom_Lower(ref     Phy, Timeing,        tile.right, i   , MyExtension.TPS(i));

			Tiles_Get_(Phy.tiles[Timeing][tile.right].list[i]);
		}
			Tiles_Get__Add(ref Phy, Timeing, tile.right);
		Set(ref _End, Phy.tiles[Timeing][tile.right].list.Count - 1);
			Phy.tiles[Timeing][tile.right].list[_End].x = Mathf.FloorToInt(Phy.margin[Timeing].right / _Tile.pixel_Size);
			Phy.tiles[Timeing][tile.right].list[_End].y = Mathf.FloorToInt(Phy.margin[Timeing].top   / _Tile.pixel_Size);
		Tiles_Get_(Phy.tiles[Timeing][tile.right].list[_End]);



		// middle top upper
			Tiles_Get__Add(ref Phy, Timeing,           tile.middle.top.upper);
		// Each middle probe holds a single entry at the middle_X column, so readers use index 0.
		// top.upper floors the top margin's row.
		Set(ref _End, Phy.tiles[Timeing][tile.middle.top.upper].list.Count - 1);
			Phy.tiles[Timeing][tile.middle.top.upper].list[_End].x = Mathf.FloorToInt(Phy.margin[Timeing].middle_X / _Tile.pixel_Size);
			Phy.tiles[Timeing][tile.middle.top.upper].list[_End].y = Mathf.FloorToInt(Phy.margin[Timeing].top      / _Tile.pixel_Size);
		Tiles_Get_(Phy.tiles[Timeing][tile.middle.top.upper].list[_End]);

		// middle top lower
			Tiles_Get__Add(ref Phy, Timeing,           tile.middle.top.lower);
		// top.lower uses Tiles_Get__Y_Top_Lower, which on a boundary steps down to the row inside
		// the body.
		Set(ref _End, Phy.tiles[Timeing][tile.middle.top.lower].list.Count - 1);
			Phy.tiles[Timeing][tile.middle.top.lower].list[_End].x = Mathf.FloorToInt(Phy.margin[Timeing].middle_X / _Tile.pixel_Size);
		Tiles_Get__Y_Top_Lower    (ref     Phy, Timeing,           tile.middle.top.lower, _End, 0);
		Tiles_Get_(Phy.tiles[Timeing][tile.middle.top.lower].list[_End]);

		// middle bottom upper
			Tiles_Get__Add(ref Phy, Timeing,           tile.middle.bottom.upper);
		// middle.bottom.upper is the centre row the feet are in. Liquid_Middle_Upper,
		// Term_Conveyor_Prev_Up and State_Start_Position_Offset read it.
		Set(ref _End, Phy.tiles[Timeing][tile.middle.bottom.upper].list.Count - 1);
			Phy.tiles[Timeing][tile.middle.bottom.upper].list[_End].x = Mathf.FloorToInt(Phy.margin[Timeing].middle_X / _Tile.pixel_Size);
			Phy.tiles[Timeing][tile.middle.bottom.upper].list[_End].y = Mathf.FloorToInt(Phy.margin[Timeing].bottom   / _Tile.pixel_Size);
		Tiles_Get_(Phy.tiles[Timeing][tile.middle.bottom.upper].list[_End]);

		// middle bottom lower
			Tiles_Get__Add(ref Phy, Timeing,           tile.middle.bottom.lower);
		// middle.bottom.lower is the centre row under the feet when the bottom is on a boundary.
		// The down-conveyor and liquid entry checks read it.
		Set(ref _End, Phy.tiles[Timeing][tile.middle.bottom.lower].list.Count - 1);
				Phy.tiles[Timeing][tile.middle.bottom.lower].list[_End].x = Mathf.FloorToInt(Phy.margin[Timeing].middle_X / _Tile.pixel_Size);
			Tiles_Get__Y_Bottom_Lower(ref     Phy, Timeing,           tile.middle.bottom.lower, _End, 0);
		Tiles_Get_(Phy.tiles[Timeing][tile.middle.bottom.lower].list[_End]);



	}

		/// <summary>
		/// Appends a blank entry and sizes its arrays. It gets one id and one interact row per
		/// depth from 0 to _Tile.depth.text inclusive, one flag per interact kind in each row, and
		/// one collider flag per collider kind. The entry goes last, so callers reach it with Count
		/// - 1 or a matching loop index.
		/// </summary>
		private void Tiles_Get__Add(ref Physics Phy, int Timeing, int Tile_)
		{
			Phy.tiles[Timeing][Tile_].list.Add(new _Tiles());

			int _End = Phy.tiles[Timeing][Tile_].list.Count - 1;
			Phy.tiles[Timeing][Tile_].list[_End].id = new int[_Tile.depth.text + 1];
			Phy.tiles[Timeing][Tile_].list[_End].interacts = new bool[_Tile.depth.text + 1][];
			for (int i = 0; i < Phy.tiles[Timeing][Tile_].list[_End].interacts.Length; i++)
			{
				Phy.tiles[Timeing][Tile_].list[_End].interacts[i] = new bool[_Tile.interact.number];
			}
			Phy.tiles[Timeing][Tile_].list[_End].collider = new bool[mag.tile._collider.number];
		}

		/// <summary>
		/// Column for an entry, with Margin_Offset added to the left margin before flooring. When
		/// the left margin sits exactly on a boundary, the column to its left is returned, so a
		/// body flush against a wall on its left samples the wall column. Example with pixel_Size
		/// 16: left 32 gives Standard 2, remain 0, Final 1; left 37 gives Final 2.
		/// </summary>
		private void Tiles_Get__X_Left(ref Physics Phy, int Timeing, int Tile_, int Id, int Margin_Offset = 0)
		{
			int Final = 0;

			int Standard = Mathf.FloorToInt((Phy.margin[Timeing].left  + Margin_Offset) / _Tile.pixel_Size);
			if (Phy.margin[Timeing].remain.left == 0)
			{
				Set(ref Final, Standard - 1);
			}
			else
			{
				Set(ref Final, Standard    );
			}

			Phy.tiles[Timeing][Tile_].list[Id].x = Final;
		}

		/// <summary>
		/// Row rule for the top edge: on a boundary, the row just below, inside the body;
		/// otherwise, the row holding the top. Example with pixel_Size 16: top 48 gives row 2, top
		/// 50 gives row 3.
		/// </summary>
		private void Tiles_Get__Y_Top_Lower(ref Physics Phy, int Timeing, int Tile_, int Id, int Margin_Offset = 0)
		{
			int Final = 0;

			int Standard = Mathf.FloorToInt((Phy.margin[Timeing].top + Margin_Offset) / _Tile.pixel_Size);
			if (Phy.margin[Timeing].remain.top == 0)
			{
				Set(ref Final, Standard - 1);
			}
			else
			{
				Set(ref Final, Standard);
			}

			Phy.tiles[Timeing][Tile_].list[Id].y = Final;
		}

		/// <summary>
		/// Row rule for the bottom edge: on a boundary, the row below, which is the ground under a
		/// body standing on it; otherwise, the row holding the bottom. Example with pixel_Size 16:
		/// bottom 64 gives row 3, bottom 70 gives row 4.
		/// </summary>
		private void Tiles_Get__Y_Bottom_Lower(ref Physics Phy, int Timeing, int Tile_, int Id, int Margin_Offset = 0)
		{
			int Final = 0;

			int Standard = Mathf.FloorToInt((Phy.margin[Timeing].bottom  + Margin_Offset) / _Tile.pixel_Size);
			if (Phy.margin[Timeing].remain.bottom == 0)
			{
				Set(ref Final, Standard - 1);
			}
			else
			{
				Set(ref Final, Standard);
			}

			Phy.tiles[Timeing][Tile_].list[Id].y = Final;
		}

		/// <summary>
		/// Fills one entry from the world. x_Loop is x wrapped to the world width and is the column
		/// used to read the grids. x stays unwrapped for the edge arithmetic that callers do with
		/// TPS(x). Rows outside the world get empty ids, no interacts and a fixed collider pattern
		/// instead of a grid read.
		/// </summary>
		private void Tiles_Get_(_Tiles Tile_)
		{
			Set(ref Tile_.x_Loop, Tile_.x);
			Value_Loop(ref Tile_.x_Loop, mag.tile.world_Size.width);

			int _X = Tile_.x_Loop;
			int _Y = Tile_.y;

			if (mag.tile.Inside_World_Y(_Y))
			{
				// One id and one interact row per depth. Ids come from mag.tile.Origin for the
				// cell and depth; interacts come from the tile grid at the same cell and depth.
				for (int Depth = 0; Depth < Tile_.id.Length; Depth++)
				{
					Tile__Manager.Tile_Origin Origin = mag.tile.Origin(_X, _Y, Depth);
					Set(ref Tile_.id[Depth],              Origin.id);
					Sets(ref Tile_.interacts[Depth], mag.tile.tiles[_X, _Y, Depth].interacts);
				}
			}
			else
			{
				Sets (ref Tile_.id,         _Tile.id.empty);
				Setss(ref Tile_.interacts, false              );
			}



			// Collider flags are copied in three ranges: 0 through border.slope.right, the
			// platform flag, and smooth.left through smooth.right. Any flag outside those ranges
			// keeps its value, which for a newly added entry is false.
			if (mag.tile.Inside_World_Y(_Y))
			{
				Actives(ref Tile_.collider,                  mag.tile.colliders[_X, _Y],                               0, mag.tile._collider.border.slope.right);
				Active (ref Tile_.collider[mag.tile._collider.platform],  mag.tile.colliders[_X, _Y][mag.tile._collider.platform]);
				Actives(ref Tile_.collider, mag.tile.colliders[_X, _Y], mag.tile._collider.smooth.left, mag.tile._collider.smooth.right);
			}
			else
			{
				// Outside the world, flags 0 through border.right are set true and flags from
				// border.slope.left onward are set false, with -1 passed as the end of that second
				// range.
				Actives(ref Tile_.collider,                                    true, 0                                       , mag.tile._collider.border.right     );
				Actives(ref Tile_.collider,                                   false, mag.tile._collider.border.slope.left, - 1);
			}
		}



	/// <summary>
	/// Rolls one step's state into the prev slots. world becomes world_Prev, and the prev lists are
	/// emptied for a fresh Margin_Tiles_Get. The conveyor contacts of every stage, the conveyor
	/// speeds and the body-wide interact flags are cleared. The slope and cover flags are copied
	/// into their prev fields.
	/// </summary>
	public void Clear_Prev(ref Physics Phy)
	{
		Set(ref Phy.position.world_Prev, Phy.position.world);

		for (int Tile = 0; Tile < tile.number; Tile++)
		{
			Phy.tiles[_timeing.prev][Tile].list.Clear();
		}

		False       (ref Phy.interact.conveyor.contact       );
		foreach (Physics.Interact.Conveyor.Contacts Contacts in Phy.interact.conveyor.contacts)
		{
			False(ref Contacts.up   );
			False(ref Contacts.down );
			False(ref Contacts.left );
			False(ref Contacts.right);
		}
		// Speeds must start at zero each step because Conveyor_Speed_Set only raises them;
		// otherwise the highest speed ever seen would persist.
		Zero(ref Phy.interact.conveyor.speed.up   );
		Zero(ref Phy.interact.conveyor.speed.down );
		Zero(ref Phy.interact.conveyor.speed.left );
		Zero(ref Phy.interact.conveyor.speed.right);

		// Liquid_Contact only ever sets these flags, so they are cleared here once per step.
		Falses(ref Phy.contact.interacts);

		// slope.prev must take movement before movement is cleared.
		// Term_Slope_Up_Block_Top_Movement reads slope.prev to learn whether the body was on a
		// slope last step.
		Active (ref Phy.slope.prev, Phy.slope.movement);
		False  (ref Phy.slope.movement);
		False  (ref Phy.slope.up_End  );

		Active (ref Phy.is_Covered_Prev, Phy.is_Covered);
	}



	/// <summary>
	/// Horizontal contacts are found before vertical ones because Term_Conveyor_Prev_Up and
	/// Term_Conveyor_Prev_Down test differently once a left or right contact exists. Speed_Add then
	/// turns all contacts into speed.add. All three read the prev stage, which must already be
	/// filled.
	/// </summary>
	public void Conveyor_Prev(ref Physics Phy)
	{
		Conveyor_Prev_Horizontal(ref Phy);
		Conveyor_Prev_Vertical  (ref Phy);
		Conveyor_Prev_Speed_Add (ref Phy);
	}

		public void Conveyor_Prev_Horizontal(ref Physics Phy)
		{
			// Horizontal conveyors count only when the bottom is exactly on a boundary, that is,
			// when bottom.lower names the row being stood on.
			if (Phy.margin[_timeing.prev].remain.bottom == 0)
			{
				// The left search scans bottom.lower from its left end and the right search from
				// its right end. Each stops at the first tile carrying that direction's interact
				// flag. Id is reused, so the right search overwrites it.
				int Id = 0;
				if (Term_Conveyor_Prev_Left(ref Id, Phy))
				{
					Conveyor_Prev_Set(Phy, ref Phy.interact.conveyor.contacts[_timeing.prev].left , tile.bottom.lower, Id, ref Phy.interact.conveyor.speed.left );
				}
				if (Term_Conveyor_Prev_Right(ref Id, Phy))
				{
					Conveyor_Prev_Set(Phy, ref Phy.interact.conveyor.contacts[_timeing.prev].right, tile.bottom.lower, Id, ref Phy.interact.conveyor.speed.right);
				}
			}
		}

		public void Conveyor_Prev_Vertical(ref Physics Phy)
		{
			// Up is tested first and down only when up fails, so at most one vertical contact is
			// set per step.
			if (Term_Conveyor_Prev_Up(Phy))
			{
				Conveyor_Prev_Set(Phy, ref Phy.interact.conveyor.contacts[_timeing.prev].up, tile.middle.bottom.upper, 0, ref Phy.interact.conveyor.speed.up);

				// conveyor.margin.y keeps a bottom height for Border_Conveyor_Offset. For up it is
				// the top of the centre row (row + 1); for down it is the base of the centre row
				// under the feet.
				Set(ref Phy.interact.conveyor.margin.y, MyExtension.TPS(Phy.tiles[_timeing.prev][tile.middle.bottom.upper].list[0].y + 1));
			}
			else if (Term_Conveyor_Prev_Down(Phy))
			{
				Conveyor_Prev_Set(Phy, ref Phy.interact.conveyor.contacts[_timeing.prev].down, tile.middle.bottom.lower, 0, ref Phy.interact.conveyor.speed.down);

				Set(ref Phy.interact.conveyor.margin.y, MyExtension.TPS(Phy.tiles[_timeing.prev][tile.middle.bottom.lower].list[0].y));
			}
		}

		public void Conveyor_Prev_Speed_Add(ref Physics Phy)
		{
			// Each set direction adds or subtracts its own speed, scaled by TiMe, so opposite
			// contacts partly cancel. Example: a left contact at 50 and a right contact at 100 add
			// TiMe(100) - TiMe(50) to speed.add.x. contact is set once any direction is on.
			if (Term_Conveyor_Contacts(ref Phy, (_timeing.prev)))
			{
				True(ref Phy.interact.conveyor.contact);

				if (Phy.interact.conveyor.contacts[_timeing.prev].up)
				{
					Phy.speed.add.y += MyExtension.TiMe(Phy.interact.conveyor.speed.up);
				}
				if (Phy.interact.conveyor.contacts[_timeing.prev].down)
				{
					Phy.speed.add.y -= MyExtension.TiMe(Phy.interact.conveyor.speed.down);
				}
				if (Phy.interact.conveyor.contacts[_timeing.prev].left)
				{
					Phy.speed.add.x -= MyExtension.TiMe(Phy.interact.conveyor.speed.left);
				}
				if (Phy.interact.conveyor.contacts[_timeing.prev].right)
				{
					Phy.speed.add.x += MyExtension.TiMe(Phy.interact.conveyor.speed.right);
				}
			}
		}



		/// <summary>
		/// Finds the leftmost bottom.lower index with the conveyor.left flag at any depth. Id is
		/// left unchanged when none is found.
		/// </summary>
		private bool Term_Conveyor_Prev_Left(ref int Id, Physics Phy)
		{
			for (int i = 0; i < Phy.tiles[_timeing.prev][tile.bottom.lower].list.Count; i++)
			{
				if (Term_Contact_Interact(Phy, _timeing.prev, tile.bottom.lower, i, _Tile.interact.conveyor.left))
				{
					Set(ref Id, i);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Mirror of the left search, from the right end, so the rightmost matching tile wins.
		/// </summary>
		private bool Term_Conveyor_Prev_Right(ref int Id, Physics Phy)
		{
			for (int i  = Phy.tiles[_timeing.prev][tile.bottom.lower].list.Count - 1; i >= 0; i--)
			{
				if (Term_Contact_Interact(Phy, _timeing.prev, tile.bottom.lower, i, _Tile.interact.conveyor.right))
				{
					Set(ref Id, i);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Marks the contact, then offers speed b when that tile has the conveyor.b flag at any
		/// depth, else speed a. Conveyor_Speed_Set keeps the larger, so if one direction is offered
		/// twice in a step the faster speed stays.
		/// </summary>
		private void Conveyor_Prev_Set(Physics Phy, ref bool Contact, int Tile, int Id, ref float Speed)
		{
			True(ref Contact);

			if (Term_Contact_Interact(Phy, _timeing.prev, Tile, Id, _Tile.interact.conveyor.b))
			{
				Conveyor_Speed_Set(ref Speed,  _interact.conveyor.speeds.b);
			}
			else
			{
				Conveyor_Speed_Set(ref Speed,  _interact.conveyor.speeds.a);
			}
		}

		/// <summary>
		/// Without a horizontal conveyor contact, the centre probe under the feet decides. With
		/// one, both side probes must carry the up flag at index 1. Horizontal contacts only exist
		/// when the bottom is on a boundary, and then index 0 is the row below, so index 1 is the
		/// lowest row inside the body.
		/// </summary>
		private bool Term_Conveyor_Prev_Up(Physics Phy)
		{
			if( ! Term_Conveyor_Contacts_Horizontal(Phy, (_timeing.prev)))
			{
				if (Term_Contact_Interact(Phy, _timeing.prev, tile.middle.bottom.upper, 0, _Tile.interact.conveyor.up))
				{
					return true;
				}
			}
			else if (
				Term_Contact_Interact(Phy, _timeing.prev, tile.left , 1, _Tile.interact.conveyor.up)
			&&  Term_Contact_Interact(Phy, _timeing.prev, tile.right, 1, _Tile.interact.conveyor.up)
			)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Same structure as the up test, but the side probes are read at index 0, the row beneath
		/// the feet, and the centre probe is middle.bottom.lower.
		/// </summary>
		private bool Term_Conveyor_Prev_Down(Physics Phy)
		{
			if( ! Term_Conveyor_Contacts_Horizontal(Phy, (_timeing.prev)))
			{
				if (Term_Contact_Interact(Phy, _timeing.prev, tile.middle.bottom.lower, 0, _Tile.interact.conveyor.down))
				{
					return true;
				}
			}
			else if (
				Term_Contact_Interact(Phy, _timeing.prev, tile.left , 0, _Tile.interact.conveyor.down)
			&&  Term_Contact_Interact(Phy, _timeing.prev, tile.right, 0, _Tile.interact.conveyor.down)
			)
			{
				return true;
			}

			return false;
		}



		/// <summary>
		/// True if the entry at Id has the Interact flag at any depth. The caller must pass an Id
		/// the list holds; an empty or shorter list throws.
		/// </summary>
		public bool Term_Contact_Interact
		(
			Physics Phy,             int    Timeing,
			int    Tile_,            int    Id,
			int    Interact
		)
		{
			for (int i = 0; i < Phy.tiles[Timeing][Tile_].list[Id].interacts.Length; i++)
			{
				if (Phy.tiles[Timeing][Tile_].list[Id].interacts[i][Interact]) { return true; }
			}
			return false;
		}

		/// <summary>
		/// Only ever raises the stored speed. Example: current 50 and new 100 give 100; current 100
		/// and new 50 keep 100.
		/// </summary>
		public void Conveyor_Speed_Set(ref float Conveyor_Speed, float Speed_Set)
		{
			if (Speed_Set > Conveyor_Speed)
			{
				Set(ref Conveyor_Speed, Speed_Set);
			}
		}

		/// <summary>
		/// True when any of the four conveyor contacts is set for the stage.
		/// </summary>
		private bool Term_Conveyor_Contacts(ref Physics Phy, int Timeing)
		{
			if (Term_Conveyor_Contacts_Horizontal(Phy, Timeing) || Term_Conveyor_Contacts_Vertical(Phy, Timeing))
			{
				return true;
			}
			return false;
		}

		private bool Term_Conveyor_Contacts_Horizontal(Physics Phy, int Timeing)
		{
			if (Phy.interact.conveyor.contacts[Timeing].left || Phy.interact.conveyor.contacts[Timeing].right)
			{
				return true;
			}
			return false;
		}

		public bool Term_Conveyor_Contacts_Vertical(Physics Phy, int Timeing)
		{
			if (Phy.interact.conveyor.contacts[Timeing].up || Phy.interact.conveyor.contacts[Timeing].down)
			{
				return true;
			}
			return false;
		}



	/// <summary>
	/// Recomputes every liquid contact flag of one stage from that stage's ids, so Margin_Tiles_Get
	/// must have filled the stage first. Each side method clears its own three flags before
	/// scanning.
	/// </summary>
	public void Liquid(ref Physics Phy, int Timeing)
	{
		Liquid_Top   (ref Phy, Timeing);
		Liquid_Bottom(ref Phy, Timeing);
		Liquid_Left  (ref Phy, Timeing);
		Liquid_Right (ref Phy, Timeing);
		Liquid_Middle_Upper(ref Phy, Timeing);
	}

		/// <summary>
		/// A liquid id counts at the top only when remain.top is nonzero, because on a boundary the
		/// top probe samples the row above the body. water and lava are exclusive subkinds, and all
		/// is set for either.
		/// </summary>
		private void Liquid_Top(ref Physics Phy, int Timeing)
		{
			False(ref Phy.interact.liquid[_interact.liquid.type.all  ].contacts[Timeing].top);
			False(ref Phy.interact.liquid[_interact.liquid.type.water].contacts[Timeing].top);
			False(ref Phy.interact.liquid[_interact.liquid.type.lava ].contacts[Timeing].top);

			for (int i = 0; i < Phy.tiles[Timeing][tile.top].list.Count; i++)
			{
				for (int j = 0; j < Phy.tiles[Timeing][tile.top].list[i].id.Length; j++)
				{
					int Id = Phy.tiles[Timeing][tile.top].list[i].id[j];
					if (mag.tile.term.Interact__Liquid(Id) && Phy.margin[Timeing].remain.top != 0)
					{
						True(ref Phy.interact.liquid[_interact.liquid.type.all  ].contacts[Timeing].top);
						if (mag.tile.term.Interact__Water(Id))
						{
							True(ref Phy.interact.liquid[_interact.liquid.type.water].contacts[Timeing].top);
						}
						else if (mag.tile.term.Interact__Lava(Id))
						{
							True(ref Phy.interact.liquid[_interact.liquid.type.lava].contacts[Timeing].top);
						}
					}
				}
			}
		}

		/// <summary>
		/// Same rule as the top, applied to bottom.lower. With remain.bottom 0 that row is the
		/// ground below the feet, so it is ignored.
		/// </summary>
		private void Liquid_Bottom(ref Physics Phy, int Timeing)
		{
			False(ref Phy.interact.liquid[_interact.liquid.type.all  ].contacts[Timeing].bottom);
			False(ref Phy.interact.liquid[_interact.liquid.type.water].contacts[Timeing].bottom);
			False(ref Phy.interact.liquid[_interact.liquid.type.lava ].contacts[Timeing].bottom);

			for (int i = 0; i < Phy.tiles[Timeing][tile.bottom.lower].list.Count; i++)
			{
				for (int j = 0; j < Phy.tiles[Timeing][tile.bottom.lower].list[i].id.Length; j++)
				{
					int Id = Phy.tiles[Timeing][tile.bottom.lower].list[i].id[j];
					if (mag.tile.term.Interact__Liquid(Id) && Phy.margin[Timeing].remain.bottom != 0)
					{
						True(ref Phy.interact.liquid[_interact.liquid.type.all  ].contacts[Timeing].bottom);
						if (mag.tile.term.Interact__Water(Id))
						{
							True(ref Phy.interact.liquid[_interact.liquid.type.water].contacts[Timeing].bottom);
						}
						else if (mag.tile.term.Interact__Lava(Id))
						{
							True(ref Phy.interact.liquid[_interact.liquid.type.lava].contacts[Timeing].bottom);
						}
					}
				}
			}
		}

		private void Liquid_Left(ref Physics Phy, int Timeing)
		{
			False(ref Phy.interact.liquid[_interact.liquid.type.all  ].contacts[Timeing].left);
			False(ref Phy.interact.liquid[_interact.liquid.type.water].contacts[Timeing].left);
			False(ref Phy.interact.liquid[_interact.liquid.type.lava ].contacts[Timeing].left);

			// _Start skips entry 0 when the bottom is on a boundary, because that entry is then
			// the row below the feet. _End drops the last entry when the top is on a boundary,
			// because that entry is then the row above the head. Example: with both edges on
			// boundaries and four entries, only entries 1 and 2 are checked.
			int _Start = 0;
			int _End   = Phy.tiles[Timeing][tile.left].list.Count;
			if (Phy.margin[Timeing].remain.bottom == 0) { _Start += 1; }
			if (Phy.margin[Timeing].remain.top    == 0) { _End   -= 1; }

			for (int i = _Start ; i < _End; i++)
			{
				for (int j = 0; j < Phy.tiles[Timeing][tile.left].list[i].id.Length; j++)
				{
					int Id = Phy.tiles[Timeing][tile.left].list[i].id[j];
					if (mag.tile.term.Interact__Liquid(Id))
					{
						True(ref Phy.interact.liquid[_interact.liquid.type.all  ].contacts[Timeing].left);
						if (mag.tile.term.Interact__Water(Id))
						{
							True(ref Phy.interact.liquid[_interact.liquid.type.water].contacts[Timeing].left);
						}
						else if (mag.tile.term.Interact__Lava(Id))
						{
							True(ref Phy.interact.liquid[_interact.liquid.type.lava].contacts[Timeing].left);
						}
					}
				}
			}
		}

		/// <summary>
		/// Mirror of Liquid_Left over the right probe, with the same start and end trimming.
		/// </summary>
		private void Liquid_Right(ref Physics Phy, int Timeing)
		{
			False(ref Phy.interact.liquid[_interact.liquid.type.all  ].contacts[Timeing].right);
			False(ref Phy.interact.liquid[_interact.liquid.type.water].contacts[Timeing].right);
			False(ref Phy.interact.liquid[_interact.liquid.type.lava ].contacts[Timeing].right);

			int _Start = 0;
			int _End   = Phy.tiles[Timeing][tile.right].list.Count;
			if (Phy.margin[Timeing].remain.bottom == 0) { _Start += 1; }
			if (Phy.margin[Timeing].remain.top    == 0) { _End   -= 1; }

			for (int i = _Start ; i < _End; i++)
			{
				for (int j = 0; j < Phy.tiles[Timeing][tile.right].list[i].id.Length; j++)
				{
					int Id = Phy.tiles[Timeing][tile.right].list[i].id[j];
					if (mag.tile.term.Interact__Liquid(Id))
					{
						True(ref Phy.interact.liquid[_interact.liquid.type.all  ].contacts[Timeing].right);
						if (mag.tile.term.Interact__Water(Id))
						{
							True(ref Phy.interact.liquid[_interact.liquid.type.water].contacts[Timeing].right);
						}
						else if (mag.tile.term.Interact__Lava(Id))
						{
							True(ref Phy.interact.liquid[_interact.liquid.type.lava].contacts[Timeing].right);
						}
					}
				}
			}
		}

		/// <summary>
		/// Single-entry check at the centre row holding the feet, with no boundary filter.
		/// Term__Liquid__Contact__Middle_Upper and Term_Liquid_Out read the result.
		/// </summary>
		private void Liquid_Middle_Upper(ref Physics Phy, int Timeing)
		{
			False(ref Phy.interact.liquid[_interact.liquid.type.all  ].contacts[Timeing].middle_Upper);
			False(ref Phy.interact.liquid[_interact.liquid.type.water].contacts[Timeing].middle_Upper);
			False(ref Phy.interact.liquid[_interact.liquid.type.lava ].contacts[Timeing].middle_Upper);

			for (int i = 0; i < Phy.tiles[Timeing][tile.middle.bottom.upper].list.Count; i++)
			{
				for (int j = 0; j < Phy.tiles[Timeing][tile.middle.bottom.upper].list[i].id.Length; j++)
				{
					int Id = Phy.tiles[Timeing][tile.middle.bottom.upper].list[i].id[j];
					if (mag.tile.term.Interact__Liquid(Id))
					{
						True(ref Phy.interact.liquid[_interact.liquid.type.all  ].contacts[Timeing].middle_Upper);
						if (mag.tile.term.Interact__Water(Id))
						{
							True(ref Phy.interact.liquid[_interact.liquid.type.water].contacts[Timeing].middle_Upper);
						}
						else if (mag.tile.term.Interact__Lava(Id))
						{
							True(ref Phy.interact.liquid[_interact.liquid.type.lava].contacts[Timeing].middle_Upper);
						}
					}
				}
			}
		}



	/// <summary>
	/// Sets the body-wide water or lava flag when any of the prev stage's five side flags for that
	/// kind is set. It never clears them and relies on Clear_Prev for that. Liquid must have run on
	/// the prev stage first.
	/// </summary>
	public void Liquid_Contact(ref Physics Phy)
	{
		if 
		(
			Phy.interact.liquid[_interact.liquid.type.water].contacts[_timeing.prev].top
		 || Phy.interact.liquid[_interact.liquid.type.water].contacts[_timeing.prev].bottom
		 || Phy.interact.liquid[_interact.liquid.type.water].contacts[_timeing.prev].left
		 || Phy.interact.liquid[_interact.liquid.type.water].contacts[_timeing.prev].right
		 || Phy.interact.liquid[_interact.liquid.type.water].contacts[_timeing.prev].middle_Upper
		)
		{
			True(ref Phy.contact.interacts[_Tile.interact.liquid.water]);
		}

		if 
		(
			Phy.interact.liquid[_interact.liquid.type.lava].contacts[_timeing.prev].top
		 || Phy.interact.liquid[_interact.liquid.type.lava].contacts[_timeing.prev].bottom
		 || Phy.interact.liquid[_interact.liquid.type.lava].contacts[_timeing.prev].left
		 || Phy.interact.liquid[_interact.liquid.type.lava].contacts[_timeing.prev].right
		 || Phy.interact.liquid[_interact.liquid.type.lava].contacts[_timeing.prev].middle_Upper
		)
		{
			True(ref Phy.contact.interacts[_Tile.interact.liquid.lava]);
		}
	}

	/// <summary>
	/// While touching water or lava, speed.add is scaled by speed_Ratio: x by 0.5 and y by 0.3.
	/// Example: (4, -10) becomes (2, -3). A second call in the same step would scale again.
	/// </summary>
	public void Liquid_Speed_Offset(ref Physics Phy)
	{
		if (Phy.contact.interacts[_Tile.interact.liquid.water] || Phy.contact.interacts[_Tile.interact.liquid.lava])
		{
			Set(ref Phy.speed.add.x, Phy.speed.add.x * _interact.liquid.speed_Ratio.x);
			Set(ref Phy.speed.add.y, Phy.speed.add.y * _interact.liquid.speed_Ratio.y);
		}
	}

	/// <summary>
	/// Reads the combined all flag of the _new stage, so Liquid must have run on _new.
	/// </summary>
	public bool Term__Liquid__Contact__Middle_Upper(Physics Phy)
	{
		if (Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing._new].middle_Upper)
		{
			return true;
		}
		return false;
	}



	//============================================================
	//============================================================
	//============================================================
	public void Speed_Limit(ref Physics Phy)
	{
		// Passes the Opposite of limit and limit itself to Check_Limit as the bounds for each axis
		// of speed.add. limit is pixel_Size - 0.1, so one step is meant to stay under one tile.
		// Example with pixel_Size 16: the bounds are -15.9 and 15.9.
		Check_Limit(ref Phy.speed.add.x, MyExtension.Opposite(_speed.limit), _speed.limit);
		Check_Limit(ref Phy.speed.add.y, MyExtension.Opposite(_speed.limit), _speed.limit);
	}



	//============================================================
	//============================================================
	//============================================================
	public void Clear_Check(ref Physics Phy)
	{
		// Prepares a check pass: empties the check lists and clears the per-step contact, offset,
		// bounce and slope flags. Collide_Set, the Bounce_ methods and Slope_Direction only ever
		// set these flags, so skipping this would carry contacts over from the previous pass.
		for (int Tile = 0; Tile < tile.number; Tile++)
		{
			Phy.tiles[_timeing.check][Tile].list.Clear();
		}

		False(ref Phy.border.top   .bounce);
		False(ref Phy.border.bottom.bounce);
		False(ref Phy.border.left  .bounce);
		False(ref Phy.border.right .bounce);
		False(ref Phy.contact.top    );
		False(ref Phy.contact.bottom );
		False(ref Phy.contact.left   );
		False(ref Phy.contact.right  );
		False(ref Phy.contact.plane  );
		False(ref Phy.contact.platform);
		False(ref Phy.offset.top    );
		False(ref Phy.offset.bottom );
		False(ref Phy.offset.left   );
		False(ref Phy.offset.right  );
		False(ref Phy.slope.left .contact);
		False(ref Phy.slope.left .smooth );
		False(ref Phy.slope.right.contact);
		False(ref Phy.slope.right.smooth );
		False(ref Phy.slope.change);
	}



	/// <summary>
	/// Empties every slope-stage list so each slope look-ahead through Margin_Tiles_Get starts
	/// fresh.
	/// </summary>
	public void Clear_Slope(ref Physics Phy)
	{
		for (int i = 0; i < Phy.tiles[_timeing.slope].Length; i++)
		{
			Phy.tiles[_timeing.slope][i].list.Clear();
		}
	}



	/// <summary>
	/// Runs only for horizontal movement. The check stage is sampled at the position moved by
	/// speed.add.x alone, with y unchanged. The descent routine runs before the climb, and if the
	/// descent sets slope.movement the climb is skipped. Passing Is_Down false skips the descent.
	/// </summary>
	public void Slope(ref Physics Phy, bool Is_Down = true)
	{
		if (Phy.speed.add.x != 0)
		{
			// Clearing first matters: the slope routines read contact and offset flags, and append
			// to the check and slope lists.
			Clear_Check(ref Phy);
			Clear_Slope(ref Phy);

			// world_Check is overwritten here with x movement only, whereas Position_Check applies
			// both axes.
			Set(ref Phy.position.world_Check, new Vector2(Phy.position.world.x + Phy.speed.add.x, Phy.position.world.y    ));
			Margin_Tiles_Get (ref Phy, _timeing.check, Phy.position.world_Check);

			if (Phy.speed.add.x < 0)
			{
				if (Is_Down)
				{
					Slope_Left_Down (ref Phy);
				}
				if (Phy.slope.movement) { return; }
				Slope_Left_Up   (ref Phy);
			}
			else if (Phy.speed.add.x > 0)
			{
				if (Is_Down)
				{
					Slope_Right_Down(ref Phy);
				}
				if (Phy.slope.movement) { return; }
				Slope_Right_Up  (ref Phy);
			}
		}
	}



	/// <summary>
	/// Moving left onto a right-facing slope, marked border.slope.right on the left probe. The
	/// first branch starts a climb from flat ground with the bottom on a boundary. The second
	/// continues a climb already under way and splits on whether the left column changed. Each path
	/// writes corrections through Collide_Set and may record slope contact.
	/// </summary>
	public void Slope_Left_Up(ref Physics Phy)
	{
		// lowest
		if (Phy.margin[_timeing.prev].remain.bottom == 0)
		{
			// A climb from flat ground needs ground under the feet: some bottom.lower entry, from
			// index 1 on, with a flat top or either slope flag.
			if
			(
				Term_Tile_Border(
					Phy             , _timeing.prev,
					tile.bottom.lower , mag.tile._collider.border.top        , 1
				) ||
				Term_Tile_Border(
					Phy             , _timeing.prev,
					tile.bottom.lower , mag.tile._collider.border.slope.left , 1
				) ||
				Term_Tile_Border(
					Phy             , _timeing.prev,
					tile.bottom.lower , mag.tile._collider.border.slope.right, 1
				)
			)
			{
				// Index 1 of the left probe is the lowest row inside the body, because with the
				// bottom on a boundary index 0 is the row below.
				int id = 1;
				if (Phy.tiles[_timeing.check][tile.left].list[id].collider[mag.tile._collider.border.slope.right])
				{
					True(ref Phy.slope.movement);

					if (Term_Contact_Top(Phy, _timeing.check) == false)
					{
						// With no ceiling, the new bottom is the top of the ground row plus
						// left_Opposite, the surface height at the body's left edge. Example with
						// pixel_Size 16: ground row 3 and a check left of 37 give left_Opposite
						// 11, so the bottom edge goes to 64 + 11 = 75 if TPS(4) is 64.
						float Margin = MyExtension.TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y + 1) + Phy.margin[_timeing.check].remain.left_Opposite;
						float Value  = Margin - Phy.collider.bottom;
						Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);

						Slope_Direction(ref Phy, right, Phy.tiles[_timeing.check][tile.left].list[id].collider[mag.tile._collider.smooth.right]);
					}
					else
					{
						// A ceiling is in the way, so the body stays flat on the ground row and is
						// pushed to the right edge of the left column, without entering the slope.
						float Margin = MyExtension.TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y + 1);
						float Value  = Margin - Phy.collider.bottom;

						Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);

						float Margin_2 = MyExtension.TPS(Phy.tiles[_timeing.check][tile.left].list[0].x + 1);
						float Value_2  = Margin_2 - Phy.collider.left;

						Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Value_2);

						// Slope contact is recorded only if the body was on a slope last step;
						// otherwise Term_Slope_Up_Block_Top_Movement clears slope.movement.
						if (Term_Slope_Up_Block_Top_Movement(ref Phy) && Phy.tiles[_timeing.check][tile.bottom.lower].list[id].collider[mag.tile._collider.border.slope.right])
						{
							Slope_Direction(ref Phy, right, Phy.tiles[_timeing.check][tile.bottom.lower].list[id].collider[mag.tile._collider.smooth.right]);
						}
					}
				}
			}
		}
		// same block
		else if 
		(
			Phy.margin[_timeing.prev].bottom <= MyExtension.TPS(Phy.tiles[_timeing.prev][tile.left].list[0].y) + Phy.margin[_timeing.prev].remain.left_Opposite &&
			Phy.tiles[_timeing.prev][tile.left].list[0].collider[mag.tile._collider.border.slope.right]
		)
		{
			// Climb under way: the prev bottom is at or under the slope surface in the prev left
			// column, which holds a right-facing slope.
			True(ref Phy.slope.movement);

			if (Phy.tiles[_timeing.prev][tile.left].list[0].x == Phy.tiles[_timeing.check][tile.left].list[0].x)
			{
				// Same column: the new surface height is the row base plus left_Opposite. A
				// slope-stage sample at that height, centred on middle_X, tells whether the head
				// would hit a ceiling.
				float Margin  = MyExtension.TPS(Phy.tiles[_timeing.check][tile.left].list[0].y) + Phy.margin[_timeing.check].remain.left_Opposite;
				Vector2 Margin_2 = new Vector2(Phy.margin[_timeing.check].middle_X, Margin);
				Margin_Tiles_Get(ref Phy   , _timeing.slope, Margin_2);

				if (Term_Block_Top(Phy, _timeing.check, _timeing.slope) == false)
				{
					float Margin_3 = MyExtension.TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y) + Phy.margin[_timeing.check].remain.left_Opposite;
					float Value  = Margin_3 - Phy.collider.bottom;
					Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);
					Slope_Direction(ref Phy, right, Phy.tiles[_timeing.check][tile.left].list[0].collider[mag.tile._collider.smooth.right]);
				}
				else
				{
					// Blocked above: Value_2 places the top just under the ceiling row. The same
					// value is written for both top and bottom, so Position_New, which prefers
					// bottom, applies it.
					float Margin_3 = MyExtension.TPS(Phy.tiles[_timeing.slope][tile.top].list[0].y);
					float Value_2  = Margin_3 - Phy.collider.top;
					Collide_Set(ref Phy.contact.top   , ref Phy.offset.top   , ref Phy.border.top   , Value_2);
					Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value_2);

					// Remain_Opposite turns that height back into a horizontal distance, because
					// the slope code ties height within a tile one to one to horizontal distance.
					// The left correction is offset-only, with no contact flag.
					float Remain_Opposite = _Tile.pixel_Size - Value_2 % _Tile.pixel_Size;
					float Margin_4  = MyExtension.TPS(Phy.tiles[_timeing.check][tile.left].list[0].x);
					float Value_3 = Margin_4 + Remain_Opposite;
					Collide_Set(ref Phy.contact.left  , ref Phy.offset.left  , ref Phy.border.left  , Value_3, false);

					if (Term_Slope_Up_Block_Top_Movement(ref Phy))
					{
						Slope_Direction(ref Phy, right, Phy.tiles[_timeing.check][tile.left].list[0].collider[mag.tile._collider.smooth.right]);
					}
				}
			}
			// not same block
			else
			{
				// The left column changed. Index 1 of the check left probe must be a right-facing
				// slope that is not also a right wall.
				int id = 1;
				if (Phy.tiles[_timeing.check][tile.left].list[id].collider[mag.tile._collider.border.slope.right] && ! Phy.tiles[_timeing.check][tile.left].list[id].collider[mag.tile._collider.border.right])
				{
					float Margin_3  = MyExtension.TPS(Phy.tiles[_timeing.check][tile.left].list[id].y) + Phy.margin[_timeing.check].remain.left_Opposite;
					Vector2 Position = new Vector2(Phy.margin[_timeing.check].middle_X, Margin_3);
					Margin_Tiles_Get(ref Phy, _timeing.slope, Position);

					if (Term_Block_Top(Phy, _timeing.check, _timeing.slope) == false)
					{
						float Margin_4 = MyExtension.TPS(Phy.tiles[_timeing.check][tile.left].list[id].y) + Phy.margin[_timeing.slope].remain.left_Opposite;
						float Value  = Margin_4 - Phy.collider.bottom;
						Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);
						Slope_Direction(ref Phy, right, Phy.tiles[_timeing.slope][tile.left].list[id].collider[mag.tile._collider.smooth.right]);
					}
					else
					{
						float Margin_5  = MyExtension.TPS(Phy.tiles[_timeing.slope][tile.top].list[0].y);
						float Value_2 = Margin_5 - Phy.collider.top;
						Collide_Set(ref Phy.contact.top   , ref Phy.offset.top   , ref Phy.border.top   , Value_2);
						Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value_2);

						float Margin_6 = MyExtension.TPS(Phy.tiles[_timeing.slope][tile.left].list[0].x + 1);
						float Value_3 = Margin_6 - Phy.collider.left;
						Collide_Set (ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Value_3, false);

						if (Term_Slope_Up_Block_Top_Movement(ref Phy))
						{
							Slope_Direction(ref Phy, right, Phy.tiles[_timeing.prev][tile.left].list[0].collider[mag.tile._collider.smooth.right]);
						}
					}
				}
				else if (Term_Tile_Border(Phy, _timeing.check, tile.left, mag.tile._collider.border.right, 1) == false)
				{
					// No wall ahead: the climb has topped out. up_End is set and the body stands
					// flat on top of the bottom.lower row.
					True(ref Phy.slope.up_End);
					float Margin_3 = MyExtension.TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y + 1);
					float Value  = Margin_3 - Phy.collider.bottom;
					Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);
				}
				else
				{
					// A wall ahead: the body stays on its row and is pushed to the right edge of
					// the left column.
					float Margin_3 = MyExtension.TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y + 1);
					float Value  = Margin_3 - Phy.collider.bottom;
					Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);

					float Margin_4 = MyExtension.TPS(Phy.tiles[_timeing.check][tile.left].list[0].x + 1);
					float Value_2 = Margin_4 - Phy.collider.left;
					Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Value_2);

					if (Term_Slope_Up_Block_Top_Movement(ref Phy))
					{
						Slope_Direction(ref Phy, right, Phy.tiles[_timeing.prev][tile.left].list[0].collider[mag.tile._collider.smooth.right]);
					}
				}
			}
		}
	}



	/// <summary>
	/// Mirror of Slope_Left_Up for moving right onto a left-facing slope, marked border.slope.left
	/// on the right probe. The surface height at the right edge is remain.right. Wall corrections
	/// use the left edge of the right column, TPS(x), with no + 1. The ground check scans
	/// bottom.lower from index 0.
	/// </summary>
	public void Slope_Right_Up(ref Physics Phy)
	{
		// lowest
		if (Phy.margin[_timeing.prev].remain.bottom == 0)
		{
			if
			(
				Term_Tile_Border(
					Phy             , _timeing.prev,      
					tile.bottom.lower , mag.tile._collider.border.top        , 0
				) ||
				Term_Tile_Border(
					Phy             , _timeing.prev,      
					tile.bottom.lower , mag.tile._collider.border.slope.left , 0
				) ||
				Term_Tile_Border(
					Phy             , _timeing.prev,      
					tile.bottom.lower , mag.tile._collider.border.slope.right, 0
				)
			)
			{
				int id = 1;
				if (Phy.tiles[_timeing.check][tile.right].list[id].collider[mag.tile._collider.border.slope.left])
				{
					True(ref Phy.slope.movement);

					if (Term_Contact_Top(Phy, _timeing.check) == false)
					{
						// Example with pixel_Size 16: a check right of 53 gives remain.right 5, so
						// the bottom edge goes 5 above the top of the ground row.
						float Margin = MyExtension.TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y + 1) + Phy.margin[_timeing.check].remain.right;
						float Value  = Margin - Phy.collider.bottom;
						Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);

						Slope_Direction(ref Phy, left, Phy.tiles[_timeing.check][tile.right].list[id].collider[mag.tile._collider.smooth.left]);
					}
					else
					{
						float Margin = MyExtension.TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y + 1);
						float Value  = Margin - Phy.collider.bottom;

						Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);

						float Margin_2 = MyExtension.TPS(Phy.tiles[_timeing.check][tile.right].list[0].x);
						float Value_2  = Margin_2 - Phy.collider.right;

						Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Value_2);

						if (Term_Slope_Up_Block_Top_Movement(ref Phy))
						{
							// Count - 2 is the last loop entry of bottom.lower, just before the
							// pinned end entry.
							id = Phy.tiles[_timeing.check][tile.bottom.lower].list.Count - 2;
							if (Phy.tiles[_timeing.check][tile.bottom.lower].list[id].collider[mag.tile._collider.border.slope.left])
							{
								Slope_Direction(ref Phy, left, Phy.tiles[_timeing.check][tile.bottom.lower].list[id].collider[mag.tile._collider.smooth.left]);
							}
						}
					}
				}
			}
		}
		// same block
		else if 
		(
			Phy.margin[_timeing.prev].bottom <= MyExtension.TPS(Phy.tiles[_timeing.prev][tile.right].list[0].y) + Phy.margin[_timeing.prev].remain.right &&
			Phy.tiles[_timeing.prev][tile.right].list[0].collider[mag.tile._collider.border.slope.left]
		)
		{
			True(ref Phy.slope.movement);

			if (Phy.tiles[_timeing.prev][tile.right].list[0].x == Phy.tiles[_timeing.check][tile.right].list[0].x)
			{
				float Margin  = MyExtension.TPS(Phy.tiles[_timeing.check][tile.right].list[0].y) + Phy.margin[_timeing.check].remain.right;
				Vector2 Margin_2 = new Vector2(Phy.margin[_timeing.check].middle_X, Margin);
				Margin_Tiles_Get(ref Phy   , _timeing.slope, Margin_2);

				if (Term_Block_Top(Phy, _timeing.check, _timeing.slope) == false)
				{
					float Margin_3 = MyExtension.TPS(Phy.tiles[_timeing.check][tile.right].list[0].y) + Phy.margin[_timeing.check].remain.right;
					float Value  = Margin_3 - Phy.collider.bottom;
					Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);
					Slope_Direction(ref Phy, left, Phy.tiles[_timeing.check][tile.right].list[0].collider[mag.tile._collider.smooth.left]);
				}
				else
				{
					float Margin_3 = MyExtension.TPS(Phy.tiles[_timeing.slope][tile.top].list[0].y);
					float Value_2  = Margin_3 - Phy.collider.top;
					Collide_Set(ref Phy.contact.top   , ref Phy.offset.top   , ref Phy.border.top   , Value_2);
					Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value_2);

					// The horizontal overshoot here is Value_2 % pixel_Size itself, where the left
					// case takes its complement, matching the opposite slope facing.
					float Remain_Opposite = Value_2 % _Tile.pixel_Size;
					float Margin_4  = MyExtension.TPS(Phy.tiles[_timeing.check][tile.right].list[0].x);
					float Value_3 = Margin_4 + Remain_Opposite;
					Collide_Set(ref Phy.contact.right  , ref Phy.offset.right  , ref Phy.border.right  , Value_3, false);

					if (Term_Slope_Up_Block_Top_Movement(ref Phy))
					{
						Slope_Direction(ref Phy, left, Phy.tiles[_timeing.check][tile.right].list[0].collider[mag.tile._collider.smooth.left]);
					}
				}
			}
			// not same block
			else
			{
				int id = 1;
				if (Phy.tiles[_timeing.check][tile.right].list[id].collider[mag.tile._collider.border.slope.left] && ! Phy.tiles[_timeing.check][tile.right].list[id].collider[mag.tile._collider.border.left])
				{
					float Margin_3  = MyExtension.TPS(Phy.tiles[_timeing.check][tile.right].list[id].y) + Phy.margin[_timeing.check].remain.right;
					Vector2 Position = new Vector2(Phy.margin[_timeing.check].middle_X, Margin_3);
					Margin_Tiles_Get(ref Phy, _timeing.slope, Position);

					if (Term_Block_Top(Phy, _timeing.check, _timeing.slope) == false)
					{
						float Margin_4 = MyExtension.TPS(Phy.tiles[_timeing.check][tile.right].list[id].y) + Phy.margin[_timeing.slope].remain.right;
						float Value  = Margin_4 - Phy.collider.bottom;
						Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);
						Slope_Direction(ref Phy, left, Phy.tiles[_timeing.slope][tile.right].list[id].collider[mag.tile._collider.smooth.left]);
					}
					else
					{
						float Margin_5  = MyExtension.TPS(Phy.tiles[_timeing.slope][tile.top].list[0].y);
						float Value_2 = Margin_5 - Phy.collider.top;
						Collide_Set(ref Phy.contact.top   , ref Phy.offset.top   , ref Phy.border.top   , Value_2);
						Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value_2);

						float Margin_6 = MyExtension.TPS(Phy.tiles[_timeing.slope][tile.right].list[0].x);
						float Value_3 = Margin_6 - Phy.collider.right;
						Collide_Set (ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Value_3, false);

						if (Term_Slope_Up_Block_Top_Movement(ref Phy))
						{
							Slope_Direction(ref Phy, left, Phy.tiles[_timeing.prev][tile.right].list[0].collider[mag.tile._collider.smooth.left]);
						}
					}
				}
				else if (Term_Tile_Border(Phy, _timeing.check, tile.right, mag.tile._collider.border.left, 1) == false)
				{
					True(ref Phy.slope.up_End);
					float Margin_3 = MyExtension.TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y + 1);
					float Value  = Margin_3 - Phy.collider.bottom;
					Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);
				}
				else
				{
					float Margin_3 = MyExtension.TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y + 1);
					float Value  = Margin_3 - Phy.collider.bottom;
					Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);

					float Margin_4 = MyExtension.TPS(Phy.tiles[_timeing.check][tile.right].list[0].x);
					float Value_2 = Margin_4 - Phy.collider.right;
					Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Value_2, false);

					if (Term_Slope_Up_Block_Top_Movement(ref Phy))
					{
						Slope_Direction(ref Phy, left, Phy.tiles[_timeing.prev][tile.right].list[0].collider[mag.tile._collider.smooth.left]);
					}
				}
			}
		}
	}



	/// <summary>
	/// Returns slope.prev. When that is false it also clears slope.movement, so a body blocked from
	/// above is not treated as climbing unless it was already on a slope last step.
	/// </summary>
	private bool Term_Slope_Up_Block_Top_Movement(ref Physics Phy)
	{
		if (Phy.slope.prev) { return true; }

		False(ref Phy.slope.movement);
		return false;
	}



	/// <summary>
	/// Moving left down a left-facing slope, which rises to the right and sits under the right
	/// probe. The first branch starts a descent from flat ground with the bottom on a boundary. The
	/// second continues a descent and chooses between switching onto a right-facing slope, meeting
	/// a wall, keeping to the slope, or landing flat.
	/// </summary>
	public void Slope_Left_Down(ref Physics Phy)
	{
		// lowest
		if (Phy.margin[_timeing.prev].remain.bottom == 0)
		{
			if (Term_Slope_Left_Down_Start(ref Phy))
			{
				True(ref Phy.slope.movement);

				// The body steps down into the ground row: its bottom goes to that row's base plus
				// remain.right, the surface height at the right edge.
				float Margin  = MyExtension.TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y) + Phy.margin[_timeing.check].remain.right;
				float Value = Margin - Phy.collider.bottom;
				Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);

				Slope_Direction(ref Phy, left, Phy.tiles[_timeing.check][tile.right].list[0].collider[mag.tile._collider.smooth.left]);
			}
		}
		// same block
		else if
		(
			Phy.margin[_timeing.prev].bottom == MyExtension.TPS(Phy.tiles[_timeing.prev][tile.right].list[0].y) + Phy.margin[_timeing.prev].remain.right &&
			Phy.tiles[_timeing.prev][tile.right].list[0].collider[mag.tile._collider.border.slope.left]
		)
		{
			// Descent under way: the prev bottom lies exactly on the surface of the prev right
			// column's left-facing slope.
			True(ref Phy.slope.movement);

			// The slope stage is sampled one row lower than the check bottom row, at the same
			// height within the row, to look at where the descent leads.
			float Margin  = MyExtension.TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y - 1) + Phy.margin[_timeing.check].remain.right;
			Vector2 Margin_2 = new Vector2(Phy.margin[_timeing.check].middle_X, Margin);
			Margin_Tiles_Get(ref Phy   , _timeing.slope, Margin_2);

			// A switch onto a right-facing slope is handled by the else branch, which also sets
			// slope.change.
			if (!Term_Slope_Left_Down_Change(  Phy))
			{
				if (Phy.tiles[_timeing.prev][tile.right].list[0].x == Phy.tiles[_timeing.check][tile.right].list[0].x)
				{
					if (Term_Block_Left(Phy, _timeing.prev, _timeing.check, 0) == false)
					{
						float Margin_3 = MyExtension.TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y) + Phy.margin[_timeing.check].remain.right;
						float Value  = Margin_3 - Phy.collider.bottom;
						Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);
						Slope_Direction(ref Phy, left, Phy.tiles[_timeing.check][tile.right].list[0].collider[mag.tile._collider.smooth.left]);
					}
					else
					{
						// Blocked on the left: the bottom value adds the collider width to the row
						// base, and the left correction sets contact, pushing the body to the
						// right edge of the left column.
						float Margin_3         = MyExtension.TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y)                                              ;
						float Value_2          = Margin_3 - Phy.collider.bottom + Phy.collider._size.width                                             ;
						Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value_2);
						float Margin_4         = MyExtension.TPS(Phy.tiles[_timeing.check][tile.left].list[0].x + 1)                                               ;
						float Value_3          = Margin_4 - Phy.collider.left                                                    ;
						Collide_Set(ref Phy.contact.left  , ref Phy.offset.left  , ref Phy.border.left  , Value_3, true);

						Slope_Direction(ref Phy, left, Phy.tiles[_timeing.check][tile.right].list[0].collider[mag.tile._collider.smooth.left]);
					}
				}
				else if (Term_Slope_Left_Not_Same_Block(ref Phy))
				{
					// The column changed and Term_Slope_Left_Not_Same_Block found a wall, so the
					// same wall correction as above is applied.
					float Margin_3         = MyExtension.TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y) ;
					float Value_2          = Margin_3 - Phy.collider.bottom + Phy.collider._size.width;
					Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value_2);
					float Margin_4         = MyExtension.TPS(Phy.tiles[_timeing.check][tile.left].list[0].x + 1)               ;
					float Value_3          = Margin_4 - Phy.collider.left        ;
					Collide_Set(ref Phy.contact.left  , ref Phy.offset.left  , ref Phy.border.left  , Value_3, true);

					Slope_Direction(ref Phy, left, Phy.tiles[_timeing.check][tile.right].list[0].collider[mag.tile._collider.smooth.left]);
				}
				else if (Term_Slope_Left_Down_Keep(ref Phy))
				{
					// Keeps descending on the slope tile found by the look-ahead, using that
					// tile's row and the slope stage's remain.right.
					float Margin_3 = MyExtension.TPS(Phy.tiles[_timeing.slope][tile.right].list[0].y) + Phy.margin[_timeing.slope].remain.right;
					float Value  = Margin_3 - Phy.collider.bottom;
					Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);

					Slope_Direction(ref Phy, left, Phy.tiles[_timeing.slope][tile.right].list[0].collider[mag.tile._collider.smooth.left]);
				}
				else
				{
					// No slope case applies, so the bottom goes to the base of the bottom.lower
					// row and the body lands flat.
					float Margin_3 = MyExtension.TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y);
					float Value  = Margin_3 - Phy.collider.bottom;
					Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);
				}
			}
			else
			{
				// Valley between two slopes: the body is placed on the right-facing slope under
				// the left probe, at its row base plus left_Opposite.
				float Margin_3 = MyExtension.TPS(Phy.tiles[_timeing.check][tile.left].list[0].y) + Phy.margin[_timeing.check].remain.left_Opposite;
				float Value  = Margin_3 - Phy.collider.bottom;
				Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);

				Slope_Direction(ref Phy, right, Phy.tiles[_timeing.check][tile.left].list[0].collider[mag.tile._collider.smooth.right]);
				True(ref Phy.slope.change);
			}
		}
	}

		/// <summary>
		/// A descent starts when four things hold: the right probe's first entry is a left-facing
		/// slope, neither side probe's first entry has a flat top, and nothing blocks on the left.
		/// In addition, the right edge must cross the slope column's right edge during this step,
		/// moving from at or past it to at or before it.
		/// </summary>
		private bool Term_Slope_Left_Down_Start(ref Physics Phy)
		{
			if
			(
				Phy.tiles[_timeing.check][tile.right].list[0].collider[mag.tile._collider.border.slope.left] &&
				!Phy.tiles[_timeing.check][tile.left]                      .list[0].collider[mag.tile._collider.border.top]        &&
				!Phy.tiles[_timeing.check][tile.right]                     .list[0].collider[mag.tile._collider.border.top]        &&
				Term_Block_Left(Phy, _timeing.prev, _timeing.check, 0) == false
			)
			{
				float Margin = MyExtension.TPS(Phy.tiles[_timeing.check][tile.right].list[0].x + 1);
				if (Phy.margin[_timeing.prev].right >= Margin && Phy.margin[_timeing.check].right <= Margin)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// If the slope-stage floor row equals the prev one, a left block between prev and check
		/// decides. Otherwise a left block between prev and slope decides, scanning from index 1.
		/// </summary>
		private bool Term_Slope_Left_Not_Same_Block(ref Physics Phy)
		{
			if (
				Phy.tiles[_timeing.prev] [tile.bottom.lower].list[0].y ==
				Phy.tiles[_timeing.slope][tile.bottom.lower].list[0].y
			)
			{
				if (Term_Block_Left(Phy, _timeing.prev, _timeing.check, 0))
				{
					return true;
				}
				return false;
			}
			else if (Term_Block_Left(Phy, _timeing.prev, _timeing.slope, 1))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// On a boundary, the bottom.lower entry before the end entry is checked; otherwise, the
		/// right probe's first entry. Either way it must be a left-facing slope without a flat top.
		/// </summary>
		private bool Term_Slope_Left_Down_Keep(ref Physics Phy)
		{
			if (Phy.margin[_timeing.slope].remain.bottom == 0)
			{
				int id = Phy.tiles[_timeing.slope][tile.bottom.lower].list.Count - 2;
				if (
					  Phy.tiles[_timeing.slope][tile.bottom.lower].list[id].collider[mag.tile._collider.border.slope.left]
				 && ! Phy.tiles[_timeing.slope][tile.bottom.lower].list[id].collider[mag.tile._collider.border.top]
				)
				{
					return true;
				}
			}
			else if 
			(
				Phy.tiles[_timeing.slope][tile.right].list[0].collider[mag.tile._collider.border.slope.left]
			 && ! Phy.tiles[_timeing.slope][tile.right].list[0].collider[mag.tile._collider.border.top]
			)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Detects meeting a right-facing slope while descending left. The slope-stage left column
		/// is compared with the prev right column in three cases: the same cell with enough remain,
		/// the next column on the same row, or a different row one or two columns over. Each case
		/// has its own slope and remain tests.
		/// </summary>
		private bool Term_Slope_Left_Down_Change(Physics Phy)
		{
			if
			(
				Phy.tiles[_timeing.prev] [tile.right].list[0].x == Phy.tiles[_timeing.slope][tile.left].list[0].x &&
				Phy.tiles[_timeing.prev] [tile.right].list[0].y == Phy.tiles[_timeing.slope][tile.left].list[0].y &&
				Phy.tiles[_timeing.slope][tile.left] .list[0].collider[mag.tile._collider.border.slope.right]     &&
				Phy.margin[_timeing.slope].remain.right_Opposite >= Phy.margin[_timeing.slope].remain.left
			)
			{
				return true;
			}

			if (
				Phy.tiles[_timeing.prev] [tile.right].list[0].x != Phy.tiles[_timeing.slope][tile.left].list[0].x &&
				Phy.tiles[_timeing.prev] [tile.right].list[0].y == Phy.tiles[_timeing.slope][tile.left].list[0].y &&
				Phy.tiles[_timeing.slope][tile.left] .list[0].collider[mag.tile._collider.border.slope.right]     &&
				Term_Slope_Left_Down_Change_Remain(Phy)
			)
			{
				return true;
			}

			if
			(
				Phy.tiles[_timeing.prev] [tile.right].list[0].x != Phy.tiles[_timeing.slope][tile.left].list[0].x &&
				Phy.tiles[_timeing.prev] [tile.right].list[0].y != Phy.tiles[_timeing.slope][tile.left].list[0].y
			)
			{
				if (
					Phy.tiles[_timeing.prev][tile.right].list[0].x - Phy.tiles[_timeing.slope][tile.left].list[0].x == 1
				)
				{
					if (
						Phy.tiles[_timeing.check][tile.left].list[0].collider[mag.tile._collider.border.slope.right]
					 && Term_Slope_Left_Down_Change_Remain(Phy)
					)
					{
						return true;
					}
					else if (
						Phy.tiles[_timeing.slope][tile.left].list[0].collider[mag.tile._collider.border.slope.right]
					 && Term_Slope_Left_Down_Change_Remain(Phy)
					)
					{
						return true;
					}
				}
				else if (
					Phy.tiles[_timeing.prev][tile.right].list[0].x - Phy.tiles[_timeing.slope][tile.left].list[0].x == 2
				)
				{
					if (
						Phy.tiles[_timeing.check][tile.right].list[0].collider[mag.tile._collider.border.slope.right]
					)
					{
						return true;
					}
					else if (
						Phy.tiles[_timeing.slope][tile.right].list[1].collider[mag.tile._collider.border.slope.right]
					)
					{
						return true;
					}
				}
			}
			return false;
		}

			/// <summary>
			/// True when the slope-stage left edge is further from its next boundary than the prev
			/// right edge is into its column.
			/// </summary>
			private bool Term_Slope_Left_Down_Change_Remain(Physics Phy)
			{
				if (
					Phy.margin[_timeing.slope].remain.left_Opposite >
					Phy.margin[_timeing.prev] .remain.right
				)
				{
					return true;
				}
				return false;
			}



	/// <summary>
	/// Mirror of Slope_Left_Down for moving right down a right-facing slope under the left probe.
	/// left_Opposite gives the surface height, and the valley case switches onto a left-facing
	/// slope under the right probe.
	/// </summary>
	public void Slope_Right_Down(ref Physics Phy)
	{
		// lowest
		if (Phy.margin[_timeing.prev].remain.bottom == 0)
		{
			if (Term_Slope_Right_Down_Start(ref Phy))
			{
				True(ref Phy.slope.movement);

				float Margin  = MyExtension.TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y) + Phy.margin[_timeing.check].remain.left_Opposite;
				float Value = Margin - Phy.collider.bottom;
				Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);

				Slope_Direction(ref Phy, right, Phy.tiles[_timeing.check][tile.left].list[0].collider[mag.tile._collider.smooth.right]);
			}
		}

		// same block
		else if
		(
			Phy.margin[_timeing.prev].bottom == MyExtension.TPS(Phy.tiles[_timeing.prev][tile.left].list[0].y) + Phy.margin[_timeing.prev].remain.left_Opposite &&
			Phy.tiles[_timeing.prev][tile.left].list[0].collider[mag.tile._collider.border.slope.right]
		)
		{
			True(ref Phy.slope.movement);

			float Margin  = MyExtension.TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y - 1) + Phy.margin[_timeing.check].remain.left_Opposite;
			Vector2 Margin_2 = new Vector2(Phy.margin[_timeing.check].middle_X, Margin);
			Margin_Tiles_Get(ref Phy   , _timeing.slope, Margin_2);

			if (!Term_Slope_Right_Down_Change (Phy))
			{
				// same block
				if (Phy.tiles[_timeing.prev][tile.left].list[0].x == Phy.tiles[_timeing.check][tile.left].list[0].x)
				{
					if (Term_Block_Right(Phy, _timeing.prev, _timeing.check, 0) == false)
					{
						float Margin_3 = MyExtension.TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y) + Phy.margin[_timeing.check].remain.left_Opposite;
						float Value  = Margin_3 - Phy.collider.bottom;
						Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);
						Slope_Direction(ref Phy, right, Phy.tiles[_timeing.check][tile.left].list[0].collider[mag.tile._collider.smooth.right]);
					}
					else
					{
						float Margin_3         = MyExtension.TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y) ;
						float Value_2          = Margin_3 - Phy.collider.bottom + Phy.collider._size.width;
						Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value_2);
						float Margin_4         = MyExtension.TPS(Phy.tiles[_timeing.check][tile.right].list[0].x);
						float Value_3          = Margin_4 - Phy.collider.right;
						Collide_Set(ref Phy.contact.right , ref Phy.offset.right , ref Phy.border.right , Value_3, true);

						Slope_Direction(ref Phy, right, Phy.tiles[_timeing.check][tile.left].list[0].collider[mag.tile._collider.smooth.right]);
					}
				}
				// not same block
				else if (Term_Slope_Right_Not_Same_Block(ref Phy))
				{
					float Margin_3 = MyExtension.TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y);
					float Value_2  = Margin_3 - Phy.collider.bottom + Phy.collider._size.width;
					Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value_2);
					float Margin_4 = MyExtension.TPS(Phy.tiles[_timeing.check][tile.right].list[0].x);
					float Value_3  = Margin_4 - Phy.collider.right;
					Collide_Set(ref Phy.contact.right, ref Phy.offset.right,  ref Phy.border.right, Value_3, true);

					Slope_Direction(ref Phy, right, Phy.tiles[_timeing.check][tile.left].list[0].collider[mag.tile._collider.smooth.right]);
				}
				else if (Term_Slope_Right_Down_Keep(ref Phy))
				{
					float Margin_3 = MyExtension.TPS(Phy.tiles[_timeing.slope][tile.left].list[0].y) + Phy.margin[_timeing.slope].remain.left_Opposite;
					float Value  = Margin_3 - Phy.collider.bottom;
					Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);

					Slope_Direction(ref Phy, right, Phy.tiles[_timeing.slope][tile.left].list[0].collider[mag.tile._collider.smooth.right]);
				}
				else
				{
					float Margin_3 = MyExtension.TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y);
					float Value  = Margin_3 - Phy.collider.bottom;
					Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);
				}
			}
			else
			{
				float Margin_3 = MyExtension.TPS(Phy.tiles[_timeing.check][tile.right].list[0].y) + Phy.margin[_timeing.check].remain.right;
				float Value  = Margin_3 - Phy.collider.bottom;
				Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);

				Slope_Direction(ref Phy, left, Phy.tiles[_timeing.check][tile.right].list[0].collider[mag.tile._collider.smooth.left]);
				True(ref Phy.slope.change);
			}
		}
	}

		/// <summary>
		/// Mirror of the left start test: the left edge crosses the slope column's left edge,
		/// TPS(x), moving from at or before it to at or past it.
		/// </summary>
		private bool Term_Slope_Right_Down_Start(ref Physics Phy)
		{
			if
			(
				Phy.tiles[_timeing.check][tile.left].list[0].collider[mag.tile._collider.border.slope.right] &&
				! Phy.tiles[_timeing.check][tile.left] .list[0].collider[mag.tile._collider.border.top]        &&
				! Phy.tiles[_timeing.check][tile.right].list[0].collider[mag.tile._collider.border.top]        &&
				Term_Block_Right(Phy, _timeing.prev, _timeing.check, 0) == false
			)
			{
				float Margin = MyExtension.TPS(Phy.tiles[_timeing.check][tile.left].list[0].x);
				if (Phy.margin[_timeing.prev].left <= Margin && Phy.margin[_timeing.check].left >= Margin)
				{
					return true;
				}
			}
			return false;
		}

		private bool Term_Slope_Right_Not_Same_Block(ref Physics Phy)
		{
			if (
				Phy.tiles[_timeing.prev] [tile.bottom.lower].list[0].y ==
				Phy.tiles[_timeing.slope][tile.bottom.lower].list[0].y
			)
			{
				if (Term_Block_Right(Phy, _timeing.prev, _timeing.check, 0))
				{
					return true;
				}
				return false;
			}
			else if (Term_Block_Right(Phy, _timeing.prev, _timeing.slope, 1))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Mirror of the left keep test. On a boundary it reads bottom.lower index 1, the second
		/// entry from the left end.
		/// </summary>
		private bool Term_Slope_Right_Down_Keep(ref Physics Phy)
		{
			if (Phy.margin[_timeing.slope].remain.bottom == 0)
			{
				if (
					  Phy.tiles[_timeing.slope][tile.bottom.lower].list[1].collider[mag.tile._collider.border.slope.right]
				&& ! Phy.tiles[_timeing.slope][tile.bottom.lower].list[1].collider[mag.tile._collider.border.top]
				)
				{
					return true;
				}
			}
			else if 
			(
				Phy.tiles[_timeing.slope][tile.left].list[0].collider[mag.tile._collider.border.slope.right]
			&& ! Phy.tiles[_timeing.slope][tile.left].list[0].collider[mag.tile._collider.border.top]
			)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Mirror of the left change test with the left and right probes swapped. The column
		/// distance is taken as slope right minus prev left.
		/// </summary>
		private bool Term_Slope_Right_Down_Change(Physics Phy)
		{
			if
			(
				Phy.tiles[_timeing.prev] [tile.left].list[0].x == Phy.tiles[_timeing.slope][tile.right].list[0].x &&
				Phy.tiles[_timeing.prev] [tile.left].list[0].y == Phy.tiles[_timeing.slope][tile.right].list[0].y &&
				Phy.tiles[_timeing.slope][tile.right].list[0].collider[mag.tile._collider.border.slope.left]      &&
				Phy.margin[_timeing.slope].remain.left    >= Phy.margin[_timeing.slope].remain.right_Opposite
			)
			{
				return true;
			}

			if (
				Phy.tiles[_timeing.prev] [tile.left].list[0].x != Phy.tiles[_timeing.slope][tile.right].list[0].x &&
				Phy.tiles[_timeing.prev][tile.left]  .list[0].y == Phy.tiles[_timeing.slope][tile.right].list[0].y &&
				Phy.tiles[_timeing.slope][tile.right].list[0].collider[mag.tile._collider.border.slope.left]      &&
				Term_Slope_Right_Down_Change_Remain(Phy)
			)
			{
				return true;
			}

			if (
				Phy.tiles[_timeing.prev] [tile.left].list[0].x != Phy.tiles[_timeing.slope][tile.right].list[0].x &&
				Phy.tiles[_timeing.prev] [tile.left].list[0].y != Phy.tiles[_timeing.slope][tile.right].list[0].y
			)
			{
				if (
					Phy.tiles[_timeing.slope][tile.right].list[0].x - Phy.tiles[_timeing.prev][tile.left].list[0].x == 1
				)
				{
					if (
						Phy.tiles[_timeing.check][tile.right].list[0].collider[mag.tile._collider.border.slope.left]
					 && Term_Slope_Right_Down_Change_Remain(Phy)
					)
					{
						return true;
					}

					if (
						Phy.tiles[_timeing.slope][tile.right].list[0].collider[mag.tile._collider.border.slope.left]
					 && Term_Slope_Right_Down_Change_Remain(Phy)
					)
					{
						return true;
					}
				}
				else if (
					Phy.tiles[_timeing.slope][tile.right].list[0].x - Phy.tiles[_timeing.prev][tile.left].list[0].x == 2
				)
				{
					if (
						Phy.tiles[_timeing.check][tile.left].list[0].collider[mag.tile._collider.border.slope.left]
					)
					{
						return true;
					}

					if (
						Phy.tiles[_timeing.slope][tile.left].list[1].collider[mag.tile._collider.border.slope.left]
					)
					{
						return true;
					}
				}
			}
			return false;
		}

			/// <summary>
			/// True when the slope-stage right remain exceeds the prev left_Opposite.
			/// </summary>
			private bool Term_Slope_Right_Down_Change_Remain(Physics Phy)
			{
				if (
					Phy.margin[_timeing.slope].remain.right>
					Phy.margin[_timeing.prev] .remain.left_Opposite
				)
				{
					return true;
				}
				return false;
			}



	/// <summary>
	/// Marks slope contact on the named side and stores whether that slope is smooth. A Direction
	/// equal to neither left nor right changes nothing. These flags are only cleared by
	/// Clear_Check.
	/// </summary>
	public void Slope_Direction(ref Physics Phy, int Direction, bool Is_Smooth = false)
	{
		if (Direction == left)
		{
			True  (ref Phy.slope.left.contact);
			Active(ref Phy.slope.left.smooth, Is_Smooth);
		}
		else if (Direction == right)
		{
			True  (ref Phy.slope.right.contact);
			Active(ref Phy.slope.right.smooth, Is_Smooth);
		}
	}



	//============================================================
	//============================================================
	//============================================================
	public void Position_Check(ref Physics Phy)
	{
		// The check position adds the whole of speed.add on both axes. It is not wrapped here;
		// Margin wraps the horizontal margins.
		Phy.position.world_Check = new Vector2(Phy.position.world.x + Phy.speed.add.x, Phy.position.world.y + Phy.speed.add.y);
	}

	public void Border_Left(ref Physics Phy)
	{
		// Border is the right edge of the left probe's base column. It is wrapped to the world
		// width so it can be compared with the prev left margin, which Margin also wrapped, while
		// Value is taken before wrapping. Nothing happens unless the prev left edge was at or
		// right of the border, so only a leftward approach collides.
		float Border = MyExtension.TPS(Phy.tiles[_timeing.check][tile.left].list[0].x + 1);
		float Value  = Border - Phy.collider.left;
		Value_Loop(ref Border, MyExtension.TPS(mag.tile.world_Size.width));

		if ( Phy.margin[_timeing.prev].left >= Border)
		{
			int _End = Phy.tiles[_timeing.check][tile.left].list.Count - 1;

			// The base entry is a right wall. It blocks if the prev bottom was below the top of
			// that row, or at it while moving up, or if the body is moving down and the top entry
			// is also a wall.
			if (Term_Border_Left_Bottom(Phy))
			{
				if (Phy.margin[_timeing.prev].bottom < MyExtension.TPS(Phy.tiles[_timeing.check][tile.left].list[0].y + 1))
				{
					Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Value);
					Bounce_Left(ref Phy, Border);
					return;
				}
				else if (Phy.speed.add.y > 0 && Phy.margin[_timeing.prev].bottom <= MyExtension.TPS(Phy.tiles[_timeing.check][tile.left].list[0].y + 1))
				{
					Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Value);

					Bounce_Left(ref Phy, Border);
					return;
				}
				else if (Phy.speed.add.y < 0 && Term_Border_Left_Top(Phy, _End))
				{
					Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Value);

					Bounce_Left(ref Phy, Border);
					return;
				}
			}
			else if (Phy.tiles[_timeing.check][tile.left].list[0].collider[mag.tile._collider.border.slope.right])
			{
				// A right-facing slope at the base blocks only when the prev bottom was at or
				// under that row's base. Walking onto the slope from above is left to the slope
				// code.
				if (Phy.margin[_timeing.prev].bottom <= MyExtension.TPS(Phy.tiles[_timeing.check][tile.left].list[0].y))
				{
					Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Value);
					Bounce_Left(ref Phy, Border);
					return;
				}
			}

			// The top entry blocks if it is a right wall or solid underneath and one of these
			// holds: the prev top was above the entry's base, or at it while moving down, or the
			// body is moving up and the base entry is also a wall.
			if (Term_Border_Left_Top(Phy, _End))
			{
				if (Phy.margin[_timeing.prev].top > MyExtension.TPS(Phy.tiles[_timeing.check][tile.left].list[_End].y))
				{
					Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Value);
					Bounce_Left(ref Phy, Border);
					return;
				}
				else if (Phy.speed.add.y < 0 && Phy.margin[_timeing.prev].top >= MyExtension.TPS(Phy.tiles[_timeing.check][tile.left].list[_End].y))
				{
					Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Value);

					Bounce_Left(ref Phy, Border);
					return;
				}
				else if (Phy.speed.add.y > 0 && Term_Border_Left_Bottom(Phy))
				{
					Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Value);

					Bounce_Left(ref Phy, Border);
					return;
				}
			}

			// Inner entries are scanned only when there are more than two entries and the last two
			// are on different rows. The first and last entries were already handled above.
			if (Phy.tiles[_timeing.check][tile.left].list.Count > 2 && Phy.tiles[_timeing.check][tile.left].list[_End - 1].y != Phy.tiles[_timeing.check][tile.left].list[_End].y)
			{
				for (int i = 1; i < Phy.tiles[_timeing.check][tile.left].list.Count - 1; i++)
				{
					if (Term_Border_Left_Top(Phy, i))
					{
						Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Value);

						Bounce_Left(ref Phy, Border);
						return;
					}
				}
			}
		}
	}

		/// <summary>
		/// The left probe's base entry counts as a wall facing the body when its border.right flag
		/// is set.
		/// </summary>
		private bool Term_Border_Left_Bottom(Physics Phy)
		{
			return Phy.tiles[_timeing.check][tile.left].list[0].collider[mag.tile._collider.border.right];
		}

		/// <summary>
		/// An entry counts as a wall when it has border.right or border.bottom.
		/// </summary>
		private bool Term_Border_Left_Top(Physics Phy, int Id)
		{
			if
			(
				Phy.tiles[_timeing.check][tile.left].list[Id].collider[mag.tile._collider.border.right ] ||
				Phy.tiles[_timeing.check][tile.left].list[Id].collider[mag.tile._collider.border.bottom]
			)
			{
				return true;
			}
			return false;
		}



	public void Border_Right(ref Physics Phy)
	{
		// Border is the left edge of the right probe's base column.
		float Border = MyExtension.TPS(Phy.tiles[_timeing.check][tile.right].list[0].x);
		float Value = Border - Phy.collider.right;

		// Crossing the wrap seam: the prev column is the world's last and the check column is 0,
		// so one world width is added to keep the border to the right of the prev right margin.
		// Value was already taken and stays in the unwrapped frame.
		if 
		(
			Phy.tiles[_timeing.prev][tile.right].list[0].x == (mag.tile.world_Size.width - 1) &&
			Phy.tiles[_timeing.check][tile.right].list[0].x == 0
		)
		{
			Border += MyExtension.TPS(mag.tile.world_Size.width);
		}

		// Only a rightward approach collides. The rest mirrors Border_Left, with border.left as
		// the facing wall and border.slope.left as the slope under the right probe.
		if (Phy.margin[_timeing.prev].right <= Border)
		{
			int _End = Phy.tiles[_timeing.check][tile.right].list.Count - 1;

			if (Term_Border_Right_Bottom(Phy))
			{
				if (Phy.margin[_timeing.prev].bottom < MyExtension.TPS(Phy.tiles[_timeing.check][tile.right].list[0].y + 1))
				{
					Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Value);

					Bounce_Right(ref Phy, Border);
					return;
				}
				else if (Phy.speed.add.y > 0 && Phy.margin[_timeing.prev].bottom <= MyExtension.TPS(Phy.tiles[_timeing.check][tile.right].list[0].y + 1))
				{
					Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Value);

					Bounce_Right(ref Phy, Border);
					return;
				}
				else if (Phy.speed.add.y < 0 && Term_Border_Right_Top(Phy, _End))
				{
					Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Value);

					Bounce_Right(ref Phy, Border);
					return;
				}
			}
			else if (Phy.tiles[_timeing.check][tile.right].list[0].collider[mag.tile._collider.border.slope.left])
			{
				if (Phy.margin[_timeing.prev].bottom <= MyExtension.TPS(Phy.tiles[_timeing.check][tile.right].list[0].y))
				{
					Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Value);
					Bounce_Right(ref Phy, Border);
					return;
				}
			}

			if (Term_Border_Right_Top(Phy, _End))
			{
				if (Phy.margin[_timeing.prev].top > MyExtension.TPS(Phy.tiles[_timeing.check][tile.right].list[_End].y))
				{
					Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right,Value);
					Bounce_Right(ref Phy, Border);
					return;
				}
				else if (Phy.speed.add.y < 0 && Phy.margin[_timeing.prev].top >= MyExtension.TPS(Phy.tiles[_timeing.check][tile.right].list[_End].y))
				{
					Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Value);

					Bounce_Right(ref Phy, Border);
					return;
				}
				else if (Phy.speed.add.y > 0 && Term_Border_Right_Bottom(Phy))
				{
					Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Value);

					Bounce_Right(ref Phy, Border);
					return;
				}
			}

			if (Phy.tiles[_timeing.check][tile.right].list.Count > 2 && Phy.tiles[_timeing.check][tile.right].list[_End - 1].y != Phy.tiles[_timeing.check][tile.right].list[_End].y)
			{
				for (int i = 1; i < Phy.tiles[_timeing.check][tile.right].list.Count - 1; i++)
				{
					if (Term_Border_Right_Top(Phy, i))
					{
						Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Value);
						
						Bounce_Right(ref Phy, Border);
						return;
					}
				}
			}
		}
	}

		private bool Term_Border_Right_Bottom(Physics Phy)
		{
			return Phy.tiles[_timeing.check][tile.right].list[0].collider[mag.tile._collider.border.left];
		}

		private bool Term_Border_Right_Top(Physics Phy, int Id)
		{
			if
			(
				Phy.tiles[_timeing.check][tile.right].list[Id].collider[mag.tile._collider.border.left  ] ||
				Phy.tiles[_timeing.check][tile.right].list[Id].collider[mag.tile._collider.border.bottom]
			)
			{
				return true;
			}
			return false;
		}



	public void Border_Top(ref Physics Phy)
	{
		// Border is the base of the top probe's row. Only an upward approach from at or under it
		// counts.
		float Border = MyExtension.TPS(Phy.tiles[_timeing.check][tile.top].list[0].y);
		float Value = Border - Phy.collider.top;

		if (Phy.margin[_timeing.prev].top <= Border)
		{
			// A corner entry counts only if the matching edge is off a boundary in prev or check,
			// because with remain 0 the corner column is the one beside the body, not above it. An
			// existing side contact also skips that corner. These reads of contact.left and
			// contact.right depend on Border_Left and Border_Right having already run in the pass.
			if (
				Phy.tiles[_timeing.check][tile.top].list[0].collider[mag.tile._collider.border.bottom] &&
				!Phy.contact.left
			)
			{
				if (
					Phy.margin[_timeing.prev].remain.left  != 0 ||
					Phy.margin[_timeing.check].remain.left != 0
				)
				{
					Collide_Set(ref Phy.contact.top, ref Phy.offset.top, ref Phy.border.top, Value);

					Bounce_Top(ref Phy, Border);

					// On a bounce, the horizontal correction is world_Prev.x, stored as an offset
					// without contact, which pins x to the previous position.
					if (Phy.border.top.bounce)
					{
						Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Phy.position.world_Prev.x, false);
					}
					return;
				}
			}

			int _End = Phy.tiles[_timeing.check][tile.top].list.Count - 1;

			if (
				Phy.tiles[_timeing.check][tile.top].list[_End].collider[mag.tile._collider.border.bottom] &&
				!Phy.contact.right
			)
			{
				if (
					Phy.margin[_timeing.prev].remain.right  != 0 ||
					Phy.margin[_timeing.check].remain.right != 0
				)
				{
					Collide_Set(ref Phy.contact.top, ref Phy.offset.top, ref Phy.border.top, Value);

					Bounce_Top(ref Phy, Border);

					if (Phy.border.top.bounce)
					{
						Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Phy.position.world_Prev.x, false);
					}
					return;
				}
			}

			// Inner entries are scanned under the same condition as in Border_Left, comparing
			// columns instead of rows.
			if (Phy.tiles[_timeing.check][tile.top].list.Count > 2 && Phy.tiles[_timeing.check][tile.top].list[_End - 1].x != Phy.tiles[_timeing.check][tile.top].list[_End].x)
			{
				for (int i = 1; i < Phy.tiles[_timeing.check][tile.top].list.Count - 1; i++)
				{
					if (Phy.tiles[_timeing.check][tile.top].list[i].collider[mag.tile._collider.border.bottom])
					{
						Collide_Set(ref Phy.contact.top, ref Phy.offset.top, ref Phy.border.top, Value);

						Bounce_Top(ref Phy, Border);

						if (Phy.border.top.bounce)
        					{
        						Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Phy.position.world_Prev.x, false);
        					}
						return;
					}
				}
			}
		}
	}



	public void Border_Bottom(ref Physics Phy)
	{
		// The plane pass runs first, and the slope pass does nothing if the plane pass set
		// contact.bottom.
		Border_Bottom_Plane(ref Phy);
		Border_Bottom_Slope(ref Phy);
	}

		public void Border_Bottom_Plane(ref Physics Phy)
		{
			// Border is the top of the bottom.lower row. Only a downward approach from at or above
			// it counts.
			float Border = MyExtension.TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y + 1);
			float Value = Border - Phy.collider.bottom;

			if (Phy.margin[_timeing.prev].bottom >= Border)
			{
				// When the two side probes share their first cell, the body lies within one
				// column. That single tile then decides, and it also sets platform.
				if 
				(
					Phy.tiles[_timeing.check][tile.left] .list[0].x == Phy.tiles[_timeing.check][tile.right].list[0].x &&
					Phy.tiles[_timeing.check][tile.left] .list[0].y == Phy.tiles[_timeing.check][tile.right].list[0].y
				)
				{
					if (Phy.tiles[_timeing.check][tile.bottom.lower].list[0].collider[mag.tile._collider.border.top] == true)
					{
						Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);

						Bounce_Bottom(ref Phy, Border);
						Active(ref Phy.contact.platform, Phy.tiles[_timeing.check][tile.bottom.lower].list[0].collider[mag.tile._collider.platform]);
					}
				}

				else
				{
					// Otherwise platform starts true and any colliding tile that is not a platform
					// clears it. It therefore stays true only if every colliding tile is a
					// platform, or if nothing collided. The corner tiles need the matching edge
					// off a boundary and no side contact, as in Border_Top.
					True(ref Phy.contact.platform);

					if (
						Phy.tiles[_timeing.check][tile.left].list[0].collider[mag.tile._collider.border.top] ||
						Phy.tiles[_timeing.check][tile.left].list[0].collider[mag.tile._collider.border.right] ||
						Phy.tiles[_timeing.check][tile.left].list[0].collider[mag.tile._collider.border.slope.left]
					)
					{
						if (!Phy.contact.left)
						{
							if 
							(
								Phy.margin[_timeing.prev].remain.left != 0 ||
								Phy.margin[_timeing.check].remain.left != 0
							)
							{
								Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);
								Bounce_Bottom(ref Phy, Border);
								if (!Phy.tiles[_timeing.check][tile.left].list[0].collider[mag.tile._collider.platform])
								{
									False(ref Phy.contact.platform);
								}
							}
						}
					}
					if (
						Phy.tiles[_timeing.check][tile.right].list[0].collider[mag.tile._collider.border.top] ||
						Phy.tiles[_timeing.check][tile.right].list[0].collider[mag.tile._collider.border.left] ||
						Phy.tiles[_timeing.check][tile.right].list[0].collider[mag.tile._collider.border.slope.right]
					)
					{
						if (!Phy.contact.right)
						{
							if 
							(
								Phy.margin[_timeing.prev].remain.right != 0 ||
								Phy.margin[_timeing.check].remain.right != 0
							)
							{
								Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);
								Bounce_Bottom(ref Phy, Border);
								if (!Phy.tiles[_timeing.check][tile.right].list[0].collider[mag.tile._collider.platform])
								{
									False(ref Phy.contact.platform);
								}
							}
						}
					}

					// Inner bottom tiles count with a flat top or either wall flag. Several of
					// them may each call Collide_Set with the same value.
					if (Phy.tiles[_timeing.check][tile.bottom.lower].list.Count > 2)
					{
						int _End = Phy.tiles[_timeing.check][tile.bottom.lower].list.Count - 1;
						if (Phy.tiles[_timeing.check][tile.bottom.lower].list[_End - 1].x != Phy.tiles[_timeing.check][tile.bottom.lower].list[_End].x)
						{
							for (int i = 1; i < Phy.tiles[_timeing.check][tile.bottom.lower].list.Count - 1; i++)
							{
								if (
									Phy.tiles[_timeing.check][tile.bottom.lower].list[i].collider[mag.tile._collider.border.top] ||
									Phy.tiles[_timeing.check][tile.bottom.lower].list[i].collider[mag.tile._collider.border.left] ||
									Phy.tiles[_timeing.check][tile.bottom.lower].list[i].collider[mag.tile._collider.border.right]
								)
								{
									Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);

									Bounce_Bottom(ref Phy, Border);
									if (!Phy.tiles[_timeing.check][tile.bottom.lower].list[i].collider[mag.tile._collider.platform])
									{
										False(ref Phy.contact.platform);
									}
								}
							}
						}
					}
				}
			}
		}

		public void Border_Bottom_Slope(ref Physics Phy)
		{
			// Skipped when the plane pass already gave a floor. Left-facing slopes under the right
			// side are tried first, then right-facing slopes under the left side. Each group picks
			// which prev and check entries to try by whether the probe's column and row changed.
			// The first call that lands the body returns.
			if (!Phy.contact.bottom)
			{
				if
				(
					Phy.tiles[_timeing.prev] [tile.right].list[0].x == Phy.tiles[_timeing.check][tile.right].list[0].x &&
					Phy.tiles[_timeing.prev] [tile.right].list[0].y == Phy.tiles[_timeing.check][tile.right].list[0].y
				)
				{
					if
					(
						Phy.tiles[_timeing.check][tile.right].list[0].collider[mag.tile._collider.border.slope.left] &&
						Border_Bottom_Slope_Left(ref Phy, _timeing.check, tile.right, 0)
					)
					{ return; }
				}
				else if
				(
					Phy.tiles[_timeing.prev] [tile.right].list[0].x == Phy.tiles[_timeing.check][tile.right].list[0].x &&
					Phy.tiles[_timeing.prev] [tile.right].list[0].y != Phy.tiles[_timeing.check][tile.right].list[0].y
				)
				{
					if (
						Phy.tiles[_timeing.prev][tile.right].list[0].collider[mag.tile._collider.border.slope.left] &&
						Border_Bottom_Slope_Left(ref Phy, _timeing.prev, tile.right, 0)
					)
					{ return; }

					if (
						Phy.tiles[_timeing.check][tile.right].list[0].collider[mag.tile._collider.border.slope.left] &&
						Border_Bottom_Slope_Left(ref Phy, _timeing.check, tile.right, 0)
					)
					{ return; }

				}
				else if
				(
					Phy.tiles[_timeing.prev] [tile.right].list[0].x != Phy.tiles[_timeing.check][tile.right].list[0].x &&
					Phy.tiles[_timeing.prev] [tile.right].list[0].y == Phy.tiles[_timeing.check][tile.right].list[0].y
				)
				{
					if (
						Phy.tiles[_timeing.prev][tile.right].list[0].collider[mag.tile._collider.border.slope.left] &&
						Border_Bottom_Slope_Left(ref Phy, _timeing.prev, tile.right, 0)
					)
					{ return; }

					if (
						Phy.tiles[_timeing.check][tile.right].list[0].collider[mag.tile._collider.border.slope.left] &&
						Border_Bottom_Slope_Left(ref Phy, _timeing.check, tile.right, 0)
					)
					{ return; }

				}
				else
				{
					if (
						Phy.tiles[_timeing.prev][tile.right].list[0].collider[mag.tile._collider.border.slope.left] &&
						Border_Bottom_Slope_Left(ref Phy, _timeing.prev, tile.right, 0)
					)
					{ return; }

					if (
						Phy.tiles[_timeing.check][tile.right].list[0].collider[mag.tile._collider.border.slope.left] &&
						Border_Bottom_Slope_Left(ref Phy, _timeing.check, tile.right, 0)
					)
					{ return; }

					if (
						Phy.tiles[_timeing.check][tile.right].list[1].collider[mag.tile._collider.border.slope.left] &&
						Border_Bottom_Slope_Left(ref Phy, _timeing.check, tile.right, 1)
					)
					{ return; }
				}



				// Moving right, judged by speed.x, also retries several entries: the right probe's
				// first entries, its second check entry, and the bottom.lower entry before the end
				// entry, in both stages.
				if (Phy.speed.x > 0)
				{
					if (
						Phy.tiles[_timeing.prev][tile.right].list[0].collider[mag.tile._collider.border.slope.left] &&
						Border_Bottom_Slope_Left(ref Phy, _timeing.prev, tile.right, 0)
					)
					{ return; }

					if (
						Phy.tiles[_timeing.check][tile.right].list[0].collider[mag.tile._collider.border.slope.left] &&
						Border_Bottom_Slope_Left(ref Phy, _timeing.check, tile.right, 0)
					)
					{ return; }

					if (
						Phy.tiles[_timeing.check][tile.right].list[1].collider[mag.tile._collider.border.slope.left] &&
						Border_Bottom_Slope_Left(ref Phy, _timeing.check, tile.right, 1)
					)
					{ return; }

					int id = Phy.tiles[_timeing.prev][tile.bottom.lower].list.Count - 2;
					if (
						Phy.tiles[_timeing.prev][tile.bottom.lower].list[id].collider[mag.tile._collider.border.slope.left] &&
						Border_Bottom_Slope_Left(ref Phy, _timeing.prev, tile.bottom.lower, id)
					)
					{ return; }

					if (
						Phy.tiles[_timeing.check][tile.bottom.lower].list[id].collider[mag.tile._collider.border.slope.left] &&
						Border_Bottom_Slope_Left(ref Phy, _timeing.check, tile.bottom.lower, id)
					)
					{ return; }
				}



				// The same selection, for right-facing slopes under the left probe.
				if (
					Phy.tiles[_timeing.prev] [tile.left].list[0].x == Phy.tiles[_timeing.check][tile.left].list[0].x &&
					Phy.tiles[_timeing.prev] [tile.left].list[0].y == Phy.tiles[_timeing.check][tile.left].list[0].y
				)
				{
					if (
						Phy.tiles[_timeing.prev][tile.left].list[0].collider[mag.tile._collider.border.slope.right] &&
						Border_Bottom_Slope_Right(ref Phy, _timeing.prev, tile.left, 0)
					)
					{ return; }

					if (
						Phy.tiles[_timeing.check][tile.left].list[0].collider[mag.tile._collider.border.slope.right] &&
						Border_Bottom_Slope_Right(ref Phy, _timeing.check, tile.left, 0)
					)
					{ return; }
				}
				else if
				(
					Phy.tiles[_timeing.prev] [tile.left].list[0].x == Phy.tiles[_timeing.check][tile.left].list[0].x &&
					Phy.tiles[_timeing.prev] [tile.left].list[0].y != Phy.tiles[_timeing.check][tile.left].list[0].y
				)
				{
					if (
						Phy.tiles[_timeing.prev][tile.left].list[0].collider[mag.tile._collider.border.slope.right] &&
						Border_Bottom_Slope_Right(ref Phy, _timeing.prev, tile.left, 0)
					)
					{ return; }

					if (
						Phy.tiles[_timeing.check][tile.left].list[0].collider[mag.tile._collider.border.slope.right] &&
						Border_Bottom_Slope_Right(ref Phy, _timeing.check, tile.left, 0)
					)
					{ return; }

				}

				else if
				(
					Phy.tiles[_timeing.prev] [tile.left].list[0].x != Phy.tiles[_timeing.check][tile.left].list[0].x &&
					Phy.tiles[_timeing.prev] [tile.left].list[0].y == Phy.tiles[_timeing.check][tile.left].list[0].y
				)
				{
					if (
						Phy.tiles[_timeing.prev][tile.left].list[0].collider[mag.tile._collider.border.slope.right] &&
						Border_Bottom_Slope_Right(ref Phy, _timeing.prev, tile.left, 0)
					)
					{ return; }

					if (
						Phy.tiles[_timeing.check][tile.left].list[0].collider[mag.tile._collider.border.slope.right] &&
						Border_Bottom_Slope_Right(ref Phy, _timeing.check, tile.left, 0)
					)
					{ return; }

				}
				else
				{
					if (
						Phy.tiles[_timeing.prev][tile.left].list[0].collider[mag.tile._collider.border.slope.right] &&
						Border_Bottom_Slope_Right(ref Phy, _timeing.prev, tile.left, 0)
					)
					{ return; }

					if (
						Phy.tiles[_timeing.check][tile.left].list[0].collider[mag.tile._collider.border.slope.right] &&
						Border_Bottom_Slope_Right(ref Phy, _timeing.check, tile.left, 0)
					)
					{ return; }

					if (
						Phy.tiles[_timeing.check][tile.left].list[1].collider[mag.tile._collider.border.slope.right] &&
						Border_Bottom_Slope_Right(ref Phy, _timeing.check, tile.left, 1)
					)
					{ return; }
				}



				// Moving left also retries the left probe's first entries, its second check entry,
				// and bottom.lower index 1 in both stages.
				if (Phy.speed.x < 0)
				{
					if (
						Phy.tiles[_timeing.prev][tile.left].list[0].collider[mag.tile._collider.border.slope.right] &&
						Border_Bottom_Slope_Right(ref Phy, _timeing.prev, tile.left, 0)
					)
					{ return; }

					if (
						Phy.tiles[_timeing.check][tile.left].list[0].collider[mag.tile._collider.border.slope.right] &&
						Border_Bottom_Slope_Right(ref Phy, _timeing.check, tile.left, 0)
					)
					{ return; }

					if (
						Phy.tiles[_timeing.check][tile.left].list[1].collider[mag.tile._collider.border.slope.right] &&
						Border_Bottom_Slope_Right(ref Phy, _timeing.check, tile.left, 1)
					)
					{ return; }

					int id = 1;
					if (
						Phy.tiles[_timeing.prev][tile.bottom.lower].list[id].collider[mag.tile._collider.border.slope.right] &&
						Border_Bottom_Slope_Right(ref Phy, _timeing.prev, tile.bottom.lower, id)
					)
					{ return; }

					if (
						Phy.tiles[_timeing.check][tile.bottom.lower].list[id].collider[mag.tile._collider.border.slope.right] &&
						Border_Bottom_Slope_Right(ref Phy, _timeing.check, tile.bottom.lower, id)
					)
					{ return; }
				}
			}
		}

		/// <summary>
		/// Lands on a left-facing slope at one entry. The surface point is the column base plus
		/// remain.right and the row base plus remain.right, since slope height matches horizontal
		/// depth one to one. On a hit, bottom is set to that height, right gets an offset-only
		/// correction placing the right edge at X, and left-slope contact is recorded. With a right
		/// contact already present, only the flat fallback applies.
		/// </summary>
		private bool Border_Bottom_Slope_Left(ref Physics Phy, int Timeing, int Tile_, int Id)
		{
			if (!Phy.contact.right)
			{
				float X = MyExtension.TPS(Phy.tiles[Timeing][Tile_].list[Id].x) + Phy.margin[Timeing].remain.right;
				float Y = MyExtension.TPS(Phy.tiles[Timeing][Tile_].list[Id].y) + Phy.margin[Timeing].remain.right;
				if (Term_Border_Bottom_Slope_Left(ref Phy, X, Y))
				{
					float Border = Y;
					float Value  = Border - Phy.collider.bottom;
					Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);

					Bounce_Slope_Left(ref Phy, X, Y);

					float Right_Margin = MyExtension.TPS(Phy.tiles[Timeing][Tile_].list[Id].x);
					float Right_Value  = Right_Margin + Phy.margin[Timeing].remain.right - Phy.collider.right;
					Collide_Set (ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Right_Value, false);

					Slope_Direction(ref Phy, left, Phy.tiles[Timeing][Tile_].list[Id].collider[mag.tile._collider.smooth.left]);
					return true;
				}
			}
			else
			{
				Border_Bottom_Slope_Contact_Horizontal(ref Phy, Timeing, Tile_, Id);
			}
			return false;
		}

		private bool Border_Bottom_Slope_Right(ref Physics Phy, int Timeing, int Tile_, int Id)
		{
			if (!Phy.contact.left)
			{
				float Remain          = Phy.margin[Timeing].remain.left;
				float Remain_Opposite = Phy.margin[Timeing].remain.left_Opposite;
				// With the left edge on a boundary, the probe's column is the one to its left.
				// Remain then becomes a full tile and Remain_Opposite 0, which puts the point at
				// that column's right edge and base height.
				if (Phy.margin[Timeing].remain.left == 0)
				{
					Set(ref Remain         , _Tile.pixel_Size);
					Zero(ref Remain_Opposite                 );
				}

				// Example with pixel_Size 16: column 2, row 3 and a left edge at 37 give Remain 5
				// and Remain_Opposite 11. X is then 32 + 5 = 37 and Y is 48 + 11 = 59, if TPS(n)
				// is 16n.
				float X = MyExtension.TPS(Phy.tiles[Timeing][Tile_].list[Id].x) + Remain         ;
				float Y = MyExtension.TPS(Phy.tiles[Timeing][Tile_].list[Id].y) + Remain_Opposite;

				if (Term_Border_Bottom_Slope_Right(ref Phy, X, Y))
				{
					float Border = Y;
					float Value  = Border - Phy.collider.bottom;
					Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);

					Bounce_Slope_Right(ref Phy, X, Y);

					float Left_Margin = MyExtension.TPS(Phy.tiles[Timeing][Tile_].list[Id].x);
					float Left_Value  = Left_Margin + Remain - Phy.collider.left;
					Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Left_Value, false);

					Slope_Direction(ref Phy, right, Phy.tiles[Timeing][Tile_].list[Id].collider[mag.tile._collider.smooth.right]);
					return true;
				}
			}
			else
			{
				Border_Bottom_Slope_Contact_Horizontal(ref Phy, Timeing, Tile_, Id);
			}
			return false;
		}

		/// <summary>
		/// Requires the prev left edge at or left of X and the prev top at or above Y. It then hits
		/// in either of two ways: the bottom crosses down through Y while the check right edge
		/// reaches X, or the check bottom is at or under Y and the right edge crosses X during this
		/// step.
		/// </summary>
		private bool Term_Border_Bottom_Slope_Left(ref Physics Phy, float X, float Y)
		{
			if (Phy.margin[_timeing.prev].left <= X && Phy.margin[_timeing.prev].top >= Y)
			{
				if (Phy.margin[_timeing.prev].bottom >= Y && Phy.margin[_timeing.check].bottom <= Y && Phy.margin[_timeing.check].right >= X)
				{
					return true;
				}
				else if (Phy.margin[_timeing.check].bottom <= Y && Phy.margin[_timeing.prev].right <= X && Phy.margin[_timeing.check].right >= X)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Mirror of the left test for a right-facing slope, with the left edge crossing X from the
		/// right.
		/// </summary>
		private bool Term_Border_Bottom_Slope_Right(ref Physics Phy, float X, float Y)
		{
			if (Phy.margin[_timeing.prev].right >= X && Phy.margin[_timeing.prev].top >= Y)
			{
				if (Phy.margin[_timeing.prev].bottom >= Y && Phy.margin[_timeing.check].bottom <= Y && Phy.margin[_timeing.check].left <= X)
				{
					return true;
				}
				else if (Phy.margin[_timeing.check].bottom <= Y && Phy.margin[_timeing.prev].left >= X && Phy.margin[_timeing.check].left <= X)
				{
					return true;
				}
			}
			return false;
		}



		/// <summary>
		/// Only the check-stage bottom.lower probe falls back to a flat landing on top of its row;
		/// other probes and the prev stage do nothing here.
		/// </summary>
		private void Border_Bottom_Slope_Contact_Horizontal(ref Physics Phy, int Timeing, int Tile_, int Id)
		{
			if (Timeing == _timeing.check && Tile_ == tile.bottom.lower)
			{
				float Border = MyExtension.TPS(Phy.tiles[Timeing][Tile_].list[Id].y + 1);
				float Value  = Border - Phy.collider.bottom;
				Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);
			}
		}



		/// <summary>
		/// Records an up or down conveyor contact for the check stage from the centre probes, with
		/// up taking precedence.
		/// </summary>
		public void Conveyor_Check(ref Physics Phy)
		{
			if (Term_Contact_Interact(Phy, _timeing.check, tile.middle.bottom.upper, 0, _Tile.interact.conveyor.up))
			{
				True(ref Phy.interact.conveyor.contacts[_timeing.check].up);
			}
			else if (Term_Contact_Interact(Phy, _timeing.check, tile.middle.bottom.lower, 0, _Tile.interact.conveyor.down))
			{
				True(ref Phy.interact.conveyor.contacts[_timeing.check].down);
			}
		}

		/// <summary>
		/// When the border passes gave no floor but a vertical conveyor lies under the centre, the
		/// check bottom margin is stored as the bottom value.
		/// </summary>
		public void Border_Conveyor(ref Physics Phy)
		{
			if (Phy.contact.bottom == false && Term_Conveyor_Contacts_Vertical(Phy, _timeing.check))
			{
				Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Phy.margin[_timeing.check].bottom);
			}
		}

		/// <summary>
		/// is_End is rewritten on every call. At a conveyor's end, the bottom value becomes the
		/// conveyor.margin.y saved by Conveyor_Prev_Vertical.
		/// </summary>
		public void Border_Conveyor_Offset(ref Physics Phy)
		{
			if (Term_Conveyor_End(ref Phy))
			{
				True(ref Phy.interact.conveyor.is_End);
				Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Phy.interact.conveyor.margin.y);
			}
			else
			{
				False(ref Phy.interact.conveyor.is_End);
			}
		}

		/// <summary>
		/// An end needs motion in the conveyor's direction, with the prev stage having that contact
		/// and the check stage not. A zero speed.add.y never counts as an end.
		/// </summary>
		private bool Term_Conveyor_End(ref Physics Phy)
		{
			if (Phy.speed.add.y > 0)
			{
				if(Phy.interact.conveyor.contacts[_timeing.prev ].up == true
				&& Phy.interact.conveyor.contacts[_timeing.check].up == false
				)
				{
					return true;
				}
			}
			else if (Phy.speed.add.y < 0)
			{
				if(Phy.interact.conveyor.contacts[_timeing.prev ].down == true
				&& Phy.interact.conveyor.contacts[_timeing.check].down == false
				)
				{
					return true;
				}
			}
			return false;
		}



		/// <summary>
		/// A bounce needs a strict approach: the prev edge was past the border, not on it. Example:
		/// a prev left of 40 against a border at 32 bounces; a prev left of exactly 32 collides
		/// without bouncing.
		/// </summary>
		private void Bounce_Left(ref Physics Phy, float Border)
		{
			if (Phy.margin[_timeing.prev].left > Border)
			{
				True(ref Phy.border.left.bounce);
			}
		}

		private void Bounce_Right(ref Physics Phy, float Border)
		{
			if (Phy.margin[_timeing.prev].right < Border)
			{
				True(ref Phy.border.right.bounce);
			}
		}

		private void Bounce_Top(ref Physics Phy, float Border)
		{
			if (Phy.margin[_timeing.prev].top < Border)
			{
				True(ref Phy.border.top.bounce);
			}
		}

		private void Bounce_Bottom(ref Physics Phy, float Border)
		{
			if (Phy.margin[_timeing.prev].bottom > Border)
			{
				True(ref Phy.border.bottom.bounce);
			}
		}

		/// <summary>
		/// A slope bounce can set both the bottom and the right flag when the move crossed both the
		/// surface height and the surface x.
		/// </summary>
		private void Bounce_Slope_Left(ref Physics Phy, float X, float Y)
		{
			if (Phy.margin[_timeing.prev].bottom > Y && Phy.margin[_timeing.check].bottom <= Y)
			{
				True(ref Phy.border.bottom.bounce);
			}
			if (Phy.margin[_timeing.prev].right < X && Phy.margin[_timeing.check].right >= X)
			{
				True(ref Phy.border.right.bounce);
			}
		}

		private void Bounce_Slope_Right(ref Physics Phy, float X, float Y)
		{
			if (Phy.margin[_timeing.prev].bottom > Y && Phy.margin[_timeing.check].bottom <= Y)
			{
				True(ref Phy.border.bottom.bounce);
			}
			if (Phy.margin[_timeing.prev].left > X && Phy.margin[_timeing.check].left <= X)
			{
				True(ref Phy.border.left.bounce);
			}
		}



		//============================================================
		//============================================================
		//============================================================
		private bool Term_Tile_Border(Physics Phy, int Timeing, int __Tile, int Border, int Start = 0)
		{
			for (int i = Start; i < Phy.tiles[Timeing][__Tile].list.Count; i++)
			{
				if (Phy.tiles[Timeing][__Tile].list[i].collider[Border])
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// True when the head is at or under the top row's base and some top entry is solid
		/// underneath.
		/// </summary>
		private bool Term_Contact_Top(Physics Phy, int Timeing)
		{
			if
			(
				Phy.margin[Timeing].top <= MyExtension.TPS(Phy.tiles[Timeing][tile.top].list[0].y)              &&
				Term_Tile_Border(Phy, Timeing, tile.top, mag.tile._collider.border.bottom, 0) == true
			)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True when either side contact was set in the current check pass.
		/// </summary>
		public bool Term_Contact_Horizontal(Physics Phy)
		{
			if (Phy.contact.left || Phy.contact.right)
			{
				return true;
			}
			return false;
		}

		public bool Term_Contact_Slope(Physics Phy)
		{
			if (Phy.slope.left.contact || Phy.slope.right.contact)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns false only when the right side has slope contact and the left side does not.
		/// </summary>
		public bool Term_Contact_Slope_Left(Physics Phy)
		{
			if (Phy.slope.left.contact || !Phy.slope.right.contact)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns false only when the left side has slope contact and the right side does not.
		/// </summary>
		public bool Term_Contact_Slope_Right(Physics Phy)
		{
			if (!Phy.slope.left.contact || Phy.slope.right.contact)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Requires some slope contact. Facing right uses the left test; any other facing uses the
		/// right test. slope.left contact marks a slope rising to the right, so facing right on it
		/// is uphill.
		/// </summary>
		public bool Term_Contact_Slope_Up(Physics Phy)
		{
			if (Term_Contact_Slope(Phy))
			{
				if (Phy.direction == right)
				{
					if (Term_Contact_Slope_Left(Phy))
					{
						return true;
					}
				}
				else
				{
					if (Term_Contact_Slope_Right(Phy))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// The reverse pairing of Term_Contact_Slope_Up.
		/// </summary>
		public bool Term_Contact_Slope_Down(Physics Phy)
		{
			if (Term_Contact_Slope(Phy))
			{
				if (Phy.direction == right)
				{
					if (Term_Contact_Slope_Right(Phy))
					{
						return true;
					}
				}
				else
				{
					if (Term_Contact_Slope_Left(Phy))
					{
						return true;
					}
				}
			}
			return false;
		}

		public bool Term_Contact_Slope_Full(Physics Phy)
		{
			if (Phy.slope.left.contact && Phy.slope.right.contact)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True when a side in slope contact is also marked smooth.
		/// </summary>
		public bool Term_Contact_Slope_Smooth(Physics Phy)
		{
			if (Phy.slope.left.contact && Phy.slope.left.smooth)
			{
				return true;
			}
			if (Phy.slope.right.contact && Phy.slope.right.smooth)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True when the top crosses the ceiling row's base between the two stages and some top
		/// entry of the second stage is solid underneath.
		/// </summary>
		private bool Term_Block_Top(Physics Phy, int Timeing_Prev, int Timeing_Now)
		{
			float Border = MyExtension.TPS(Phy.tiles[Timeing_Now][tile.top].list[0].y);
			if
			(
				Phy.margin[Timeing_Prev].top     <= Border                                           &&
				Phy.margin[Timeing_Now].top      >= Border                                           &&
				Term_Tile_Border(Phy, Timeing_Now, tile.top, mag.tile._collider.border.bottom, 0) == true
			)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True when the left edge crosses the left column's right edge between the two stages and
		/// a right wall lies in the left probe.
		/// </summary>
		private bool Term_Block_Left(Physics Phy, int Timeing_Prev, int Timeing_Now, int id = 0)
		{
			float Border = MyExtension.TPS(Phy.tiles[Timeing_Now][tile.left].list[0].x + 1);
			if
			(
				Phy.margin[Timeing_Prev].left >= Border   &&
				Phy.margin[Timeing_Now] .left <= Border
			)
			{
				int i = id;
				// When the second stage's bottom is on a boundary, the scan start goes through One
				// so that it skips the floor row at index 0.
				if (Phy.margin[Timeing_Now].remain.bottom == 0)
				{
					One(ref i);
				}

				if (Term_Tile_Border(Phy, Timeing_Now, tile.left, mag.tile._collider.border.right, i) == true)
				{
					return true;
				}
			}
			return false;
		}

		private bool Term_Block_Right(Physics Phy, int Timeing_Prev, int Timeing_Now, int id = 0)
		{
			float Border = MyExtension.TPS(Phy.tiles[Timeing_Now][tile.right].list[0].x);
			if
			(
				Phy.margin[Timeing_Prev].right <= Border   &&
				Phy.margin[Timeing_Now] .right >= Border
			)
			{
				int i = id;
				// Unlike the left test, the start moves only when the bottom lands on a boundary
				// during this move, not when it was already on one.
				if (Phy.margin[Timeing_Prev].remain.bottom != 0 && Phy.margin[Timeing_Now].remain.bottom == 0)
				{
					One(ref i);
				}
				if (Term_Tile_Border(Phy, Timeing_Now, tile.right, mag.tile._collider.border.left, i) == true)
				{
					return true;
				}
			}
			return false;
		}



		/// <summary>
		/// Records one correction: offset is always marked and value stored, and contact is set
		/// only when Contact_Bool is true. Values are body positions, not edges, so callers
		/// subtract the collider offset from the edge they want. Example: a bottom edge at 64 with
		/// collider.bottom -16 gives 80.
		/// </summary>
		public void Collide_Set(ref bool Contact, ref bool Offset, ref Physics._Border Border, float Margin, bool Contact_Bool = true)
		{
			True(ref Offset);
			Set(ref Border.value, Margin);

			if(Contact_Bool == true)
			{
				True(ref Contact);
			}
		}



		//============================================================
		//============================================================
		//============================================================
		public void Position_New(ref Physics Phy)
		{
			// Emptying the _new lists lets a following Margin_Tiles_Get for _new start fresh.
			for (int Tile = 0; Tile < tile.number; Tile++)
			{
				Phy.tiles[_timeing._new][Tile].list.Clear();
			}

			float Value_X = Phy.position.world_Check.x;
			float Value_Y = Phy.position.world_Check.y;

			// A left correction wins over a right one if both were set, and the result is then
			// wrapped to the world width.
			if (Phy.offset.left)
			{
				Set(ref Value_X, Phy.border.left.value);
			}
			else if (Phy.offset.right)
			{
				Set(ref Value_X, Phy.border.right.value);
			}
			Value_Loop(ref Value_X, MyExtension.TPS(mag.tile.world_Size.width));

			// A bottom correction wins over a top one. The slope ceiling cases write the same
			// value to both.
			if (Phy.offset.bottom)
			{
				Set(ref Value_Y, Phy.border.bottom.value);
			}
			else if (Phy.offset.top)
			{
				Set(ref Value_Y, Phy.border.top.value);
			}

			Set(ref Phy.position.world_New, new Vector2(Value_X, Value_Y));
			// world_End starts out equal to world_New.
			Set(ref Phy.position.world_End, Phy.position.world_New);
		}



		/// <summary>
		/// If the centre foot row at the check position holds a slope, position.world is lifted
		/// Offset_Y tiles above world_Check. The lift is skipped when that row is within Offset_Y
		/// of the world top, and in every non-lifting case position.world is not changed. Example:
		/// Offset_Y 1 with pixel_Size 16 raises y by 16.
		/// </summary>
		public void State_Start_Position_Offset(ref Physics Phy, int Offset_Y = 1)
		{
			Clear_Check(ref Phy);

			Position_Check(ref Phy);

			Margin_Tiles_Get(ref Phy, _timeing.check, Phy.position.world_Check);

			if (
				Phy.tiles[_timeing.check][tile.middle.bottom.upper].list[0].collider[mag.tile._collider.border.slope.left] ||
				Phy.tiles[_timeing.check][tile.middle.bottom.upper].list[0].collider[mag.tile._collider.border.slope.right]
			)
			{
				if (Phy.tiles[_timeing.check][tile.middle.bottom.upper].list[0].y < (mag.tile.world_Size.height - Offset_Y))
				{
					float _Final = Phy.position.world_Check.y + _Tile.pixel_Size * Offset_Y;
					Set(ref Phy.position.world, new Vector2(Phy.position.world_Check.x, _Final));
				}
			}
		}



		/// <summary>
		/// Snaps the body onto ground at its check position. The plane pass runs first, then the
		/// slope pass if no plane was found. Finally position.world takes the check x and either
		/// the corrected or the unchanged y.
		/// </summary>
		public void Position_Bottom_Offset(ref Physics Phy)
		{
			Clear_Check(ref Phy);

			Position_Check(ref Phy);

			Margin_Tiles_Get(ref Phy, _timeing.check, Phy.position.world_Check);

			Position_Bottom_Border_Plane(ref Phy);
			Position_Bottom_Border_Slope(ref Phy);

			Position_Bottom_Position_New(ref Phy);
		}

		private void Position_Bottom_Border_Plane(ref Physics Phy)
		{
			float Border = MyExtension.TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y + 1);
			float Value  = Border - Phy.collider.bottom;

			// Applies only when the check bottom is under the top of the bottom.lower row. The
			// first entry counts with a flat top or border.slope.left, the last with a flat top or
			// border.slope.right, and inner ones with a flat top or either wall flag. The first
			// match sets the bottom and stops.
			if (Phy.margin[_timeing.check].bottom < Border)
			{
				for (int i = 0; i < Phy.tiles[_timeing.check][tile.bottom.lower].list.Count; i++)
				{
					if (Phy.tiles[_timeing.check][tile.bottom.lower].list[i].collider[mag.tile._collider.border.top])
					{
						Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);
						return;
					}
					else
					{
						if (i == 0)
						{
							if (Phy.tiles[_timeing.check][tile.bottom.lower].list[i].collider[mag.tile._collider.border.slope.left])
							{
								Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);
								return;
							}
						}
						else if (i == Phy.tiles[_timeing.check][tile.bottom.lower].list.Count - 1)
						{
							if (Phy.tiles[_timeing.check][tile.bottom.lower].list[i].collider[mag.tile._collider.border.slope.right])
							{
								Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);
								return;
							}
						}
						else if (
							Phy.tiles[_timeing.check][tile.bottom.lower].list[i].collider[mag.tile._collider.border.left ] ||
							Phy.tiles[_timeing.check][tile.bottom.lower].list[i].collider[mag.tile._collider.border.right]
						)
						{
							Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);
							return;
						}
					}
				}
			}
		}

		private void Position_Bottom_Border_Slope(ref Physics Phy)
		{
			if (Phy.contact.bottom == false)
			{
				float Value       = Phy.margin[_timeing.check].bottom;
				float Left_Value  = 0;
				float Right_Value = 0;

				// left slope
				if (Phy.tiles[_timeing.check][tile.bottom.lower].list[0].collider[mag.tile._collider.border.slope.right])
				{
					// A right-facing slope at the left end gives a surface height of row base plus
					// left_Opposite. That term is zeroed when the left edge is on a boundary,
					// because the column is then the one to the left.
					float Remain_Opposite = Phy.margin[_timeing.check].remain.left_Opposite;
					if (Phy.margin[_timeing.check].remain.left == 0)
					{
						Zero(ref Remain_Opposite);
					}
					Set(ref Left_Value , MyExtension.TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y) + Remain_Opposite);
				}

				// right slope
				int id = Phy.tiles[_timeing.check][tile.bottom.lower].list.Count - 1;
				// A left-facing slope at the right end gives a surface height of row base plus
				// remain.right.
				if (Phy.tiles[_timeing.check][tile.bottom.lower].list[id].collider[mag.tile._collider.border.slope.left])
				{
					Set(ref Right_Value, MyExtension.TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[id].y) + Phy.margin[_timeing.check].remain.right);
				}

				// final
				if (Left_Value > Value || Right_Value > Value)
				{
					// The higher surface wins when either is above the current bottom, and Value
					// is turned from an edge into a position. Example: Left_Value 75, Right_Value
					// 69 and a bottom of 70 pick the left slope, giving Value 75 -
					// collider.bottom. Ties go to the left.
					if (Left_Value >= Right_Value)
					{
						Set(ref Value, Left_Value  - Phy.collider.bottom);
						Slope_Direction(ref Phy, right, Phy.tiles[_timeing.check][tile.bottom.lower].list[0].collider[mag.tile._collider.smooth.right]);
					}
					else
					{
						Set(ref Value, Right_Value - Phy.collider.bottom);
						Slope_Direction(ref Phy, left, Phy.tiles[_timeing.check][tile.bottom.lower].list[id].collider[mag.tile._collider.smooth.left]);
					}
					Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Value);
				}
			}
		}

		private void Position_Bottom_Position_New(ref Physics Phy)
		{
			float Value_Y = Phy.position.world_Check.y;
			if (Phy.contact.bottom)
			{
				Set(ref Value_Y, Phy.border.bottom.value);
			}
			Set(ref Phy.position.world, new Vector2(Phy.position.world_Check.x, Value_Y));
		}



		//============================================================
		//============================================================
		//============================================================
		public void Covered__Check(ref Physics Phy)
		{
			// is_Covered is recomputed from the _new stage. Entries of top, bottom.upper, left and
			// right are checked at depths 0 through _Tile.depth.middle, stopping at the first id
			// that Id__Covered accepts.
			False(ref  Phy.is_Covered);

			int Start = 0;
			// The side probes skip entry 0 when the bottom is on a boundary, because that entry is
			// then the row below the feet.
			if (Phy.margin[_timeing._new].remain.bottom == 0) { One(ref Start); }

			if (Term__Covered__Check(ref Phy, tile.top      , 0    )) { return; }
			if (Term__Covered__Check(ref Phy, tile.bottom.upper, 0    )) { return; }
			if (Term__Covered__Check(ref Phy, tile.left      , Start)) { return; }
			if (Term__Covered__Check(ref Phy, tile.right     , Start)) { return; }
		}

		private bool Term__Covered__Check(ref Physics Phy, int Tile_, int Start = 0)
		{
			for (int i = Start; i < Phy.tiles[_timeing._new][Tile_].list.Count; i++)
			{
				for (int j = 0; j <= _Tile.depth.middle; j++)
				{
					if (mag.tile.term.Id__Covered(Phy.tiles[_timeing._new][Tile_].list[i].id[j]))
					{
						True(ref Phy.is_Covered);
						return true;
					}
				}
			}
			return false;
		}



		/// <summary>
		/// Zeroes speed.y only when it lies strictly inside (-Speed, Speed). Example: Speed 5
		/// zeroes 3 but not 5 or -5.
		/// </summary>
		public void Grounded_Speed_Y_Zero(ref Physics Phy, float Speed)
		{
			if (Phy.speed.y > MyExtension.Opposite(Speed) && Phy.speed.y < Speed)
			{
				Zero(ref Phy.speed.y);
			}
		}



		/// <summary>
		/// The x offset is mirrored by facing and scaled by the Direction and Positive factors; y
		/// is scaled only by Positive. Example: offset (10, 4) with direction -1 and the defaults
		/// gives (x - 10, y + 4).
		/// </summary>
		public Vector2 Position_Offset(Physics Phy, Vector2 Offset, int Direction = 1, int Positive = 1)
		{
			float _x = Phy.position.world.x + Offset.x * Phy.direction * Direction * Positive;
			float _y = Phy.position.world.y + Offset.y * Positive;
			return new Vector2(_x, _y);
		}

		/// <summary>
		/// The same point, converted to tile-world coordinates by the converter.
		/// </summary>
		public Vector2 Position_Offset_Tile(Physics Phy, Vector2 Offset, int Direction = 1, int Positive = 1)
		{
			Vector2 Position = Position_Offset(Phy, Offset, Direction, Positive);
			return mag.converter.Position__World__To__Tile_World(Position);
		}



		/// <summary>
		/// Zero speed keeps the given direction, and positive speed gives right. Anything else
		/// gives left, including NaN, which fails both comparisons.
		/// </summary>
		public int Speed_To_Direction(float Speed_X, int Direction)
		{
			int _Final = 0;
			if (Speed_X == 0f)
			{
				Set(ref _Final, Direction);
			}
			else if (Speed_X > 0f)
			{
				Set(ref _Final, right);
			}
			else
			{
				Set(ref _Final, left );
			}
			return _Final;
		}



		/// <summary>
		/// True when any of the four bounce flags from the last check pass is set.
		/// </summary>
		public bool Term_Border_Bounce(Physics Phy)
		{
			if (Term_Border_Bounce_Horizontal(Phy) || Term_Border_Bounce_Vertical(Phy))
			{
				return true;
			}
			return false;
		}
		public bool Term_Border_Bounce_Horizontal(Physics Phy)
		{
			if (Phy.border.left.bounce || Phy.border.right.bounce)
			{
				return true;
			}
			return false;
		}
		public bool Term_Border_Bounce_Vertical(Physics Phy)
		{
			if (Phy.border.top.bounce || Phy.border.bottom.bounce)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// True when the body is pressing into a side that is already in contact.
		/// </summary>
		public bool Term_Movement_Border_Horizontal(Physics Phy)
		{
			if ( (Phy.contact.left && Phy.speed.add.x < 0) || (Phy.contact.right && Phy.speed.add.x > 0) )
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// True when the body is pressing up into a ceiling contact or down into a floor contact.
		/// </summary>
		public bool Term_Movement_Border_Vertical(Physics Phy)
		{
			if ( (Phy.contact.top && Phy.speed.add.y > 0) || (Phy.contact.bottom && Phy.speed.add.y < 0) )
			{
				return true;
			}
			return false;
		}



		public bool Term_Contact_Liquid(Physics Phy)
		{
			if (
				Phy.contact.interacts[_Tile.interact.liquid.water]
			|| Phy.contact.interacts[_Tile.interact.liquid.lava]
			)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Entering liquid downward requires four things: not moving up, no liquid at the bottom
		/// before, none at the top now, and liquid at the bottom now. The kind is read from the
		/// centre row under the feet, at the depth recorded for the water tile id named here. If
		/// neither water nor lava matches, Type is left unchanged, yet true is still returned.
		/// </summary>
		public bool Term_Liquid_In(Physics Phy, ref int Type)
		{
			if (
				Phy.speed.add.y <= 0
			 && !Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing.prev ].bottom
			 && !Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing._new].top
			 &&  Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing._new].bottom
			)
			{
				int _Depth = _Tile.tiles[_Tile.id.nature.element.water.blue_A].depth;
				int Id = Phy.tiles[_timeing._new][tile.middle.bottom.lower].list[0].id[_Depth];
				if (mag.tile.term.Interact__Water(Id))
				{
					Set(ref Type, _interact.liquid.type.water);
				}
				else if (mag.tile.term.Interact__Lava(Id))
				{
					Set(ref Type, _interact.liquid.type.lava);
				}
				return true;
			}
			return false; 
		}

		/// <summary>
		/// Leaving upward requires moving up, liquid at the bottom before, and none at the top,
		/// bottom or centre now. The kind is read from the prev centre row under the feet at the
		/// back depth, and Type is kept when neither kind matches.
		/// </summary>
		public bool Term_Liquid_Out(Physics Phy, ref int Type)
		{
			if (
				Phy.speed.add.y > 0
			&&  Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing.prev ].bottom
			&& !Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing._new].top
			&& !Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing._new].bottom
			&& !Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing._new].middle_Upper
			)
			{
				int Id = Phy.tiles[_timeing.prev][tile.middle.bottom.lower].list[0].id[_Tile.depth.back];
				if (mag.tile.term.Interact__Water(Id))
				{
					Set(ref Type, _interact.liquid.type.water);
				}
				else if (mag.tile.term.Interact__Lava(Id))
				{
					Set(ref Type, _interact.liquid.type.lava);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads the given stage's centre row under the feet, at the water tile's depth.
		/// </summary>
		public bool Term_Middle_Under_Water(Physics Phy, int Timeing)
		{
			int _Depth = _Tile.tiles[_Tile.id.nature.element.water.blue_A].depth;
			int Id = Phy.tiles[Timeing][tile.middle.bottom.lower].list[0].id[_Depth];
			if (mag.tile.term.Interact__Water(Id))
			{
				return true;
			}
			return false;
		}

		public bool Term_Liquid_Leave(Physics Phy)
		{
			if (Term_Liquid_Leave_Horizontal(Phy) || Term_Liquid_Leave_Vertical(Phy))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// &amp;&amp; binds tighter than ||, so each line is a separate case: liquid on that side
		/// before, none now, and moving that way.
		/// </summary>
		public bool Term_Liquid_Leave_Horizontal(Physics Phy)
		{
			if (
				Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing.prev].left   && !Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing._new].left  && Phy.speed.add.x < 0 ||
				Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing.prev].right  && !Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing._new].right && Phy.speed.add.x > 0
			)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// The same pattern vertically: liquid at the top before and not now while moving up, or at
		/// the bottom before and not now while moving down.
		/// </summary>
		public bool Term_Liquid_Leave_Vertical(Physics Phy)
		{
			if (
				Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing.prev].top    && !Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing._new].top    && Phy.speed.add.y > 0 ||
				Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing.prev].bottom && !Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing._new].bottom && Phy.speed.add.y < 0
			)
			{
				return true;
			}
			return false;
		}



	/// <summary>
	/// Per-body state. margin, tiles, contact.interacts, interact.liquid and
	/// interact.conveyor.contacts stay null until _New.
	/// </summary>
	public class Physics
	{
		public int direction;
		public bool is_Covered;
		public bool is_Covered_Prev;
		public bool is_Refresh = true;

		public Position position = new Position();
		public Speed    speed    = new Speed   ();
		public Root     root     = new Root    ();
		public Collider  collider  = new Collider ();
		public Margin[] margin;
		public Border   border   = new Border  ();
		public Contact  contact  = new Contact ();
		public Tiles[][]  tiles;
		public Offset   offset   = new Offset  ();
		public Slope    slope    = new Slope   ();
		public Interact interact = new Interact();



		// World Space
		public class Position
		{
			// World Space
			public Vector2 world      = Vector2.zero;
			public Vector2 tile       = Vector2.zero;

			/// <summary>
			/// world_Prev is set by Clear_Prev, world_Check by Slope or Position_Check, and
			/// world_New and world_End by Position_New.
			/// </summary>
			public Vector2 world_Prev  = Vector2.zero;
			public Vector2 world_Check = Vector2.zero;
			public Vector2 world_New   = Vector2.zero;
			public Vector2 world_End   = Vector2.zero;
		}



		// per 1 sec
		public class Speed
		{
			/// <summary>
			/// speed.x and speed.y are changed by friction and gravity here. add is the
			/// displacement for one step, added straight to the world position by Position_Check
			/// and bounded by Speed_Limit.
			/// </summary>
			public float x;
			public float y;

			public Add add = new Add();



			public class Add
			{
				public float x;
				public float y;
			}
		}



		public class Root
		{
			public float position_Y;
			public float angle;
			public Vector2 offset = Vector2.zero;
		}



		// local position
		public class Collider
		{
			public Vector2 pivot;
			public Vector2 size;
			public int pivot_Type;



			/// <summary>
			/// Edge offsets relative to the body's position, set by Collider_Set.
			/// </summary>
			public float top;
			public float middle;
			public float bottom;
			public float left;
			public float right;



			public _Size      _size      = new _Size();
			/// <summary>
			/// Whole-tile size, truncated. These are floats holding int values, compared against
			/// int loop counters in Tiles_Get.
			/// </summary>
			public Tile_Size tile_Size = new Tile_Size();



			public class _Size
			{
				public float width;
				public float height;
			}



			public class Tile_Size
			{
				public float width;
				public float height;
			}
		}



		// local position
		public class Margin
		{
			/// <summary>
			/// World-space edges for one stage, written by Margin. left, right and middle_X are
			/// wrapped; top and bottom are not.
			/// </summary>
			public float top;
			public float bottom;
			public float left;
			public float right;
			public float middle_X;
			public float middle_Y;

			public Remain remain = new Remain();



			/// <summary>
			/// Offsets inside tiles. Zero marks an edge on a boundary, and the Opposite fields are
			/// the distance to the next boundary.
			/// </summary>
			public class Remain
			{
				public float top;
				public float bottom;
				public float left;
				public float right;

				public float middle_X;
				public float middle_X_Opposite;
				public float middle_Y;

				public float left_Opposite;
				public float right_Opposite;
			}
		}



		/// <summary>
		/// Per-side correction. value is a position written by Collide_Set and applied by
		/// Position_New when the matching offset flag is set.
		/// </summary>
		public class Border
		{
			public _Border   top    = new _Border  ();
			public _Border   bottom = new _Border  ();
			public _Border   left   = new _Border  ();
			public _Border   right  = new _Border  ();
		}

			/// <summary>
			/// bounce marks a strict approach and is set by the Bounce_ methods.
			/// </summary>
			public class _Border
			{
				public bool    bounce;
				public float value;
			}



		public class Contact
		{
			/// <summary>
			/// Per-pass contacts, set by Collide_Set and cleared by Clear_Check.
			/// </summary>
			public bool top;
			public bool bottom;
			public bool left;
			public bool right;

			public bool plane;
			public bool platform;

			/// <summary>
			/// One flag per interact kind, kept across passes until Clear_Prev clears them.
			/// </summary>
			public bool[] interacts;

			public bool bottom_Prev;
		}



		/// <summary>
		/// Tells Position_New which border values to apply.
		/// </summary>
		public class Offset
		{
			public bool top;
			public bool bottom;
			public bool left;
			public bool right;
		}



		public class Slope
		{
			/// <summary>
			/// prev is last step's movement, copied by Clear_Prev. movement marks slope handling
			/// this step, up_End marks a climb that topped out, and change marks a switch between
			/// slopes while descending.
			/// </summary>
			public bool prev;
			public bool movement;
			public bool up_End;
			public bool change;

			public _Slope left  = new _Slope();
			public _Slope right = new _Slope();
		}

			public class _Slope
			{
				public bool contact = false;

				public bool smooth  = false;
			}



		/// <summary>
		/// Entries for one probe in one stage, appended by Tiles_Get.
		/// </summary>
		public class Tiles
		{
			public List<_Tiles> list = new List<_Tiles>();
		}



		public class Interact
		{
			public Liquid[] liquid;

			public Conveyor conveyor = new Conveyor();



			public class Liquid
			{
				public Contacts[] contacts;



				public class Contacts
				{
					public bool top;
					public bool bottom;
					public bool left;
					public bool right;
					public bool middle_Upper;
				}
			}

			public class Conveyor
			{
				/// <summary>
				/// The highest speed offered this step in each direction, reset by Clear_Prev.
				/// </summary>
				public Speed speed = new Speed();

				public Contacts[]   contacts;
				/// <summary>
				/// Bottom height saved by Conveyor_Prev_Vertical for Border_Conveyor_Offset.
				/// </summary>
				public Margin    margin = new Margin();

				public bool        contact;
				public bool        is_End;



				public class Contacts
				{
					public bool up;
					public bool down;
					public bool left;
					public bool right;
				}

				public class Margin
				{
					public float y;
				}

				public class Speed
				{
					public float up;
					public float down;
					public float left;
					public float right;
				}
			}
		}
	}



	/// <summary>
	/// One probe entry. x is the unwrapped column used in edge arithmetic, x_Loop the wrapped
	/// column used to read the grids, and y the row. It also holds per-depth ids and interact rows,
	/// plus the collider flags.
	/// </summary>
	public class _Tiles
	{
		public int x;
		public int x_Loop;
		public int y;

		public int[] id  ;
		public bool[][] interacts;
		public  bool[] collider;
	}



	/// <summary>
	/// Stage indices assigned by Init__Timeing; number is the stage count.
	/// </summary>
	public class _Timeing
	{
		public int prev;
		public int check;
		public int slope;
		public int _new;

		public int number;
	}

		public class _Collider
		{
			public Pivot_Type pivot_Type = new Pivot_Type();


			public class Pivot_Type
			{
				public int bottom;
				public int middle;
			}
		}

		/// <summary>
		/// Probe indices assigned by Init__Tile. Bottom and Middle group the upper and lower
		/// variants.
		/// </summary>
		public class __Tile
		{
			public int top;

			public Bottom bottom = new Bottom();
			public int left;
			public int right;
			public Middle middle = new Middle();

			public int number;



			public class Bottom
			{
				public int upper;
				public int lower;
			}

			public class Middle
			{
				public Top    top    = new Top   ();
				public Bottom bottom = new Bottom();

				public class Top
				{
					public int upper;
					public int lower;
				}

				public class Bottom
				{
					public int upper;
					public int lower;
				}
			}
		}

		public class _Interact
		{
			public Liquid liquid = new Liquid();

			public Conveyor conveyor = new Conveyor();

			public Sit sit = new Sit();

			public Kneel kneel = new Kneel();

			public Defecate defecate = new Defecate();

			public Bed bed = new Bed();

			public Swing swing = new Swing();

			public Hide hide = new Hide();

			public Vibraphone vibraphone = new Vibraphone();

			public Drum_Kit drum_Kit = new Drum_Kit();

			public Taiko taiko = new Taiko();



			public class Liquid
			{
				public Type type = new Type();

				public Speed_Ratio speed_Ratio = new Speed_Ratio();



				public class Type
				{
					public int all;
					public int water;
					public int lava;
					public int number;
				}

				public class Speed_Ratio
				{
					/// <summary>
					/// Multipliers that Liquid_Speed_Offset applies to speed.add while in liquid.
					/// </summary>
					public readonly float x = 0.5f;
					public readonly float y = 0.3f;
				}
			}

			public class Conveyor
			{
				public Speeds speeds = new Speeds();


				public class Speeds
				{
					/// <summary>
					/// a and b are replaced in Init__Interact using the character's speed;
					/// ratio_By_Player is the factor used for b.
					/// </summary>
					public float a = 50 ;
					public float b = 100;
					public float ratio_By_Player = 0.9f;
				}
			}

			public class Sit
			{
				public readonly int position_Y_Offset = 6;
			}

			public class Kneel
			{
				public readonly int position_Y_Offset = 3;
			}

			public class Defecate
			{
				public readonly int position_Y_Offset = 4;
			}

			public class Bed
			{
				public readonly int position_Y_Offset = 6;
			}

			public class Swing
			{
				public readonly int position_Y_Offset = 3;
			}

			public class Hide
			{
				public readonly int position_Y_Offset = 5;
			}

			public class Vibraphone
			{
				public readonly int position_Y_Offset = 5;
			}

			public class Drum_Kit
			{
				public readonly int position_Y_Offset = 7;
			}

			public class Taiko
			{
				public readonly int position_Y_Offset = 3;
			}
		}

		public class _Speed
		{
			/// <summary>
			/// Just under one tile, so a step bounded by it stays under a whole tile.
			/// </summary>
			public readonly float limit = _Tile.pixel_Size - 0.1f;
		}
}
