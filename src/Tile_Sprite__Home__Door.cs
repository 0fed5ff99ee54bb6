/// <summary>
/// Picks, names and colours the sprites for door tiles: the door bell, full-size doors (standard,
/// glass-window, wood, colour, office, fire, glass, gate) and small doors. It stages everything in
/// ts. _Set sends each tile id to a handler. For placed tiles, Door_Standard and Door_Small first
/// set colliders from the tile's toggle state, then call their Set routine with Is_Slot false. The
/// Slot entry points call the same routine with state 1 and Is_Slot true. Each Set routine writes
/// sprite names, refreshes, colours, then offsets the staged objects.
/// </summary>
public class Tile_Sprite__Home__Door : MyBehaviour
{
	/// <summary>
	/// Gives access to the tile collider setters that Door_Standard and Door_Small call before
	/// drawing.
	/// </summary>
	public Manager mag;
	  /// <summary>
	  /// Staging area that every method here writes into: temp sprite names, sprites and objects,
	  /// followed by a refresh. It must be assigned before any drawing method runs.
	  /// </summary>
	  public Tile_Sprite__Manager ts;

	/// <summary>
	/// Holds the one sprite name that Door_Bell hands to ts.Sprite_Multi.
	/// </summary>
	public _Door_Bell _door_Bell = new _Door_Bell ();
	public class _Door_Bell
	{
		public readonly string sprite_Name = "Tile_Door_Bell";
	}

	public _Door _door = new _Door ();
	public class _Door
	{
		/// <summary>
		/// Units of X shift per unit of direction in Door_Position_Offset; a direction of -1 gives
		/// a shift of -5.
		/// </summary>
		public readonly float position_X_offset = 5;

		/// <summary>
		/// Base names for full-size doors. Several open-state branches append suffixes such as
		/// str_A, str_Board or str_Glass to them before refreshing.
		/// </summary>
		public Sprite_Name sprite_Name = new Sprite_Name ();
		public class Sprite_Name
		{
			public readonly string close = "Tile_Door_Close";

			/// <summary>
			/// Names for the two-layer closed look built by Door_Standard_Sprite_Close, with the
			/// door body in slot 0 and the handle in slot 1.
			/// </summary>
			public _Close _close = new _Close ();
			public class _Close
			{
				public Door door = new Door ();
				public class Door
				{
					public readonly string light = "Tile_Door_Close_Door_Light";
					public readonly string light_Glass = "Tile_Door_Close_Door_Light_Glass";
					public readonly string standard = "Tile_Door_Close_Door_Standard";
				}

				public Handle handle = new Handle ();
				public class Handle
				{
					public readonly string light_4 = "Tile_Door_Close_Handle_Light_4";
					public readonly string standard_2 = "Tile_Door_Close_Handle_Standard_2";
					public readonly string standard_4 = "Tile_Door_Close_Handle_Standard_4";
				}
			}

			/// <summary>
			/// Families A, B, E and F append a letter to this name for their single open sprite,
			/// for example standard followed by str_B.
			/// </summary>
			public readonly string standard = "Tile_Door_Standard";
			public readonly string glass_Window = "Tile_Door_Glass_Window";
			public readonly string wood = "Tile_Door_Wood";
			public readonly string chinese_Bless = "Tile_Door_Chinese_Bless";
			public readonly string _color = "Tile_Door_Color";
			public readonly string color_Glass_Window = "Tile_Door_Color_Glass_Window";
			public readonly string office = "Tile_Door_Office";
			public readonly string fire = "Tile_Door_Fire";
			public readonly string glass = "Tile_Door_Glass";
			/// <summary>
			/// The gate uses this name in both states; state 0 appends str_Close to it.
			/// </summary>
			public readonly string gate = "Tile_Door_Gate";

			/// <summary>
			/// Small doors have one name per kind. Door_Small_Set appends str_Close to slot 0 when
			/// the state is 0.
			/// </summary>
			public Small small = new Small ();
			public class Small
			{
				public readonly string standard = "Tile_Door_Small_Standard";
				public readonly string gate = "Tile_Door_Small_Gate";
			}
		}
	}

	/// <summary>
	/// Tests the bell first, then the standard range, then the small range, and the first match
	/// wins. Tiles, Depth, X and Y are forwarded only to the two door handlers, which read the
	/// toggle state and direction from Tiles[X, Y, Depth]. Any other id gets only a plain refresh
	/// of whatever ts already staged.
	/// </summary>
	public void _Set ( Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		if ( Term_Door_Bell ( Id))
			Door_Bell ( Id);
		else if ( Term_Door_Standard ( Id))
			Door_Standard ( Tiles, Depth, X, Y, I, J, Id);
		else if ( Term_Door_Small ( Id))
			Door_Small ( Tiles, Depth, X, Y, I, J, Id);
		else
			ts._Sprite_Refresh ();
	}


	public bool Term_Door_Bell ( int Id)
		{ if ( Id == _Tile.id.home.door.door_Bell) return true; return false; }

	/// <summary>
	/// Builds the bell as two sprites under one name and sets every staged sprite to white.
	/// </summary>
	public void Door_Bell ( int Id)
	{
		ts.Sprite_Multi ( Id, 2, _door_Bell.sprite_Name);

		ts._Sprite_Color_Array ( _Palette.white);
	}


	/// <summary>
	/// True for any standard or small door id; the bell id is not included.
	/// </summary>
	public bool Term_Door ( int Id)
	{
		if ( Term_Door_Standard ( Id) || Term_Door_Small ( Id)
			) return true;
		return false;
	}

	/// <summary>
	/// Groups doors for sound by two Inside_Equal ranges: from standard.a.brown_B_Light to fire,
	/// and the small standard range. Each test depends on the id constants lying between the bounds
	/// given, so an id declared outside them is not matched.
	/// </summary>
	public bool Term_Door_Sound_Standard ( int Id)
	{
		if ( MyExtension.Inside_Equal (
				Id,
				_Tile.id.home.door.standard.a.brown_B_Light,
				_Tile.id.home.door.fire)
			|| MyExtension.Inside_Equal (
				Id,
				_Tile.id.home.door.small.standard.brown_B_Light,
				_Tile.id.home.door.small.standard.grey)
			) return true;
		return false;
	}

	/// <summary>
	/// Uses the same bounds as Term_Door_Glass.
	/// </summary>
	public bool Term_Door_Sound_Glass ( int Id)
	{
		if ( MyExtension.Inside_Equal (
				Id,
				_Tile.id.home.door.glass.white,
				_Tile.id.home.door.glass.black)
			) return true;
		return false;
	}

	/// <summary>
	/// Matches both the full-size and the small gate by exact id.
	/// </summary>
	public bool Term_Door_Sound_Iron ( int Id)
	{
		if ( Id == _Tile.id.home.door.gate
			|| Id == _Tile.id.home.door.small.gate
			) return true;
		return false;
	}


	/// <summary>
	/// Acts only when the tile is placed (not a slot) and State equals on. A direction of 0 is
	/// treated as right, so the scale is never multiplied by zero. Every staged object moves by
	/// position_X_offset times the direction, then its X scale is multiplied by that same factor. A
	/// negative direction therefore both shifts and mirrors the sprites. Example: direction -1
	/// moves each object by -5 and flips its X scale.
	/// </summary>
	void Door_Position_Offset ( bool Is_Slot, int State, int Direction)
	{
		if ( !Is_Slot && State == on)
		{
			int i = Direction;
			if ( i == 0)
				i = right;

			MyBehaviour.PosAddX_Array (
				ts.temp._objects, _door.position_X_offset * i);

			MyBehaviour.ScaleMultiplyX_Array ( ts.temp._objects, i);
		}
	}

	/// <summary>
	/// Under the same placed, on-state condition, moves all staged sprites to the tiles_Front
	/// depth.
	/// </summary>
	void Door_Open_Depth ( bool Is_Slot, int State)
	{
		if ( !Is_Slot && State == on)
		{
			MyBehaviour.Sprite_Depths ( ref ts.temp.sprites, _Sprite.depth.tiles_Front);
		}
	}


	/// <summary>
	/// The widest full-size range, from the first standard A id to gate. Door_Standard_Set splits
	/// it with the narrower tests below. An id inside this range that no narrower test matches gets
	/// no sprite names there, but offset and depth still run.
	/// </summary>
	public bool Term_Door_Standard ( int Id)
	{
		if ( MyExtension.Inside_Equal (
				Id,
				_Tile.id.home.door.standard.a.brown_B_Light,
				_Tile.id.home.door.gate)
			) return true;
		return false;
	}

	/// <summary>
	/// Each narrower test below matches one family, either by a pair of bounds passed to
	/// Inside_Equal or by one exact id. Door_Standard_Set checks them in this order and takes the
	/// first that matches.
	/// </summary>
	bool Term_Door_Standard_A ( int Id)
	{
		if ( MyExtension.Inside_Equal (
				Id,
				_Tile.id.home.door.standard.a.brown_B_Light,
				_Tile.id.home.door.standard.a.grey)
			) return true;
		return false;
	}

	/// <summary>
	/// Family B has a single id, so exact equality is enough.
	/// </summary>
	bool Term_Door_Standard_B ( int Id)
	{
		if ( Id == _Tile.id.home.door.standard.b.brown_B_Light) return true;
		return false;
	}

	bool Term_Door_Standard_C ( int Id)
	{
		if ( MyExtension.Inside_Equal (
				Id,
				_Tile.id.home.door.standard.c.brown_B_Middle,
				_Tile.id.home.door.standard.c.black)
			) return true;
		return false;
	}

	bool Term_Door_Standard_D ( int Id)
	{
		if ( MyExtension.Inside_Equal (
				Id,
				_Tile.id.home.door.standard.d.brown_B_Middle,
				_Tile.id.home.door.standard.d.white)
			) return true;
		return false;
	}

	bool Term_Door_Standard_E ( int Id)
	{
		if ( Id == _Tile.id.home.door.standard.e.brown_B_Middle) return true;
		return false;
	}

	bool Term_Door_Standard_F ( int Id)
	{
		if ( Id == _Tile.id.home.door.standard.f.brown_B_Middle) return true;
		return false;
	}

	/// <summary>
	/// The glass-window families A to E each use their own bounds; their lower bound is
	/// brown_B_Middle or brown_B_Dark depending on the family.
	/// </summary>
	bool Term_Door_Glass_Window_A ( int Id)
	{
		if ( MyExtension.Inside_Equal (
				Id,
				_Tile.id.home.door.glass_Window.a.brown_B_Middle,
				_Tile.id.home.door.glass_Window.a.black)
			) return true;
		return false;
	}

	bool Term_Door_Glass_Window_B ( int Id)
	{
		if ( MyExtension.Inside_Equal (
				Id,
				_Tile.id.home.door.glass_Window.b.brown_B_Dark,
				_Tile.id.home.door.glass_Window.b.black)
			) return true;
		return false;
	}

	bool Term_Door_Glass_Window_C ( int Id)
	{
		if ( MyExtension.Inside_Equal (
				Id,
				_Tile.id.home.door.glass_Window.c.brown_B_Middle,
				_Tile.id.home.door.glass_Window.c.black)
			) return true;
		return false;
	}

	bool Term_Door_Glass_Window_D ( int Id)
	{
		if ( MyExtension.Inside_Equal (
				Id,
				_Tile.id.home.door.glass_Window.d.brown_B_Dark,
				_Tile.id.home.door.glass_Window.d.black)
			) return true;
		return false;
	}

	bool Term_Door_Glass_Window_E ( int Id)
	{
		if ( MyExtension.Inside_Equal (
				Id,
				_Tile.id.home.door.glass_Window.e.brown_B_Dark,
				_Tile.id.home.door.glass_Window.e.black)
			) return true;
		return false;
	}

	bool Term_Door_Wood ( int Id)
	{
		if ( MyExtension.Inside_Equal (
				Id,
				_Tile.id.home.door.wood.brown_B_Middle,
				_Tile.id.home.door.wood.brown_A_Middle)
			) return true;
		return false;
	}

	bool Term_Door_Chinese_Bless ( int Id)
		{ if ( Id == _Tile.id.home.door.chinese_Bless) return true; return false; }

	bool Term_Door_Color ( int Id)
	{
		if ( MyExtension.Inside_Equal (
				Id,
				_Tile.id.home.door._color.white,
				_Tile.id.home.door._color.grey)
			) return true;
		return false;
	}

	bool Term_Door_Color_Glass_Window ( int Id)
	{
		if ( MyExtension.Inside_Equal (
				Id,
				_Tile.id.home.door.color_Glass_Window.white,
				_Tile.id.home.door.color_Glass_Window.blue_B)
			) return true;
		return false;
	}

	bool Term_Door_Office ( int Id)
	{
		if ( MyExtension.Inside_Equal (
				Id,
				_Tile.id.home.door.office.grey_Light,
				_Tile.id.home.door.office.white)
			) return true;
		return false;
	}

	bool Term_Door_Fire ( int Id)
		{ if ( Id == _Tile.id.home.door.fire) return true; return false; }

	bool Term_Door_Glass ( int Id)
	{
		if ( MyExtension.Inside_Equal (
				Id,
				_Tile.id.home.door.glass.white,
				_Tile.id.home.door.glass.black)
			) return true;
		return false;
	}

	bool Term_Door_Gate ( int Id)
		{ if ( Id == _Tile.id.home.door.gate) return true; return false; }

	/// <summary>
	/// Resets ts to two sprites for Id, puts the door body in slot 0 and the handle in slot 1, and
	/// refreshes both. Callers then pass two colours, body first and handle second, so they depend
	/// on this slot order.
	/// </summary>
	void Door_Standard_Sprite_Close ( int Id, string Sprite_Name_Door, string Sprite_Name_Handle)
	{
		ts.Tile_Reset_Multi ( Id, 2);

		ts._Set_Sprite_Name ( Sprite_Name_Door, 0);
		ts._Set_Sprite_Name ( Sprite_Name_Handle, 1);
		ts._Sprites_Refresh ();
	}

	/// <summary>
	/// State 0 makes the tile solid through toggle.Collider. Any other state sets the tile to
	/// platform and the cell at Y - 1 to empty, both directly through Collider_Set. Drawing then
	/// uses Is_Slot false, so the offset and front depth can apply.
	/// </summary>
	void Door_Standard ( Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		if ( Tiles[X, Y, Depth].toggle.state == 0)
		{
			mag.tile.toggle.Collider ( X, Y, Depth, _Tile.collider.solid);
		}
		else
		{
			mag.tile.Collider_Set ( X, Y, Depth, _Tile.collider.platform);
			mag.tile.Collider_Set ( X, Y - 1, Depth, _Tile.collider.empty);
		}
		
		Door_Standard_Set ( Id, Tiles[X, Y, Depth].toggle.state, Tiles[X, Y, Depth].toggle.direction, false);
	}

	/// <summary>
	/// Preview path: always draws state 1 facing right with Is_Slot true, so Door_Position_Offset
	/// and Door_Open_Depth leave the sprites unchanged.
	/// </summary>
	public void Door_Standard_Slot ( int Id)
		{ Door_Standard_Set ( Id, 1, right); }
	/// <summary>
	/// In each family, state 0 builds the closed body-and-handle pair through
	/// Door_Standard_Sprite_Close, and any other state stages that family's open sprites. Colours
	/// always follow the refresh of names. Offset and depth run after the whole chain, even when no
	/// family matched.
	/// </summary>
	void Door_Standard_Set ( int Id, int State, int Direction, bool Is_Slot = true)
	{
		if ( Term_Door_Standard_A ( Id))
		{
			if ( State == 0)
			{
				Door_Standard_Sprite_Close ( Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_2);

				// Closed A: each id picks a body shade and a handle shade, for example
				// brown_B_Light gets brown b 2 on the body and b 4 on the handle.
				if ( Id == _Tile.id.home.door.standard.a.brown_B_Light)
					ts._Sprite_Color ( _Palette._brown.b._2, _Palette._brown.b._4);
				else if ( Id == _Tile.id.home.door.standard.a.brown_A_Light)
					ts._Sprite_Color ( _Palette._brown.a._2, _Palette._brown.a._4);
				else if ( Id == _Tile.id.home.door.standard.a.grey)
					ts._Sprite_Color ( _Palette._grey._60, _Palette._grey._85);
			}
			else
			{
				// Open A sets only slot 0 to standard plus str_A, so a single colour follows.
				ts._Set_Sprite_Name ( _door.sprite_Name.standard + str_A, 0);
				ts._Sprite_Refresh ();

				if ( Id == _Tile.id.home.door.standard.a.brown_B_Light)
					ts._Sprite_Color ( _Palette._brown.b._2);
				else if ( Id == _Tile.id.home.door.standard.a.brown_A_Light)
					ts._Sprite_Color ( _Palette._brown.a._2);
				else if ( Id == _Tile.id.home.door.standard.a.grey)
					ts._Sprite_Color ( _Palette._grey._60);
			}
		}
		else if ( Term_Door_Standard_B ( Id))
		{
			if ( State == 0)
			{
				Door_Standard_Sprite_Close ( Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_2);

				if ( Id == _Tile.id.home.door.standard.b.brown_B_Light)
					ts._Sprite_Color ( _Palette._brown.b._2, _Palette._brown.b._4);
			}
			else
			{
				ts._Set_Sprite_Name ( _door.sprite_Name.standard + str_B, 0);
				ts._Sprite_Refresh ();

				if ( Id == _Tile.id.home.door.standard.b.brown_B_Light)
					ts._Sprite_Color ( _Palette._brown.b._2);
			}
		}
		else if ( Term_Door_Standard_C ( Id))
		{
			if ( State == 0)
			{
				// C closes with handle standard_4 rather than standard_2.
				Door_Standard_Sprite_Close ( Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_4);

				if ( Id == _Tile.id.home.door.standard.c.brown_B_Middle)
					ts._Sprite_Color ( _Palette._brown.b._3, _Palette._grey._30);
				else if ( Id == _Tile.id.home.door.standard.c.black)
					ts._Sprite_Color ( _Palette._grey._85, _Palette._grey._30);
			}
			else
			{
				// Open C stages two sprites that both start from standard plus str_C; the += then
				// appends str_Board to slot 0 and str_Handle to slot 1.
				ts.Tile_Reset_Multi ( Id, 2, _door.sprite_Name.standard + str_C, false);
				ts.temp.sprite_Names[0] += str_Board;
				ts.temp.sprite_Names[1] += str_Handle;
				ts._Sprites_Refresh ();

				if ( Id == _Tile.id.home.door.standard.c.brown_B_Middle)
					ts._Sprite_Color ( _Palette._brown.b._3, _Palette._grey._30);
				else if ( Id == _Tile.id.home.door.standard.c.black)
					ts._Sprite_Color ( _Palette._grey._85, _Palette._grey._30);
			}
		}
		else if ( Term_Door_Standard_D ( Id))
		{
			if ( State == 0)
			{
				Door_Standard_Sprite_Close ( Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_2);

				if ( Id == _Tile.id.home.door.standard.d.brown_B_Middle)
					ts._Sprite_Color ( _Palette._brown.b._2, _Palette._brown.b._4);
				else if ( Id == _Tile.id.home.door.standard.d.brown_B_Dark)
					ts._Sprite_Color ( _Palette._brown.b._4, _Palette._grey._50);
				else if ( Id == _Tile.id.home.door.standard.d.black)
					ts._Sprite_Color ( _Palette._grey._85, _Palette._grey._50);
				else if ( Id == _Tile.id.home.door.standard.d.white)
					ts._Sprite_Color ( _Palette._grey._5, _Palette._grey._50);
			}
			else
			{
				ts.Tile_Reset_Multi ( Id, 2, _door.sprite_Name.standard + str_D, false);
				ts.temp.sprite_Names[0] += str_Board;
				ts.temp.sprite_Names[1] += str_Handle;
				ts._Sprites_Refresh ();

				// Open D shades differ from closed D, for example brown_B_Middle has a brown b 3
				// handle when open but b 4 when closed.
				if ( Id == _Tile.id.home.door.standard.d.brown_B_Middle)
					ts._Sprite_Color ( _Palette._brown.b._2, _Palette._brown.b._3);
				else if ( Id == _Tile.id.home.door.standard.d.brown_B_Dark)
					ts._Sprite_Color ( _Palette._brown.b._4, _Palette._grey._30);
				else if ( Id == _Tile.id.home.door.standard.d.black)
					ts._Sprite_Color ( _Palette._grey._85, _Palette._grey._30);
				else if ( Id == _Tile.id.home.door.standard.d.white)
					ts._Sprite_Color ( _Palette._grey._5, _Palette._grey._30);
			}
		}
		else if ( Term_Door_Standard_E ( Id))
		{
			if ( State == 0)
			{
				Door_Standard_Sprite_Close ( Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_2);

				if ( Id == _Tile.id.home.door.standard.e.brown_B_Middle)
					ts._Sprite_Color ( _Palette._brown.b._3, _Palette._brown.b._5);
			}
			else
			{
				// Open E sets one sprite name and passes no colour.
				ts._Set_Sprite_Name ( _door.sprite_Name.standard + str_E, 0);
				ts._Sprite_Refresh ();
			}
		}
		else if ( Term_Door_Standard_F ( Id))
		{
			if ( State == 0)
			{
				Door_Standard_Sprite_Close ( Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_4);

				if ( Id == _Tile.id.home.door.standard.f.brown_B_Middle)
					ts._Sprite_Color ( _Palette._brown.b._3, _Palette._brown.b._5);
			}
			else
			{
				// Open F, like E, sets one name and no colour.
				ts._Set_Sprite_Name ( _door.sprite_Name.standard + str_F, 0);
				ts._Sprite_Refresh ();
			}
		}
		else if ( Term_Door_Glass_Window_A ( Id))
		{
			if ( State == 0)
			{
				Door_Standard_Sprite_Close ( Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_4);

				if ( Id == _Tile.id.home.door.glass_Window.a.brown_B_Middle)
					ts._Sprite_Color ( _Palette._brown.b._3, _Palette._brown.b._5);
				else if ( Id == _Tile.id.home.door.glass_Window.a.black)
					ts._Sprite_Color ( _Palette._grey._85, _Palette._grey._50);
			}
			else
			{
				// Open glass windows use three slots: board, handle and glass. After the body and
				// handle colours, slot 2 is set to white.
				ts.Tile_Reset_Multi ( Id, 3, _door.sprite_Name.glass_Window + str_A, false);
				ts.temp.sprite_Names[0] += str_Board;
				ts.temp.sprite_Names[1] += str_Handle;
				ts.temp.sprite_Names[2] += str_Glass;
				ts._Sprites_Refresh ();

				if ( Id == _Tile.id.home.door.glass_Window.a.brown_B_Middle)
					ts._Sprite_Color ( _Palette._brown.b._3, _Palette._grey._30);
				else if ( Id == _Tile.id.home.door.glass_Window.a.black)
					ts._Sprite_Color ( _Palette._grey._85, _Palette._grey._30);

				// The second argument selects slot 2, the glass layer named just above.
				ts._Sprite_Color ( _Palette.white, 2);
			}
		}
		else if ( Term_Door_Glass_Window_B ( Id))
		{
			if ( State == 0)
			{
				Door_Standard_Sprite_Close ( Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_4);

				if ( Id == _Tile.id.home.door.glass_Window.b.brown_B_Dark)
					ts._Sprite_Color ( _Palette._brown.b._4, _Palette._grey._50);
				else if ( Id == _Tile.id.home.door.glass_Window.b.black)
					ts._Sprite_Color ( _Palette._grey._85, _Palette._grey._50);
			}
			else
			{
				ts.Tile_Reset_Multi ( Id, 3, _door.sprite_Name.glass_Window + str_B, false);
				ts.temp.sprite_Names[0] += str_Board;
				ts.temp.sprite_Names[1] += str_Handle;
				ts.temp.sprite_Names[2] += str_Glass;
				ts._Sprites_Refresh ();

				if ( Id == _Tile.id.home.door.glass_Window.b.brown_B_Dark)
					ts._Sprite_Color ( _Palette._brown.b._4, _Palette._grey._50);
				else if ( Id == _Tile.id.home.door.glass_Window.b.black)
					ts._Sprite_Color ( _Palette._grey._85, _Palette._grey._50);

				ts._Sprite_Color ( _Palette.white, 2);
			}
		}
		else if ( Term_Door_Glass_Window_C ( Id))
		{
			if ( State == 0)
			{
				Door_Standard_Sprite_Close ( Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_4);

				if ( Id == _Tile.id.home.door.glass_Window.c.brown_B_Middle)
					ts._Sprite_Color ( _Palette._brown.b._3, _Palette._brown.b._5);
				else if ( Id == _Tile.id.home.door.glass_Window.c.black)
					ts._Sprite_Color ( _Palette._grey._85, _Palette._grey._50);
			}
			else
			{
				ts.Tile_Reset_Multi ( Id, 3, _door.sprite_Name.glass_Window + str_C, false);
				ts.temp.sprite_Names[0] += str_Board;
				ts.temp.sprite_Names[1] += str_Handle;
				ts.temp.sprite_Names[2] += str_Glass;
				ts._Sprites_Refresh ();

				if ( Id == _Tile.id.home.door.glass_Window.c.brown_B_Middle)
					ts._Sprite_Color ( _Palette._brown.b._3, _Palette._brown.b._5);
				else if ( Id == _Tile.id.home.door.glass_Window.c.black)
					ts._Sprite_Color ( _Palette._grey._85, _Palette._grey._50);

				ts._Sprite_Color ( _Palette.white, 2);
			}
		}
		else if ( Term_Door_Glass_Window_D ( Id))
		{
			if ( State == 0)
			{
				Door_Standard_Sprite_Close ( Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_2);

				if ( Id == _Tile.id.home.door.glass_Window.d.brown_B_Dark)
					ts._Sprite_Color ( _Palette._brown.b._4, _Palette._grey._50);
				else if ( Id == _Tile.id.home.door.glass_Window.d.black)
					ts._Sprite_Color ( _Palette._grey._85, _Palette._grey._50);
			}
			else
			{
				ts.Tile_Reset_Multi ( Id, 3, _door.sprite_Name.glass_Window + str_D, false);
				ts.temp.sprite_Names[0] += str_Board;
				ts.temp.sprite_Names[1] += str_Handle;
				ts.temp.sprite_Names[2] += str_Glass;
				ts._Sprites_Refresh ();

				if ( Id == _Tile.id.home.door.glass_Window.d.brown_B_Dark)
					ts._Sprite_Color ( _Palette._brown.b._4, _Palette._grey._30);
				else if ( Id == _Tile.id.home.door.glass_Window.d.black)
					ts._Sprite_Color ( _Palette._grey._85, _Palette._grey._30);

				ts._Sprite_Color ( _Palette.white, 2);
			}
		}
		else if ( Term_Door_Glass_Window_E ( Id))
		{
			if ( State == 0)
			{
				Door_Standard_Sprite_Close ( Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_4);

				if ( Id == _Tile.id.home.door.glass_Window.e.brown_B_Dark)
					ts._Sprite_Color ( _Palette._brown.b._4, _Palette._grey._50);
				else if ( Id == _Tile.id.home.door.glass_Window.e.black)
					ts._Sprite_Color ( _Palette._grey._85, _Palette._grey._50);
			}
			else
			{
				ts.Tile_Reset_Multi ( Id, 3, _door.sprite_Name.glass_Window + str_E, false);
				ts.temp.sprite_Names[0] += str_Board;
				ts.temp.sprite_Names[1] += str_Handle;
				ts.temp.sprite_Names[2] += str_Glass;
				ts._Sprites_Refresh ();

				if ( Id == _Tile.id.home.door.glass_Window.e.brown_B_Dark)
					ts._Sprite_Color ( _Palette._brown.b._4, _Palette._grey._50);
				else if ( Id == _Tile.id.home.door.glass_Window.e.black)
					ts._Sprite_Color ( _Palette._grey._85, _Palette._grey._50);

				ts._Sprite_Color ( _Palette.white, 2);
			}
		}
		else if ( Term_Door_Wood ( Id))
		{
			if ( State == 0)
			{
				Door_Standard_Sprite_Close ( Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_4);

				if ( Id == _Tile.id.home.door.wood.brown_B_Middle)
					ts._Sprite_Color ( _Palette._brown.b._3, _Palette._grey._85);
				else if ( Id == _Tile.id.home.door.wood.brown_A_Middle)
					ts._Sprite_Color ( _Palette._brown.a._3, _Palette._grey._85);
			}
			else
			{
				// Open wood builds its board and handle names from wood with no letter suffix.
				ts.Tile_Reset_Multi ( Id, 2, _door.sprite_Name.wood, false);
				ts.temp.sprite_Names[0] += str_Board;
				ts.temp.sprite_Names[1] += str_Handle;
				ts._Sprites_Refresh ();

				if ( Id == _Tile.id.home.door.wood.brown_B_Middle)
					ts._Sprite_Color ( _Palette._brown.b._3, _Palette._grey._85);
				else if ( Id == _Tile.id.home.door.wood.brown_A_Middle)
					ts._Sprite_Color ( _Palette._brown.a._3, _Palette._grey._85);
			}
		}
		else if ( Term_Door_Chinese_Bless ( Id))
		{
			if ( State == 0)
			{
				Door_Standard_Sprite_Close ( Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_2);

				if ( Id == _Tile.id.home.door.chinese_Bless)
					ts._Sprite_Color ( _Palette._brown.b._2, _Palette._grey._30);
			}
			else
			{
				// Open chinese_Bless uses one sprite and no colour call.
				ts._Set_Sprite_Name ( _door.sprite_Name.chinese_Bless, 0);
				ts._Sprite_Refresh ();
			}
		}
		else if ( Term_Door_Color ( Id))
		{
			if ( State == 0)
			{
				Door_Standard_Sprite_Close ( Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_2);

				// Closed colour doors set the handle in slot 1 to grey 30 before the shared shade
				// below.
				ts._Sprite_Color ( _Palette._grey._30, 1);
			}
			else
			{
				ts.Tile_Reset_Multi ( Id, 2, _door.sprite_Name._color, false);
				ts.temp.sprite_Names[0] += str_Board;
				ts.temp.sprite_Names[1] += str_Handle;
				ts._Sprites_Refresh ();

				ts._Sprite_Color ( _Palette.white, 1);
			}

			// Runs after the state branch in both states, so each id keeps the same shade open or
			// closed; for example red always gets _red._2_5.
			if ( Id == _Tile.id.home.door._color.white)
				ts._Sprite_Color ( _Palette.white);
			else if ( Id == _Tile.id.home.door._color.red)
				ts._Sprite_Color ( _Palette._red._2_5);
			else if ( Id == _Tile.id.home.door._color.orange_A)
				ts._Sprite_Color ( _Palette._orange.a._2_5);
			else if ( Id == _Tile.id.home.door._color.orange_B)
				ts._Sprite_Color ( _Palette._orange.b._2_75);
			else if ( Id == _Tile.id.home.door._color.yellow)
				ts._Sprite_Color ( _Palette._yellow._3);
			else if ( Id == _Tile.id.home.door._color.green_A)
				ts._Sprite_Color ( _Palette._green.a._3);
			else if ( Id == _Tile.id.home.door._color.green_B)
				ts._Sprite_Color ( _Palette._green.b._3);
			else if ( Id == _Tile.id.home.door._color.greenblue)
				ts._Sprite_Color ( _Palette._greenblue._2);
			else if ( Id == _Tile.id.home.door._color.blue_A)
				ts._Sprite_Color ( _Palette._blue.a._2_5);
			else if ( Id == _Tile.id.home.door._color.blue_B)
				ts._Sprite_Color ( _Palette._blue.b._2_5);
			else if ( Id == _Tile.id.home.door._color.purple_B)
				ts._Sprite_Color ( _Palette._purple.b._2_25);
			else if ( Id == _Tile.id.home.door._color.pink_A)
				ts._Sprite_Color ( _Palette._pink.a._1_75);
			else if ( Id == _Tile.id.home.door._color.brown_B)
				ts._Sprite_Color ( _Palette._brown.b._2_5);
			else if ( Id == _Tile.id.home.door._color.black)
				ts._Sprite_Color ( _Palette._grey._85);
			else if ( Id == _Tile.id.home.door._color.grey)
				ts._Sprite_Color ( _Palette._grey._50);
		}
		else if ( Term_Door_Color_Glass_Window ( Id))
		{
			if ( State == 0)
			{
				Door_Standard_Sprite_Close ( Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_4);

				// Closed colour-glass doors give the handle slot 1 grey 30, as colour doors do.
				ts._Sprite_Color ( _Palette._grey._30, 1);
			}
			else
			{
				ts.Tile_Reset_Multi ( Id, 3, _door.sprite_Name.color_Glass_Window, false);
				ts.temp.sprite_Names[0] += str_Board;
				ts.temp.sprite_Names[1] += str_Handle;
				ts.temp.sprite_Names[2] += str_Glass;
				ts._Sprites_Refresh ();

				ts._Sprite_Color ( _Palette._grey._30, _Palette.white, 1);
			}

			// As with colour doors, the shade comes from the id after the state branch, for all
			// four ids.
			if ( Id == _Tile.id.home.door.color_Glass_Window.white)
				ts._Sprite_Color ( _Palette.white);
			else if ( Id == _Tile.id.home.door.color_Glass_Window.red)
				ts._Sprite_Color ( _Palette._red._2_5);
			else if ( Id == _Tile.id.home.door.color_Glass_Window.green_B)
				ts._Sprite_Color ( _Palette._green.b._3);
			else if ( Id == _Tile.id.home.door.color_Glass_Window.blue_B)
				ts._Sprite_Color ( _Palette._blue.b._2_5);
		}
		else if ( Term_Door_Office ( Id))
		{
			if ( State == 0)
			{
				Door_Standard_Sprite_Close ( Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_2);

				if ( Id == _Tile.id.home.door.office.grey_Light)
					ts._Sprite_Color ( _Palette._grey._15, _Palette._grey._50);
				else if ( Id == _Tile.id.home.door.office.white)
					ts._Sprite_Color ( _Palette.white, _Palette._grey._30);
			}
			else
			{
				// Open office doors use board and glass, with no handle, so slot 1 here is the
				// glass that is whitened below.
				ts.Tile_Reset_Multi ( Id, 2, _door.sprite_Name.office, false);
				ts.temp.sprite_Names[0] += str_Board;
				ts.temp.sprite_Names[1] += str_Glass;
				ts._Sprites_Refresh ();

				if ( Id == _Tile.id.home.door.office.grey_Light)
					ts._Sprite_Color ( _Palette._grey._15);
				else if ( Id == _Tile.id.home.door.office.white)
					ts._Sprite_Color ( _Palette.white);

				ts._Sprite_Color ( _Palette.white, 1);
			}
		}
		else if ( Term_Door_Fire ( Id))
		{
			if ( State == 0)
			{
				Door_Standard_Sprite_Close ( Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_2);

				if ( Id == _Tile.id.home.door.fire)
					ts._Sprite_Color ( _Palette._grey._15, _Palette._grey._50);
			}
			else
			{
				ts._Set_Sprite_Name ( _door.sprite_Name.fire, 0);
				ts._Sprite_Refresh ();
			}
		}
		else if ( Term_Door_Glass ( Id))
		{
			if ( State == 0)
			{
				Door_Standard_Sprite_Close ( Id, _door.sprite_Name._close.door.light_Glass, _door.sprite_Name._close.handle.light_4);

				if ( Id == _Tile.id.home.door.glass.white)
					ts._Sprite_Color ( _Palette.white, _Palette.white);
				else if ( Id == _Tile.id.home.door.glass.black)
					ts._Sprite_Color ( _Palette._grey._85, _Palette.white);
			}
			else
			{
				// Open glass doors name slot 0 with str_Border rather than str_Board. Black uses
				// grey 95 when open but grey 85 when closed.
				ts.Tile_Reset_Multi ( Id, 2, _door.sprite_Name.glass, false);
				ts.temp.sprite_Names[0] += str_Border;
				ts.temp.sprite_Names[1] += str_Glass;
				ts._Sprites_Refresh ();

				if ( Id == _Tile.id.home.door.glass.white)
					ts._Sprite_Color ( _Palette.white);
				else if ( Id == _Tile.id.home.door.glass.black)
					ts._Sprite_Color ( _Palette._grey._95);

				ts._Sprite_Color ( _Palette.white, 1);
			}
		}
		else if ( Term_Door_Gate ( Id))
		{
			if ( State == 0)
			{
				// Gates make no colour call in either state, only a name and a refresh.
				ts._Set_Sprite_Name ( _door.sprite_Name.gate + str_Close, 0);
			}
			else
			{
				ts._Set_Sprite_Name ( _door.sprite_Name.gate, 0);
			}

			ts._Sprite_Refresh ();
		}

		// Runs last so that the offset and depth act on the objects and sprites already staged by
		// the branch above.
		Door_Position_Offset ( Is_Slot, State, Direction);
		Door_Open_Depth ( Is_Slot, State);
	}


	/// <summary>
	/// Small range from the first small standard id to small gate, relying on the ids between them
	/// being small doors.
	/// </summary>
	public bool Term_Door_Small ( int Id)
	{
		if ( MyExtension.Inside_Equal (
				Id,
				_Tile.id.home.door.small.standard.brown_B_Light,
				_Tile.id.home.door.small.gate)
			) return true;
		return false;
	}

	bool Term_Door_Small_Standard ( int Id)
	{
		if ( MyExtension.Inside_Equal (
				Id,
				_Tile.id.home.door.small.standard.brown_B_Light,
				_Tile.id.home.door.small.standard.grey)
			) return true;
		return false;
	}

	/// <summary>
	/// State 0 is solid and any other state is platform, both through toggle.Collider. Unlike
	/// Door_Standard, no neighbouring cell is changed.
	/// </summary>
	void Door_Small ( Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		if ( Tiles[X, Y, Depth].toggle.state == 0)
			mag.tile.toggle.Collider ( X, Y, Depth, _Tile.collider.solid);
		else
			mag.tile.toggle.Collider ( X, Y, Depth, _Tile.collider.platform);
		
		Door_Small_Set ( Id, Tiles[X, Y, Depth].toggle.state, Tiles[X, Y, Depth].toggle.direction, false);
	}

	/// <summary>
	/// Preview path: state 1 facing right with Is_Slot true, so the offset is skipped.
	/// </summary>
	public void Door_Small_Slot ( int Id)
		{ Door_Small_Set ( Id, 1, right); }
	/// <summary>
	/// Sets the name and colour by id, adds the closed suffix if needed, then refreshes. Colour is
	/// set before the refresh, and no depth change is made; only the position offset runs.
	/// </summary>
	void Door_Small_Set ( int Id, int State, int Direction, bool Is_Slot = true)
	{
		if ( Term_Door_Small_Standard ( Id))
		{
			ts._Set_Sprite_Name ( _door.sprite_Name.small.standard, 0);

			if ( Id == _Tile.id.home.door.small.standard.brown_B_Light)
				ts._Sprite_Color ( _Palette._brown.b._2);
			else if ( Id == _Tile.id.home.door.small.standard.brown_A_Light)
				ts._Sprite_Color ( _Palette._brown.a._2);
			else if ( Id == _Tile.id.home.door.small.standard.grey)
				ts._Sprite_Color ( _Palette._grey._60);
		}
		else if ( Id == _Tile.id.home.door.small.gate)
		{
			ts._Set_Sprite_Name ( _door.sprite_Name.small.gate, 0);

			ts._Sprite_Color ( _Palette.white);
		}

		// The suffix is appended to slot 0's name, turning small standard into small standard plus
		// str_Close for a closed door.
		if ( State == 0)
		{
			ts._String_Add ( str_Close, 0);
		}

		ts._Sprite_Refresh ();

		Door_Position_Offset ( Is_Slot, State, Direction);
	}
}
