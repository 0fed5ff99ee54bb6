/*
 * Picks, names and colours the sprites for nature tiles: land planes and slopes, trees, wood,
 * grass, water, lava, cloud and fire. The choice comes from a tile id and its neighbours in the
 * Tiles grid. _Set is the entry point. It tests the id against a fixed order of Term__ predicates
 * and hands the tile to one builder, which then resets or names sprites on ts, appends suffixes,
 * refreshes them and tints them. All builders share scratch state in ts.temp: same-neighbour
 * flags, slope codes, shadow depth and brightness, and the sprite name array. Within one call, the
 * neighbour check therefore runs before the naming and colour steps that read those flags. Land
 * planes and liquids darken by a shadow depth counted from the surrounding tiles; this depth is
 * cached on the tile for animation passes, and Init must run before fire tiles are coloured.
 */
using UnityEngine;

/// <summary>
/// Derives from MyBehaviour, whose str_ name fragments and static helpers such as Set, True, Zero
/// and String_Add_Array are used unqualified throughout.
/// </summary>
public class Tile_Sprite__Nature__Element : MyBehaviour {

	/// <summary>
	/// World queries come through mag.tile: Inside_World_Y, world_Size.horizon and
	/// Inside_Container.
	/// </summary>
	public Manager mag;
	/// <summary>
	/// Does all sprite work, and its ts.temp fields are the scratch every builder writes and reads.
	/// Shadow depth and the fire effect flag are the values this class writes back onto tiles.
	/// </summary>
	public Tile_Sprite__Manager ts;

	/// <summary>
	/// Brightness lost per shadow step: shadow_Float = 1 - 0.075 * depth. A land plane reaches at
	/// most depth 3, giving 0.775; a liquid with the default check depth 4 can reach 0.7.
	/// </summary>
	private const float color_Offset = 0.075f;

	//------------------------------

	public _Land _land = new _Land ();
	/// <summary>
	/// These single-field holders, from _Land to _Cloud, carry the base sprite name a builder
	/// starts from before appending suffixes.
	/// </summary>
	public class _Land {
		public readonly string sprite_Name = "Tile_Land";
	}

	//------------------------------

	public _Tree _tree = new _Tree ();
	public class _Tree {
		public readonly string sprite_Name = "Tile_Tree";
	}

	//------------------------------

	public _Wood _wood = new _Wood ();
	public class _Wood {
		public readonly string sprite_Name = "Tile_Wood";
	}

	//------------------------------

	public _Grass _grass = new _Grass ();
	public class _Grass {
		public readonly string sprite_Name = "Tile_Grass";
	}

	//------------------------------

	public _Water _water = new _Water ();
	public class _Water {
		public readonly string sprite_Name = "Tile_Water";
	}

	//------------------------------

	public _Lava _lava = new _Lava ();
	public class _Lava {
		public readonly string sprite_Name = "Tile_Lava";
	}

	//------------------------------

	public _Cloud _cloud = new _Cloud ();
	public class _Cloud {
		public readonly string sprite_Name = "Tile_Cloud";
	}

	//------------------------------

	public _Fire _fire = new _Fire ();
	public class _Fire {
		public readonly string sprite_Name = "Tile_Fire";
		//------------------------------
		public Id id = new Id ();
		/// <summary>
		/// Colour ids passed to Fire__Color. yellow has no initializer, so it is 0, which keeps the
		/// five ids 0 to 4 distinct.
		/// </summary>
		public class Id {
			public readonly int yellow;
			public readonly int red = 1;
			public readonly int green = 2;
			public readonly int blue = 3;
			public readonly int purple = 4;
		}
		//------------------------------
		public _Color _color = new _Color ();
		/// <summary>
		/// Per-colour entries, left at default Color values until Init runs Fire__Init__Color.
		/// </summary>
		public class _Color {
			public _Fire_Color yellow = new _Fire_Color ();
			public _Fire_Color red = new _Fire_Color ();
			public _Fire_Color green = new _Fire_Color ();
			public _Fire_Color blue = new _Fire_Color ();
			public _Fire_Color purple = new _Fire_Color ();
		}
	}

	/// <summary>
	/// One fire colour. front is paired with one of the two back tints, which Fire__Color_ picks by
	/// animation step.
	/// </summary>
	public class _Fire_Color {
		public Color front;
		public Back back = new Back ();
		public class Back {
			public Color _1;
			public Color _2;
		}
	}

	//------------------------------

	public void _Set (Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id, bool Is_Animation) {


		// Tests run in this order and the first match wins, so an id accepted by two predicates
		// goes to the earlier branch. Grass is built from the id alone, and Is_Animation reaches
		// only the builders that cache a shadow depth. An id matching none of the tests still gets
		// ts._Sprite_Refresh.
		if (Term__Land__Plane (Id)) {
			Land__Plane (Tiles, Depth, X, Y, I, J, Id, Is_Animation);
		}
		else if (Term__Land__Slope__Left (Id)) {
			Land__Slope__Left (Tiles, Depth, X, Y, I, J, Id);
		}
		else if (Term__Land__Slope__Right (Id)) {
			Land__Slope__Right (Tiles, Depth, X, Y, I, J, Id);
		}
		else if (Term__Tree (Id)) {
			Tree (Tiles, Depth, X, Y, I, J, Id);
		}
		else if (Term__Wood_A__Single (Id)) {
			Wood_A__Single (Tiles, Depth, X, Y, I, J, Id);
		}
		else if (Term__Wood_A__Double (Id)) {
			Wood_A__Double (Tiles, Depth, X, Y, I, J, Id);
		}
		else if (Term__Wood_B (Id)) {
			Wood_B (Tiles, Depth, X, Y, I, J, Id);
		}
		else if (Term__Grass (Id)) {
			Grass (Id);
		}
		else if (Term__Water (Id)) {
			Water (Tiles, Depth, X, Y, I, J, Id, Is_Animation);
		}
		else if (Term__Lava (Id)) {
			Lava (Tiles, Depth, X, Y, I, J, Id, Is_Animation);
		}
		else if (Term__Cloud (Id)) {
			Cloud (Tiles, Depth, X, Y, I, J, Id);
		}
		else if (Term__Fire (Id)) {
			Fire (Tiles, Depth, X, Y, I, J, Id);
		}
		//------------------------------
		else {
			ts._Sprite_Refresh ();
		}
	}
	/// <summary>
	/// Must be called before any fire tile is set, because Fire__Color reads the colour table that
	/// Fire__Init__Color fills.
	/// </summary>
	public void Init () {
		Fire__Init__Color ();
	}

	//============================================================================================================================================

	private bool Term__Land__Grass__Light (int Id) {
		// Matches the light-grass plane and its four stair and slope variants. Land__Sprite_Name
		// uses this and the five sibling tests to pick the material suffix, and Land__Slope__Check
		// uses them to choose which plane to look for below.
		if (
			Id == _Tile.id.nature.element.land.plane.grass.light ||
			Id == _Tile.id.nature.element.land.slope.grass.light.stair_Left ||
			Id == _Tile.id.nature.element.land.slope.grass.light.stair_Right ||
			Id == _Tile.id.nature.element.land.slope.grass.light.slope_Left ||
			Id == _Tile.id.nature.element.land.slope.grass.light.slope_Right
		)
		{ return true; }
		return false;
	}
	private bool Term__Land__Grass__Dark (int Id) {
		if (
			Id == _Tile.id.nature.element.land.plane.grass.dark ||
			Id == _Tile.id.nature.element.land.slope.grass.dark.stair_Left ||
			Id == _Tile.id.nature.element.land.slope.grass.dark.stair_Right ||
			Id == _Tile.id.nature.element.land.slope.grass.dark.slope_Left ||
			Id == _Tile.id.nature.element.land.slope.grass.dark.slope_Right
		)
		{ return true; }
		return false;
	}
	private bool Term__Land__Stone (int Id) {
		if (
			Id == _Tile.id.nature.element.land.plane.stone ||
			Id == _Tile.id.nature.element.land.slope.stone.stair_Left ||
			Id == _Tile.id.nature.element.land.slope.stone.stair_Right ||
			Id == _Tile.id.nature.element.land.slope.stone.slope_Left ||
			Id == _Tile.id.nature.element.land.slope.stone.slope_Right
		)
		{ return true; }
		return false;
	}
	private bool Term__Land__Desert (int Id) {
		if (
			Id == _Tile.id.nature.element.land.plane.desert ||
			Id == _Tile.id.nature.element.land.slope.desert.stair_Left ||
			Id == _Tile.id.nature.element.land.slope.desert.stair_Right ||
			Id == _Tile.id.nature.element.land.slope.desert.slope_Left ||
			Id == _Tile.id.nature.element.land.slope.desert.slope_Right
		)
		{ return true; }
		return false;
	}
	private bool Term__Land__Snow (int Id) {
		if (
			Id == _Tile.id.nature.element.land.plane.snow ||
			Id == _Tile.id.nature.element.land.slope.snow.stair_Left ||
			Id == _Tile.id.nature.element.land.slope.snow.stair_Right ||
			Id == _Tile.id.nature.element.land.slope.snow.slope_Left ||
			Id == _Tile.id.nature.element.land.slope.snow.slope_Right
		)
		{ return true; }
		return false;
	}
	private bool Term__Land__Volcano (int Id) {
		if (
			Id == _Tile.id.nature.element.land.plane.volcano ||
			Id == _Tile.id.nature.element.land.slope.volcano.stair_Left ||
			Id == _Tile.id.nature.element.land.slope.volcano.stair_Right ||
			Id == _Tile.id.nature.element.land.slope.volcano.slope_Left ||
			Id == _Tile.id.nature.element.land.slope.volcano.slope_Right
		)
		{ return true; }
		return false;
	}
	private void Land__Sprite_Name (int Id) {
		// Appends the material suffix, and the first matching test wins. An id of no known
		// material adds nothing and leaves just the base name.
		if (Term__Land__Grass__Light (Id)) { ts._String_Add ("_Grass_Light"); }
		else if (Term__Land__Grass__Dark (Id)) { ts._String_Add ("_Grass_Dark"); }
		else if (Term__Land__Stone (Id)) { ts._String_Add ("_Stone"); }
		else if (Term__Land__Desert (Id)) { ts._String_Add ("_Desert"); }
		else if (Term__Land__Snow  (Id)) { ts._String_Add ("_Snow"); }
		else if (Term__Land__Volcano (Id)) { ts._String_Add ("_Volcano"); }
	}

	//------------------------------

	public bool Term__Land__Plane (int Id) {
		// True only for the six flat land ids. The shadow scans also use this to decide which
		// neighbours count as land.
		if (
			Id == _Tile.id.nature.element.land.plane.grass.light ||
			Id == _Tile.id.nature.element.land.plane.grass.dark ||
			Id == _Tile.id.nature.element.land.plane.stone ||
			Id == _Tile.id.nature.element.land.plane.desert ||
			Id == _Tile.id.nature.element.land.plane.snow ||
			Id == _Tile.id.nature.element.land.plane.volcano
		)
		{ return true; }
		return false;
	}

	//------------------------------

	void Land__Plane (
		Tile__Manager.Tiles[,,] Tiles,
		int Depth, int X, int Y, int I, int J, int Id, bool Is_Animation
	) {
		// The container setup and vertical check come first; together with Land__Plane__Check__Top
		// they prepare the ts.temp.is_Same top and bottom flags read further down.
		ts.Same_Container (2);
		ts.Same_Slot_Vertical ();
		ts.Check_Same_Vertical (Tiles, Depth, X, Y, I, J, Id);

		// slope_Type stays 0 when no slope sits above. The codes slope_Left = 1 and slope_Right =
		// 2 are stored in ts.temp so that Land__Plane__Check__Top and Land__Plane__Set__Slope
		// compare against the same values.
		int slope_Type = 0;
		MyBehaviour.Set (ref ts.temp.slope_Left, 1);
		MyBehaviour.Set (ref ts.temp.slope_Right, 2);

		// Looks one row up (Y + 1) for a stair or slope of the same material. When Y + 1 is
		// outside the world, nothing is checked and slope_Type stays 0.
		int y = Y + 1;
		if (mag.tile.Inside_World_Y (y)) {
			if (Id == _Tile.id.nature.element.land.plane.grass.light) {
				Land__Plane__Check__Top (
					Tiles, X, y, ref slope_Type,
					_Tile.id.nature.element.land.slope.grass.light.stair_Left,
					_Tile.id.nature.element.land.slope.grass.light.stair_Right,
					_Tile.id.nature.element.land.slope.grass.light.slope_Left,
					_Tile.id.nature.element.land.slope.grass.light.slope_Right
				);
			}
			else if (Id == _Tile.id.nature.element.land.plane.grass.dark) {
				Land__Plane__Check__Top (
					Tiles, X, y, ref slope_Type,
					_Tile.id.nature.element.land.slope.grass.dark.stair_Left,
					_Tile.id.nature.element.land.slope.grass.dark.stair_Right,
					_Tile.id.nature.element.land.slope.grass.dark.slope_Left,
					_Tile.id.nature.element.land.slope.grass.dark.slope_Right
				);
			}
			else if (Id == _Tile.id.nature.element.land.plane.stone) {
				Land__Plane__Check__Top (
					Tiles, X, y, ref slope_Type,
					_Tile.id.nature.element.land.slope.stone.stair_Left,
					_Tile.id.nature.element.land.slope.stone.stair_Right,
					_Tile.id.nature.element.land.slope.stone.slope_Left,
					_Tile.id.nature.element.land.slope.stone.slope_Right
				);
			}
			else if (Id == _Tile.id.nature.element.land.plane.desert) {
				Land__Plane__Check__Top (
					Tiles, X, y, ref slope_Type,
					_Tile.id.nature.element.land.slope.desert.stair_Left,
					_Tile.id.nature.element.land.slope.desert.stair_Right,
					_Tile.id.nature.element.land.slope.desert.slope_Left,
					_Tile.id.nature.element.land.slope.desert.slope_Right
				);
			}
			else if (Id == _Tile.id.nature.element.land.plane.snow) {
				Land__Plane__Check__Top (
					Tiles, X, y, ref slope_Type,
					_Tile.id.nature.element.land.slope.snow.stair_Left,
					_Tile.id.nature.element.land.slope.snow.stair_Right,
					_Tile.id.nature.element.land.slope.snow.slope_Left,
					_Tile.id.nature.element.land.slope.snow.slope_Right
				);
			}
			else if (Id == _Tile.id.nature.element.land.plane.volcano) {
				Land__Plane__Check__Top (
					Tiles, X, y, ref slope_Type,
					_Tile.id.nature.element.land.slope.volcano.stair_Left,
					_Tile.id.nature.element.land.slope.volcano.stair_Right,
					_Tile.id.nature.element.land.slope.volcano.slope_Left,
					_Tile.id.nature.element.land.slope.volcano.slope_Right
				);
			}
		}

		// Shadow is computed before the final colour step, which consumes ts.temp.shadow_Float.
		Land__Plane__Check__Shadow (Tiles, Depth, X, Y, Is_Animation);

		// The name is built as base + material + str_Plane + vertical direction, then an optional
		// slope suffix. For example, a stone plane under a left stair becomes "Tile_Land" +
		// "_Stone" + str_Plane + direction + str_Slope + str_Left.
		ts._Set_Sprite_Name (_land.sprite_Name);
		Land__Sprite_Name (Id);
		ts._String_Add (str_Plane);
		ts.name.Direction_Vertical ();

		// Both branches append the slope suffix whenever the top flag is set, whatever the bottom
		// flag says. With slope_Type 0, Land__Plane__Set__Slope adds nothing.
		if (ts.temp.is_Same [ts.temp.y_Top] && !ts.temp.is_Same [ts.temp.y_Bottom]) {
			Land__Plane__Set__Slope (slope_Type);
		}
		else if (ts.temp.is_Same [ts.temp.y_Top] && ts.temp.is_Same [ts.temp.y_Bottom]) {
			Land__Plane__Set__Slope (slope_Type);
		}

		// The finished name is applied first, then the shadow brightness tints the sprite.
		ts._Sprite_Refresh ();
		ts._Sprite_Color (ts.temp.shadow_Float);
	}

	//------------------------------

	void Land__Plane__Check__Top (
		Tile__Manager.Tiles[,,] Tiles,
		int X, int Y, ref int Slope_Type, int Id_Stair_Left, int Id_Stair_Right, int Id_Slope_Left, int Id_Slope_Right
	) {
		// The stair_Left tile's depth is used as the layer for all four variants, so the check
		// finds a variant only if it lives at that same depth.
		int depth = _Tile.tiles [Id_Stair_Left].depth;
		int id = Tiles [X, Y, depth].id;

		// A left stair or left slope sets code 1; a right one sets code 2. Any other id above
		// leaves both the top flag and Slope_Type unchanged.
		if (id == Id_Stair_Left || id == Id_Slope_Left) {
			MyBehaviour.True (ref ts.temp.is_Same [ts.temp.y_Top]);
			MyBehaviour.Set (ref Slope_Type, ts.temp.slope_Left);
		}
		else if (id == Id_Stair_Right || id == Id_Slope_Right) {
			MyBehaviour.True (ref ts.temp.is_Same [ts.temp.y_Top]);
			MyBehaviour.Set (ref Slope_Type, ts.temp.slope_Right);
		}
	}

	//------------------------------

	void Land__Plane__Check__Shadow (Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, bool Is_Animation) {
		// On a normal pass, the depth is recounted and cached on the tile. On an animation pass,
		// the cached value is reused, so the neighbour scan is not repeated and the value is only
		// as current as the last normal pass.
		if (!Is_Animation) {
			MyBehaviour.Zero (ref ts.temp.shadow_Depth);
		
			Land__Plane__Check__Shadow_ (Tiles, Depth, X, Y);

			MyBehaviour.Set (ref Tiles [X, Y, Depth].shadow_Depth, ts.temp.shadow_Depth);
		}
		else {
			MyBehaviour.Set (ref ts.temp.shadow_Depth, Tiles [X, Y, Depth].shadow_Depth);
		}

		// Example: depth 2 gives 1 - 0.075 * 2 = 0.85, and depth 0 gives full brightness 1.
		MyBehaviour.Set (ref ts.temp.shadow_Float, 1f - (color_Offset * ts.temp.shadow_Depth));
	}
	void Land__Plane__Check__Shadow_ (Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y) {
		// Skipped when shadows are off or when Y >= horizon - 1, leaving depth 0.
		if (Global.setting.graphic.is_Shadow && Y < mag.tile.world_Size.horizon - 1) {
			// Walks the rings at Manhattan distance 1, 2 and 3 around (X, Y); each ring is four
			// runs of i cells, 4i cells in total. For i = 1 the cells are (X, Y+1), (X+1, Y), (X,
			// Y-1) and (X-1, Y). The first failing cell returns at once, so depth counts complete
			// rings of land from the centre outward.
			for (int i = 1; i <= 3; i++) {
				for (int j = 0; j < i; j++) {
					int x = X + j;
					int y = Y + (i - j);

					if (!Term__Land__Plane__Check__Shadow (Tiles, Depth, ref x, y)) { return; }
				}
				for (int j = 0; j < i; j++) {
					int x = X + (i - j);
					int y = Y - j;

					if (!Term__Land__Plane__Check__Shadow (Tiles, Depth, ref x, y)) { return; }
				}
				for (int j = 0; j < i; j++) {
					int x = X - j;
					int y = Y - (i - j);

					if (!Term__Land__Plane__Check__Shadow (Tiles, Depth, ref x, y)) { return; }
				}
				for (int j = 0; j < i; j++) {
					int x = X - (i - j);
					int y = Y + j;

					if (!Term__Land__Plane__Check__Shadow (Tiles, Depth, ref x, y)) { return; }
				}

				// Reached only when every one of the 4i cells in ring i passed.
				ts.temp.shadow_Depth++;
			}
		}
	}
	bool Term__Land__Plane__Check__Shadow (Tile__Manager.Tiles[,,] Tiles, int Depth, ref int X, int Y) {
		// A neighbour counts only if it is below the horizon, inside the container once X has gone
		// through MyBehaviour.Value_Loop with the grid width, and a flat land id at the centre
		// tile's depth. X is passed by ref, so the Value_Loop result is the column that gets
		// checked.
		if (Y < mag.tile.world_Size.horizon) {
			MyBehaviour.Value_Loop (ref X, Tiles.GetLength (0));
			if (mag.tile.Inside_Container (Tiles, X, Y)) {
				int id = Tiles [X, Y, Depth].id;
				if (Term__Land__Plane (id)) { return true; }
			}
		}
		return false;
	}

	//------------------------------

	void Land__Plane__Set__Slope (int Slope_Type) {
		// Only codes 1 and 2 append a suffix; 0 adds nothing.
		if (Slope_Type == ts.temp.slope_Left) {
			ts._String_Add (str_Slope + str_Left);
		}
		else if (Slope_Type == ts.temp.slope_Right) {
			ts._String_Add (str_Slope + str_Right);
		}
	}

	//============================================================================================================================================

	void Land__Slope__Check (
		Tile__Manager.Tiles[,,] Tiles,
		int Depth, int X, int Y, int Id
	) {
		// Looks one row down for a flat tile of the slope's own material. The light-grass plane's
		// depth is used as the layer for every material.
		int y = Y - 1;

		if (mag.tile.Inside_World_Y (y)) {
			int depth = _Tile.tiles [_Tile.id.nature.element.land.plane.grass.light].depth;
			int id = Tiles [X, y, depth].id;

			if (Term__Land__Grass__Light (Id)) {
				Land__Slope__Check_ (id, _Tile.id.nature.element.land.plane.grass.light);
			}
			else if (Term__Land__Grass__Dark (Id)) {
				Land__Slope__Check_ (id, _Tile.id.nature.element.land.plane.grass.dark);
			}
			else if (Term__Land__Stone (Id)) {
				Land__Slope__Check_ (id, _Tile.id.nature.element.land.plane.stone);
			}
			else if (Term__Land__Desert (Id)) {
				Land__Slope__Check_ (id, _Tile.id.nature.element.land.plane.desert);
			}
			else if (Term__Land__Snow (Id)) {
				Land__Slope__Check_ (id, _Tile.id.nature.element.land.plane.snow);
			}
			else if (Term__Land__Volcano (Id)) {
				Land__Slope__Check_ (id, _Tile.id.nature.element.land.plane.volcano);
			}
		}
	}
	/// <summary>
	/// Sets the bottom flag only on a match; a mismatch leaves it unchanged.
	/// </summary>
	void Land__Slope__Check_ (int Id_Check, int Id_Plane) {
		if (Id_Check == Id_Plane) { MyBehaviour.True (ref ts.temp.is_Same [ts.temp.y_Bottom]); }
	}

	//------------------------------

	void Land__Slope__Set (int Id) {
		// Appends str_Bottom when no matching plane lies below and str_Top when one does, then
		// refreshes.
		if (!ts.temp.is_Same [ts.temp.y_Bottom]) {
			ts._String_Add (str_Bottom);
		}
		else {
			ts._String_Add (str_Top);
		}

		ts._Sprite_Refresh ();
	}

	//============================================================================================================================================

	public bool Term__Land__Slope__Left (int Id) {
		// A left tile is either the stair shape or the slope shape. Land__Slope__Left tests the
		// two separately to choose between str_Stair and str_Slope.
		if (
			Term__Land__Slope__Stair__Left (Id) ||
			Term__Land__Slope__Slope__Left (Id)
		)
		{ return true; }
		return false;
	}
	bool Term__Land__Slope__Stair__Left (int Id) {
		if (
			Id == _Tile.id.nature.element.land.slope.grass.light.stair_Left ||
			Id == _Tile.id.nature.element.land.slope.grass.dark.stair_Left ||
			Id == _Tile.id.nature.element.land.slope.stone.stair_Left ||
			Id == _Tile.id.nature.element.land.slope.desert.stair_Left ||
			Id == _Tile.id.nature.element.land.slope.snow.stair_Left ||
			Id == _Tile.id.nature.element.land.slope.volcano.stair_Left
		)
		{ return true; }
		return false;
	}
	bool Term__Land__Slope__Slope__Left (int Id) {
		if (
			Id == _Tile.id.nature.element.land.slope.grass.light.slope_Left ||
			Id == _Tile.id.nature.element.land.slope.grass.dark.slope_Left ||
			Id == _Tile.id.nature.element.land.slope.stone.slope_Left ||
			Id == _Tile.id.nature.element.land.slope.desert.slope_Left ||
			Id == _Tile.id.nature.element.land.slope.snow.slope_Left ||
			Id == _Tile.id.nature.element.land.slope.volcano.slope_Left
		)
		{ return true; }
		return false;
	}

	//------------------------------

	void Land__Slope__Left (
		Tile__Manager.Tiles[,,] Tiles,
		int Depth, int X, int Y, int I, int J, int Id
	) {
		// Unlike a plane, a slope gets no Check_Same_Vertical and no shadow; only
		// Land__Slope__Check sets the bottom flag. Name: base + material + shape + str_Left, then
		// str_Bottom or str_Top.
		ts.Same_Container (2);
		ts.Same_Slot_Vertical ();
		Land__Slope__Check (Tiles, Depth, X, Y, Id);

		ts._Set_Sprite_Name (_land.sprite_Name);
		Land__Sprite_Name (Id);
		if (Term__Land__Slope__Stair__Left (Id)) { ts._String_Add (str_Stair + str_Left); }
		else if (Term__Land__Slope__Slope__Left (Id)) { ts._String_Add (str_Slope + str_Left); }

		Land__Slope__Set (Id);
	}

	//============================================================================================================================================

	public bool Term__Land__Slope__Right (int Id) {
		if (
			Term__Land__Slope__Stair__Right (Id) ||
			Term__Land__Slope__Slope__Right (Id)
		)
		{ return true; }
		return false;
	}
	bool Term__Land__Slope__Stair__Right (int Id) {
		if (
			Id == _Tile.id.nature.element.land.slope.grass.light.stair_Right ||
			Id == _Tile.id.nature.element.land.slope.grass.dark.stair_Right ||
			Id == _Tile.id.nature.element.land.slope.stone.stair_Right ||
			Id == _Tile.id.nature.element.land.slope.desert.stair_Right ||
			Id == _Tile.id.nature.element.land.slope.snow.stair_Right ||
			Id == _Tile.id.nature.element.land.slope.volcano.stair_Right
		)
		{ return true; }
		return false;
	}
	bool Term__Land__Slope__Slope__Right (int Id) {
		if (
			Id == _Tile.id.nature.element.land.slope.grass.light.slope_Right ||
			Id == _Tile.id.nature.element.land.slope.grass.dark.slope_Right ||
			Id == _Tile.id.nature.element.land.slope.stone.slope_Right ||
			Id == _Tile.id.nature.element.land.slope.desert.slope_Right ||
			Id == _Tile.id.nature.element.land.slope.snow.slope_Right ||
			Id == _Tile.id.nature.element.land.slope.volcano.slope_Right
		)
		{ return true; }
		return false;
	}

	//------------------------------

	void Land__Slope__Right (
		Tile__Manager.Tiles[,,] Tiles,
		int Depth, int X, int Y, int I, int J, int Id
	) {
		// Mirror of Land__Slope__Left, using the right-hand tests and str_Right.
		ts.Same_Container (2);
		ts.Same_Slot_Vertical ();
		Land__Slope__Check (Tiles, Depth, X, Y, Id);

		ts._Set_Sprite_Name (_land.sprite_Name);
		Land__Sprite_Name (Id);
		if (Term__Land__Slope__Stair__Right (Id)) { ts._String_Add (str_Stair + str_Right); }
		else if (Term__Land__Slope__Slope__Right (Id)) { ts._String_Add (str_Slope + str_Right); }

		Land__Slope__Set (Id);
	}

	//============================================================================================================================================

	void Tree__Grass__Color__1 (int Id, int Depth) {
		// Each test tints layer Depth and returns true on a match, so the empty bodies only stop
		// the chain at the first hit. A tree and a grass of the same colour share a tint, and an
		// id in none of the pairs gets no colour call.
		if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.green_B, _Tile.id.nature.element.grass.green_B, _Palette._green.b._3_75, Depth)) {
		}
		else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.green_A, _Tile.id.nature.element.grass.green_A, _Palette._green.a._3_5, Depth)) {
		}
		else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.greenblue, _Tile.id.nature.element.grass.greenblue, _Palette._greenblue._3, Depth)) {
		}
		else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.red, _Tile.id.nature.element.grass.red, _Palette._red._2_5, Depth)) {
		}
		else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.orange_A, _Tile.id.nature.element.grass.orange_A, _Palette._orange.a._2_75, Depth)) {
		}
		else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.orange_B, _Tile.id.nature.element.grass.orange_B, _Palette._orange.b._3_5, Depth)) {
		}
		else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.blue_B, _Tile.id.nature.element.grass.blue_B, _Palette._blue.b._2_75, Depth)) {
		}
		else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.purple_B, _Tile.id.nature.element.grass.purple_B, _Palette._purple.b._2_25, Depth)) {
		}
		else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.pink_B, _Tile.id.nature.element.grass.pink_B, _Palette._pink.b._2, Depth)) {
		}
		else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.white, _Tile.id.nature.element.grass.white, _Palette._grey._20, Depth)) {
		}
		else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.black, _Tile.id.nature.element.grass.black, _Palette._grey._80, Depth)) {
		}
	}
	/// <summary>
	/// Second tint set, paired with Tree__Grass__Color__1. A tree puts it on layer 1 only when
	/// nothing the same is above; grass always puts it on layer 0.
	/// </summary>
	void Tree__Grass__Color__2 (int Id, int Depth) {
		if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.green_B, _Tile.id.nature.element.grass.green_B, _Palette._green.b._3, Depth)) {
		}
		else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.green_A, _Tile.id.nature.element.grass.green_A, _Palette._green.a._2_5, Depth)) {
		}
		else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.greenblue, _Tile.id.nature.element.grass.greenblue, _Palette._greenblue._1_5, Depth)) {
		}
		else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.red, _Tile.id.nature.element.grass.red, _Palette._red._2, Depth)) {
		}
		else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.orange_A, _Tile.id.nature.element.grass.orange_A, _Palette._orange.a._2, Depth)) {
		}
		else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.orange_B, _Tile.id.nature.element.grass.orange_B, _Palette._orange.b._2_5, Depth)) {
		}
		else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.blue_B, _Tile.id.nature.element.grass.blue_B, _Palette._blue.b._2, Depth)) {
		}
		else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.purple_B, _Tile.id.nature.element.grass.purple_B, _Palette._purple.b._1_75, Depth)) {
		}
		else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.pink_B, _Tile.id.nature.element.grass.pink_B, _Palette._pink.b._1, Depth)) {
		}
		else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.white, _Tile.id.nature.element.grass.white, _Palette.white, Depth)) {
		}
		else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.black, _Tile.id.nature.element.grass.black, _Palette._grey._70, Depth)) {
		}
	}
	/// <summary>
	/// Paints Color_ on layer Depth when Id equals either the tree id or the grass id.
	/// </summary>
	bool Term__Tree__Grass__Color (int Id, int Id_Tree, int Id_Grass, Color Color_, int Depth) {
		if (Id == Id_Tree || Id == Id_Grass) {
			ts._Sprite_Color (Color_, Depth);
			return true;
		}
		return false;
	}

	//============================================================================================================================================

	public bool Term__Tree (int Id) {
		// Membership comes from MyExtension.Inside_Equal with tree.green_B and tree.black as
		// bounds rather than a list, so the numeric order of ids in _Tile.id decides which ids
		// count. The same holds for the other Inside_Equal tests below.
		if (MyExtension.Inside_Equal (Id, _Tile.id.nature.element.tree.green_B, _Tile.id.nature.element.tree.black)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Grid version: runs the vertical same-neighbour check before the shared build.
	/// </summary>
	public void Tree (
		Tile__Manager.Tiles[,,] Tiles,
		int Depth, int X, int Y, int I, int J, int Id
	) {
		ts.Same_Container (2);
		ts.Same_Slot_Vertical ();
		ts.Check_Same_Vertical (Tiles, Depth, X, Y, I, J, Id);

		Tree__Set (Id);
	}
	/// <summary>
	/// Builds from the id alone with no grid check, so the flags come only from Same_Container and
	/// Same_Slot_Vertical.
	/// </summary>
	public void Tree__Slot (int Id) {
		ts.Same_Container (2);
		ts.Same_Slot_Vertical ();

		Tree__Set (Id);
	}
	void Tree__Set (int Id) {
		// Two layers on the tree base name. Layer 0 gets str_Back plus str_Bottom when nothing
		// matching is below, or str_Top otherwise. Layer 1 has str_Top appended straight into
		// sprite_Names only when nothing matching is above.
		ts.Tile_Reset_Multi (Id, 2, _tree.sprite_Name);

		int index = 0;
		ts._String_Add (str_Back, index);
		if (!ts.temp.is_Same [ts.temp.y_Bottom]) { ts._String_Add (str_Bottom, index); }
		else { ts._String_Add (str_Top, index); }

		MyBehaviour.Set (ref index, 1);
		if (!ts.temp.is_Same [ts.temp.y_Top]) {
			ts.temp.sprite_Names [index] += str_Top;
		}

		// Tints follow the refresh. Layer 0 always gets set 1, and layer 1 gets set 2 only when it
		// carries the top suffix.
		ts._Sprites_Refresh ();
		Tree__Grass__Color__1 (Id, 0);
		if (!ts.temp.is_Same [ts.temp.y_Top]) { Tree__Grass__Color__2 (Id, 1); }
	}

	//============================================================================================================================================

	public bool Term__Wood (int Id) {
		// Covers all three wood families, although _Set tests them one by one.
		if (Term__Wood_A__Single (Id) || Term__Wood_A__Double (Id) || Term__Wood_B (Id)) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Two-colour tint per family, and the first match wins. Grey exists only as a platform, and an
	/// id matching none of the tests gets no colour call.
	/// </summary>
	void Wood_A__Color (int Id) {
		if (Term__Wood_A__Color__Brown_B__Solid (Id)) { ts._Sprite_Color (_Palette._brown.b._4, _Palette._brown.b._3); }
		else if (Term__Wood_A__Color__Brown_B__Platform (Id)) { ts._Sprite_Color (_Palette._brown.b._1_75, _Palette._brown.b._1); }
		else if (Term__Wood_A__Color__Brown_A__Solid (Id)) { ts._Sprite_Color (_Palette._brown.a._4, _Palette._brown.a._3_25); }
		else if (Term__Wood_A__Color__Brown_A__Platform (Id)) { ts._Sprite_Color (_Palette._brown.a._1_75, _Palette._brown.a._1); }
		else if (Term__Wood_A__Color__Grey__Platform (Id)) { ts._Sprite_Color (_Palette._grey._60, _Palette._grey._50); }
	}

	bool Term__Wood_A__Color__Brown_B__Solid (int Id) {
		if (
			Id == _Tile.id.nature.element.wood.a.single.brown_B.solid ||
			Id == _Tile.id.nature.element.wood.a._double.brown_B.solid
		) {
			return true;
		}
		return false;
	}
	bool Term__Wood_A__Color__Brown_B__Platform (int Id) {
		if (
			Id == _Tile.id.nature.element.wood.a.single.brown_B.platform ||
			Id == _Tile.id.nature.element.wood.a._double.brown_B.platform
		) {
			return true;
		}
		return false;
	}
	bool Term__Wood_A__Color__Brown_A__Solid (int Id) {
		if (
			Id == _Tile.id.nature.element.wood.a.single.brown_A.solid ||
			Id == _Tile.id.nature.element.wood.a._double.brown_A.solid
		) {
			return true;
		}
		return false;
	}
	bool Term__Wood_A__Color__Brown_A__Platform (int Id) {
		if (
			Id == _Tile.id.nature.element.wood.a.single.brown_A.platform ||
			Id == _Tile.id.nature.element.wood.a._double.brown_A.platform
		) {
			return true;
		}
		return false;
	}
	bool Term__Wood_A__Color__Grey__Platform (int Id) {
		if (
			Id == _Tile.id.nature.element.wood.a.single.grey.platform ||
			Id == _Tile.id.nature.element.wood.a._double.grey.platform
		) {
			return true;
		}
		return false;
	}

	//------------------------------

	public bool Term__Wood_A__Single (int Id) {
		// Inside_Equal range from single.brown_B.platform to single.brown_A.solid, so single wood
		// ids must be ordered between those two.
		if (MyExtension.Inside_Equal (Id, _Tile.id.nature.element.wood.a.single.brown_B.platform, _Tile.id.nature.element.wood.a.single.brown_A.solid)) {
			return true;
		}
		return false;
	}
	void Wood_A__Single (
		Tile__Manager.Tiles[,,] Tiles,
		int Depth, int X, int Y, int I, int J, int Id
	) {
		// A four-slot container with an omni check, unlike the two-slot vertical check of the
		// double variant.
		ts.Same_Container (4);
		ts.Same_Slot_Omni ();
		ts.Check_Same_Omni (Tiles, Depth, X, Y, I, J, Id);

		Wood_A__Single__Set (Id);
	}

	//============================================================================================================================================

	public void Wood_A__Single__Slot (int Id) {
		// Same build as Wood_A__Single but without any grid check.
		ts.Same_Container (4);
		ts.Same_Slot_Omni ();

		Wood_A__Single__Set (Id);
	}

	/// <summary>
	/// Colour runs after the name step so the tint lands on the refreshed sprites.
	/// </summary>
	void Wood_A__Single__Set (int Id) {
		Wood_A__Single__Set_ (Id);
		Wood_A__Color (Id);
	}
	public void Wood_A__Single__Set_ (int Id) {
		// Both layers start from Tile_Wood + str_A + str_Single, then take str_Top when nothing
		// the same is above and str_Bottom otherwise, then a horizontal direction per array
		// element.
		ts.Tile_Reset_Multi (Id, 2, _wood.sprite_Name + str_A + str_Single);
		ts.Sprite_Multi_Depth (2);

		if (!ts.temp.is_Same [ts.temp.y_Top]) { MyBehaviour.String_Add_Array (ref ts.temp.sprite_Names, str_Top); }
		else { MyBehaviour.String_Add_Array (ref ts.temp.sprite_Names, str_Bottom); }

		ts.name.Direction_Horizontal_Array ();
		ts._Sprites_Refresh ();
	}

	//============================================================================================================================================

	public bool Term__Wood_A__Double (int Id) {
		// Inside_Equal range from _double.brown_B.platform to _double.brown_A.solid.
		if (MyExtension.Inside_Equal (Id, _Tile.id.nature.element.wood.a._double.brown_B.platform, _Tile.id.nature.element.wood.a._double.brown_A.solid)) {
			return true;
		}
		return false;
	}
	void Wood_A__Double (
		Tile__Manager.Tiles[,,] Tiles,
		int Depth, int X, int Y, int I, int J, int Id
	) {
		// Only the top neighbour is checked (Check_Same_Top), in a two-slot vertical container.
		ts.Same_Container (2);
		ts.Same_Slot_Vertical ();
		ts.Check_Same_Top (Tiles, Depth, X, Y, I, J, Id);

		Wood_A__Double__Set (Id);
	}

	//============================================================================================================================================

	public void Wood_A__Double__Slot (int Id) {
		// Same build as Wood_A__Double without any grid check.
		ts.Same_Container (2);
		ts.Same_Slot_Vertical ();

		Wood_A__Double__Set (Id);
	}

	void Wood_A__Double__Set (int Id) {
		Wood_A__Double__Set_ (Id);
		Wood_A__Color (Id);
	}
	public void Wood_A__Double__Set_ (int Id) {
		// Like the single variant, but with str_Double and no horizontal direction suffix.
		ts.Tile_Reset_Multi (Id, 2, _wood.sprite_Name + str_A + str_Double);
		ts.Sprite_Multi_Depth (2);

		if (!ts.temp.is_Same [ts.temp.y_Top]) { MyBehaviour.String_Add_Array (ref ts.temp.sprite_Names, str_Top); }
		else { MyBehaviour.String_Add_Array (ref ts.temp.sprite_Names, str_Bottom); }

		ts._Sprites_Refresh ();
	}

	//============================================================================================================================================

	public bool Term__Wood_B (int Id) {
		// Inside_Equal range from wood.b.brown_B to wood.b.brown_A.
		if (MyExtension.Inside_Equal (Id, _Tile.id.nature.element.wood.b.brown_B, _Tile.id.nature.element.wood.b.brown_A)) {
			return true;
		}
		return false;
	}
	void Wood_B (
		Tile__Manager.Tiles[,,] Tiles,
		int Depth, int X, int Y, int I, int J, int Id
	) {
		// Single-sprite wood: omni check, base Tile_Wood + str_B, the same top/bottom rule as wood
		// A, then a horizontal direction. No tint call follows.
		ts.Same_Container (4);
		ts.Same_Slot_Omni ();
		ts.Check_Same_Omni (Tiles, Depth, X, Y, I, J, Id);

		ts._Set_Sprite_Name (_wood.sprite_Name + str_B);

		if (!ts.temp.is_Same [ts.temp.y_Top]) { ts._String_Add (str_Top); }
		else { ts._String_Add (str_Bottom); }

		ts.name.Direction_Horizontal ();
		ts._Sprite_Refresh ();
	}

	//============================================================================================================================================

	public bool Term__Grass (int Id) {
		// Inside_Equal range from grass.green_B to grass.black.
		if (MyExtension.Inside_Equal (Id, _Tile.id.nature.element.grass.green_B, _Tile.id.nature.element.grass.black)) {
			return true;
		}
		return false;
	}
	public void Grass (int Id) {
		// Two layers whose tints are the tree sets swapped: set 1 on layer 1 and set 2 on layer 0,
		// with no neighbour check.
		ts.Sprite_Multi (Id, 2, _grass.sprite_Name);

		Tree__Grass__Color__1 (Id, 1);
		Tree__Grass__Color__2 (Id, 0);
	}

	//============================================================================================================================================

	public bool Term__Liquid (int Id) {
		// Groups water and lava, though _Set still routes them to separate builders.
		if (
			Term__Water (Id) ||
			Term__Lava (Id)
		)
		{ return true; }
		return false;
	}

	//------------------------------

	void Liquid__Check__Shadow (
		Tile__Manager.Tiles[,,] Tiles,
		int Depth, int X, int Y, int Id, bool Is_Animation, float Color_Offset,
		int Check_Depth = 4, int Direction = 1
	) {
		// Same caching rule as the land shadow: a normal pass counts and stores the depth, and an
		// animation pass reuses the stored value.
		if (!Is_Animation) {
			MyBehaviour.Zero (ref ts.temp.shadow_Depth);

			Liquid__Check__Shadow_ (Tiles, Depth, X, Y, Id, Color_Offset, Check_Depth, Direction);

			MyBehaviour.Set (ref Tiles [X, Y, Depth].shadow_Depth, ts.temp.shadow_Depth);
		}
		else {
			MyBehaviour.Set (ref ts.temp.shadow_Depth, Tiles [X, Y, Depth].shadow_Depth);
		}

		// With the default Check_Depth 4 and color_Offset 0.075, a fully surrounded liquid gets 1
		// - 0.3 = 0.7.
		MyBehaviour.Set (ref ts.temp.shadow_Float, 1f - (Color_Offset * ts.temp.shadow_Depth));

	}
	void Liquid__Check__Shadow_ (Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int Id, float Color_Offset, int Check_Depth, int Direction) {
		if (Global.setting.graphic.is_Shadow && Y < mag.tile.world_Size.horizon - 1) {
			// Same ring walk as the land shadow but up to Check_Depth rings. Here a neighbour
			// counts if it is the same liquid id or flat land, so liquid bordered by ground still
			// darkens.
			for (int i = 1; i <= Check_Depth; i++) {
				for (int j = 0; j < i; j++) {
					int x = X + j;
					int y = Y + (i - j);

					if (!Term__Liquid__Check__Shadow (Tiles, Depth, ref x, y, Id)) { return; }
				}
				for (int j = 0; j < i; j++) {
					int x = X + (i - j);
					int y = Y - j;

					if (!Term__Liquid__Check__Shadow (Tiles, Depth, ref x, y, Id)) { return; }
				}
				for (int j = 0; j < i; j++) {
					int x = X - j;
					int y = Y - (i - j);

					if (!Term__Liquid__Check__Shadow (Tiles, Depth, ref x, y, Id)) { return; }
				}
				for (int j = 0; j < i; j++) {
					int x = X - (i - j);
					int y = Y + j;

					if (!Term__Liquid__Check__Shadow (Tiles, Depth, ref x, y, Id)) { return; }
				}

				ts.temp.shadow_Depth++;
			}
		}
	}
	bool Term__Liquid__Check__Shadow (Tile__Manager.Tiles[,,] Tiles, int Depth, ref int X, int Y, int Id) {
		if (Y < mag.tile.world_Size.horizon) {
			MyBehaviour.Value_Loop (ref X, Tiles.GetLength (0));
			if (mag.tile.Inside_Container (Tiles, X, Y)) {
				int id = Tiles [X, Y, Depth].id;
				// Id is the centre tile's id, so a cell holding a different liquid breaks the
				// ring.
				if (Id == id || Term__Land__Plane (id)) { return true; }
			}
		}
		return false;
	}

	//============================================================================================================================================

	public bool Term__Water (int Id) {
		// Inside_Equal range from water.blue_A to water.greenblue.
		if (MyExtension.Inside_Equal (Id, _Tile.id.nature.element.water.blue_A, _Tile.id.nature.element.water.greenblue)) {
			return true;
		}
		return false;
	}
	void Water (
		Tile__Manager.Tiles[,,] Tiles,
		int Depth, int X, int Y, int I, int J, int Id, bool Is_Animation
	) {
		// The order matters: neighbour check, then shadow, then the two-layer name with colour
		// suffix, direction, refresh and shadow tint, and last the animation loop.
		ts.Same_Container (2);
		ts.Same_Slot_Vertical ();
		ts.Check_Same_Vertical (Tiles, Depth, X, Y, I, J, Id);

		Liquid__Check__Shadow (Tiles, Depth, X, Y, Id, Is_Animation, color_Offset);

		ts.Tile_Reset_Multi (Id, 2, _water.sprite_Name);

		// Only blue_A and greenblue get a colour suffix; any other id in the water range keeps the
		// bare base name.
		if (Id == _Tile.id.nature.element.water.blue_A) { MyBehaviour.String_Add_Array (ref ts.temp.sprite_Names, str_Blue + str_A); }
		else if (Id == _Tile.id.nature.element.water.greenblue) { MyBehaviour.String_Add_Array (ref ts.temp.sprite_Names, str_Greenblue); }

		ts.name.Direction_Vertical_Array ();
		ts._Sprites_Refresh ();
		ts._Sprite_Color_Array (ts.temp.shadow_Float);

		//--------------------

		MyBehaviour.Zero (ref ts.temp.id_1);
		// Sprite_Loop gets layer ids 0 and 1, horizontal fill, the current water animation step
		// and its step_Max, with axis_X and decrease_int passed through.
		MyBehaviour.One (ref ts.temp.id_2);
		MyBehaviour.Set (ref ts.temp.step_Max, ts.animation.water.step_Max);

		ts.Sprite_Loop (ts.temp.id_1, ts.temp.id_2, UIBasicSprite.FillDirection.Horizontal, ts.animation.types [ts.animation._id.water].step, ts.temp.step_Max, axis_X, decrease_int);
	}

	//============================================================================================================================================

	public bool Term__Lava (int Id) {
		// A single id, so there is no range test.
		if (Id == _Tile.id.nature.element.lava) {
			return true;
		}
		return false;
	}
	void Lava (
		Tile__Manager.Tiles[,,] Tiles,
		int Depth, int X, int Y, int I, int J, int Id, bool Is_Animation
	) {
		// The base name is set before Sprite_Set_Vertical, which receives the current lava
		// animation step. The shadow is then counted and applied as the tint.
		ts._Set_Sprite_Name (_lava.sprite_Name);

		ts.Sprite_Set_Vertical (Tiles, Depth, X, Y, I, J, Id, ts.animation.types [ts.animation._id.lava].step);

		Liquid__Check__Shadow (Tiles, Depth, X, Y, Id, Is_Animation, color_Offset);

		ts._Sprite_Color (ts.temp.shadow_Float);
	}

	//============================================================================================================================================

	public bool Term__Cloud (int Id) {
		if (Id == _Tile.id.nature.element.cloud) {
			return true;
		}
		return false;
	}
	void Cloud (
		Tile__Manager.Tiles[,,] Tiles,
		int Depth, int X, int Y, int I, int J, int Id
	) {
		// All naming is handed to ts.name.Assign, with the cloud base name and true as the last
		// argument. No shadow or colour step follows.
		ts.name.Assign (Tiles, Depth, X, Y, I, J, Id, _cloud.sprite_Name, true);
	}

	//============================================================================================================================================

	void Fire__Init__Color () {
		// Fills the table read by Fire__Color_. Each colour's two back tints are neighbouring
		// palette entries, for example red uses _red._3 then _red._3_25, and each colour has one
		// front tint.
		MyBehaviour.Set (ref _fire._color.yellow.back._1, _Palette._orange.a._3);
		MyBehaviour.Set (ref _fire._color.yellow.back._2, _Palette._orange.a._3_25);
		MyBehaviour.Set (ref _fire._color.yellow.front, _Palette.yellow);

		MyBehaviour.Set (ref _fire._color.red.back._1, _Palette._red._3);
		MyBehaviour.Set (ref _fire._color.red.back._2, _Palette._red._3_25);
		MyBehaviour.Set (ref _fire._color.red.front, _Palette._orange.b._2_25);

		MyBehaviour.Set (ref _fire._color.green.back._1, _Palette._green.b._4);
		MyBehaviour.Set (ref _fire._color.green.back._2, _Palette._green.b._4_25);
		MyBehaviour.Set (ref _fire._color.green.front, _Palette._green.light);

		MyBehaviour.Set (ref _fire._color.blue.back._1, _Palette._blue.b._2_75);
		MyBehaviour.Set (ref _fire._color.blue.back._2, _Palette._blue.b._3);
		MyBehaviour.Set (ref _fire._color.blue.front, _Palette._blue.light);

		MyBehaviour.Set (ref _fire._color.purple.back._1, _Palette._purple.b._2_75);
		MyBehaviour.Set (ref _fire._color.purple.back._2, _Palette._purple.b._3);
		MyBehaviour.Set (ref _fire._color.purple.front, _Palette._purple._light._1);
	}
	/// <summary>
	/// Any of the fifteen size and colour ids (five colours by three sizes) counts as fire.
	/// </summary>
	public bool Term__Fire (int Id) {
		if (
			Term__Fire__Small (Id) ||
			Term__Fire__Middle (Id) ||
			Term__Fire__Large (Id)
		)
		{ return true; }
		return false;
	}
	public bool Term__Fire__Small (int Id) {
		if (
			Id == _Tile.id.nature.element.fire.orange.small ||
			Id == _Tile.id.nature.element.fire.red.small ||
			Id == _Tile.id.nature.element.fire.green.small ||
			Id == _Tile.id.nature.element.fire.blue.small ||
			Id == _Tile.id.nature.element.fire.purple.small
		)
		{ return true; }
		return false;
	}
	public bool Term__Fire__Middle (int Id) {
		if (
			Id == _Tile.id.nature.element.fire.orange.middle ||
			Id == _Tile.id.nature.element.fire.red.middle ||
			Id == _Tile.id.nature.element.fire.green.middle ||
			Id == _Tile.id.nature.element.fire.blue.middle ||
			Id == _Tile.id.nature.element.fire.purple.middle
		)
		{ return true; }
		return false;
	}
	public bool Term__Fire__Large (int Id) {
		if (
			Id == _Tile.id.nature.element.fire.orange.large ||
			Id == _Tile.id.nature.element.fire.red.large ||
			Id == _Tile.id.nature.element.fire.green.large ||
			Id == _Tile.id.nature.element.fire.blue.large ||
			Id == _Tile.id.nature.element.fire.purple.large
		)
		{ return true; }
		return false;
	}

	//------------------------------

	public bool Term__Fire__Color__Orange (int Id) {
		// Orange fire ids are tinted with the yellow table entry in Fire__Set.
		if (
			Id == _Tile.id.nature.element.fire.orange.small ||
			Id == _Tile.id.nature.element.fire.orange.middle ||
			Id == _Tile.id.nature.element.fire.orange.large
		) {
			return true;
		}
		return false;
	}
	public bool Term__Fire__Color__Red (int Id) {
		if (
			Id == _Tile.id.nature.element.fire.red.small ||
			Id == _Tile.id.nature.element.fire.red.middle ||
			Id == _Tile.id.nature.element.fire.red.large
		) {
			return true;
		}
		return false;
	}
	public bool Term__Fire__Color__Green (int Id) {
		if (
			Id == _Tile.id.nature.element.fire.green.small ||
			Id == _Tile.id.nature.element.fire.green.middle ||
			Id == _Tile.id.nature.element.fire.green.large
		) {
			return true;
		}
		return false;
	}
	public bool Term__Fire__Color__Blue (int Id) {
		if (
			Id == _Tile.id.nature.element.fire.blue.small ||
			Id == _Tile.id.nature.element.fire.blue.middle ||
			Id == _Tile.id.nature.element.fire.blue.large
		) {
			return true;
		}
		return false;
	}
	public bool Term__Fire__Color__Purple (int Id) {
		if (
			Id == _Tile.id.nature.element.fire.purple.small ||
			Id == _Tile.id.nature.element.fire.purple.middle ||
			Id == _Tile.id.nature.element.fire.purple.large
		) {
			return true;
		}
		return false;
	}

	//------------------------------

	public void Fire__Color (int Step, int Color_Id, int Start = 0) {
		// Color_Id is one of the _fire.id values, 0 for yellow up to 4 for purple; any other value
		// sets no colour. Start is passed through to _Sprite_Color.
		if (Color_Id == _fire.id.yellow) {
			Fire__Color_ (Step, Start, _fire._color.yellow);
		}
		else if (Color_Id == _fire.id.red) {
			Fire__Color_ (Step, Start, _fire._color.red);
		}
		else if (Color_Id == _fire.id.green) {
			Fire__Color_ (Step, Start, _fire._color.green);
		}
		else if (Color_Id == _fire.id.blue) {
			Fire__Color_ (Step, Start, _fire._color.blue);
		}
		else if (Color_Id == _fire.id.purple) {
			Fire__Color_ (Step, Start, _fire._color.purple);
		}
	}
	void Fire__Color_ (int Step, int Start, _Fire_Color Color_) {
		// Step 1 uses back._1, and any other step uses back._2. For example, red at step 2 gets
		// back _red._3_25 with front _orange.b._2_25.
		if (Step == 1) { ts._Sprite_Color (Color_.back._1, Color_.front, Start); }
		else { ts._Sprite_Color (Color_.back._2, Color_.front, Start); }
	}

	//------------------------------

	void Fire (
		Tile__Manager.Tiles[,,] Tiles,
		int Depth, int X, int Y, int I, int J, int Id
	) {
		// Sets the tile's effect on or off by ts.effect.Term_Light_Tile_Effect(Y), then builds
		// with the current fire animation step.
		MyBehaviour.Active (ref Tiles [X, Y, Depth].effect, ts.effect.Term_Light_Tile_Effect (Y));

		Fire__Set (Id, ts.animation.types [ts.animation._id.fire].step);
	}
	public void Fire__Slot (int Id) {
		// The slot build uses a fixed step 1, so it always shows back tint _1 and makes no grid or
		// effect update.
		Fire__Set (Id, 1);
	}
	void Fire__Set (int Id, int Step) {
		// Two layers on Tile_Fire plus a size suffix. The refresh and the tint both take the same
		// Step, so the sprites and the back colour stay in step.
		ts.Tile_Reset_Multi (Id, 2, _fire.sprite_Name);

		if (Term__Fire__Small (Id)) { MyBehaviour.String_Add_Array (ref ts.temp.sprite_Names, str_Small); }
		else if (Term__Fire__Middle (Id)) { MyBehaviour.String_Add_Array (ref ts.temp.sprite_Names, str_Middle); }
		else if (Term__Fire__Large (Id)) { MyBehaviour.String_Add_Array (ref ts.temp.sprite_Names, str_Large); }

		ts.Sprite_Multi_Depth (2);
		ts._Sprites_Refresh (Step);

		if (Term__Fire__Color__Orange (Id)) { Fire__Color (Step, _fire.id.yellow); }
		else if (Term__Fire__Color__Red (Id)) { Fire__Color (Step, _fire.id.red); }
		else if (Term__Fire__Color__Green (Id)) { Fire__Color (Step, _fire.id.green); }
		else if (Term__Fire__Color__Blue (Id)) { Fire__Color (Step, _fire.id.blue); }
		else if (Term__Fire__Color__Purple (Id)) { Fire__Color (Step, _fire.id.purple); }
	}

	//============================================================================================================================================
}
