/*
 * Picks the sprites, colours and, for ladders, the collider of each workshop tile from its id.
 * _Set tests the id against each group in turn with the Term_* checks and hands it to the first
 * matching routine; an id that fits no group just gets ts._Sprite_Refresh(0). Each routine fills
 * the arrays under ts.temp: a reset call first, then sprite names are built, then sprites are
 * refreshed, and colours are applied last. The public *_Slot variants draw a tile with no Tiles
 * grid, so they run no neighbour check and set no collider.
 */
using UnityEngine;

public class Tile_Sprite__Workshop : MyBehaviour {
	public Manager mag;
	public Tile_Sprite__Manager ts;

	#region Property

	/// <summary>
	/// Holders of base sprite names; the routines below append suffix strings such as str_A or
	/// str_Back to them to form full names.
	/// </summary>
	public _Ladder _ladder = new _Ladder();
	public _Case _case = new _Case();
	public _Hogshead _hogshead = new _Hogshead();
	public _Gasoline_Drum _gasoline_Drum = new _Gasoline_Drum();
	public _Pot _pot = new _Pot();
	public _Light_Fire _light_Fire = new _Light_Fire();

	public class _Ladder {
		public Sprite_Name sprite_Name = new Sprite_Name();

		public class Sprite_Name {
			public readonly string standard = "Tile_Ladder";
			public readonly string broken = "Tile_Ladder_Broken";
		}
	}

	public class _Case {
		public readonly string sprite_Name = "Tile_Case";
	}

	public class _Hogshead {
		public readonly string sprite_Name = "Tile_Hogshead";
	}

	public class _Gasoline_Drum {
		public readonly string sprite_Name = "Tile_Gasoline_Drum";
	}

	public class _Pot {
		public readonly string sprite_Name = "Tile_Pot";
	}

	public class _Light_Fire {
		public Sprite_Name sprite_Name = new Sprite_Name();

		public class Sprite_Name {
			public readonly string standard = "Tile_Light_Fire_Standard";
			public readonly string fire = "Tile_Light_Fire_Fire";
		}
	}

	#endregion

	#region Set

	public void _Set(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		if (Term_Ladder_A(Id)) {
			Ladder_A(Tiles, Depth, X, Y, I, J, Id);
		} else if (Term_Ladder_B(Id)) {
			Ladder_B(Tiles, Depth, X, Y, I, J, Id);
		} else if (Term_Ladder_C(Id)) {
			Ladder_C(Tiles, Depth, X, Y, I, J, Id);
		} else if (Term_Ladder_Broken(Id)) {
			Ladder_Broken(Id);
		} else if (Term_Case(Id)) {
			Case(Id);
		} else if (Term_Hogshead(Id)) {
			Hogshead(Id);
		} else if (Term_Gasoline_Drum(Id)) {
			Gasoline_Drum(Id);
		} else if (Term_Pot(Id)) {
			Pot(Id);
		} else if (Term__Light_Fire(Id)) {
			Light_Fire(Tiles, Depth, X, Y, I, J, Id);
		} else {
			ts._Sprite_Refresh(0);
		}
	}

	#endregion

	#region Ladder_A

	/// <summary>
	/// The id is tested with Inside_Equal against the first and last ids of the ladder A group
	/// (brown_B and grey), so any id between them counts as ladder A.
	/// </summary>
	public bool Term_Ladder_A(int Id) {
		if (Id.Inside_Equal(
			_Tile.id.workshop.ladder.a.brown_B,
			_Tile.id.workshop.ladder.a.grey
		)
		) {
			return true;
		}
		return false;
	}

	#region Set

	/// <summary>
	/// Check_Same_Omni must run after the slot setup, because both the collider choice and
	/// Ladder_A_Set read ts.temp.is_Same. When the entry at y_Top is set, the tile gets an empty
	/// collider; otherwise it gets a platform collider. So in a stack of ladder tiles, only the
	/// tile without a matching entry above it gets a platform.
	/// </summary>
	void Ladder_A(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		ts.Same_Container(4);

		ts.Same_Slot_Omni();
		ts.Check_Same_Omni(Tiles, Depth, X, Y, I, J, Id);

		if (ts.temp.is_Same [ts.temp.y_Top]) {
			mag.tile.Collider_Set(X, Y, Depth, _Tile.collider.empty);
		} else {
			mag.tile.Collider_Set(X, Y, Depth, _Tile.collider.platform);
		}

		Ladder_A_Set(Id);
	}

	/// <summary>
	/// No Check_Same_Omni runs here, so the top or bottom choice in Ladder_A_Set depends only on
	/// what Same_Slot_Omni leaves in ts.temp.is_Same.
	/// </summary>
	public void Ladder_A_Slot(int Id) {
		ts.Same_Container(4);

		ts.Same_Slot_Omni();
		Ladder_A_Set(Id);
	}

	/// <summary>
	/// The two names made by Tile_Reset_Multi each get str_Top when the y_Top entry is not set, and
	/// str_Bottom otherwise. Unlike ladders B and C, the horizontal direction is applied to the
	/// whole name array. An id inside the range that is neither brown_B nor grey keeps its sprites
	/// but gets no colour call.
	/// </summary>
	void Ladder_A_Set(int Id) {
		ts.Tile_Reset_Multi(Id, 2, _ladder.sprite_Name.standard + str_A);

		if (!ts.temp.is_Same [ts.temp.y_Top]) {
			ts._String_Add_Array(str_Top);
		} else {
			ts._String_Add_Array(str_Bottom);
		}

		ts.Sprite_Multi_Depth(2);
		ts.name.Direction_Horizontal_Array();
		ts._Sprites_Refresh(0);

		if (Id == _Tile.id.workshop.ladder.a.brown_B) {
			ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75);
		} else if (Id == _Tile.id.workshop.ladder.a.grey) {
			ts._Sprite_Color(_Palette._grey._60, _Palette._grey._40);
		}
	}

	#endregion

	#endregion

	#region Ladder_B

	public bool Term_Ladder_B(int Id) {
		if (Id.Inside_Equal(
			_Tile.id.workshop.ladder.b.brown_B,
			_Tile.id.workshop.ladder.b.grey
		)
		) {
			return true;
		}
		return false;
	}

	#region Set

	/// <summary>
	/// Ladder B uses the same collider rule as ladder A: empty when the y_Top entry of is_Same is
	/// set, and a platform otherwise.
	/// </summary>
	void Ladder_B(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		ts.Same_Container(4);
		ts.Same_Slot_Omni();
		ts.Check_Same_Omni(Tiles, Depth, X, Y, I, J, Id);

		if (ts.temp.is_Same [ts.temp.y_Top]) {
			mag.tile.Collider_Set(X, Y, Depth, _Tile.collider.empty);
		} else {
			mag.tile.Collider_Set(X, Y, Depth, _Tile.collider.platform);
		}

		Ladder_B_Set(Id);
	}

	/// <summary>
	/// Same as Ladder_A_Slot: with no neighbour check, the slot setup alone decides the state of
	/// ts.temp.is_Same.
	/// </summary>
	public void Ladder_B_Slot(int Id) {
		ts.Same_Container(4);

		ts.Same_Slot_Omni();
		Ladder_B_Set(Id);
	}

	/// <summary>
	/// Unlike ladder A, no top or bottom suffix is added, and the horizontal direction is applied
	/// only to sprite_Names[0].
	/// </summary>
	void Ladder_B_Set(int Id) {
		ts.Tile_Reset_Multi(Id, 2, _ladder.sprite_Name.standard + str_B);
		ts.Sprite_Multi_Depth(2);
		ts.name.Direction_Horizontal(ref ts.temp.sprite_Names[0]);
		ts._Sprites_Refresh(0);

		if (Id == _Tile.id.workshop.ladder.b.brown_B) {
			ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75);
		} else if (Id == _Tile.id.workshop.ladder.b.grey) {
			ts._Sprite_Color(_Palette._grey._60, _Palette._grey._40);
		}
	}

	#endregion

	#endregion

	#region Ladder_C

	public bool Term_Ladder_C(int Id) {
		if (Id.Inside_Equal(
			_Tile.id.workshop.ladder.c.brown_B,
			_Tile.id.workshop.ladder.c.grey
		)
		) {
			return true;
		}
		return false;
	}

	#region Set

	/// <summary>
	/// Ladder C copies the ladder B flow; only the name suffix str_C and the id constants differ.
	/// </summary>
	void Ladder_C(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		ts.Same_Container(4);
		ts.Same_Slot_Omni();
		ts.Check_Same_Omni(Tiles, Depth, X, Y, I, J, Id);

		if (ts.temp.is_Same [ts.temp.y_Top]) {
			mag.tile.Collider_Set(X, Y, Depth, _Tile.collider.empty);
		} else {
			mag.tile.Collider_Set(X, Y, Depth, _Tile.collider.platform);
		}

		Ladder_C_Set(Id);
	}

	public void Ladder_C_Slot(int Id) {
		ts.Same_Container(4);

		ts.Same_Slot_Omni();
		Ladder_C_Set(Id);
	}

	/// <summary>
	/// As with ladder B, only the first sprite name gets the horizontal direction.
	/// </summary>
	void Ladder_C_Set(int Id) {
		ts.Tile_Reset_Multi(Id, 2, _ladder.sprite_Name.standard + str_C);
		ts.Sprite_Multi_Depth(2);
		ts.name.Direction_Horizontal(ref ts.temp.sprite_Names[0]);
		ts._Sprites_Refresh(0);

		if (Id == _Tile.id.workshop.ladder.c.brown_B) {
			ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75);
		} else if (Id == _Tile.id.workshop.ladder.c.grey) {
			ts._Sprite_Color(_Palette._grey._60, _Palette._grey._40);
		}
	}

	#endregion

	#endregion

	#region Ladder_Broken

	public bool Term_Ladder_Broken(int Id) {
		if (Id.Inside_Equal(
			_Tile.id.workshop.ladder.broken.brown_B,
			_Tile.id.workshop.ladder.broken.grey
		)
		) {
			return true;
		}
		return false;
	}

	#region Set

	/// <summary>
	/// Broken ladders skip the neighbour check and the collider step. They use a single
	/// Sprite_Multi call with two sprites on frame 0.
	/// </summary>
	public void Ladder_Broken(int Id) {
		ts.Sprite_Multi(Id, 2, _ladder.sprite_Name.broken, 0);

		if (Id == _Tile.id.workshop.ladder.broken.brown_B) {
			ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75);
		} else if (Id == _Tile.id.workshop.ladder.broken.grey) {
			ts._Sprite_Color(_Palette._grey._60, _Palette._grey._40);
		}
	}

	#endregion

	#endregion

	#region Case

	/// <summary>
	/// The range runs from brown_B.vertical to grey.horizontal. The orientation checks below then
	/// split it into vertical and horizontal by exact id.
	/// </summary>
	public bool Term_Case(int Id) {
		if (Id.Inside_Equal(
			_Tile.id.workshop._case.brown_B.vertical,
			_Tile.id.workshop._case.grey.horizontal
		)
		) {
			return true;
		}
		return false;
	}

	bool Term_Case_Vertical(int Id) {
		if (Id == _Tile.id.workshop._case.brown_B.vertical
		    || Id == _Tile.id.workshop._case.grey.vertical) {
			return true;
		}
		return false;
	}

	bool Term_Case_Horizontal(int Id) {
		if (Id == _Tile.id.workshop._case.brown_B.horizontal
		    || Id == _Tile.id.workshop._case.grey.horizontal) {
			return true;
		}
		return false;
	}

	#region Set

	/// <summary>
	/// Only sprite_Names[0] gets an orientation suffix. An id in the range that is neither vertical
	/// nor horizontal keeps the bare base name. Grey cases use grey 70/50, which is
	/// lighter-numbered than the grey 60/40 used by ladders.
	/// </summary>
	public void Case(int Id) {
		ts.Tile_Reset_Multi(Id, 2, _case.sprite_Name);
		ts.Sprite_Multi_Depth(2);

		if (Term_Case_Vertical(Id)) {
			String_Add(ref ts.temp.sprite_Names[0], str_Vertical);
		} else if (Term_Case_Horizontal(Id)) {
			String_Add(ref ts.temp.sprite_Names[0], str_Horizontal);
		}

		ts._Sprites_Refresh(0);

		if (Id == _Tile.id.workshop._case.brown_B.vertical
		    || Id == _Tile.id.workshop._case.brown_B.horizontal) {
			ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75);
		} else if (Id == _Tile.id.workshop._case.grey.vertical
		           || Id == _Tile.id.workshop._case.grey.horizontal) {
			ts._Sprite_Color(_Palette._grey._70, _Palette._grey._50);
		}
	}

	#endregion

	#endregion

	#region Hogshead

	public bool Term_Hogshead(int Id) {
		if (Id.Inside_Equal(
			_Tile.id.workshop.hogshead.brown_B.brown_B_Light,
			_Tile.id.workshop.hogshead.red
		)
		) {
			return true;
		}
		return false;
	}

	#region Set

	/// <summary>
	/// Four names are built in order: standard back, standard front, line back and line front. Each
	/// _Sprite_Color call then passes four colours. Every brown_B variant shares the first pair,
	/// brown.b 2_75/1_75, and only the second pair changes. For example, brown_B_Dark gives 2_75,
	/// 1_75, 4_25 and 3_25.
	/// </summary>
	public void Hogshead(int Id) {
		ts.Tile_Reset_Multi(Id, 4, _hogshead.sprite_Name);
		String_Add(ref ts.temp.sprite_Names[0], str_Standard + str_Back);
		String_Add(ref ts.temp.sprite_Names[1], str_Standard + str_Front);
		String_Add(ref ts.temp.sprite_Names[2], str_Line + str_Back);
		String_Add(ref ts.temp.sprite_Names[3], str_Line + str_Front);
		ts._Sprites_Refresh(0);

		if (Id == _Tile.id.workshop.hogshead.brown_B.brown_B_Light) {
			ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75,
				_Palette._brown.b._1_75, _Palette._brown.b._1);
		} else if (Id == _Tile.id.workshop.hogshead.brown_B.brown_B_Dark) {
			ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75,
				_Palette._brown.b._4_25, _Palette._brown.b._3_25);
		} else if (Id == _Tile.id.workshop.hogshead.brown_B.black) {
			ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75,
				_Palette._grey._85, _Palette._grey._75);
		} else if (Id == _Tile.id.workshop.hogshead.brown_B.grey) {
			ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75,
				_Palette._grey._50, _Palette._grey._30);
		} else if (Id == _Tile.id.workshop.hogshead.brown_A.brown_A) {
			ts._Sprite_Color(_Palette._brown.a._3, _Palette._brown.a._2,
				_Palette._brown.a._2, _Palette._brown.a._1);
		} else if (Id == _Tile.id.workshop.hogshead.brown_A.black) {
			ts._Sprite_Color(_Palette._brown.a._3, _Palette._brown.a._2,
				_Palette._grey._85, _Palette._grey._75);
		} else if (Id == _Tile.id.workshop.hogshead.brown_A.grey) {
			ts._Sprite_Color(_Palette._brown.a._3, _Palette._brown.a._2,
				_Palette._grey._50, _Palette._grey._30);
		} else if (Id == _Tile.id.workshop.hogshead.red) {
			ts._Sprite_Color(_Palette._red._2_75, _Palette._red._2,
				_Palette._red._4_25, _Palette._red._3);
		}
	}

	#endregion

	#endregion

	#region Gasoline_Drum

	public bool Term_Gasoline_Drum(int Id) {
		if (Id.Inside_Equal(
			_Tile.id.workshop.gasoline_Drum.red,
			_Tile.id.workshop.gasoline_Drum.white
		)
		) {
			return true;
		}
		return false;
	}

	#region Set

	/// <summary>
	/// This routine has ten colour branches over the range from red to white. Each branch passes a
	/// darker shade first; for example, orange_A uses orange.a _3 then _2. White is the exception:
	/// it pairs grey 30 with pure white.
	/// </summary>
	public void Gasoline_Drum(int Id) {
		ts.Sprite_Multi(Id, 2, _gasoline_Drum.sprite_Name, 0);

		if (Id == _Tile.id.workshop.gasoline_Drum.red) {
			ts._Sprite_Color(_Palette._red._2_75, _Palette._red._2);
		} else if (Id == _Tile.id.workshop.gasoline_Drum.orange_A) {
			ts._Sprite_Color(_Palette._orange.a._3, _Palette._orange.a._2);
		} else if (Id == _Tile.id.workshop.gasoline_Drum.orange_B) {
			ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._2);
		} else if (Id == _Tile.id.workshop.gasoline_Drum.green_B) {
			ts._Sprite_Color(_Palette._green.b._4, _Palette._green.b._3);
		} else if (Id == _Tile.id.workshop.gasoline_Drum.blue_B) {
			ts._Sprite_Color(_Palette._blue.b._3, _Palette._blue.b._2);
		} else if (Id == _Tile.id.workshop.gasoline_Drum.purple_B) {
			ts._Sprite_Color(_Palette._purple.b._2_5, _Palette._purple.b._1_5);
		} else if (Id == _Tile.id.workshop.gasoline_Drum.pink_B) {
			ts._Sprite_Color(_Palette._pink.b._2_25, _Palette._pink.b._1_25);
		} else if (Id == _Tile.id.workshop.gasoline_Drum.brown_B) {
			ts._Sprite_Color(_Palette._brown.b._4, _Palette._brown.b._3);
		} else if (Id == _Tile.id.workshop.gasoline_Drum.black) {
			ts._Sprite_Color(_Palette._grey._85, _Palette._grey._75);
		} else if (Id == _Tile.id.workshop.gasoline_Drum.white) {
			ts._Sprite_Color(_Palette._grey._30, _Palette.white);
		}
	}

	#endregion

	#endregion

	#region Pot

	public bool Term_Pot(int Id) {
		if (Id.Inside_Equal(
			_Tile.id.workshop.pot.brown_2,
			_Tile.id.workshop.pot.grey_30
		)
		) {
			return true;
		}
		return false;
	}

	#region Set

	/// <summary>
	/// Only the two range ends have colours: brown_2 and grey_30. Any id between them is drawn with
	/// no colour call.
	/// </summary>
	public void Pot(int Id) {
		ts.Sprite_Multi(Id, 2, _pot.sprite_Name, 0);

		if (Id == _Tile.id.workshop.pot.brown_2) {
			ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_5);
		} else if (Id == _Tile.id.workshop.pot.grey_30) {
			ts._Sprite_Color(_Palette._grey._50, _Palette._grey._15);
		}
	}

	#endregion

	#endregion

	#region Light_Fire

	public bool Term__Light_Fire(int Id) {
		if (Id.Inside_Equal(
			_Tile.id.workshop.light_Fire.brown_B_Light__Yellow,
			_Tile.id.workshop.light_Fire.grey__Blue
		)
		) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// This matches the two brown variants, which Light_Fire__Set pairs with the yellow fire id.
	/// </summary>
	public bool Term__Light_Fire__Light__Yellow(int Id) {
		if (Id == _Tile.id.workshop.light_Fire.brown_B_Light__Yellow
		    || Id == _Tile.id.workshop.light_Fire.brown_B_Dark__Yellow
		) {
			return true;
		}
		return false;
	}

	public bool Term__Light_Fire__Light__Blue(int Id) {
		if (Id == _Tile.id.workshop.light_Fire.grey__Blue) {
			return true;
		}
		return false;
	}

	#region Set

	/// <summary>
	/// The tile's effect flag is set from ts.effect.Term_Light_Tile_Effect(Y). The frame comes from
	/// the step of the shared fire animation entry, so every placed light-fire tile is drawn on the
	/// same step.
	/// </summary>
	void Light_Fire(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		Active(ref Tiles [X, Y, Depth].effect, ts.effect.Term_Light_Tile_Effect(Y));

		Light_Fire__Set(Id, ts.animation.types[ts.animation._id.fire].step);
	}

	/// <summary>
	/// Slot previews have no animation state, so step 1 is passed, which picks the first colour
	/// pair.
	/// </summary>
	public void Light_Fire__Slot(int Id) {
		Light_Fire__Set(Id, 1);
	}

	void Light_Fire__Set(int Id, int Step) {
		// The reset gets an empty base name, so each of the four names is assigned whole with Set
		// instead of being appended. The counter a walks indexes 0 to 3 for the names, and Zero
		// rewinds it before the sprite pass.
		ts.Tile_Reset_Multi(Id, 4, string.Empty);

		int a = 0;
		Set(ref ts.temp.sprite_Names[a], _light_Fire.sprite_Name.standard + str_Back);
		a++;
		Set(ref ts.temp.sprite_Names[a], _light_Fire.sprite_Name.standard + str_Front);
		a++;
		Set(ref ts.temp.sprite_Names[a], _light_Fire.sprite_Name.fire + str_Back);
		a++;
		Set(ref ts.temp.sprite_Names[a], _light_Fire.sprite_Name.fire + str_Front);
		a++;

		Zero(ref a);
		// The two standard sprites always use frame 0. Only the two fire sprites, at indexes 2 and
		// 3, take Step.
		Sprite_Refresh(ref ts.temp.sprites[a], ts.temp.sprite_Names[a], 0);
		a++;
		Sprite_Refresh(ref ts.temp.sprites[a], ts.temp.sprite_Names[a], 0);
		a++;
		Sprite_Refresh(ref ts.temp.sprites[a], ts.temp.sprite_Names[a], Step);
		a++;
		Sprite_Refresh(ref ts.temp.sprites[a], ts.temp.sprite_Names[a], Step);
		a++;

		// Each call below checks its own id and returns true once it has applied colours, so the
		// empty bodies only stop the chain. An id that matches none of the three leaves the
		// sprites uncoloured.
		if (Light_Fire__Set__Color(Id, Step
			, _Tile.id.workshop.light_Fire.brown_B_Light__Yellow
			, ts._nature_Element._fire.id.yellow
			, _Palette._brown.b._2, _Palette._brown.b._1
			, _Palette._brown.b._2_25, _Palette._brown.b._1_25
		)
		) {
		} else if (Light_Fire__Set__Color(Id, Step
			, _Tile.id.workshop.light_Fire.brown_B_Dark__Yellow
			, ts._nature_Element._fire.id.yellow
			, _Palette._brown.b._3, _Palette._brown.b._2
			, _Palette._brown.b._3_25, _Palette._brown.b._2_25
		)
		) {
		} else if (Light_Fire__Set__Color(Id, Step
			, _Tile.id.workshop.light_Fire.grey__Blue
			, ts._nature_Element._fire.id.blue
			, _Palette._grey._50, _Palette._grey._30
			, _Palette._grey._55, _Palette._grey._35
		)
		) {
		}
	}

	/// <summary>
	/// Step 1 picks the first colour pair, and any other step picks the second. For example,
	/// brown_B_Light on step 2 gets brown.b 2_25 and 1_25 instead of 2 and 1. The fire colour is
	/// then set from the same Step and the given fire id, with 2 as the last argument.
	/// </summary>
	bool Light_Fire__Set__Color(int Id, int Step
	                            , int Id_Light_Fire, int Id_Fire
	                            , Color Color_Step_1_1, Color Color_Step_1_2
	                            , Color Color_Step_2_1, Color Color_Step_2_2) {
		if (Id == Id_Light_Fire) {
			if (Step == 1) {
				ts._Sprite_Color(Color_Step_1_1, Color_Step_1_2);
			} else {
				ts._Sprite_Color(Color_Step_2_1, Color_Step_2_2);
			}
			ts._nature_Element.Fire__Color(Step, Id_Fire, 2);
			return true;
		}
		return false;
	}

	#endregion

	#endregion
}
