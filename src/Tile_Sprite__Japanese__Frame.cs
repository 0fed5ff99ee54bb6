/// <summary>
/// Picks, names and tints the sprites for the brick base, dojo, roof, torii, jinja and candle tile
/// ids by reading the neighbouring cells of a tile grid indexed [x, y, depth]. _Set walks a chain
/// of Term_ predicates and hands the cell to the first handler whose test accepts the id. Most
/// handlers follow the same three steps: open a flag container on the shared ts helper, run a
/// _Check method that writes which neighbours match into ts.temp.is_Same, then run a _Set method
/// that turns those flags into sprite-name suffixes, refreshes the sprites and colours them. The
/// public _Slot variants open the same container and run the same _Set step without reading the
/// grid. The dojo and torii column handlers also write colliders through mag.tile, and the stone
/// light handler writes the cell's effect flag. The nested classes hold the base sprite-name
/// strings that the suffixes are appended to.
/// </summary>
public class Tile_Sprite__Japanese__Frame:MyBehaviour
{
/// <summary>
/// Used here only through mag.tile: Inside_World_Y guards every vertical neighbour read,
/// world_Size.width is handed to Value_Loop for horizontal neighbour indices, and Collider_Set
/// writes the dojo and torii colliders.
/// </summary>
public Manager mag;
/// <summary>
/// Shared helper that holds all per-tile scratch state (ts.temp flags, slot indices, loop indices,
/// sprite names and sprite objects) and does the naming, refresh and colour calls. Every handler
/// here reads and writes that state, so the steps for one tile must not interleave with those for
/// another.
/// </summary>
public Tile_Sprite__Manager ts;

/// <summary>
/// The six holder instances are created once with the component and are only read. Their strings
/// are base names that handlers extend with suffixes such as str_Top, str_Left or a colour name.
/// </summary>
public _Brick_Base _brick_Base = new _Brick_Base();
public _Dojo       _dojo       = new _Dojo();
public _Roof       _roof       = new _Roof();
public _Torii      _torii      = new _Torii();
public _Japanese_Jinja _japanese_Jinja = new _Japanese_Jinja();
public _Candle _candle = new _Candle();

	/// <summary>
	/// Base name shared by the brick plane handler and the brick slope handler; position and
	/// direction suffixes are added afterwards with _String_Add.
	/// </summary>
	public class _Brick_Base
	{
		public readonly string sprite_Name = "Tile_Brick_Base";
	}
	/// <summary>
	/// Base name handed to Tile_Reset_Multi by every dojo wall _Set method; each of the two sprites
	/// then gets its own suffix.
	/// </summary>
	public class _Dojo
	{
		public readonly string sprite_Name = "Tile_Dojo";
	}
	/// <summary>
	/// bamboo is extended with str_Plane or with str_Slope plus a side; tile.standard and
	/// tile.steeple are the bases for the two kinds of tiled roof.
	/// </summary>
	public class _Roof
	{
		public Sprite_Name sprite_Name = new Sprite_Name ();
		public class Sprite_Name
		{
			public readonly string bamboo = "Tile_Roof_Bamboo";

			public Tile tile = new Tile ();
			public class Tile
			{
				public readonly string standard = "Tile_Roof_Tile";
				public readonly string steeple  = "Tile_Roof_Tile_Steeple";
			}
		}
	}
	/// <summary>
	/// standard is the base name; column, beam, wedge and forehead begin with an underscore because
	/// they are appended after a colour suffix, as Torii_Column does with column, beam and wedge.
	/// </summary>
	public class _Torii
	{
		public Sprite_Name sprite_Name = new Sprite_Name ();
		public class Sprite_Name
		{
			public readonly string standard = "Tile_Japanese_Torii";
			public readonly string column   = "_Column";
			public readonly string beam     = "_Beam";
			public readonly string wedge    = "_Wedge";
			public readonly string forehead = "_Forehead";
		}
	}
	/// <summary>
	/// card, stone_Light, hurdle and paper are single base names. hemp_Rope.standard is the plain
	/// rope drawn as one of the two sprites of every rope variant, while the other hemp_Rope names
	/// supply the second sprite or the whole name for that variant.
	/// </summary>
	public class _Japanese_Jinja
	{
		public Sprite_Name sprite_Name = new Sprite_Name ();
		public class Sprite_Name
		{
			public readonly string card       = "Tile_Jinja_Card";
			public readonly string stone_Light =  "Tile_Jinja_Stone_Light";
			public readonly string hurdle     =  "Tile_Jinja_Hurdle";
			public Hemp_Rope hemp_Rope        = new Hemp_Rope ();
			public class Hemp_Rope
			{
				public readonly string standard    = "Tile_Jinja_Hemp_Rope_Standard";
				public readonly string paper       = "Tile_Jinja_Hemp_Rope_Paper";
				public readonly string hemp_Scatter = "Tile_Jinja_Hemp_Rope_Hemp_Scatter";
				public readonly string rope_Droop   = "Tile_Jinja_Hemp_Rope_Rope_Droop";
			}
			public readonly string paper =  "Tile_Jinja_Paper";
		}
	}
	/// <summary>
	/// Base name for both candle colours; Candle_Set appends str_Top or str_Bottom to each sprite
	/// name.
	/// </summary>
	public class _Candle
	{
		public readonly string sprite_Name = "Tile_Candle_Standard";
	}





public void _Set(
	Tile__Manager.Tiles[,,] Tiles, int Depth,
	int X, int Y, int I, int J, int Id)
{
	// Jinja_Card and Jinja_Hurdle get only Id because they read no neighbours. Every other handler
	// receives the full grid position.
	if(Term_Brick_Base_Plane      (Id)) Brick_Base_Plane      (Tiles, Depth, X, Y, I, J, Id);
	else
	if(Term_Brick_Base_Slope      (Id)) Brick_Base_Slope      (Tiles, Depth, X, Y, I, J, Id);

	else
	if(Term_Dojo_Bottom_Standard  (Id)) Dojo_Bottom_Standard  (Tiles, Depth, X, Y, I, J, Id);
	else
	if(Term_Dojo_Bottom_Left      (Id)) Dojo_Bottom_Left      (Tiles, Depth, X, Y, I, J, Id);
	else
	if(Term_Dojo_Bottom_Right     (Id)) Dojo_Bottom_Right     (Tiles, Depth, X, Y, I, J, Id);
	else
	if(Term_Dojo_Middle_Standard  (Id)) Dojo_Middle_Standard  (Tiles, Depth, X, Y, I, J, Id);
	else
	if(Term_Dojo_Middle_Left      (Id)) Dojo_Middle_Left      (Tiles, Depth, X, Y, I, J, Id);
	else
	if(Term_Dojo_Middle_Right     (Id)) Dojo_Middle_Right     (Tiles, Depth, X, Y, I, J, Id);
	else
	if(Term_Dojo_Top_Standard     (Id)) Dojo_Top_Standard     (Tiles, Depth, X, Y, I, J, Id);
	else
	if(Term_Dojo_Top_Left         (Id)) Dojo_Top_Left         (Tiles, Depth, X, Y, I, J, Id);
	else
	if(Term_Dojo_Top_Right        (Id)) Dojo_Top_Right        (Tiles, Depth, X, Y, I, J, Id);

	else
	if(Term_Roof_Bamboo_Plane       (Id)) Roof_Bamboo_Plane       (Tiles, Depth, X, Y, I, J, Id);
	else
	if(Term_Roof_Bamboo_Slope_Left  (Id)) Roof_Bamboo_Slope_Left  (Tiles, Depth, X, Y, I, J, Id);
	else
	if(Term_Roof_Bamboo_Slope_Right (Id)) Roof_Bamboo_Slope_Right (Tiles, Depth, X, Y, I, J, Id);
	else
	if(Term_Roof_Tile_Standard_Plane (Id)) Roof_Tile_Standard_Plane (Tiles, Depth, X, Y, I, J, Id);
	else
	if(Term_Roof_Tile_Standard_Slope (Id)) Roof_Tile_Standard_Slope (Tiles, Depth, X, Y, I, J, Id);
	else
	if(Term_Roof_Tile_Steeple_Plane (Id))  Roof_Tile_Steeple_Plane  (Tiles, Depth, X, Y, I, J, Id);
	else
	if(Term_Roof_Tile_Steeple_Slope (Id))  Roof_Tile_Steeple_Slope  (Tiles, Depth, X, Y, I, J, Id);

	else
	if(Term_Torii_Foot (Id)) Torii_Foot (Tiles, Depth, X, Y, I, J, Id);
	else
	if(Term_Torii_Column(Id)) Torii_Column(Tiles, Depth, X, Y, I, J, Id);
	else
	if(Term_Torii_Top   (Id)) Torii_Top   (Tiles, Depth, X, Y, I, J, Id);

	else
	if(Term_Jinja_Card             (Id)) Jinja_Card             (Id);
	else
	if(Term_Stone_Light            (Id)) Jinja_Stone_Light      (Tiles, Depth, X, Y, I, J, Id);
	else
	if(Term_Jinja_Hurdle           (Id)) Jinja_Hurdle           (Id);
	else
	if(Term_Jinja_Hemp_Rope_Standard    (Id)) Jinja_Hemp_Rope_Standard    (Tiles, Depth, X, Y, I, J, Id);
	else
	if(Term_Jinja_Hemp_Rope_Paper       (Id)) Jinja_Hemp_Rope_Paper       (Tiles, Depth, X, Y, I, J, Id);
	else
	if(Term_Jinja_Hemp_Rope_Hemp_Scatter(Id)) Jinja_Hemp_Rope_Hemp_Scatter(Tiles, Depth, X, Y, I, J, Id);
	else
	if(Term_Jinja_Hemp_Rope_Rope_Droop  (Id)) Jinja_Hemp_Rope_Rope_Droop  (Tiles, Depth, X, Y, I, J, Id);
	else
	if(Term_Jinja_Paper     (Id))   Jinja_Paper(Tiles, Depth, X, Y, I, J, Id);
	else
	if(Term_Candle          (Id))   Candle     (Tiles, Depth, X, Y, I, J, Id);
	else
	ts._Sprite_Refresh(0);
}



	//────────────────────────────────────────────────────────────────────────────────

public bool Term_Brick_Base_Plane(int Id)
{
	if(Id == _Tile.id.japanese.frame.brick_Base.grey_Dark.plane) return true;
	return false;
}
/// <summary>
/// Brick plane: the six-slot omni container holds the four directions plus two slope slots. After
/// the neighbour check, the top suffix is chosen, the horizontal direction is applied to sprite 0
/// and the sprite is refreshed.
/// </summary>
void Brick_Base_Plane(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	ts._Set_Sprite_Name(_brick_Base.sprite_Name); 
	// Same_Container(6) opens six flags and Same_Slot_Omni is called before slope_Left and
	// slope_Right are pointed at indices 4 and 5, the last two of the six.
	ts.Same_Container(6);ts.Same_Slot_Omni();
	Set(ref ts.temp.              slope_Left,  4);
	Set(ref ts.temp.              slope_Right, 5);	
	Brick_Base_Plane_Check(
		Tiles, Depth, X, Y, Id, 
		_Tile.id.japanese.frame.brick_Base.grey_Dark.slope_Left, 
		_Tile.id.japanese.frame.brick_Base.grey_Dark.slope_Right,
		_Tile.id.japanese.frame.brick_Base.grey_Dark.stair_Left, 
		_Tile.id.japanese.frame.brick_Base.grey_Dark.stair_Right);
	// A plane with nothing of the brick set above gets str_Top and one with a match above gets
	// str_Bottom. For example, in a stack of two planes the lower one has is_Same[y_Top] true and
	// becomes "...Bottom", while the upper one becomes "...Top".
	if(!ts.temp.is_Same[ts.temp.y_Top])
	ts._String_Add(str_Top);
	else
	ts._String_Add(str_Bottom);	
	// Direction_Horizontal reads the x_Left and x_Right flags that Brick_Base_Plane_Check set, so
	// it must run after the check.
	ts.name.                 Direction_Horizontal(0);
	ts._Sprite_Refresh(0);
}
/// <summary>
/// Sets up to three flags. y_Top is set when the cell above is a plane at this layer or any of the
/// four slope and stair ids at the slope layer. x_Left is set when the left neighbour is a plane or
/// a left-facing slope or stair, and x_Right by the mirrored test. Flags are only ever set true
/// here, never cleared.
/// </summary>
void Brick_Base_Plane_Check(
	Tile__Manager.Tiles[,,] Tiles, int Depth,
	int X, int Y, int Id_Plane, 
	int Id_Slope_Left, int Id_Slope_Right,
	int Id_Stair_Left, int Id_Stair_Right)
{
	int _id = 0, _depth = 0, _slope_Id = 0, _y = 0;

	// Vertical neighbours are guarded by Inside_World_Y, so on the top row the up test is skipped
	// and y_Top stays as the container left it. Horizontal neighbours instead go through the loop
	// helpers further down.
	_y = Y + 1;
	if(mag.tile.Inside_World_Y(_y))
	{
		Set(ref _id, Tiles[X, _y, Depth].id);
		if(_id == Id_Plane)
		True(ref ts.temp.is_Same[ts.temp.y_Top]);

		// All four slope and stair ids are read from the single layer given by slope_Left's depth,
		// so a slope stored on another layer would not be seen here.
		Set(ref _depth,    _Tile.tiles[Id_Slope_Left].depth);
		Set(ref _slope_Id, Tiles[X,_y, _depth].id);
		if(_slope_Id == Id_Slope_Left ||
		   _slope_Id == Id_Slope_Right||
		   _slope_Id == Id_Stair_Left ||
		   _slope_Id == Id_Stair_Right)
		True(ref ts.temp.is_Same[ts.temp.y_Top]);
	}

	// Check_Same_Left_Loop(X) fills ts.temp.loop.x_Left._1 with the left column index that is read
	// on the next lines.
	ts.Check_Same_Left_Loop(X);
	Set(ref _id,       Tiles[ts.temp.loop.x_Left._1, Y, Depth].id);
	// The same slope layer is fetched again because the earlier fetch only happens inside the
	// Inside_World_Y branch.
	Set(ref _depth,    _Tile.tiles[Id_Slope_Left].depth);
	Set(ref _slope_Id, Tiles[ts.temp.loop.x_Left._1, Y, _depth].id);
	if(_id == Id_Plane||
	   _slope_Id == Id_Slope_Left ||
	   _slope_Id == Id_Stair_Left)
	True(ref ts.temp.is_Same[ts.temp.x_Left]);

	// Check_Same_Right_Loop fills ts.temp.loop.x_Right._1 for the right-hand reads.
	ts.Check_Same_Right_Loop(X);
	Set(ref _id,       Tiles[ts.temp.loop.x_Right._1,Y, Depth].id);
	// Reuses _depth from the left test, so the right slope is also read at slope_Left's layer.
	Set(ref _slope_Id, Tiles[ts.temp.loop.x_Right._1,Y, _depth].id);
	if(_id == Id_Plane ||
	   _slope_Id == Id_Slope_Right ||
	   _slope_Id == Id_Stair_Right)
	True(ref ts.temp.is_Same[ts.temp.x_Right]);
}



//────────────────────────────────────────────────────────────────────────────────

public bool Term_Brick_Base_Slope(int Id)
{
	// Accepts four ids: the two slopes and the two stairs. Term_Brick_Base_Slope_Slope and _Stair
	// split them by shape, and _Left and _Right split the same four by side.
	if(Term_Brick_Base_Slope_Slope(Id)||
	   Term_Brick_Base_Slope_Stair(Id))
	return true;
	return false;
}
bool Term_Brick_Base_Slope_Slope(int Id)
{
	if(Id == _Tile.id.japanese.frame.brick_Base.grey_Dark.slope_Left||
	   Id == _Tile.id.japanese.frame.brick_Base.grey_Dark.slope_Right)
	return true;
	return false;
}
bool Term_Brick_Base_Slope_Stair(int Id)
{
	if(Id == _Tile.id.japanese.frame.brick_Base.grey_Dark.stair_Left||
	   Id == _Tile.id.japanese.frame.brick_Base.grey_Dark.stair_Right)
	return true;
	return false;
}
bool Term_Brick_Base_Slope_Left(int Id)
{
	if(Id == _Tile.id.japanese.frame.brick_Base.grey_Dark.slope_Left ||
	   Id == _Tile.id.japanese.frame.brick_Base.grey_Dark.stair_Left)
	return true;
	return false;
}
bool Term_Brick_Base_Slope_Right(int Id)
{
	if(Id == _Tile.id.japanese.frame.brick_Base.grey_Dark.slope_Right ||
	   Id == _Tile.id.japanese.frame.brick_Base.grey_Dark.stair_Right)
	return true;
	return false;
}
/// <summary>
/// Brick slope: the name is the base, then str_Slope or str_Stair, then str_Left or str_Right. A
/// left piece checks its right neighbour and a right piece checks its left neighbour. ts.name.Joint
/// then adds the joint part of the name from is_Joint.
/// </summary>
void Brick_Base_Slope(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	ts._Set_Sprite_Name(_brick_Base.sprite_Name);
	if(Term_Brick_Base_Slope_Slope(Id)) ts._String_Add(str_Slope);
	else
	if(Term_Brick_Base_Slope_Stair(Id)) ts._String_Add(str_Stair);	
	if(Term_Brick_Base_Slope_Left(Id))  ts._String_Add(str_Left);
	else
	if(Term_Brick_Base_Slope_Right(Id)) ts._String_Add(str_Right);	
	// is_Joint is cleared first because Brick_Base_Slope_Check can only set it true. Without this,
	// a value left by an earlier tile could leak into this one.
	Active(ref ts.temp.is_Joint, false);		
	// Example: a stair_Left whose right neighbour is the plane gets is_Joint true. One whose right
	// neighbour is a slope_Left gets false, because only the plane or a right-facing piece counts
	// on that side.
	if(Term_Brick_Base_Slope_Left(Id))
	{
		ts.Check_Same_Right_Loop(X);
		Brick_Base_Slope_Check(
		Tiles, ts.temp.loop.x_Right._1, Y,
		_Tile.id.japanese.frame.brick_Base.grey_Dark.plane, 
		_Tile.id.japanese.frame.brick_Base.grey_Dark.slope_Right,
		_Tile.id.japanese.frame.brick_Base.grey_Dark.stair_Right);
	}
	else
	if(Term_Brick_Base_Slope_Right(Id))
	{
		ts.Check_Same_Left_Loop(X);
		Brick_Base_Slope_Check(
		Tiles, ts.temp.loop.x_Left._1, Y,
		_Tile.id.japanese.frame.brick_Base.grey_Dark.plane, 
		_Tile.id.japanese.frame.brick_Base.grey_Dark.slope_Left,
		_Tile.id.japanese.frame.brick_Base.grey_Dark.stair_Left);	
	}		
	ts.name.Joint(0);
	ts._Sprite_Refresh(0);
}
/// <summary>
/// Joint test for one neighbour column. The plane is read at the plane's layer and the slope or
/// stair at the slope's layer, since the two kinds can sit on different layers of the same cell.
/// </summary>
void Brick_Base_Slope_Check(
	Tile__Manager.Tiles[,,] Tiles, 
	int X_Loop, int Y,
	int Id_Plane, int Id_Slope, int Id_Stair)
{
	int _id = 0, _depth = 0, _slope_Id = 0;
	_depth    = _Tile.tiles[Id_Plane].depth;
	_id       = Tiles[X_Loop, Y,_depth].id;
	// The stair id is compared against the value read at the slope's layer, so stair and slope of
	// one side are read from the same layer.
	_depth    = _Tile.tiles[Id_Slope].depth;
	_slope_Id = Tiles[X_Loop, Y,_depth].id;

	if(_id == Id_Plane ||
	   _slope_Id == Id_Slope||
	   _slope_Id == Id_Stair)
	ts.temp.is_Joint = true;
}




//────────────────────────────────────────────────────────────────────────────────

public bool Term__Dojo(int Id)
{
	// Union of the bottom, middle and top tests; it accepts the same ids as the nine separate dojo
	// tests together.
	if(Term__Dojo__Bottom(Id)||
	   Term__Dojo__Middle(Id)||
	   Term__Dojo__Top   (Id))
	return true;
	return false;
}
/// <summary>
/// Used by standard-position walls: a neighbour on either side that is the standard, left or right
/// piece of the same set counts as joined. Flags are only set, never cleared.
/// </summary>
void Dojo_Standard_Check(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, 
	int Id_Standard, int Id_Left, int Id_Right)
{
	int _Id = 0;
	ts.Check_Same_Left_Loop(X);
	Set(ref _Id, Tiles[ts.temp.loop.x_Left._1, Y, Depth].id);
	if(_Id == Id_Standard ||
	   _Id == Id_Left ||
	   _Id == Id_Right)
	Active(ref ts.temp.is_Same[ts.temp.x_Left], true);
	ts.Check_Same_Right_Loop(X);
	Set(ref _Id, Tiles[ts.temp.loop.x_Right._1,Y, Depth].id);
	if(_Id == Id_Standard ||
	   _Id == Id_Left ||
	   _Id == Id_Right)
	Active(ref ts.temp.is_Same[ts.temp.x_Right], true);
}
/// <summary>
/// Left-end piece: only the left neighbour is examined, and it joins when it is a standard or
/// another left piece of the same set. The right flag is not written here.
/// </summary>
void Dojo_Left_Check(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, 
	int Id_Standard, int Id_Left)
{
	ts.Check_Same_Left_Loop(X);
	int _Id = Tiles[ts.temp.loop.x_Left._1, Y, Depth].id;
	if(_Id == Id_Standard ||
	   _Id == Id_Left)
	Active(ref ts.temp.is_Same[ts.temp.x_Left], true);
}
/// <summary>
/// Right-end piece: only the right neighbour is examined, and it joins when it is a standard or
/// another right piece of the same set.
/// </summary>
void Dojo_Right_Check(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, 
	int Id_Standard, int Id_Right)
{
	ts.Check_Same_Right_Loop(X);
	int _Id = Tiles[ts.temp.loop.x_Right._1,Y, Depth].id;
	if(_Id == Id_Standard ||
	   _Id == Id_Right)
	Active(ref ts.temp.is_Same[ts.temp.x_Right], true);
}
/// <summary>
/// Tints sprite 0, the back sprite, white for the six white-set ids and brown_A for the six
/// brown_A-set ids. Left ids come from the hide branch of the id tree, so both branches are listed.
/// Any other id keeps its colour.
/// </summary>
void Dojo_Back_Color(int Id)
{
	if(Id == _Tile.id.japanese.frame.dojo       .wall.brown_B.white   .middle.standard ||
	   Id == _Tile.id.japanese.frame.hide.dojo  .wall.brown_B.white   .middle.left     ||
	   Id == _Tile.id.japanese.frame.dojo       .wall.brown_B.white   .middle.right    ||
	   Id == _Tile.id.japanese.frame.dojo       .wall.brown_B.white   .top   .standard ||
	   Id == _Tile.id.japanese.frame.hide.dojo  .wall.brown_B.white   .top   .left     ||
	   Id == _Tile.id.japanese.frame.dojo       .wall.brown_B.white   .top   .right    )
	ts._Sprite_Color(_Palette.white, 0);
	else
	if(Id == _Tile.id.japanese.frame.dojo       .wall.brown_B.brown_A .middle.standard ||
	   Id == _Tile.id.japanese.frame.hide.dojo  .wall.brown_B.brown_A .middle.left     ||
	   Id == _Tile.id.japanese.frame.dojo       .wall.brown_B.brown_A .middle.right    ||
	   Id == _Tile.id.japanese.frame.dojo       .wall.brown_B.brown_A .top   .standard ||
	   Id == _Tile.id.japanese.frame.hide.dojo  .wall.brown_B.brown_A .top   .left     ||
	   Id == _Tile.id.japanese.frame.dojo       .wall.brown_B.brown_A .top   .right    )
	ts._Sprite_Color(_Palette._brown.a._1, 0);
}
/// <summary>
/// Sets this wall cell's collider from the cell directly above. It becomes empty when the cell
/// above belongs to the same colour set, otherwise platform. For example, in a column of three
/// white middle walls only the highest gets a platform. On the top world row nothing is written.
/// </summary>
void Dojo_Collider(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int Id)
{
	int _y = 0,
		_id = 0;
	// A cell at the top world row fails Inside_World_Y and gets no collider write at all.
	_y = Y + 1;
	if(mag.tile.Inside_World_Y(_y))
	{
		_id = Tiles[X, _y, Depth].id;
		// Each colour set is tried in turn. Dojo_Collider_ returns true once Id belongs to the
		// set, so the brown_A call is skipped for white walls.
		if(Dojo_Collider_(Tiles, Depth, X, Y, Id, _id,
			_Tile.id.japanese.frame.dojo.wall.brown_B.white.middle.standard,
			_Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.middle.left,
			_Tile.id.japanese.frame.dojo.wall.brown_B.white.middle.right,
			_Tile.id.japanese.frame.dojo.wall.brown_B.white.top.standard,
			_Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.top.left,
			_Tile.id.japanese.frame.dojo.wall.brown_B.white.top.right)) return;
		if(Dojo_Collider_(Tiles, Depth, X, Y, Id, _id,
			_Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.middle.standard,
			_Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.middle.left,
			_Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.middle.right,
			_Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top.standard,
			_Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.top.left,
			_Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top.right)) return;
	}
}
/// <summary>
/// Returns false without touching the collider when Id is not among the six ids given, so the
/// caller can try the next set.
/// </summary>
bool Dojo_Collider_(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int Id, int Id_Top,
	int Id_Middle_Standard, int Id_Middle_Left, int Id_Middle_Right,
	int Id_Top_Standard,    int Id_Top_Left,    int Id_Top_Right)
{
	if(Id == Id_Middle_Standard ||
	   Id == Id_Middle_Left    ||
	   Id == Id_Middle_Right   ||
	   Id == Id_Top_Standard   ||
	   Id == Id_Top_Left       ||
	   Id == Id_Top_Right
	   )
	{
		// Only the same colour set counts. A brown_A wall above a white wall still gives the white
		// wall a platform.
		if(Id_Top == Id_Middle_Standard ||
		   Id_Top == Id_Middle_Left    ||
		   Id_Top == Id_Middle_Right   ||
		   Id_Top == Id_Top_Standard   ||
		   Id_Top == Id_Top_Left       ||
		   Id_Top == Id_Top_Right
		   )
		mag.tile.Collider_Set(X, Y, Depth, _Tile.collider.empty);
		else
		mag.tile.Collider_Set(X, Y, Depth, _Tile.collider.platform);
		return true;
	}
	return false;
}

	//────────────────────────────────────────────────────────────────────────────────

bool  Term__Dojo__Bottom(int Id)
{
	if(Term_Dojo_Bottom_Standard(Id) ||
	   Term_Dojo_Bottom_Left    (Id) ||
	   Term_Dojo_Bottom_Right   (Id) )
	return true;
	return false;
} 
public bool Term_Dojo_Bottom_Standard(int Id)
{
	if(Id == _Tile.id.japanese.frame.dojo.wall.bottom.brown_B.standard)
	return true;
	return false;
}
/// <summary>
/// Bottom wall: both vertical and horizontal neighbours are checked, so it uses the four-slot omni
/// container instead of the two-slot horizontal one used for middle and top walls.
/// </summary>
void Dojo_Bottom_Standard(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	// The container must be opened before the checks write into its flags.
	ts.Same_Container(4);ts.Same_Slot_Omni();
	Dojo_Bottom_Check_Vertical(
		Tiles, Depth, X, Y,
		_Tile.id.japanese.frame.dojo      .wall.bottom.brown_B.standard,
		_Tile.id.japanese.frame.hide.dojo .wall.bottom.brown_B.left,
		_Tile.id.japanese.frame.dojo      .wall.bottom.brown_B.right);
	Dojo_Standard_Check(
		Tiles, Depth, X, Y,
		_Tile.id.japanese.frame.dojo      .wall.bottom.brown_B.standard,
		_Tile.id.japanese.frame.hide.dojo .wall.bottom.brown_B.left,
		_Tile.id.japanese.frame.dojo      .wall.bottom.brown_B.right);
	// The _Set step reads the flags just written, so it runs last.
	Dojo_Bottom_Standard_Set(Id);
}
/// <summary>
/// Renders a bottom standard wall without reading the grid. Only the container calls and
/// Dojo_Bottom_Standard_Set run.
/// </summary>
public void Dojo_Bottom_Standard_Slot(int Id)
{
	ts.Same_Container(4);ts.Same_Slot_Omni();
	Dojo_Bottom_Standard_Set(Id);
}
/// <summary>
/// Two sprites share the dojo base. Sprite 0 gets bottom + brown + B with a vertical direction from
/// y_Top and y_Bottom, and sprite 1 gets side + brown + B with a horizontal direction. When either
/// side is open, sprite 1 is tinted white after the refresh.
/// </summary>
void Dojo_Bottom_Standard_Set(int Id)
{
	// Tile_Reset_Multi is given two sprites and the base name, so the String_Add calls below
	// extend each of the two names.
	ts.Tile_Reset_Multi(Id, 2, _dojo.sprite_Name, false);
	String_Add(ref ts.temp.sprite_Names[0], str_Bottom + str_Brown + str_B);
	String_Add(ref ts.temp.sprite_Names[1], str_Side   + str_Brown + str_B);
	ts.name.Direction_Vertical(  ref ts.temp.sprite_Names[0]);
	ts.name.Direction_Horizontal(ref ts.temp.sprite_Names[1]);
	ts._Sprites_Refresh(0);
	// The tint comes after _Sprites_Refresh, so it is applied to the refreshed sprite 1.
	if(ts.temp.is_Same[ts.temp.x_Left] == false || ts.temp.is_Same[ts.temp.x_Right] == false)
	ts._Sprite_Color(_Palette.white, 1);
}


public bool Term_Dojo_Bottom_Left(int Id)
{
	if(Id == _Tile.id.japanese.frame.hide.dojo.wall.bottom.brown_B.left)
		return true;
	return false;
}
void Dojo_Bottom_Left(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	ts.Same_Container(4);ts.Same_Slot_Omni();
	Dojo_Bottom_Check_Vertical(
		Tiles, Depth, X, Y,
		_Tile.id.japanese.frame.dojo      .wall.bottom.brown_B.standard,
		_Tile.id.japanese.frame.hide.dojo .wall.bottom.brown_B.left,
		_Tile.id.japanese.frame.dojo      .wall.bottom.brown_B.right);
	Dojo_Left_Check(
		Tiles, Depth, X, Y,
		_Tile.id.japanese.frame.dojo      .wall.bottom.brown_B.standard,
		_Tile.id.japanese.frame.hide.dojo .wall.bottom.brown_B.left);
	Dojo_Bottom_Left_Set(Id);
}
public void Dojo_Bottom_Left_Slot(int Id)
{
	ts.Same_Container(4);ts.Same_Slot_Omni();
	Dojo_Bottom_Left_Set(Id);
}
/// <summary>
/// Left-end variant: the side sprite gets str_Left instead of a direction, and only the left flag
/// decides the white tint, because Dojo_Left_Check sets only x_Left.
/// </summary>
void Dojo_Bottom_Left_Set(int Id)
{
	ts.Tile_Reset_Multi(Id, 2, _dojo.sprite_Name, false);
	String_Add(ref ts.temp.sprite_Names[0], str_Bottom + str_Brown + str_B);
	String_Add(ref ts.temp.sprite_Names[1], str_Side   + str_Brown + str_B + str_Left);
	ts.name.Direction_Vertical(ref ts.temp.sprite_Names[0]);
	ts._Sprites_Refresh(0);
	// Example: a left-end bottom wall with nothing joined on its left has is_Same[x_Left] false,
	// so sprite 1 is tinted white.
	if(ts.temp.is_Same[ts.temp.x_Left] == false)
	ts._Sprite_Color(_Palette.white, 1);
}


public bool Term_Dojo_Bottom_Right(int Id)
{
	if(Id == _Tile.id.japanese.frame.dojo.wall.bottom.brown_B.right)
	return true;
	return false;
}
void Dojo_Bottom_Right(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	ts.Same_Container(4);ts.Same_Slot_Omni();
	Dojo_Bottom_Check_Vertical(
		Tiles, Depth, X, Y,
		_Tile.id.japanese.frame.dojo      .wall.bottom.brown_B.standard,
		_Tile.id.japanese.frame.hide.dojo .wall.bottom.brown_B.left,
		_Tile.id.japanese.frame.dojo      .wall.bottom.brown_B.right);
	Dojo_Right_Check(
		Tiles, Depth, X, Y,
		_Tile.id.japanese.frame.dojo      .wall.bottom.brown_B.standard,
		_Tile.id.japanese.frame.dojo      .wall.bottom.brown_B.right);
	Dojo_Bottom_Right_Set(Id);
}
public void Dojo_Bottom_Right_Slot(int Id)
{
	ts.Same_Container(4);ts.Same_Slot_Omni();
	Dojo_Bottom_Right_Set(Id);
}
/// <summary>
/// Mirror of the left variant: the side sprite gets str_Right, and only x_Right decides the tint.
/// </summary>
void Dojo_Bottom_Right_Set(int Id)
{
	ts.Tile_Reset_Multi(Id, 2, _dojo.sprite_Name, false);
	String_Add(ref ts.temp.sprite_Names[0], str_Bottom + str_Brown + str_B);
	String_Add(ref ts.temp.sprite_Names[1], str_Side   + str_Brown + str_B + str_Right);
	ts.name.Direction_Vertical(ref ts.temp.sprite_Names[0]);
	ts._Sprites_Refresh(0);
	if(ts.temp.is_Same[ts.temp.x_Right] == false)
	ts._Sprite_Color(_Palette.white, 1);
}
/// <summary>
/// Vertical joins for bottom walls count only the three bottom ids. A middle wall above a bottom
/// wall therefore leaves y_Top unset.
/// </summary>
void Dojo_Bottom_Check_Vertical(
	Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y,
	int Id_Standard, int Id_Left, int Id_Right)
{
	int _y = 0, _id = 0;
	_y = Y + 1;
	if(mag.tile.Inside_World_Y(_y))
	{	
		_id = Tiles[X, _y, Depth].id;
		if(_id == Id_Standard ||
		   _id == Id_Left     ||
		   _id == Id_Right)
		Active(ref ts.temp.is_Same[ts.temp.y_Top], true);
	}
	// The cell below is tested the same way and sets y_Bottom. Each direction has its own
	// Inside_World_Y guard, so a wall on the lowest row still gets its up test.
	_y = Y - 1;
	if(mag.tile.Inside_World_Y(_y))
	{	
		int _id2 = 0;
		_id2 = Tiles[X, _y, Depth].id;
		if(_id2 == Id_Standard ||
		   _id2 == Id_Left     ||
		   _id2 == Id_Right)
		Active(ref ts.temp.is_Same[ts.temp.y_Bottom], true);
	}
}

	//────────────────────────────────────────────────────────────────────────────────

bool Term__Dojo__Middle(int Id)
{
	if(Term_Dojo_Middle_Standard(Id) ||
	   Term_Dojo_Middle_Left    (Id) ||
	   Term_Dojo_Middle_Right   (Id) )
	return true;
	return false;
}
public bool Term_Dojo_Middle_Standard(int Id)
{
	if(Id == _Tile.id.japanese.frame.dojo.wall.brown_B.white. middle.standard ||
	   Id == _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.middle.standard)
	return true;
	return false;
}
/// <summary>
/// Middle standard wall: the id picks which colour set the side check uses, then the collider is
/// written from the cell above, then the sprites are built.
/// </summary>
void Dojo_Middle_Standard(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	// Two slots with the horizontal layout, because middle and top walls only use side flags.
	ts.Same_Container(2);ts.Same_Slot_Horizontal();
	if(Id == _Tile.id.japanese.frame.dojo.wall.brown_B.white.middle.standard)
	Dojo_Standard_Check(
		Tiles, Depth, X, Y,
		_Tile.id.japanese.frame.dojo      .wall.brown_B.white.middle.standard,
		_Tile.id.japanese.frame.hide.dojo .wall.brown_B.white.middle.left,
		_Tile.id.japanese.frame.dojo      .wall.brown_B.white.middle.right);
	else
	if(Id == _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.middle.standard)
	Dojo_Standard_Check(
		Tiles, Depth, X, Y,
		_Tile.id.japanese.frame.dojo      .wall.brown_B.brown_A.middle.standard,
		_Tile.id.japanese.frame.hide.dojo .wall.brown_B.brown_A.middle.left,
		_Tile.id.japanese.frame.dojo      .wall.brown_B.brown_A.middle.right);
	// Dojo_Collider reads the grid directly and does not depend on the flags, so its place before
	// the _Set step does not matter.
	Dojo_Collider(Tiles, Depth, X, Y, Id);
	Dojo_Middle_Standard_Set(Id);
}
public void Dojo_Middle_Standard_Slot(int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Horizontal();
	Dojo_Middle_Standard_Set(Id);
}
/// <summary>
/// Sprite 0 is the back, whose tint depends on the colour set through Dojo_Back_Color. Sprite 1 is
/// the brown B side frame and takes the horizontal direction.
/// </summary>
void Dojo_Middle_Standard_Set(int Id)
{
	ts.Tile_Reset_Multi(Id, 2, _dojo.sprite_Name, false);
	String_Add(ref ts.temp.sprite_Names[0], str_Back);
	String_Add(ref ts.temp.sprite_Names[1], str_Side + str_Brown + str_B);
	ts.name.Direction_Horizontal(ref ts.temp.sprite_Names[1]);
	ts._Sprites_Refresh(0);
	Dojo_Back_Color(Id);
	// The side frame is tinted white when either neighbour is not joined, as with the bottom wall.
	if(ts.temp.is_Same[ts.temp.x_Left] == false || ts.temp.is_Same[ts.temp.x_Right] == false)
	ts._Sprite_Color(_Palette.white, 1);
}



public bool Term_Dojo_Middle_Left(int Id)
{
	if(Id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.middle.left ||
	   Id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.middle.left)
	return true;
	return false;
}
void Dojo_Middle_Left(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Horizontal();
	if(Id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.middle.left)
	Dojo_Left_Check(
		Tiles, Depth, X, Y,
		_Tile.id.japanese.frame.dojo      .wall.brown_B.white.middle.standard,
		_Tile.id.japanese.frame.hide.dojo .wall.brown_B.white.middle.left);
	else
	if(Id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.middle.left)
	Dojo_Left_Check(
		Tiles, Depth, X, Y,
		_Tile.id.japanese.frame.dojo      .wall.brown_B.brown_A.middle.standard,
		_Tile.id.japanese.frame.hide.dojo .wall.brown_B.brown_A.middle.left);
	Dojo_Collider(Tiles, Depth, X, Y, Id);
	Dojo_Middle_Left_Set(Id);
}
public void Dojo_Middle_Left_Slot(int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Horizontal();
	Dojo_Middle_Left_Set(Id);
}
/// <summary>
/// Left-end middle wall: the side sprite name ends in str_Left and is not given a direction.
/// </summary>
void Dojo_Middle_Left_Set(int Id)
{
	ts.Tile_Reset_Multi(Id, 2, _dojo.sprite_Name, false);
	String_Add(ref ts.temp.sprite_Names[0], str_Back);
	String_Add(ref ts.temp.sprite_Names[1], str_Side + str_Brown + str_B + str_Left);
	ts._Sprites_Refresh(0);
	Dojo_Back_Color(Id);
	if(ts.temp.is_Same[ts.temp.x_Left] == false)
	ts._Sprite_Color(_Palette.white, 1);
}



public bool Term_Dojo_Middle_Right(int Id)
{
	if(Id == _Tile.id.japanese.frame.dojo.wall.brown_B.white.middle.right ||
	   Id == _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.middle.right)
	return true;
	return false;
}
void Dojo_Middle_Right(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Horizontal();
	if(Id == _Tile.id.japanese.frame.dojo.wall.brown_B.white.middle.right)
	Dojo_Right_Check(
		Tiles, Depth, X, Y,
		_Tile.id.japanese.frame.dojo      .wall.brown_B.white.middle.standard,
		_Tile.id.japanese.frame.dojo      .wall.brown_B.white.middle.right);
	else
	if(Id == _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.middle.right)
	Dojo_Right_Check(
		Tiles, Depth, X, Y,
		_Tile.id.japanese.frame.dojo      .wall.brown_B.brown_A.middle.standard,
		_Tile.id.japanese.frame.dojo      .wall.brown_B.brown_A.middle.right);
	Dojo_Collider(Tiles, Depth, X, Y, Id);
	Dojo_Middle_Right_Set(Id);
}
public void Dojo_Middle_Right_Slot(int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Horizontal();
	Dojo_Middle_Right_Set(Id);
}
/// <summary>
/// Right-end middle wall: same as the left end with str_Right, and only x_Right decides the tint.
/// </summary>
void Dojo_Middle_Right_Set(int Id)
{
	ts.Tile_Reset_Multi(Id, 2, _dojo.sprite_Name, false);
	String_Add(ref ts.temp.sprite_Names[0], str_Back);
	String_Add(ref ts.temp.sprite_Names[1], str_Side + str_Brown + str_B + str_Right);
	ts._Sprites_Refresh(0);
	Dojo_Back_Color(Id);
	if(ts.temp.is_Same[ts.temp.x_Right] == false)
	ts._Sprite_Color(_Palette.white, 1);
}

//────────────────────────────────────────────────────────────────────────────────
bool  Term__Dojo__Top(int Id)
{
	if(Term_Dojo_Top_Standard(Id) ||
	   Term_Dojo_Top_Left    (Id) ||
	   Term_Dojo_Top_Right   (Id) )
	return true;
	return false;
}
public bool Term_Dojo_Top_Standard(int Id)
{
	if(Id == _Tile.id.japanese.frame.dojo.wall.brown_B.white. top   .standard ||
	   Id == _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top   .standard)
	return true;
	return false;
}
void Dojo_Top_Standard(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Horizontal();
	if(Id == _Tile.id.japanese.frame.dojo.wall.brown_B.white.top.standard)
	Dojo_Standard_Check(
		Tiles, Depth, X, Y,
		_Tile.id.japanese.frame.dojo      .wall.brown_B.white.top.standard,
		_Tile.id.japanese.frame.hide.dojo .wall.brown_B.white.top.left,
		_Tile.id.japanese.frame.dojo      .wall.brown_B.white.top.right);
	else
	if(Id == _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top.standard)
	Dojo_Standard_Check(
		Tiles, Depth, X, Y,
		_Tile.id.japanese.frame.dojo      .wall.brown_B.brown_A.top.standard,
		_Tile.id.japanese.frame.hide.dojo .wall.brown_B.brown_A.top.left,
		_Tile.id.japanese.frame.dojo      .wall.brown_B.brown_A.top.right);
	Dojo_Collider(Tiles, Depth, X, Y, Id);
	Dojo_Top_Standard_Set(Id);
}
public void Dojo_Top_Standard_Slot(int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Horizontal();
	Dojo_Top_Standard_Set(Id);
}
/// <summary>
/// Top standard wall: sprite 1 uses str_Top with a horizontal direction. Unlike the middle wall, it
/// is tinted white whatever its neighbours are.
/// </summary>
void Dojo_Top_Standard_Set(int Id)
{
	ts.Tile_Reset_Multi(Id, 2, _dojo.sprite_Name, false);
	String_Add(ref ts.temp.sprite_Names[0], str_Back);
	String_Add(ref ts.temp.sprite_Names[1], str_Top + str_Brown + str_B);
	ts.name.Direction_Horizontal(ref ts.temp.sprite_Names[1]);
	ts._Sprites_Refresh(0);
	// Dojo_Back_Color runs after the white tint on sprite 1 and only touches sprite 0, so the two
	// colour calls do not overwrite each other.
	ts._Sprite_Color(_Palette.white, 1);
	Dojo_Back_Color(Id);
}



public bool Term_Dojo_Top_Left(int Id)
{
	if(Id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.white   .top.left ||
	   Id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A .top.left)
	return true;
	return false;
}
void Dojo_Top_Left(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Horizontal();
	if(Id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.top.left)
		Dojo_Left_Check(Tiles, Depth, X, Y, 
		_Tile.id.japanese.frame.dojo.wall.brown_B.white.top.standard, 
		_Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.top.left);
	else
	if(Id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.top.left)
		Dojo_Left_Check(Tiles, Depth, X, Y, 
		_Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top.standard, 
		_Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.top.left);
	Dojo_Collider(Tiles, Depth, X, Y, Id);
	Dojo_Top_Left_Set(Id);
}
public void Dojo_Top_Left_Slot(int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Horizontal();
	Dojo_Top_Left_Set(Id);
}
/// <summary>
/// Top left-end wall: sprite 1 gets a suffix instead of a direction.
/// </summary>
void Dojo_Top_Left_Set(int Id)
{
	ts.Tile_Reset_Multi(Id, 2, _dojo.sprite_Name, false);
	String_Add(ref ts.temp.sprite_Names[0], str_Back);
	String_Add(ref ts.temp.sprite_Names[1], str_Top + str_Brown + str_B);
	// Example: a top left piece with no joined tile on its left gets "...Left", and one whose left
	// neighbour is a top standard or another top left of its colour gets "...Middle".
	if(ts.temp.is_Same[ts.temp.x_Left] == false)
	String_Add(ref ts.temp.sprite_Names[1], str_Left);
	else
	String_Add(ref ts.temp.sprite_Names[1], str_Middle);
	ts._Sprites_Refresh(0);
	ts._Sprite_Color(_Palette.white, 1);
	Dojo_Back_Color(Id);
}



public bool Term_Dojo_Top_Right(int Id)
{
	if(Id == _Tile.id.japanese.frame.dojo.wall.brown_B.white.top.right ||
	   Id == _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top.right)
	return true;
	return false;
}
void Dojo_Top_Right(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Horizontal();
	if(Id == _Tile.id.japanese.frame.dojo.wall.brown_B.white.top.right)
		Dojo_Right_Check(Tiles, Depth, X, Y, 
		_Tile.id.japanese.frame.dojo.wall.brown_B.white.top.standard,
		_Tile.id.japanese.frame.dojo.wall.brown_B.white.top.right);
	else
	if(Id == _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top.right)
		Dojo_Right_Check(Tiles, Depth, X, Y, 
		_Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top.standard,
		_Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top.right);
	Dojo_Collider(Tiles, Depth, X, Y, Id);
	Dojo_Top_Right_Set(Id);
}
public void Dojo_Top_Right_Slot(int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Horizontal();
	Dojo_Top_Right_Set(Id);
}
/// <summary>
/// Mirror of the top left wall: str_Right when the right side is open, str_Middle when it is
/// joined.
/// </summary>
void Dojo_Top_Right_Set(int Id)
{
	ts.Tile_Reset_Multi(Id, 2, _dojo.sprite_Name, false);
	String_Add(ref ts.temp.sprite_Names[0], str_Back);
	String_Add(ref ts.temp.sprite_Names[1], str_Top + str_Brown + str_B);
	if(ts.temp.is_Same[ts.temp.x_Right] == false)
	String_Add(ref ts.temp.sprite_Names[1], str_Right);
	else
	String_Add(ref ts.temp.sprite_Names[1], str_Middle);
	ts._Sprites_Refresh(0);
	ts._Sprite_Color(_Palette.white, 1);
	Dojo_Back_Color(Id);
}



//────────────────────────────────────────────────────────────────────────────────

public bool Term_Roof_Bamboo_Plane(int Id)
{
	if(Id == _Tile.id.japanese.frame.roof.bamboo.brown_B.plane)
	return true;
	return false;
}
public bool Term_Roof_Bamboo_Slope_Left(int Id)
{
	if(Id == _Tile.id.japanese.frame.roof.bamboo.brown_B.slope_Left)
	return true;
	return false;
}
public bool Term_Roof_Bamboo_Slope_Right(int Id)
{
	if(Id == _Tile.id.japanese.frame.roof.bamboo.brown_B.slope_Right)
	return true;
	return false;
}
/// <summary>
/// Sets y_Bottom when the cell below holds the bamboo plane at the plane's layer. Only the plane
/// counts here, not the slopes. Shared by the plane and both slope handlers.
/// </summary>
void Roof_Bamboo_Check_Bottom(
	Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y,
	int Id_Plane)
{
	int _id = 0, _depth = 0, _y = 0;
	_y      = Y - 1;
	if(mag.tile.Inside_World_Y(_y))
	{
		_depth = _Tile.tiles[Id_Plane].depth;
		_id    = Tiles[X, _y, _depth].id;
		if(_id == Id_Plane)
		Active(ref ts.temp.is_Same[ts.temp.y_Bottom], true);
	}
}
/// <summary>
/// Id is accepted but not read. Every bamboo tile gets the same brown B pair on sprite 0.
/// </summary>
void Roof_Bamboo_Color(int Id)
{
	ts._Sprite_Color(_Palette._brown.b._4, _Palette._brown.b._2_5, 0);
}
/// <summary>
/// Bamboo plane: two vertical slots. The check sets y_Top and y_Bottom, then Roof_Bamboo_Plane_Set
/// builds two sprites from the plane name.
/// </summary>
void Roof_Bamboo_Plane(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Vertical();
	Roof_Bamboo_Plane_Check(Tiles, Depth, X, Y,
		_Tile.id.japanese.frame.roof.bamboo .brown_B.plane,
		_Tile.id.japanese.frame.roof.bamboo .brown_B.slope_Left,
		_Tile.id.japanese.frame.roof.bamboo .brown_B.slope_Right);
	Roof_Bamboo_Plane_Set(Id);
}
/// <summary>
/// y_Top is set when the cell above is the plane at the plane's layer, or either slope at
/// slope_Left's layer. The bottom check follows.
/// </summary>
void Roof_Bamboo_Plane_Check(
	Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y,
	int Id_Plane, int Id_Slope_Left, int Id_Slope_Right)
{
	int _id = 0, _depth = 0, _slope_Id = 0, _y = 0;
	_y      = Y + 1;
	if(mag.tile.Inside_World_Y(_y))
	{
		_depth    = _Tile.tiles[Id_Plane].depth;
		_id       = Tiles[X, _y, _depth].id;
		// Both slopes are looked up at slope_Left's depth.
		_depth    = _Tile.tiles[Id_Slope_Left].depth;
		_slope_Id = Tiles[X, _y, _depth].id;
		if(_id == Id_Plane ||
		   _slope_Id == Id_Slope_Left ||
		   _slope_Id == Id_Slope_Right)
		Active(ref ts.temp.is_Same[ts.temp.y_Top], true);
	}
	Roof_Bamboo_Check_Bottom(Tiles, Depth, X, Y, Id_Plane);
}
public void Roof_Bamboo_Plane_Slot(int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Vertical();
	Roof_Bamboo_Plane_Set(Id);
}
void Roof_Bamboo_Plane_Set(int Id)
{
	ts.Sprite_Multi_Vertical(Id, 2,	_roof.sprite_Name.bamboo + str_Plane, 0);
	Roof_Bamboo_Color(Id);
}


/// <summary>
/// Left bamboo slope: the plane and the opposite slope are passed so the check can look across to
/// the right-hand column.
/// </summary>
void Roof_Bamboo_Slope_Left(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Vertical();
	Roof_Bamboo_Slope_Left_Check(Tiles, Depth, X, Y, Id,
		_Tile.id.japanese.frame.roof.bamboo .brown_B.plane,
		_Tile.id.japanese.frame.roof.bamboo .brown_B.slope_Right);
	Roof_Bamboo_Slope_Left_Set(Id);
}
/// <summary>
/// For a left slope, y_Top is set through the right-hand column rather than the cell directly
/// above. That happens when the right neighbour is a plane and the cell above that neighbour is a
/// plane, this same slope id or a right slope. It also happens when the right neighbour is itself a
/// right slope. The cell below is then tested as for the plane.
/// </summary>
void Roof_Bamboo_Slope_Left_Check(
	Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int Id, 
	int Id_Plane, int Id_Slope_Right)
{
	int _id = 0, _slope_Id = 0, _depth = 0, _y = 0;
	// The right column index is computed before the Inside_World_Y test, because the later test at
	// the tile's own layer needs it even on the top row.
	ts.Check_Same_Right_Loop(X);
	_y      = Y + 1;
	if(mag.tile.Inside_World_Y(_y))
	{
		_depth = _Tile.tiles[Id_Plane].depth;
		_id    = Tiles[ts.temp.loop.x_Right._1, Y, _depth].id;
		// Example: right neighbour is a plane and above it sits another plane, so y_Top is true.
		// If that right neighbour is not a plane, this branch adds nothing.
		if(_id == Id_Plane)
		{	
			_id = Tiles[ts.temp.loop.x_Right._1, _y, _depth].id;
			_depth = _Tile.tiles[Id_Slope_Right].depth;
			_slope_Id = Tiles[ts.temp.loop.x_Right._1, _y, _depth].id;
			if(_id == Id_Plane ||
			   _slope_Id == Id ||
			   _slope_Id == Id_Slope_Right)
			Active(ref ts.temp.is_Same[ts.temp.y_Top], true);
		}
	}
	// This test reads the tile's own layer, Depth, not the plane or slope layer. It sets y_Top
	// when a right slope stands directly beside, as at a ridge.
	if(Tiles[ts.temp.loop.x_Right._1, Y, Depth].id == Id_Slope_Right)
		Active(ref ts.temp.is_Same[ts.temp.y_Top], true);
	Roof_Bamboo_Check_Bottom(Tiles, Depth, X, Y, Id_Plane);
}
public void Roof_Bamboo_Slope_Left_Slot(int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Vertical();
	Roof_Bamboo_Slope_Left_Set(Id);
}
void Roof_Bamboo_Slope_Left_Set(int Id)
{
	ts.Sprite_Multi_Vertical(Id, 2, _roof.sprite_Name.bamboo + str_Slope + str_Left, 0);
	Roof_Bamboo_Color(Id);
}


void Roof_Bamboo_Slope_Right(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Vertical();
	Roof_Bamboo_Slope_Right_Check(Tiles, Depth, X, Y, Id,
		_Tile.id.japanese.frame.roof.bamboo .brown_B.plane,
		_Tile.id.japanese.frame.roof.bamboo .brown_B.slope_Left);
	Roof_Bamboo_Slope_Right_Set(Id);
}
/// <summary>
/// Mirror of the left slope check: it looks at the left column and at a left slope.
/// </summary>
void Roof_Bamboo_Slope_Right_Check(
	Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int Id, 
	int Id_Plane, int Id_Slope_Left)
{
	int _id = 0, _slope_Id = 0, _depth = 0, _y = 0;
	ts.Check_Same_Left_Loop(X);
	_y      = Y + 1;
	if(mag.tile.Inside_World_Y(_y))
	{
		_depth = _Tile.tiles[Id_Plane].depth;
		_id    = Tiles[ts.temp.loop.x_Left._1, Y, _depth].id;
		if(_id == Id_Plane)
		{	
			_id = Tiles[ts.temp.loop.x_Left._1, _y, _depth].id;
			_depth = _Tile.tiles[Id_Slope_Left].depth;
			_slope_Id = Tiles[ts.temp.loop.x_Left._1, _y, _depth].id;
			if(_id == Id_Plane ||
			   _slope_Id == Id ||
			   _slope_Id == Id_Slope_Left)
			Active(ref ts.temp.is_Same[ts.temp.y_Top], true);
		}
	}
	// Sets y_Top when a left slope stands directly beside at this tile's own layer.
	if(Tiles[ts.temp.loop.x_Left._1, Y, Depth].id == Id_Slope_Left)
		Active(ref ts.temp.is_Same[ts.temp.y_Top], true);
	Roof_Bamboo_Check_Bottom(Tiles, Depth, X, Y, Id_Plane);
}
public void Roof_Bamboo_Slope_Right_Slot(int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Vertical();
	Roof_Bamboo_Slope_Right_Set(Id);
}
void Roof_Bamboo_Slope_Right_Set(int Id)
{
	ts.Sprite_Multi_Vertical(Id, 2, _roof.sprite_Name.bamboo + str_Slope + str_Right, 0);
	Roof_Bamboo_Color(Id);
}



/// <summary>
/// Picks a pair of palette entries for sprite 0 from the tile's colour group. Each group's Term_
/// test accepts its plane and both slope ids, so planes and slopes of one colour share the same
/// pair. An id outside every group keeps its colour.
/// </summary>
void Roof_Tile_Standard_Color(int Id)
{
	if(Term_Roof_Tile_Standard_Color_Black   (Id))
	ts._Sprite_Color(_Palette._grey ._95, _Palette._brown .a._4, 0);
	else
	if(Term_Roof_Tile_Standard_Color_Red     (Id))
	ts._Sprite_Color(_Palette._red  ._6,  _Palette._red   ._3, 0);
	else
	if(Term_Roof_Tile_Standard_Color_Green_B (Id))
	ts._Sprite_Color(_Palette._green.b._6, _Palette._green.b._3, 0);
	else
	if(Term_Roof_Tile_Standard_Color_Green_Blue(Id))
	ts._Sprite_Color(_Palette._greenblue._6, _Palette._greenblue._2_5, 0);
	else
	if(Term_Roof_Tile_Standard_Color_Blue_B(Id))
	ts._Sprite_Color(_Palette._blue.b._6,  _Palette._blue.b._3, 0);
	else
	if(Term_Roof_Tile_Standard_Color_Purple_B(Id))
	ts._Sprite_Color(_Palette._purple.b._6,  _Palette._purple.b._3, 0);
}
bool Term_Roof_Tile_Standard_Color_Black(int Id)
{
	if(Id == _Tile.id.japanese.frame.roof.tile.standard.black.plane ||
	   Id == _Tile.id.japanese.frame.roof.tile.standard.black.slope_Left ||
	   Id == _Tile.id.japanese.frame.roof.tile.standard.black.slope_Right)
	return true;
	return false;
}
bool Term_Roof_Tile_Standard_Color_Red(int Id)
{
	if(Id == _Tile.id.japanese.frame.roof.tile.standard.red.plane ||
	   Id == _Tile.id.japanese.frame.roof.tile.standard.red.slope_Left ||
	   Id == _Tile.id.japanese.frame.roof.tile.standard.red.slope_Right)
	return true;
	return false;
}
bool Term_Roof_Tile_Standard_Color_Green_B(int Id)
{
	if(Id == _Tile.id.japanese.frame.roof.tile.standard.green_B.plane ||
	   Id == _Tile.id.japanese.frame.roof.tile.standard.green_B.slope_Left ||
	   Id == _Tile.id.japanese.frame.roof.tile.standard.green_B.slope_Right)
	return true;
	return false;
}
bool Term_Roof_Tile_Standard_Color_Green_Blue(int Id)
{
	if(	Id == _Tile.id.japanese.frame.roof.tile.standard.greenblue.plane ||
		Id == _Tile.id.japanese.frame.roof.tile.standard.greenblue.slope_Left ||
		Id == _Tile.id.japanese.frame.roof.tile.standard.greenblue.slope_Right
		)
	return true;
	return false;
}
bool Term_Roof_Tile_Standard_Color_Blue_B(int Id)
{
	if(	Id == _Tile.id.japanese.frame.roof.tile.standard.blue_B.plane ||
		Id == _Tile.id.japanese.frame.roof.tile.standard.blue_B.slope_Left ||
		Id == _Tile.id.japanese.frame.roof.tile.standard.blue_B.slope_Right
		)
	return true;
	return false;
}
bool Term_Roof_Tile_Standard_Color_Purple_B(int Id)
{
	if(	Id == _Tile.id.japanese.frame.roof.tile.standard.purple_B.plane ||
		Id == _Tile.id.japanese.frame.roof.tile.standard.purple_B.slope_Left ||
		Id == _Tile.id.japanese.frame.roof.tile.standard.purple_B.slope_Right
		)
	return true;
	return false;
}

	//────────────────────────────────────────────────────────────────────────────────

public bool Term_Roof_Tile_Standard_Plane(int Id)
{
	if(
	Id == _Tile.id.japanese.frame.roof.tile.standard.black		.plane ||
	Id == _Tile.id.japanese.frame.roof.tile.standard.red 		.plane ||
	Id == _Tile.id.japanese.frame.roof.tile.standard.green_B  	.plane ||				
	Id == _Tile.id.japanese.frame.roof.tile.standard.greenblue	.plane ||
	Id == _Tile.id.japanese.frame.roof.tile.standard.blue_B		.plane ||
	Id == _Tile.id.japanese.frame.roof.tile.standard.purple_B	.plane
	)
	return true;
	return false;
}
/// <summary>
/// Tiled roof plane: four vertical slots. After the colour-specific check,
/// Roof_Tile_Standard_Plane_Set picks the suffix and the corner.
/// </summary>
void Roof_Tile_Standard_Plane(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	ts.Same_Container(4);ts.Same_Slot_Vertical();
	// Slots 2 and 3 of the four hold the corner flags that the check may set and the _Set step
	// reads.
	Set(ref ts.temp.slope_Left,  2);
	Set(ref ts.temp.slope_Right, 3);	

	if(Id == _Tile.id.japanese.frame.roof.tile.standard.black.plane)
		Roof_Tile_Standard_Plane_Check(Tiles, X, Y, 
		_Tile.id.japanese.frame.roof.tile.standard.black.plane,
		_Tile.id.japanese.frame.roof.tile.standard.black.slope_Left,
		_Tile.id.japanese.frame.roof.tile.standard.black.slope_Right);
	else
	if(Id == _Tile.id.japanese.frame.roof.tile.standard.red.plane)
		Roof_Tile_Standard_Plane_Check(Tiles, X, Y, 
		_Tile.id.japanese.frame.roof.tile.standard.red.plane,
		_Tile.id.japanese.frame.roof.tile.standard.red.slope_Left,
		_Tile.id.japanese.frame.roof.tile.standard.red.slope_Right);
	else
	if(Id == _Tile.id.japanese.frame.roof.tile.standard.green_B.plane)
		Roof_Tile_Standard_Plane_Check(Tiles, X, Y, 
		_Tile.id.japanese.frame.roof.tile.standard.green_B.plane,
		_Tile.id.japanese.frame.roof.tile.standard.green_B.slope_Left,
		_Tile.id.japanese.frame.roof.tile.standard.green_B.slope_Right);
	else
	if(Id == _Tile.id.japanese.frame.roof.tile.standard.greenblue.plane)
		Roof_Tile_Standard_Plane_Check(Tiles, X, Y, 
		_Tile.id.japanese.frame.roof.tile.standard.greenblue.plane,
		_Tile.id.japanese.frame.roof.tile.standard.greenblue.slope_Left,
		_Tile.id.japanese.frame.roof.tile.standard.greenblue.slope_Right);
	else
	if(Id == _Tile.id.japanese.frame.roof.tile.standard.blue_B.plane)
		Roof_Tile_Standard_Plane_Check(Tiles, X, Y, 
		_Tile.id.japanese.frame.roof.tile.standard.blue_B.plane,
		_Tile.id.japanese.frame.roof.tile.standard.blue_B.slope_Left,
		_Tile.id.japanese.frame.roof.tile.standard.blue_B.slope_Right);
	else
	if(Id == _Tile.id.japanese.frame.roof.tile.standard.purple_B.plane)
		Roof_Tile_Standard_Plane_Check(Tiles, X, Y, 
		_Tile.id.japanese.frame.roof.tile.standard.purple_B.plane,
		_Tile.id.japanese.frame.roof.tile.standard.purple_B.slope_Left,
		_Tile.id.japanese.frame.roof.tile.standard.purple_B.slope_Right);

	Roof_Tile_Standard_Plane_Set(Id);
}
/// <summary>
/// Sets y_Top when a plane or either slope of this colour is above. It sets a corner flag when a
/// slope above continues with a same-side slope in this row. It sets y_Bottom when a plane of this
/// colour is below.
/// </summary>
void Roof_Tile_Standard_Plane_Check(
	Tile__Manager.Tiles[,,] Tiles, 
	int X, int Y,
	int Id_Plane, int Id_Slope_Left, int Id_Slope_Right)
{
	int _id = 0, _depth = 0, _slope_Depth = 0, _slope_Id = 0, _y = 0;
	_depth       = _Tile.tiles[Id_Plane].depth;
	// Both depths are read once, from the plane id and from slope_Left's id, and are reused for
	// every read below.
	_slope_Depth = _Tile.tiles[Id_Slope_Left].depth;
	_y = Y + 1;
	if(mag.tile.Inside_World_Y(_y))
	{
		_id       = Tiles[X, _y, _depth].id;
		_slope_Id = Tiles[X, _y, _slope_Depth].id;
		if(_id == Id_Plane ||
		   _slope_Id == Id_Slope_Left ||
		   _slope_Id == Id_Slope_Right)
		Active(ref ts.temp.is_Same[ts.temp.y_Top], true);

		_slope_Id = Tiles[X, _y, _slope_Depth].id;	
		// Example: above this cell is a left slope and the cell to the left in this row is also a
		// left slope, so is_Same[slope_Left] becomes true. With no left slope beside it, the flag
		// stays false even though the slope above made y_Top true.
		if(_slope_Id == Id_Slope_Left)
		{
			// The column index is passed through Value_Loop with the world width before it is used
			// to read the grid.
			Set(ref ts.temp.loop.x, X-1);
			Value_Loop(ref ts.temp.loop.x, mag.tile.world_Size.width);
			_slope_Id = Tiles[ts.temp.loop.x, Y, _slope_Depth].id;
			if(_slope_Id == Id_Slope_Left)
			Active(ref ts.temp.is_Same[ts.temp.slope_Left], true);
		}
		_slope_Id = Tiles[X, _y, _slope_Depth].id;	
		// Mirror for the right slope: the slope must be above and the same right slope must be one
		// column to the right.
		if(_slope_Id == Id_Slope_Right)
		{
			Set(ref ts.temp.loop.x,  X+1);
			Value_Loop(ref ts.temp.loop.x, mag.tile.world_Size.width);
			_slope_Id = Tiles[ts.temp.loop.x, Y, _slope_Depth].id;	
			if(_slope_Id == Id_Slope_Right)
			Active(ref ts.temp.is_Same[ts.temp.slope_Right], true);
		}
	}
	// Only the plane of the same colour counts below. A slope below does not set y_Bottom.
	_y = Y - 1;
	if(mag.tile.Inside_World_Y(_y))
	{
		int _id2 = Tiles[X, _y, _depth].id;	
		if(_id2 == Id_Plane)
			Active(ref ts.temp.is_Same[ts.temp.y_Bottom], true);
	}
}
public void Roof_Tile_Standard_Plane_Slot(int Id)
{
	ts.Same_Container(4);ts.Same_Slot_Vertical();
	Set(ref ts.temp.slope_Left,  2);
	Set(ref ts.temp.slope_Right, 3);	
	Roof_Tile_Standard_Plane_Set(Id);
}
/// <summary>
/// Writes the plane base name into every sprite name, sets up two depth layers, then appends one
/// vertical suffix to all names. A corner suffix follows only when a match sits above.
/// </summary>
void Roof_Tile_Standard_Plane_Set(int Id)
{
	ts.Tile_Reset_Multi(Id, 2, string.Empty, false);
	// Sets copies one string into every entry of the names array, so both sprites start from the
	// same base.
	Sets(ref ts.temp.sprite_Names, _roof.sprite_Name.tile.standard + str_Plane);	
	ts.Sprite_Multi_Depth(2);
	bool _corner = true;
	// The suffix follows from the two vertical flags: nothing above or below gives Single, both
	// gives Middle, only below gives Top, and only above gives Bottom. The Middle and Bottom cases
	// clear _corner, which is what allows the corner suffix below.
	if(ts.temp.is_Same[ts.temp.y_Top] == false &&
	   ts.temp.is_Same[ts.temp.y_Bottom] == false)
	   	ts._String_Add_Array(str_Single);
	else
	if(ts.temp.is_Same[ts.temp.y_Top] == true && 
	   ts.temp.is_Same[ts.temp.y_Bottom] == true)
		{ts._String_Add_Array(str_Middle);Active(ref _corner, false);}
	else
	if(ts.temp.is_Same[ts.temp.y_Top] == false && 
	   ts.temp.is_Same[ts.temp.y_Bottom] == true)
	   	ts._String_Add_Array(str_Top);
	else
	if(ts.temp.is_Same[ts.temp.y_Top] == true && 
	   ts.temp.is_Same[ts.temp.y_Bottom] == false)
		{ts._String_Add_Array(str_Bottom);Active(ref _corner, false);}
	// Corners are added only where something sits above. If both slope flags are set, the left
	// corner wins.
	if(_corner == false)
	{
		if(ts.temp.is_Same[ts.temp.slope_Left] == true) 
			ts._String_Add_Array(str_Corner + str_Left);
		else
		if(ts.temp.is_Same[ts.temp.slope_Right] == true) 
			{
			// Both slope sides use the left-corner sprite name. For a right corner the X scale of
			// both objects is multiplied by -1, so the left-corner art is drawn mirrored.
			ts._String_Add_Array(str_Corner + str_Left);
			ScaleMultiplyX(
			ts.temp._objects[0], -1);
			ScaleMultiplyX(
			ts.temp._objects[1], -1);
			}
	}
	ts._Sprites_Refresh(0);
	Roof_Tile_Standard_Color(Id);
}
/// <summary>
/// Each colour's two slope ids are checked as bounds with MyExtension.Inside_Equal, instead of
/// being compared one by one as the plane test does.
/// </summary>
public bool Term_Roof_Tile_Standard_Slope(int Id)
{
	if(MyExtension.Inside_Equal(Id, _Tile.id.japanese.frame.roof.tile.standard.black.slope_Left,     _Tile.id.japanese.frame.roof.tile.standard.black.slope_Right)    ||
	   MyExtension.Inside_Equal(Id, _Tile.id.japanese.frame.roof.tile.standard.red.slope_Left,       _Tile.id.japanese.frame.roof.tile.standard.red.slope_Right)      ||
	   MyExtension.Inside_Equal(Id, _Tile.id.japanese.frame.roof.tile.standard.green_B.slope_Left,   _Tile.id.japanese.frame.roof.tile.standard.green_B.slope_Right)  ||
	   MyExtension.Inside_Equal(Id, _Tile.id.japanese.frame.roof.tile.standard.greenblue.slope_Left, _Tile.id.japanese.frame.roof.tile.standard.greenblue.slope_Right)||
	   MyExtension.Inside_Equal(Id, _Tile.id.japanese.frame.roof.tile.standard.blue_B.slope_Left,    _Tile.id.japanese.frame.roof.tile.standard.blue_B.slope_Right)   ||
	   MyExtension.Inside_Equal(Id, _Tile.id.japanese.frame.roof.tile.standard.purple_B.slope_Left,  _Tile.id.japanese.frame.roof.tile.standard.purple_B.slope_Right)
	   )
	return true;
	return false;
}
/// <summary>
/// Tiled roof slope: a single flag slot. The y_Bottom index is pointed at slot 0 so that
/// Roof_Tile_Standard_Slope_Check and the _Set step agree on where the flag lives.
/// </summary>
void Roof_Tile_Standard_Slope(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	ts.Same_Container (1);
	// With Same_Container(1), index 0 is the only slot, so y_Bottom must point at it before the
	// check writes.
	Set(ref ts.temp.y_Bottom, 0);

	if(MyExtension.Inside_Equal(Id,
	   _Tile.id.japanese.frame.roof.tile.standard.black.slope_Left,
	   _Tile.id.japanese.frame.roof.tile.standard.black.slope_Right))
		Roof_Tile_Standard_Slope_Check(Tiles, X, Y, 
		_Tile.id.japanese.frame.roof.tile.standard.black.plane);
	else
	if(MyExtension.Inside_Equal(Id,
	   _Tile.id.japanese.frame.roof.tile.standard.red.slope_Left,
	   _Tile.id.japanese.frame.roof.tile.standard.red.slope_Right))
		Roof_Tile_Standard_Slope_Check(Tiles, X, Y, 
		_Tile.id.japanese.frame.roof.tile.standard.red.plane);
	else
	if(MyExtension.Inside_Equal(Id,
	   _Tile.id.japanese.frame.roof.tile.standard.green_B.slope_Left,
	   _Tile.id.japanese.frame.roof.tile.standard.green_B.slope_Right))
		Roof_Tile_Standard_Slope_Check(Tiles, X, Y, 
		_Tile.id.japanese.frame.roof.tile.standard.green_B.plane);
	else
	if(MyExtension.Inside_Equal(Id,
	   _Tile.id.japanese.frame.roof.tile.standard.greenblue.slope_Left,
	   _Tile.id.japanese.frame.roof.tile.standard.greenblue.slope_Right))
		Roof_Tile_Standard_Slope_Check(Tiles, X, Y, 
		_Tile.id.japanese.frame.roof.tile.standard.greenblue.plane);
	else
	if(MyExtension.Inside_Equal(Id,
	   _Tile.id.japanese.frame.roof.tile.standard.blue_B.slope_Left,
	   _Tile.id.japanese.frame.roof.tile.standard.blue_B.slope_Right))
		Roof_Tile_Standard_Slope_Check(Tiles, X, Y, 
		_Tile.id.japanese.frame.roof.tile.standard.blue_B.plane);
	else
	if(MyExtension.Inside_Equal(Id,
	   _Tile.id.japanese.frame.roof.tile.standard.purple_B.slope_Left,
	   _Tile.id.japanese.frame.roof.tile.standard.purple_B.slope_Right))
		Roof_Tile_Standard_Slope_Check(Tiles, X, Y, 
		_Tile.id.japanese.frame.roof.tile.standard.purple_B.plane);
	Roof_Tile_Standard_Slope_Set(Id);
}
/// <summary>
/// Sets the single y_Bottom flag when the cell below holds this colour's plane at the plane's
/// layer.
/// </summary>
void Roof_Tile_Standard_Slope_Check(
	Tile__Manager.Tiles[,,] Tiles, int X, int Y,
	int Id_Plane)
{
	int _id = 0, _depth = 0, _y = 0;
	_y = Y - 1;
	if(mag.tile.Inside_World_Y(_y))
	{
		_depth = _Tile.tiles[Id_Plane].depth;
		_id = Tiles[X, _y, _depth].id;
		if(_id == Id_Plane)
		Active(ref ts.temp.is_Same[ts.temp.y_Bottom], true);
	}
}
public void Roof_Tile_Standard_Slope_Slot(int Id)
{
	ts.Same_Container (1);
	Set(ref ts.temp.y_Bottom, 0);
	Roof_Tile_Standard_Slope_Set(Id);
}

/// <summary>
/// Left and right slope ids both draw from the slope + left base name. The suffix is Top when a
/// plane is below and Bottom otherwise, and both depth sprites get the same suffix.
/// </summary>
void Roof_Tile_Standard_Slope_Set(int Id)
{
	ts.Tile_Reset_Multi(Id, 2, _roof.sprite_Name.tile.standard + str_Slope + str_Left, false);
	ts.Sprite_Multi_Depth(2);
	if(ts.temp.is_Same[ts.temp.y_Bottom] == true)
		ts._String_Add_Array(str_Top);
	else
		ts._String_Add_Array(str_Bottom);
	ts._Sprites_Refresh(0);
	Roof_Tile_Standard_Color(Id);
}


bool Term_Roof_Tile_Steeple_Plane(int Id)
{
	if(Id == _Tile.id.japanese.frame.roof.tile.steeple.black.standard.plane ||
	   Id == _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.plane ||
	   Id == _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.plane)
	return true;
	return false;
}
/// <summary>
/// Steeple roof plane: the name is the steeple base, then the colour part, then str_Plane. The
/// check sets the slope, top and bottom flags, and the suffix comes from them.
/// </summary>
void Roof_Tile_Steeple_Plane(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	ts._Set_Sprite_Name(_roof.sprite_Name.tile.steeple);
	if(Id == _Tile.id.japanese.frame.roof.tile.steeple.black.standard.plane) 
		ts._String_Add(str_Black);
	else
	if(Id == _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.plane)
		ts._String_Add(str_Black + str_Black + str_Golden);
	else
	if(Id == _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.plane) 
		ts._String_Add(str_Black + str_White + str_Golden);
	ts._String_Add(str_Plane);
	// The container is opened after the first name parts are added. The check that follows writes
	// into slots 2 and 3 for the slopes.
	ts.Same_Container(4);ts.Same_Slot_Vertical();
	Set(ref ts.temp.slope_Left,  2);
	Set(ref ts.temp.slope_Right, 3);
	if(Id == _Tile.id.japanese.frame.roof.tile.steeple.black.standard.plane) 
		Roof_Tile_Steeple_Plane_Check(Tiles, Depth, X, Y, Id,
		_Tile.id.japanese.frame.roof.tile.steeple.black.standard.slope_Left,
		_Tile.id.japanese.frame.roof.tile.steeple.black.standard.slope_Right);
	else
	if(Id == _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.plane) 
		Roof_Tile_Steeple_Plane_Check(Tiles, Depth, X, Y, Id,
		_Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.slope_Left, 
		_Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.slope_Right);
	else
	if(Id == _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.plane)
		Roof_Tile_Steeple_Plane_Check(Tiles, Depth, X, Y, Id,
		_Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.slope_Left, 
		_Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.slope_Right);
	// When a slope sits above on either side, the name gets the right-corner suffix. A left corner
	// reuses it with object 0 mirrored on X, and Direction_Vertical(0) is then applied. With no
	// slope above, the suffix is Top if a plane lies below, else Bottom.
	if(ts.temp.is_Same[ts.temp.slope_Left] == true ||
	   ts.temp.is_Same[ts.temp.slope_Right] == true) 
	{
		ts._String_Add(str_Corner + str_Right);
		if(ts.temp.is_Same[ts.temp.slope_Left] == true) 
		ScaleMultiplyX(ts.temp._objects[0], -1);
		ts.name.Direction_Vertical(0);
	}
	else
	if(ts.temp.is_Same[ts.temp.y_Bottom]) 
		ts._String_Add(str_Top);
	else 
		ts._String_Add(str_Bottom);
	ts._Sprite_Refresh(0);
}
/// <summary>
/// Unlike the tiled roof, all reads here use the tile's own Depth. The check sets a slope flag from
/// the slope directly above, y_Top when that slope's opposite partner is missing, and y_Bottom when
/// this same plane id is below.
/// </summary>
void Roof_Tile_Steeple_Plane_Check(
	Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, 
	int Id_Plane, int Id_Slope_Left, int Id_Slope_Right)
{
	int _y = 0;
	_y = Y + 1;
	if(mag.tile.Inside_World_Y(_y))
	{
	// Example: above is a left slope and the cell up-and-right is a right slope (a ridge over this
	// plane), so only slope_Left is set. If the cell up-and-right is anything else, y_Top is set
	// as well.
	if(Tiles[X, _y, Depth].id == Id_Slope_Left)
		{
		Active(ref ts.temp.is_Same[ts.temp.slope_Left], true);
		Set(ref ts.temp.loop.x, X+1);
		Value_Loop(ref ts.temp.loop.x, mag.tile.world_Size.width);
		if(Tiles[ts.temp.loop.x, _y, Depth].id != Id_Slope_Right)
			Active(ref ts.temp.is_Same[ts.temp.y_Top], true);
		}	
	// Mirror: a right slope above sets slope_Right, and y_Top is also set unless the cell
	// up-and-left is a left slope.
	if(Tiles[X, _y, Depth].id == Id_Slope_Right)
		{
		Active(ref ts.temp.is_Same[ts.temp.slope_Right], true);
		Set(ref ts.temp.loop.x, X-1);
		Value_Loop(ref ts.temp.loop.x, mag.tile.world_Size.width);
		if(Tiles[ts.temp.loop.x, _y, Depth].id != Id_Slope_Left)
			Active(ref ts.temp.is_Same[ts.temp.y_Top], true);
		}	
	}
	// Only the plane id passed in counts below, so a plane of another steeple colour leaves
	// y_Bottom unset.
	Set(ref _y, Y-1);
	if(mag.tile.Inside_World_Y(_y) && 
	Tiles[X, _y, Depth].id == Id_Plane) 
		Active(ref ts.temp.is_Same[ts.temp.y_Bottom], true);
}

bool Term_Roof_Tile_Steeple_Slope(int Id)
{
	if(Id == _Tile.id.japanese.frame.roof.tile.steeple.black.standard.slope_Left||
	   Id == _Tile.id.japanese.frame.roof.tile.steeple.black.standard.slope_Right||
	   Id == _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.slope_Left||
	   Id == _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.slope_Right||
	   Id == _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.slope_Left||
	   Id == _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.slope_Right
	   )
	return true;
	return false;
}
/// <summary>
/// Steeple slope: two slots, with joint at index 0 and y_Bottom at index 1. Each left id checks for
/// its right partner in the given direction, and each right id checks for its left partner.
/// </summary>
void Roof_Tile_Steeple_Slope(Tile__Manager.Tiles[,,] Tiles, 
	int Depth, int X, int Y, int I, int J, int Id)
{
	ts._Set_Sprite_Name(_roof.sprite_Name.tile.steeple);
	if(Id == _Tile.id.japanese.frame.roof.tile.steeple.black.standard.slope_Left||
	   Id == _Tile.id.japanese.frame.roof.tile.steeple.black.standard.slope_Right) 
		ts._String_Add(str_Black);
	else
	if(Id == _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.slope_Left||
	   Id == _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.slope_Right)
		ts._String_Add(str_Black + str_Black + str_Golden);
	else
	if(Id == _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.slope_Left||
	   Id == _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.slope_Right) 
		ts._String_Add(str_Black + str_White + str_Golden);
	// Left and right steeple slopes both use the slope + right name. No mirroring happens in this
	// method.
	ts._String_Add(str_Slope + str_Right);
	ts.Same_Container (2);
	Set(ref ts.temp.joint, 0);
	// These indices must be assigned before the check, because the check writes through
	// ts.temp.joint and ts.temp.y_Bottom.
	Set(ref ts.temp.y_Bottom, 1);
	if(Id == _Tile.id.japanese.frame.roof.tile.steeple.black.standard.slope_Left) 
		Roof_Tile_Steeple_Slope_Check(Tiles, Depth, X, Y, 
		_Tile.id.japanese.frame.roof.tile.steeple.black.standard.plane,
		right,
		_Tile.id.japanese.frame.roof.tile.steeple.black.standard.slope_Right);
	else
	if(Id == _Tile.id.japanese.frame.roof.tile.steeple.black.standard.slope_Right) 
		Roof_Tile_Steeple_Slope_Check(Tiles, Depth, X, Y, 
		_Tile.id.japanese.frame.roof.tile.steeple.black.standard.plane,
		left,
		_Tile.id.japanese.frame.roof.tile.steeple.black.standard.slope_Left);
	else
	if(Id == _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.slope_Left) 
		Roof_Tile_Steeple_Slope_Check(Tiles, Depth, X, Y, 
		_Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.plane,
		right,
		_Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.slope_Right);
	else
	if(Id == _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.slope_Right) 
		Roof_Tile_Steeple_Slope_Check(Tiles, Depth, X, Y, 
		_Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.plane,
		left,
		_Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.slope_Left);
	else
	if(Id == _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.slope_Left)
		Roof_Tile_Steeple_Slope_Check(Tiles, Depth, X, Y, 
		_Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.plane,
		right,
		_Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.slope_Right);
	else
	if(Id == _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.slope_Right)
		Roof_Tile_Steeple_Slope_Check(Tiles, Depth, X, Y, 
		_Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.plane,
		left,
		_Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.slope_Left);
	// The joint takes priority: a partner beside the slope gives Top even when a plane is below.
	// Without a joint, a plane below gives Middle, and nothing gives Bottom.
	if(ts.temp.is_Same[ts.temp.joint] == true) 
		ts._String_Add(str_Top);
	else
	if(ts.temp.is_Same[ts.temp.y_Bottom]) 
		ts._String_Add(str_Middle);
	else 
		ts._String_Add(str_Bottom);
	ts._Sprite_Refresh(0);
}
/// <summary>
/// y_Bottom is set from the plane directly below. The joint flag is set when the cell one step in
/// Joint_Direction, added to X and passed through Value_Loop, holds the partner slope Id_Slope.
/// </summary>
void Roof_Tile_Steeple_Slope_Check(
	Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, 
	int Id_Plane, int Joint_Direction, int Id_Slope)
{
	int _y = 0;
	_y = Y - 1;
	if(mag.tile.Inside_World_Y(_y) && 
		Tiles[X, _y, Depth].id == Id_Plane) 
		Active(ref ts.temp.is_Same[ts.temp.y_Bottom], true);
	// The left and right constants passed in set the direction. A left slope looks for a right
	// slope, and the reverse.
	Set(ref ts.temp.loop.x, X + Joint_Direction);
	Value_Loop(ref ts.temp.loop.x, mag.tile.world_Size.width);
	if(Tiles[ts.temp.loop.x, Y, Depth].id == Id_Slope)
		Active(ref ts.temp.is_Same[ts.temp.joint], true);
}

	//────────────────────────────────────────────────────────────────────────────────

public bool Term_Torii_Foot(int Id)
{
	if(
		MyExtension.Inside_Equal(Id,
		_Tile.id.japanese.frame.torii.foot.black,
		_Tile.id.japanese.frame.torii.foot.grey)
		)
	return true;
	return false;
}
/// <summary>
/// Torii foot: one slot, with y_Top pointed at index 0. ts.Check_Same_Top sets it from the cell
/// above, and the suffix is Top when nothing matching is above, else Bottom.
/// </summary>
void Torii_Foot(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	ts._Set_Sprite_Name(_torii.sprite_Name.standard + str_Foot);
	ts.Same_Container(1); Set(ref ts.temp.y_Top, 0);
	ts.Check_Same_Top(Tiles, Depth, X, Y, I, J, Id);
	if(ts.temp.is_Same[ts.temp.y_Top] == false)
		ts._String_Add(str_Top);
	else
		ts._String_Add(str_Bottom);
	ts._Sprite_Refresh(0);
}


public bool Term_Torii_Column(int Id)
{
	if(Id == _Tile.id.japanese.frame.torii.red	 .column ||
	   Id == _Tile.id.japanese.frame.torii.brown_A.column)
	return true;
	return false;
}
/// <summary>
/// Torii column: the name is standard + colour + _Column, then a top or bottom suffix, then _Beam
/// or _Wedge. When a beam crosses, the cell also gets a platform collider.
/// </summary>
void Torii_Column(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	ts._Set_Sprite_Name(_torii.sprite_Name.standard);
	if(Id == _Tile.id.japanese.frame.torii.red.column) 
		ts._String_Add(str_Red);
	else
	if(Id == _Tile.id.japanese.frame.torii.brown_A.column) 
		ts._String_Add(str_Brown + str_A);
	ts._String_Add(_torii.sprite_Name.column);
	ts.Same_Container(4);ts.Same_Slot_Vertical();
	// Slots 2 and 3 of the four-slot vertical container are used for the beam and wedge flags.
	// Check_Same_Vertical runs first to fill the vertical flags that the suffix choice reads.
	int _same_Beam = 2, _same_Wedge = 3;
	ts.Check_Same_Vertical(Tiles, Depth, X, Y, I, J, Id);
	if(Id == _Tile.id.japanese.frame.torii.red.column)
		Torii_Column_Check(Tiles, Depth, X, Y, I, J, _same_Beam, _same_Wedge,
		_Tile.id.japanese.frame.torii.red.beam);
	else if(Id == _Tile.id.japanese.frame.torii.brown_A.column)
		Torii_Column_Check(	Tiles, Depth, X, Y, I, J, _same_Beam, _same_Wedge,
		_Tile.id.japanese.frame.torii.brown_A.beam);
	// Example: the highest column cell has nothing matching above, so it takes str_Top. Lower
	// cells take str_Bottom.
	if(ts.temp.is_Same[ts.temp.y_Top] == false)
		ts._String_Add(str_Top);
	else
		ts._String_Add(str_Bottom);
	// A crossing beam on both sides makes the cell a platform and adds _Beam. In that case the
	// wedge flag is not read.
	if(ts.temp.is_Same[_same_Beam] == true)
	{
		ts._String_Add(_torii.sprite_Name.beam);
		mag.tile.Collider_Set(X, Y, Depth, _Tile.collider.platform);
	}
	else
	{
		// Without a beam, a column that continues upward gets an empty collider. A column cell
		// with neither a beam nor anything above keeps whatever collider it already had.
		if(ts.temp.is_Same[ts.temp.y_Top] == true)
		mag.tile.Collider_Set(X, Y, Depth, _Tile.collider.empty);	
		if(ts.temp.is_Same[_same_Wedge] == true)
		ts._String_Add(_torii.sprite_Name.wedge);
	}
	ts._Sprite_Refresh(0);
}
/// <summary>
/// Sets the beam flag when both horizontal neighbours in this row are the beam of this colour. It
/// sets the wedge flag when neither neighbour in this row is a beam but both neighbours one row
/// down are.
/// </summary>
void Torii_Column_Check(
	Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, 
	int I, int J, int Is_Beam, int Is_Wedge,
	int Id_Beam)
{
	int _y = 0;
	ts.Check_Same_Left_Loop   (X);
	ts.Check_Same_Right_Loop  (X);
	// Both sides must match. A beam on one side only sets neither flag in this row.
	if(Tiles[ts.temp.loop.x_Left._1,  Y, Depth].id == Id_Beam &&
	   Tiles[ts.temp.loop.x_Right._1, Y, Depth].id == Id_Beam)
	Active(ref ts.temp.is_Same[Is_Beam], true);
	// Example: a beam runs through the row below on both sides and this row has no beam, so the
	// wedge flag is set and the column gets _Wedge. Only the row below is guarded by
	// Inside_World_Y.
	_y = Y - 1;
	if(mag.tile.Inside_World_Y(_y) &&
	   Tiles[ts.temp.loop.x_Left._1,  Y, Depth].id != Id_Beam &&
	   Tiles[ts.temp.loop.x_Right._1, Y, Depth].id != Id_Beam &&
	   Tiles[ts.temp.loop.x_Left._1,  _y, Depth].id == Id_Beam &&
	   Tiles[ts.temp.loop.x_Right._1, _y, Depth].id == Id_Beam)
	Active(ref ts.temp.is_Same[Is_Wedge], true);
}


public bool Term_Torii_Top(int Id)
{
	if(Id == _Tile.id.japanese.frame.torii.red	  .top.black ||
	   Id == _Tile.id.japanese.frame.torii.brown_A.top.black)
	return true;
	return false;
}
/// <summary>
/// Torii top beam: the name is standard + colour + black + top. ts.Check_Same_Horizontal fills the
/// side flags, and a position suffix follows.
/// </summary>
void Torii_Top(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	ts._Set_Sprite_Name(_torii.sprite_Name.standard);
	if(Id == _Tile.id.japanese.frame.torii.red.top.black) 
	{
	ts._String_Add(str_Red);
	ts._String_Add(str_Black);}
	else
	if(Id == _Tile.id.japanese.frame.torii.brown_A.top.black) 
	{
	ts._String_Add(str_Brown + str_A);
	ts._String_Add(str_Black);}
	ts._String_Add(str_Top);
	ts.Same_Container(2);ts.Same_Slot_Horizontal();
	ts.Check_Same_Horizontal(Tiles, Depth, X, Y, I, J, Id);
	// Both sides joined, or both open, give Middle. Only the right joined gives Left (the left
	// end), and only the left joined gives Right.
	if(ts.temp.is_Same[ts.temp.x_Left]  == false && 
	   ts.temp.is_Same[ts.temp.x_Right] == false ||
	   ts.temp.is_Same[ts.temp.x_Left] == true &&
	   ts.temp.is_Same[ts.temp.x_Right] == true)
	   ts._String_Add(str_Middle);
	else
	if(ts.temp.is_Same[ts.temp.x_Left]  == false && 
	   ts.temp.is_Same[ts.temp.x_Right] == true)
	   ts._String_Add(str_Left);
	else
	if(ts.temp.is_Same[ts.temp.x_Left]  == true && 
	   ts.temp.is_Same[ts.temp.x_Right] == false)
	   ts._String_Add(str_Right);
	ts._Sprite_Refresh(0);
}

	//────────────────────────────────────────────────────────────────────────────────

public bool Term_Jinja_Card(int Id)
{
	if(MyExtension.Inside_Equal(Id,
		_Tile.id.japanese.frame.jinja.card.red,
		_Tile.id.japanese.frame.jinja.card.black))
	return true;
	return false;
}
/// <summary>
/// Two sprites from the card base name. Sprite 0 is tinted by the card id, and sprite 1 always gets
/// the same orange. An id that matches no colour branch keeps sprite 0's colour.
/// </summary>
public void Jinja_Card(int Id)
{
	ts.Sprite_Multi(Id, 2, _japanese_Jinja.sprite_Name.card, 0);
	if(Id == _Tile.id.japanese.frame.jinja.card.red) 
	ts._Sprite_Color(_Palette._red._4, 0);
	else
	if(Id == _Tile.id.japanese.frame.jinja.card.green) 
	ts._Sprite_Color(_Palette._green.b._5_25, 0);
	else
	if(Id == _Tile.id.japanese.frame.jinja.card.blue) 
	ts._Sprite_Color(_Palette._blue .b._4_25, 0);
	else
	if(Id == _Tile.id.japanese.frame.jinja.card.purple) 
	ts._Sprite_Color(_Palette._purple .b._3_75, 0);
	else
	if(Id == _Tile.id.japanese.frame.jinja.card.black) 
	ts._Sprite_Color(_Palette._grey .   _95, 0);
	ts._Sprite_Color(_Palette._orange.b._3, 1);
}

//────────────────────────────────────────────────────────────────────────────────

public bool Term_Stone_Light(int Id)
{
	if(MyExtension.Inside_Equal(Id,
		_Tile.id.japanese.frame.jinja.stone_Light.grey.orange,
		_Tile.id.japanese.frame.jinja.stone_Light.grey.blue))
	return true;
	return false;
}
public bool Term_Stone_Light_Yellow(int Id)
{
	if(Id == _Tile.id.japanese.frame.jinja.stone_Light.grey.orange) return true;
	return false;
}
public bool Term_Stone_Light_Blue(int Id)
{
	if(Id == _Tile.id.japanese.frame.jinja.stone_Light.grey.blue) return true;
	return false;
}
/// <summary>
/// Stone light: first sets the cell's effect flag from ts.effect for this row. Then it builds the
/// sprites from the cell's toggle state and the current step of the fire animation.
/// </summary>
void Jinja_Stone_Light(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	Active(ref Tiles[X, Y, Depth].effect, ts.effect.Term_Light_Tile_Effect(Y));
	Jinja_Stone_Light_Set(
		Id,
		Tiles[X, Y, Depth].toggle.state, 
		ts.animation.types[ts.animation._id.fire].step);
}
/// <summary>
/// Renders without a grid cell, passing 1 for both the toggle state and the animation step.
/// </summary>
public void Jinja_Stone_Light_Slot(int Id)
{
	Jinja_Stone_Light_Set(Id, 1, 1);
}
/// <summary>
/// Four sprites from the stone_Light base. Sprites 0 and 1 are the back and front body at frame 0.
/// Sprites 2 and 3 are the back and front fire at the animation step, and they get names and a
/// refresh only when the toggle is on.
/// </summary>
void Jinja_Stone_Light_Set(int Id, int Toggle_State, int Animation_Step)
{
	ts.Tile_Reset_Multi(Id, 4, _japanese_Jinja.sprite_Name.stone_Light, false);
	String_Add(ref ts.temp.sprite_Names[0], str_Standard + str_Back);
	String_Add(ref ts.temp.sprite_Names[1], str_Standard + str_Front);
	Sprite_Refresh(ref ts.temp.sprites[0], ts.temp.sprite_Names[0], 0);
	Sprite_Refresh(ref ts.temp.sprites[1], ts.temp.sprite_Names[1], 0);
	if(Toggle_State == on)
	{
		String_Add(ref ts.temp.sprite_Names[2], str_Fire + str_Back);
		String_Add(ref ts.temp.sprite_Names[3], str_Fire + str_Front);
		Sprite_Refresh(ref ts.temp.sprites[2], ts.temp.sprite_Names[2], Animation_Step);
		Sprite_Refresh(ref ts.temp.sprites[3], ts.temp.sprite_Names[3], Animation_Step);
	}
	// The body pair is tinted grey by state. Off uses the 52.5/35 pair, and on uses 50/30 at step
	// 1 or 52.5/35 at step 2. Any other step while on leaves the colour unchanged.
	if(Toggle_State == off)
		ts._Sprite_Color(_Palette._grey ._52_5, _Palette._grey ._35, 0);
	else
	if(Animation_Step == 1)
		ts._Sprite_Color(_Palette._grey ._50, _Palette._grey ._30, 0);
	else
	if(Animation_Step == 2)
		ts._Sprite_Color(_Palette._grey ._52_5, _Palette._grey ._35, 0);
	// While lit, the fire colour comes from the lantern id: orange ids take the yellow fire, blue
	// ids the blue fire. It is always applied with a _step of 2.
	if(Toggle_State == on)
	{
		int _step = 2;
		if(Id == _Tile.id.japanese.frame.jinja.stone_Light.grey.orange)
		ts._nature_Element.Fire__Color(Animation_Step, ts._nature_Element._fire.id.yellow, _step);
		else
		if(Id == _Tile.id.japanese.frame.jinja.stone_Light.grey.blue)
		ts._nature_Element.Fire__Color(Animation_Step, ts._nature_Element._fire.id.blue, _step);
	}
}

	//────────────────────────────────────────────────────────────────────────────────
public bool Term_Jinja_Hurdle(int Id)
{
	if(MyExtension.Inside_Equal(Id,
		_Tile.id.japanese.frame.jinja.hurdle.brown_B,
		_Tile.id.japanese.frame.jinja.hurdle.red))
	return true;
	return false;
}
/// <summary>
/// Two sprites from the hurdle base, tinted with a two-entry pair for brown B or for red. Other ids
/// keep their colour.
/// </summary>
public void Jinja_Hurdle(int Id)
{
	ts.Sprite_Multi(Id, 2, _japanese_Jinja.sprite_Name.hurdle, 0);
	if(Id == _Tile.id.japanese.frame.jinja.hurdle.brown_B) 
	ts._Sprite_Color(_Palette._brown.b._4,    _Palette._brown.b._2_75, 0);
	else
	if(Id == _Tile.id.japanese.frame.jinja.hurdle.red) 
	ts._Sprite_Color(_Palette._red  .   _3_75, _Palette._red  .   _2_75, 0);
	
}

	//────────────────────────────────────────────────────────────────────────────────

void Jinja_Hemp_Rope_Check(
	Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y,
	int Loop_X, int Same_Slot)
{
	// Any of the six rope ids in the given column counts as joined. Plain, paper, scatter and
	// droop ropes all connect to one another into one run, and the result lands in the flag at
	// Same_Slot.
	int _id = 0;
	_id = Tiles[Loop_X, Y, Depth].id;
	if(
		_id == _Tile.id.japanese.frame.jinja.hemp_Rope.standard ||
		_id == _Tile.id.japanese.frame.jinja.hemp_Rope.paper.single ||
		_id == _Tile.id.japanese.frame.jinja.hemp_Rope.paper.  _double ||
		_id == _Tile.id.japanese.frame.jinja.hemp_Rope.hemp_Scatter ||
		_id == _Tile.id.japanese.frame.jinja.hemp_Rope.rope_Droop.brown_B ||
		_id == _Tile.id.japanese.frame.jinja.hemp_Rope.rope_Droop.red
		)
	Active(ref ts.temp.is_Same[Same_Slot], true);
}
/// <summary>
/// Sets is_Joint when the cell below holds Id_Joint. The guard skips the read on the lowest row,
/// leaving the flag as the caller cleared it.
/// </summary>
void Jinja_Hemp_Rope_Joint_Check(
	Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y,
	int Id_Joint)
{
	int _y = 0;
	_y = Y - 1;
	if(mag.tile.Inside_World_Y(_y) && 
	   Tiles[X, _y, Depth].id == Id_Joint)
	Active(ref ts.temp.is_Joint, true);
}

public bool Term_Jinja_Hemp_Rope_Standard(int Id)
{
	if(Id == _Tile.id.japanese.frame.jinja.hemp_Rope.standard)
	return true;
	return false;
}
/// <summary>
/// Plain rope: two horizontal slots filled from both wrapped neighbours, then a single horizontally
/// directed sprite.
/// </summary>
void Jinja_Hemp_Rope_Standard(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Horizontal();
	ts.Check_Same_Left_Loop  (X);
	ts.Check_Same_Right_Loop (X);
	Jinja_Hemp_Rope_Check(Tiles, Depth, X, Y, ts.temp.loop.x_Left._1,  ts.temp.x_Left);
	Jinja_Hemp_Rope_Check(Tiles, Depth, X, Y, ts.temp.loop.x_Right._1, ts.temp.x_Right);
	Jinja_Hemp_Rope_Standard_Set(Id);
}
public void Jinja_Hemp_Rope_Standard_Slot(int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Horizontal();
	Jinja_Hemp_Rope_Standard_Set(Id);
}
/// <summary>
/// Direction_Horizontal(0) reads the x_Left and x_Right flags filled by the rope checks, so the
/// refresh comes after both.
/// </summary>
void Jinja_Hemp_Rope_Standard_Set(int Id)
{
	ts._Set_Sprite_Name(_japanese_Jinja.sprite_Name.hemp_Rope.standard);
	ts.name.Direction_Horizontal(0);
	ts._Sprite_Refresh(0);
}
//────
public bool Term_Jinja_Hemp_Rope_Paper(int Id)
{
	if(Id == _Tile.id.japanese.frame.jinja.hemp_Rope.paper.single ||
	   Id == _Tile.id.japanese.frame.jinja.hemp_Rope.paper.  _double)
	return true;
	return false;
}
/// <summary>
/// Rope with paper: side flags come from both neighbours. is_Joint is cleared, then set when the
/// matching paper strip (single or double) hangs in the cell below.
/// </summary>
void Jinja_Hemp_Rope_Paper(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Horizontal();
	ts.Check_Same_Left_Loop  (X);
	ts.Check_Same_Right_Loop (X);
	Jinja_Hemp_Rope_Check(Tiles, Depth, X, Y, ts.temp.loop.x_Left._1,  ts.temp.x_Left);
	Jinja_Hemp_Rope_Check(Tiles, Depth, X, Y, ts.temp.loop.x_Right._1, ts.temp.x_Right);
	Active(ref ts.temp.is_Joint, false);
	// Pairs with Jinja_Paper_Check_Top, which sets the strip's y_Top when this rope id is above
	// it. A single-paper rope only joins a single strip below and a double only a double.
	if(Id == _Tile.id.japanese.frame.jinja.hemp_Rope.paper.single)
	Jinja_Hemp_Rope_Joint_Check(Tiles, Depth, X, Y, _Tile.id.japanese.frame.jinja.paper.single);
	else
	if(Id == _Tile.id.japanese.frame.jinja.hemp_Rope.paper._double)
	Jinja_Hemp_Rope_Joint_Check(Tiles, Depth, X, Y, _Tile.id.japanese.frame.jinja.paper._double);
	Jinja_Hemp_Rope_Paper_Set(Id);
}
public void Jinja_Hemp_Rope_Paper_Slot(int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Horizontal();
	False(ref ts.temp.is_Joint);
	Jinja_Hemp_Rope_Paper_Set(Id);
}
/// <summary>
/// Sprite 0 is the plain rope with a horizontal direction. Sprite 1 is the paper name plus Single
/// or Double, followed by the joint part from is_Joint. Sprite 1 is then tinted white.
/// </summary>
void Jinja_Hemp_Rope_Paper_Set(int Id)
{
	ts.Tile_Reset_Multi(Id, 2, string.Empty, false);
	ts._Set_Sprite_Name(_japanese_Jinja.sprite_Name.hemp_Rope.standard);
	ts.name.Direction_Horizontal(ref ts.temp.sprite_Names[0]);
	Set(ref ts.temp.sprite_Names[1], _japanese_Jinja.sprite_Name.hemp_Rope.paper);
	if(Id == _Tile.id.japanese.frame.jinja.hemp_Rope.paper.single)
	String_Add(ref ts.temp.sprite_Names[1], str_Single);
	else
	if(Id == _Tile.id.japanese.frame.jinja.hemp_Rope.paper._double)
	String_Add(ref ts.temp.sprite_Names[1], str_Double);
	ts.name.Joint(ref ts.temp.sprite_Names[1]);
	ts._Sprites_Refresh(0);
	ts._Sprite_Color(_Palette.white, 1);
}
//────
public bool Term_Jinja_Hemp_Rope_Hemp_Scatter(int Id)
{
	if(Id == _Tile.id.japanese.frame.jinja.hemp_Rope.hemp_Scatter)
	return true;
	return false;
}
void Jinja_Hemp_Rope_Hemp_Scatter(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Horizontal();
	ts.Check_Same_Left_Loop  (X);
	ts.Check_Same_Right_Loop (X);
	Jinja_Hemp_Rope_Check(Tiles, Depth, X, Y, ts.temp.loop.x_Left._1,  ts.temp.x_Left);
	Jinja_Hemp_Rope_Check(Tiles, Depth, X, Y, ts.temp.loop.x_Right._1, ts.temp.x_Right);
	Jinja_Hemp_Rope_Hemp_Scatter_Set(Id);
}
public void Jinja_Hemp_Rope_Hemp_Scatter_Slot(int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Horizontal();
	Jinja_Hemp_Rope_Hemp_Scatter_Set(Id);
}
/// <summary>
/// Sprite 0 is the plain rope with a horizontal direction and sprite 1 is the scatter name, tinted
/// white. No joint is tested for this variant.
/// </summary>
void Jinja_Hemp_Rope_Hemp_Scatter_Set(int Id)
{
	ts.Tile_Reset_Multi(Id, 2, string.Empty, false);
	ts._Set_Sprite_Name(_japanese_Jinja.sprite_Name.hemp_Rope.standard);
	ts.name.Direction_Horizontal(ref ts.temp.sprite_Names[0]);
	Set(ref ts.temp.sprite_Names[1], _japanese_Jinja.sprite_Name.hemp_Rope.hemp_Scatter);
	ts._Sprites_Refresh(0);
	ts._Sprite_Color(_Palette.white, 1);
}
//────
public bool Term_Jinja_Hemp_Rope_Rope_Droop(int Id)
{
	if(Id == _Tile.id.japanese.frame.jinja.hemp_Rope.rope_Droop.brown_B ||
	   Id == _Tile.id.japanese.frame.jinja.hemp_Rope.rope_Droop.red)
	return true;
	return false;
}
/// <summary>
/// Drooping rope: side flags from both neighbours. is_Joint is set when the droop tile of the same
/// colour is in the cell below.
/// </summary>
void Jinja_Hemp_Rope_Rope_Droop(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Horizontal();
	ts.Check_Same_Left_Loop  (X);
	ts.Check_Same_Right_Loop (X);
	Jinja_Hemp_Rope_Check(Tiles, Depth, X, Y, ts.temp.loop.x_Left._1,  ts.temp.x_Left);
	Jinja_Hemp_Rope_Check(Tiles, Depth, X, Y, ts.temp.loop.x_Right._1, ts.temp.x_Right);
	Active(ref ts.temp.is_Joint, false);
	if(Id == _Tile.id.japanese.frame.jinja.hemp_Rope.rope_Droop.brown_B)
	Jinja_Hemp_Rope_Joint_Check(Tiles, Depth, X, Y, _Tile.id.japanese.frame.jinja.rope_Droop.brown_B);
	else
	if(Id == _Tile.id.japanese.frame.jinja.hemp_Rope.rope_Droop.red)
	Jinja_Hemp_Rope_Joint_Check(Tiles, Depth, X, Y, _Tile.id.japanese.frame.jinja.rope_Droop.red);
	Jinja_Hemp_Rope_Rope_Droop_Set(Id);
}
public void Jinja_Hemp_Rope_Rope_Droop_Slot(int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Horizontal();
	False(ref ts.temp.is_Joint);
	Jinja_Hemp_Rope_Rope_Droop_Set(Id);
}
/// <summary>
/// Sprite 0 is the droop name plus a colour, and sprite 1 the plain rope with a horizontal
/// direction. This is the reverse of the paper variants, where the plain rope is sprite 0.
/// </summary>
void Jinja_Hemp_Rope_Rope_Droop_Set(int Id)
{
	ts.Tile_Reset_Multi(Id, 2, string.Empty, false);
	ts._Set_Sprite_Name(_japanese_Jinja.sprite_Name.hemp_Rope.rope_Droop);
	if(Id == _Tile.id.japanese.frame.jinja.hemp_Rope.rope_Droop.brown_B)
	ts.temp.sprite_Names[0] += str_Brown + str_B;
	else
	if(Id == _Tile.id.japanese.frame.jinja.hemp_Rope.rope_Droop.red)
	ts.temp.sprite_Names[0] += str_Red;
	Set(ref ts.temp.sprite_Names[1], _japanese_Jinja.sprite_Name.hemp_Rope.standard);
	ts.name.Direction_Horizontal(ref ts.temp.sprite_Names[1]);
	ts._Sprites_Refresh(0);
	ts._Sprite_Color(_Palette.white, 1);
}
//────
public bool Term_Jinja_Paper(int Id)
{
	if(Id == _Tile.id.japanese.frame.jinja.paper.single ||
	   Id == _Tile.id.japanese.frame.jinja.paper.  _double)
	return true;
	return false;
}
/// <summary>
/// Paper strip: the name is paper + Single or Double. y_Top is set by the same strip or its rope
/// above, ts.Check_Same_Bottom fills y_Bottom, and Direction_Vertical(0) turns the two into the
/// name.
/// </summary>
void Jinja_Paper(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	ts._Set_Sprite_Name(_japanese_Jinja.sprite_Name.paper);
	if(Id == _Tile.id.japanese.frame.jinja.paper.single) 
		ts._String_Add(str_Single);
	else
	if(Id == _Tile.id.japanese.frame.jinja.paper._double) 
		ts._String_Add(str_Double);
	ts.Same_Container(2);ts.Same_Slot_Vertical();
	if(Id == _Tile.id.japanese.frame.jinja.paper.single)
	Jinja_Paper_Check_Top(Tiles, Depth, X, Y, I, J, Id, _Tile.id.japanese.frame.jinja.hemp_Rope.paper.single);
	else
	if(Id == _Tile.id.japanese.frame.jinja.paper._double)
	Jinja_Paper_Check_Top(Tiles, Depth, X, Y, I, J, Id, _Tile.id.japanese.frame.jinja.hemp_Rope.paper._double);
	ts.Check_Same_Bottom(Tiles, Depth, X, Y, I, J, Id);
	ts.name.Direction_Vertical(0);
	ts._Sprite_Refresh(0);
}
/// <summary>
/// y_Top is set when the cell above is the same strip id or the rope-with-paper of the same size. A
/// strip hanging under its rope is therefore treated like one continuing from above.
/// </summary>
void Jinja_Paper_Check_Top(
	Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, 
	int Id, int Id_Hemp_Rope)
{
	int _y = 0;
	_y = Y + 1;
	if(mag.tile.Inside_World_Y(_y))
	{
		if(Tiles[X, _y, Depth].id == Id ||
		   Tiles[X, _y, Depth].id == Id_Hemp_Rope)
			Active(ref ts.temp.is_Same[ts.temp.y_Top], true);
	}
}



//────────────────────────────────────────────────────────────────────────────────

public bool Term_Candle(int Id)
{
	if(MyExtension.Inside_Equal(Id,
		_Tile.id.japanese.frame.candle.red,
		_Tile.id.japanese.frame.candle.white))
	return true;
	return false;
}
/// <summary>
/// Candle: two vertical slots. ts.Check_Same_Top fills y_Top before the sprites are built.
/// </summary>
void Candle(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Vertical();
	ts.Check_Same_Top(Tiles, Depth, X, Y, I, J, Id);
	Candle_Set(Id);
}

public void Candle_Slot(int Id)
{
	ts.Same_Container(2);ts.Same_Slot_Vertical();
	Candle_Set(Id);
}
/// <summary>
/// Both depth sprites take Top when nothing matching is above and Bottom otherwise. A stack of
/// candles thus shows only its highest piece with the top sprite.
/// </summary>
void Candle_Set(int Id)
{
	ts.Tile_Reset_Multi(Id, 2, _candle.sprite_Name, false);
	ts.Sprite_Multi_Depth(2);
	if(ts.temp.is_Same[ts.temp.y_Top] == false)
		ts._String_Add_Array(str_Top);
	else
		ts._String_Add_Array(str_Bottom);
	ts._Sprites_Refresh(0);
	// Red uses two red entries, and white uses grey 25 with white. Any other id keeps its colour.
	if(Id == _Tile.id.japanese.frame.candle.red) 
		ts._Sprite_Color(_Palette._red .  _2_75, _Palette._red .  _1_75, 0);
	else
	if(Id == _Tile.id.japanese.frame.candle.white) 
		ts._Sprite_Color(_Palette._grey .   _25, _Palette.white       , 0);
}
}
