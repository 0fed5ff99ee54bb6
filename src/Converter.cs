/*
 * Converts positions between input, world, display and tile grids, and maps item and animal ids
 * between the _Tile id table and the _Objects script-id table. No method caches anything: each one
 * reads the current player, camera, graphic and tile-size state through mag, so results depend on
 * that state at call time. The input-to-tile path runs in two steps. An input position becomes a
 * display tile, then that tile is offset into the world grid, and its x goes through Value_Loop
 * with the world width. Position__World__To__Display and Position__Display__To__World apply the
 * same offsets in opposite directions, using the default camera's orthographic size as the scale.
 * The two id methods gate by group predicates before matching single ids, and they leave the ref
 * output as passed when nothing matches.
 */
using UnityEngine;

/// <summary>
/// The helpers called without qualification here (Set, PosX, PosY, PosXY, TPS, Half, Value_Loop)
/// are not declared in this class. They therefore come from MyBehaviour or its bases. The only
/// fields are the three references below.
/// </summary>
public class Converter : MyBehaviour
{
    /// <summary>
    /// Every method reaches shared state through this reference: player position, camera object and
    /// orthographic size, graphic root and tile window corners, world and display sizes, and the
    /// tile_Sprite and objects group predicates. It must be assigned before any conversion is
    /// called.
    /// </summary>
    public Manager mag;
    public Converter__Tile tile;
    public Converter__Dressing dressing;

    /// <summary>
    /// Sums three offsets: the player's physics world position, the camera object's x/y, and the
    /// raw input. No tile rounding or Value_Loop is applied, so the result can fall outside the
    /// world width. Unlike Position__Input__To__Tile_Display, it uses player.phy.position.world
    /// rather than the player root transform, and it does not subtract the graphic root. The two
    /// methods therefore measure the same input from different origins.
    /// </summary>
    public Vector2 Position__Input__To__World(Vector2 Position_Input) { return mag.player.phy.position.world + PosXY(mag.camera.position_Obj) + Position_Input; }

    public Vector2 Position__Input__To__Tile_Display(Vector3 Position_Input)
    {
        // Only x and y of the input are kept; z is dropped here and never used.
        Vector2 World = new Vector2(Position_Input.x, Position_Input.y);
        // Adds the player root transform's position, read axis by axis through PosX and PosY.
        World += new Vector2( PosX(mag.player.root), PosY(mag.player.root) );
        // Subtracting the graphic root makes the sum relative to where the tile graphics sit.
        // Moving the graphic root without moving the player changes which tile an input lands on.
        World -= new Vector2(PosX(mag.graphic.root), PosY(mag.graphic.root));
        // All steps are plain additions and subtractions, so their order does not change the sum;
        // only the set of offsets matters.
        World += PosXY(mag.camera.position_Obj);

        // Uses floor on x but ceil minus one on y, so the two axes split tile edges differently.
        // For example, if pixel_Size were 16: x from 0 up to just under 16 gives column 0 and x =
        // 16 gives 1. For y, anything above 0 up to and including 16 gives row 0, y = 0 or -5
        // gives -1, and y = -16 gives -2. The result is neither wrapped nor clamped and may be
        // negative.
        return new Vector2(Mathf.FloorToInt(World.x / _Tile.pixel_Size), Mathf.CeilToInt(World.y / _Tile.pixel_Size) - 1);
    }

    public Vector2 Position__Input__To__Tile_World(Vector3 Position_Input)
    {
        // The display tile is computed first because the world tile is derived from it.
        Vector2 Display = Position__Input__To__Tile_Display(Position_Input);

        // This goes through the Vector2 overload, whose origin is the player's tile position minus
        // half the display size. It does not use the graphic world bottom-left that the int
        // overload uses.
        return Position__Tile_Display__To__Tile_World(Display);
    }

    /// <summary>
    /// Fills both outputs from one input, so a caller needing both does not repeat the display
    /// conversion. Whatever the ref arguments held before is overwritten.
    /// </summary>
    public void Position__Input__To__Tile_World__Tile_Display(ref Vector2 Position_Tile_World, ref Vector2 Position_Tile_Display, Vector3 Position_Input)
    {
        // Must run before the next line, which reads this freshly set display tile.
        Position_Tile_Display = Position__Input__To__Tile_Display(Position_Input);

        Position_Tile_World = Position__Tile_Display__To__Tile_World(Position_Tile_Display);
    }

    /// <summary>
    /// Removes, one by one, the offsets that Position__Display__To__World adds, then divides by the
    /// default camera's orthographic size. The ref output is seeded from the world position and
    /// then reassigned step by step.
    /// </summary>
    public void Position__World__To__Display(ref Vector2 Position_Display, Vector2 Position_World)
	{
		// The world position is the starting value that each later line subtracts from.
		Set( ref Position_Display, Position_World );

		// Takes the shifted branch only when the world window's bottom-left x is negative and the
		// position lies within the last display width of the world. For example, with a world
		// width of 100 and a display width of 20, the test passes for x above 80 while
		// bottom_Left.x is below 0.
		if( mag.graphic.tile.world.bottom_Left.x < 0 && Position_World.x > mag.tile.world_Size.width - mag.tile.display_Size.width )
		{
            // Moves the corner right by one world width and leaves y unchanged. With bottom_Left.x
            // = -5 and a width of 100, the corner becomes x = 95.
            Vector2 bottom_Left = new Vector2(mag.graphic.tile.world.bottom_Left.x + mag.tile.world_Size.width, mag.graphic.tile.world.bottom_Left.y);
            // Continuing the example, x = 90 now has 95 subtracted instead of -5, giving -5 rather
            // than 95 before the remaining offsets.
            Position_Display = Position_Display - TPS( bottom_Left );
		}		
		else
		{
			// Usual case: the unshifted world bottom-left, passed through TPS, is removed.
			Position_Display = Position_Display - TPS( mag.graphic.tile.world.bottom_Left );
		}

		// Removes the display window's bottom-left corner as well, after the world corner.
		Position_Display = Position_Display - TPS( mag.graphic.tile.display.bottom_Left );
		// Subtracts Half of the TPS span between the display window's top-right and bottom-left
		// corners. Position__Display__To__World adds back the same term.
		Position_Display = Position_Display - Half( TPS( mag.graphic.tile.display.top_Right ) - TPS( mag.graphic.tile.display.bottom_Left ) );

        // Removes the same player root offset that Position__Input__To__Tile_Display adds.
        Position_Display = Position_Display - new Vector2(PosX(mag.player.root), PosY(mag.player.root));

		// Camera object offset is removed last among the offsets, before scaling.
		Position_Display = Position_Display - PosXY( mag.camera.position_Obj );

		// Scales by the default camera's orthographic size; for example, an offset of (10, -2.5)
		// with size 5 becomes (2, -0.5). Vector2 float division by a size of 0 would produce
		// infinities rather than throw.
		Set( ref Position_Display, Position_Display / mag.camera.cameras[ mag.camera._id._default ].orthographicSize );
	}

	/// <summary>
	/// Undoes Position__World__To__Display: it scales first, then adds back every offset. It always
	/// adds TPS of the unshifted world bottom-left, matching only the else branch of that method.
	/// For a position that took the shifted branch there, the corner subtracted there and the
	/// corner added here differ.
	/// </summary>
	public void Position__Display__To__World( ref Vector2 Position_World, Vector2 Position_Display )
	{
		// Seeds the output from the display position, which later lines add to.
		Set( ref Position_World, Position_Display );
		// Multiplication comes first because the forward method divided by the same orthographic
		// size as its final step.
		Set( ref Position_World, Position_World * mag.camera.cameras[ mag.camera._id._default ].orthographicSize );
		
        // Adds back the world window corner; there is no world-width shift here.
        Position_World = Position_World + TPS(mag.graphic.tile.world.bottom_Left);
        // Display window corner added back, matching its subtraction in the forward method.
        Position_World = Position_World + TPS(mag.graphic.tile.display.bottom_Left);
        // Same Half term that the forward method removes.
        Position_World = Position_World + Half(TPS(mag.graphic.tile.display.top_Right) - TPS(mag.graphic.tile.display.bottom_Left));

        // Player root offset added back, read through PosX and PosY.
        Position_World = Position_World + new Vector2(PosX(mag.player.root), PosY(mag.player.root));

        // The camera object offset is added back here.
        Position_World = Position_World + PosXY( mag.camera.position_Obj );
	}

    /// <summary>
    /// Converts a world pixel position to a world tile using the same floor/ceil rule as the
    /// input-to-display conversion. Only x is then looped. For example, with pixel_Size 16, (-8,
    /// 32) gives x = floor(-0.5) = -1 before Value_Loop and y = ceil(2) - 1 = 1.
    /// </summary>
    public Vector2 Position__World__To__Tile_World( Vector2 Position_World )
    {
        // Floor, not an int cast, so -8 / 16 goes to -1 instead of truncating to 0.
        int X = Mathf.FloorToInt(Position_World.x / _Tile.pixel_Size);
        // Ceil minus one puts y exactly on a multiple of pixel_Size into the lower row, as in
        // Position__Input__To__Tile_Display.
        int Y = Mathf.CeilToInt(Position_World.y / _Tile.pixel_Size) - 1;

        // Only X is passed to Value_Loop, with the world width. Y is returned as computed and can
        // be negative or beyond the world height.
        Value_Loop(ref X, mag.tile.world_Size.width);

        return new Vector2(X, Y);
    }

    /// <summary>
    /// The origin of the display grid here is the player's tile position minus half the display
    /// size. For example, a player tile of (50, 30) with a 20 by 12 display gives an origin of (40,
    /// 24), and display tile (3, 2) becomes (43, 26). If the sizes are integers, odd widths round
    /// down: 21 / 2 is 10.
    /// </summary>
    public Vector2 Position__Tile_Display__To__Tile_World(Vector2 Tile_Display)
    {
        Vector2 Display_01 = new Vector2(mag.player.phy.position.tile.x - mag.tile.display_Size.width / 2, mag.player.phy.position.tile.y - mag.tile.display_Size.height / 2);
        // Adds the display tile to that origin; no rounding happens yet.
        Vector2 Display_02 = Display_01 + Tile_Display;

        // The int cast truncates toward zero, so 43.7 becomes 43 and -0.5 becomes 0. Fractions
        // survive on y only.
        int X = (int)Display_02.x;
        // Only x goes through Value_Loop with the world width.
        Value_Loop(ref X, mag.tile.world_Size.width);

        // Y is returned exactly as summed, fractional and unlooped.
        return new Vector2(X, Display_02.y);
    }

    /// <summary>
    /// Int overload with a different origin: the graphic world window's bottom-left, with 1
    /// subtracted from y. For example, with bottom-left (40, 10), display (3, 2) becomes world (43,
    /// 11). Position__Tile_World__To__Tile_Display reverses it.
    /// </summary>
    public void Position__Tile_Display__To__Tile_World( ref int World_X, ref int World_Y, int Display_X, int Display_Y )
	{
		// Casting the float corner to int truncates toward zero before the addition.
		Set( ref World_X, Display_X + ( int )mag.graphic.tile.world.bottom_Left.x );
		// The -1 on y pairs with the +1 in the reverse method, so the two cancel.
		Set( ref World_Y, Display_Y + ( int )mag.graphic.tile.world.bottom_Left.y - 1 );

		// Only World_X is looped, by the world width; World_Y is left as computed.
		Value_Loop( ref World_X, mag.tile.world_Size.width );
	}

	/// <summary>
	/// Reverses the int overload above. Continuing its example, world (43, 11) with bottom-left
	/// (40, 10) gives display (3, 2).
	/// </summary>
	public void Position__Tile_World__To__Tile_Display( ref int Display_X, ref int Display_Y, int World_X, int World_Y )
	{
		Set( ref Display_X, World_X - ( int )mag.graphic.tile.world.bottom_Left.x );
		// Adds back the 1 that the forward method subtracted from y.
		Set( ref Display_Y, World_Y - ( int )mag.graphic.tile.world.bottom_Left.y + 1 );
			
		// Loops with the display width, not the world width. A world column left of the window's
		// edge yields a negative Display_X, which Value_Loop receives with that width.
		Value_Loop( ref Display_X, mag.tile.display_Size.width );
	}

	/// <summary>
	/// Holds two separate if-chains. The first covers factory balls, shop toys, gacha balls,
	/// squares and vehicles; the second, starting at the hen check, covers animals. The second
	/// chain runs whether or not the first matched, so an id found in both would end with the
	/// animal value. A group predicate that returns true stops its else-if chain even when no
	/// member inside matches, and later groups are not tried. With no match at all, Script_Id keeps
	/// the caller's value.
	/// </summary>
	public void Tile_Id__To__Script_Id( int Tile_Id, ref int Script_Id )
	{
		// Group predicates from mag.tile_Sprite are asked before single ids are compared. The
		// order of the groups therefore decides which group claims an id that more than one
		// predicate accepts.
		if( mag.tile_Sprite._factory.Term_Ball( Tile_Id ) )
		{
			// Each factory ball tile id is paired with the _Objects ball id of the same member
			// name. The same 12 names are used for squares.
			if( Tile_Id == _Tile.id.factory.ball.red ){ Set( ref Script_Id, _Objects.id._object.ball.red ); }
			else if( Tile_Id == _Tile.id.factory.ball.orange_A ){ Set( ref Script_Id, _Objects.id._object.ball.orange_A ); }
			else if( Tile_Id == _Tile.id.factory.ball.orange_B ){ Set( ref Script_Id, _Objects.id._object.ball.orange_B ); }
			else if( Tile_Id == _Tile.id.factory.ball.yellow ){ Set( ref Script_Id, _Objects.id._object.ball.yellow ); }
			else if( Tile_Id == _Tile.id.factory.ball.green_A ){ Set( ref Script_Id, _Objects.id._object.ball.green_A ); }
			else if( Tile_Id == _Tile.id.factory.ball.green_B ){ Set( ref Script_Id, _Objects.id._object.ball.green_B ); }
			else if( Tile_Id == _Tile.id.factory.ball.blue ){ Set( ref Script_Id, _Objects.id._object.ball.blue ); }
			else if( Tile_Id == _Tile.id.factory.ball.purple ){ Set( ref Script_Id, _Objects.id._object.ball.purple ); }
			else if( Tile_Id == _Tile.id.factory.ball.pink ){ Set( ref Script_Id, _Objects.id._object.ball.pink ); }
			else if( Tile_Id == _Tile.id.factory.ball.brown_B ){ Set( ref Script_Id, _Objects.id._object.ball.brown_B ); }
			else if( Tile_Id == _Tile.id.factory.ball.black ){ Set( ref Script_Id, _Objects.id._object.ball.black ); }
			else if( Tile_Id == _Tile.id.factory.ball.white ){ Set( ref Script_Id, _Objects.id._object.ball.white ); }
		}
		else if( Tile_Id == _Tile.id.shop.toy.basketball ){ Set( ref Script_Id, _Objects.id._object.basketball ); }
		else if( Tile_Id == _Tile.id.shop.toy.soccer ){ Set( ref Script_Id, _Objects.id._object.soccer ); }
        else if( mag.tile_Sprite._shop_Toy.Term_Gacha_Ball( Tile_Id ) )
		{
			// The gacha group has 14 entries: it adds greenblue, blue_A/blue_B and grey, and has
			// no white.
			if( Tile_Id == _Tile.id.shop.toy.gacha.ball.red ){ Set( ref Script_Id, _Objects.id._object.gacha_Ball.red ); }
			else if( Tile_Id == _Tile.id.shop.toy.gacha.ball.orange_A ){ Set( ref Script_Id, _Objects.id._object.gacha_Ball.orange_A ); }
			else if( Tile_Id == _Tile.id.shop.toy.gacha.ball.orange_B ){ Set( ref Script_Id, _Objects.id._object.gacha_Ball.orange_B ); }
			else if( Tile_Id == _Tile.id.shop.toy.gacha.ball.yellow ){ Set( ref Script_Id, _Objects.id._object.gacha_Ball.yellow ); }
			else if( Tile_Id == _Tile.id.shop.toy.gacha.ball.green_A ){ Set( ref Script_Id, _Objects.id._object.gacha_Ball.green_A ); }
			else if( Tile_Id == _Tile.id.shop.toy.gacha.ball.green_B ){ Set( ref Script_Id, _Objects.id._object.gacha_Ball.green_B ); }
			else if( Tile_Id == _Tile.id.shop.toy.gacha.ball.greenblue ){ Set( ref Script_Id, _Objects.id._object.gacha_Ball.greenblue ); }
			else if( Tile_Id == _Tile.id.shop.toy.gacha.ball.blue_A ){ Set( ref Script_Id, _Objects.id._object.gacha_Ball.blue_A ); }
			else if( Tile_Id == _Tile.id.shop.toy.gacha.ball.blue_B ){ Set( ref Script_Id, _Objects.id._object.gacha_Ball.blue_B ); }
			else if( Tile_Id == _Tile.id.shop.toy.gacha.ball.purple ){ Set( ref Script_Id, _Objects.id._object.gacha_Ball.purple ); }
			else if( Tile_Id == _Tile.id.shop.toy.gacha.ball.pink ){ Set( ref Script_Id, _Objects.id._object.gacha_Ball.pink ); }
			else if( Tile_Id == _Tile.id.shop.toy.gacha.ball.brown_B ){ Set( ref Script_Id, _Objects.id._object.gacha_Ball.brown_B ); }
			else if( Tile_Id == _Tile.id.shop.toy.gacha.ball.grey ){ Set( ref Script_Id, _Objects.id._object.gacha_Ball.grey ); }
			else if( Tile_Id == _Tile.id.shop.toy.gacha.ball.black ){ Set( ref Script_Id, _Objects.id._object.gacha_Ball.black ); }
		}
		else if( mag.tile_Sprite._factory.Term_Square( Tile_Id ) )
		{
			// Reached only when the Term_Ball and Term_Gacha_Ball checks are false and the id is
			// not basketball or soccer.
			if( Tile_Id == _Tile.id.factory.square.red ){ Set( ref Script_Id, _Objects.id._object.square.red ); }
			else if( Tile_Id == _Tile.id.factory.square.orange_A ){ Set( ref Script_Id, _Objects.id._object.square.orange_A ); }
			else if( Tile_Id == _Tile.id.factory.square.orange_B ){ Set( ref Script_Id, _Objects.id._object.square.orange_B ); }
			else if( Tile_Id == _Tile.id.factory.square.yellow ){ Set( ref Script_Id, _Objects.id._object.square.yellow ); }
			else if( Tile_Id == _Tile.id.factory.square.green_A ){ Set( ref Script_Id, _Objects.id._object.square.green_A ); }
			else if( Tile_Id == _Tile.id.factory.square.green_B ){ Set( ref Script_Id, _Objects.id._object.square.green_B ); }
			else if( Tile_Id == _Tile.id.factory.square.blue ){ Set( ref Script_Id, _Objects.id._object.square.blue ); }
			else if( Tile_Id == _Tile.id.factory.square.purple ){ Set( ref Script_Id, _Objects.id._object.square.purple ); }
			else if( Tile_Id == _Tile.id.factory.square.pink ){ Set( ref Script_Id, _Objects.id._object.square.pink ); }
			else if( Tile_Id == _Tile.id.factory.square.brown_B ){ Set( ref Script_Id, _Objects.id._object.square.brown_B ); }
			else if( Tile_Id == _Tile.id.factory.square.black ){ Set( ref Script_Id, _Objects.id._object.square.black ); }
			else if( Tile_Id == _Tile.id.factory.square.white ){ Set( ref Script_Id, _Objects.id._object.square.white ); }
		}
		else if( mag.tile_Sprite._vehicle.Term_Bicycle( Tile_Id ) )
		{
			// Bicycles have 11 pairs with their own colour names, such as green_Light and golden.
			// Any other id that Term_Bicycle accepts leaves Script_Id unchanged.
			if( Tile_Id == _Tile.id.vehicle.bicycle.red ){ Set( ref Script_Id, _Objects.id._object.bicycle.red ); }
			else if( Tile_Id == _Tile.id.vehicle.bicycle.orange_B ){ Set( ref Script_Id, _Objects.id._object.bicycle.orange_B ); }
			else if( Tile_Id == _Tile.id.vehicle.bicycle.blue_B ){ Set( ref Script_Id, _Objects.id._object.bicycle.blue_B ); }
			else if( Tile_Id == _Tile.id.vehicle.bicycle.yellow ){ Set( ref Script_Id, _Objects.id._object.bicycle.yellow ); }
			else if( Tile_Id == _Tile.id.vehicle.bicycle.green_Light ){ Set( ref Script_Id, _Objects.id._object.bicycle.green_Light ); }
			else if( Tile_Id == _Tile.id.vehicle.bicycle.blue_Light ){ Set( ref Script_Id, _Objects.id._object.bicycle.blue_Light ); }
			else if( Tile_Id == _Tile.id.vehicle.bicycle.purple_B ){ Set( ref Script_Id, _Objects.id._object.bicycle.purple_B ); }
			else if( Tile_Id == _Tile.id.vehicle.bicycle.pink_A ){ Set( ref Script_Id, _Objects.id._object.bicycle.pink_A ); }
			else if( Tile_Id == _Tile.id.vehicle.bicycle.white ){ Set( ref Script_Id, _Objects.id._object.bicycle.white ); }
			else if( Tile_Id == _Tile.id.vehicle.bicycle.golden ){ Set( ref Script_Id, _Objects.id._object.bicycle.golden ); }
			else if( Tile_Id == _Tile.id.vehicle.bicycle.black ){ Set( ref Script_Id, _Objects.id._object.bicycle.black ); }
		}
		else if( mag.tile_Sprite._vehicle.Term_Motorcycle( Tile_Id ) )
		{
			// Motorcycles have 9 pairs, matched by identical member names.
			if( Tile_Id == _Tile.id.vehicle.motorcycle.red ){ Set( ref Script_Id, _Objects.id._object.motorcycle.red ); }
			else if( Tile_Id == _Tile.id.vehicle.motorcycle.orange_A ){ Set( ref Script_Id, _Objects.id._object.motorcycle.orange_A ); }
			else if( Tile_Id == _Tile.id.vehicle.motorcycle.yellow ){ Set( ref Script_Id, _Objects.id._object.motorcycle.yellow ); }
			else if( Tile_Id == _Tile.id.vehicle.motorcycle.green_B ){ Set( ref Script_Id, _Objects.id._object.motorcycle.green_B ); }
			else if( Tile_Id == _Tile.id.vehicle.motorcycle.blue_B ){ Set( ref Script_Id, _Objects.id._object.motorcycle.blue_B ); }
			else if( Tile_Id == _Tile.id.vehicle.motorcycle.purple_B ){ Set( ref Script_Id, _Objects.id._object.motorcycle.purple_B ); }
			else if( Tile_Id == _Tile.id.vehicle.motorcycle.pink_A ){ Set( ref Script_Id, _Objects.id._object.motorcycle.pink_A ); }
			else if( Tile_Id == _Tile.id.vehicle.motorcycle.white ){ Set( ref Script_Id, _Objects.id._object.motorcycle.white ); }
			else if( Tile_Id == _Tile.id.vehicle.motorcycle.black ){ Set( ref Script_Id, _Objects.id._object.motorcycle.black ); }
		}
		else if( mag.tile_Sprite._vehicle.Term_Car( Tile_Id ) )
		{
			// Cars list only 4 pairs, so a car tile accepted by Term_Car but not listed here sets
			// nothing.
			if( Tile_Id == _Tile.id.vehicle.car.red ){ Set( ref Script_Id, _Objects.id._object.car.red ); }
			else if( Tile_Id == _Tile.id.vehicle.car.blue_B ){ Set( ref Script_Id, _Objects.id._object.car.blue_B ); }
			else if( Tile_Id == _Tile.id.vehicle.car.green_B ){ Set( ref Script_Id, _Objects.id._object.car.green_B ); }
			else if( Tile_Id == _Tile.id.vehicle.car.pink_A ){ Set( ref Script_Id, _Objects.id._object.car.pink_A ); }
		}

		// Hen, chick and duck ids are compared directly, with no group predicate, before the
		// sparrow predicate is asked.
		if( Tile_Id == _Tile.id.nature.animal.hen.white ){ Set( ref Script_Id, _Objects.id.animal.hen.white ); }
		else if( Tile_Id == _Tile.id.nature.animal.hen.brown ){ Set( ref Script_Id, _Objects.id.animal.hen.brown ); }
		else if( Tile_Id == _Tile.id.nature.animal.chickren ){ Set( ref Script_Id, _Objects.id.animal.chickren ); }
		else if( Tile_Id == _Tile.id.nature.animal.duck.white ){ Set( ref Script_Id, _Objects.id.animal.duck.white ); }
		else if( Tile_Id == _Tile.id.nature.animal.duck.mallard ){ Set( ref Script_Id, _Objects.id.animal.duck.mallard ); }
		else if( Tile_Id == _Tile.id.nature.animal.duckling ){ Set( ref Script_Id, _Objects.id.animal.duckling ); }
		else if( mag.tile_Sprite._nature_Animal.Term_Sparrow( Tile_Id ) )
		{
			// Sparrow tile ids map to _Objects.id.animal.sparrow members of the same name; there
			// are 11 pairs.
			if( Tile_Id == _Tile.id.nature.animal.sparrow.brown ){ Set( ref Script_Id, _Objects.id.animal.sparrow.brown ); }
			else if( Tile_Id == _Tile.id.nature.animal.sparrow.red ){ Set( ref Script_Id, _Objects.id.animal.sparrow.red ); }
			else if( Tile_Id == _Tile.id.nature.animal.sparrow.orange_A ){ Set( ref Script_Id, _Objects.id.animal.sparrow.orange_A ); }
			else if( Tile_Id == _Tile.id.nature.animal.sparrow.orange_B ){ Set( ref Script_Id, _Objects.id.animal.sparrow.orange_B ); }
			else if( Tile_Id == _Tile.id.nature.animal.sparrow.green ){ Set( ref Script_Id, _Objects.id.animal.sparrow.green ); }
			else if( Tile_Id == _Tile.id.nature.animal.sparrow.greenblue ){ Set( ref Script_Id, _Objects.id.animal.sparrow.greenblue ); }
			else if( Tile_Id == _Tile.id.nature.animal.sparrow.blue ){ Set( ref Script_Id, _Objects.id.animal.sparrow.blue ); }
			else if( Tile_Id == _Tile.id.nature.animal.sparrow.purple ){ Set( ref Script_Id, _Objects.id.animal.sparrow.purple ); }
			else if( Tile_Id == _Tile.id.nature.animal.sparrow.pink ){ Set( ref Script_Id, _Objects.id.animal.sparrow.pink ); }
			else if( Tile_Id == _Tile.id.nature.animal.sparrow.grey ){ Set( ref Script_Id, _Objects.id.animal.sparrow.grey ); }
			else if( Tile_Id == _Tile.id.nature.animal.sparrow.black ){ Set( ref Script_Id, _Objects.id.animal.sparrow.black ); }
		}
		else if( mag.tile_Sprite._nature_Animal.Term_Fish( Tile_Id ) )
		{
			// Fish are split into a small group and a middle group. An id that Term_Fish accepts
			// but neither sub-predicate accepts sets nothing.
			if( mag.tile_Sprite._nature_Animal.Term_Fish_Small( Tile_Id ) )
			{
				// 14 small-fish pairs, matched member by member.
				if( Tile_Id == _Tile.id.nature.animal.fish.small.red ){ Set( ref Script_Id, _Objects.id.animal.fish.small.red ); }
				else if( Tile_Id == _Tile.id.nature.animal.fish.small.orange ){ Set( ref Script_Id, _Objects.id.animal.fish.small.orange ); }
				else if( Tile_Id == _Tile.id.nature.animal.fish.small.yellow ){ Set( ref Script_Id, _Objects.id.animal.fish.small.yellow ); }
				else if( Tile_Id == _Tile.id.nature.animal.fish.small.green_A ){ Set( ref Script_Id, _Objects.id.animal.fish.small.green_A ); }
				else if( Tile_Id == _Tile.id.nature.animal.fish.small.green_B ){ Set( ref Script_Id, _Objects.id.animal.fish.small.green_B ); }
				else if( Tile_Id == _Tile.id.nature.animal.fish.small.greenblue ){ Set( ref Script_Id, _Objects.id.animal.fish.small.greenblue ); }
				else if( Tile_Id == _Tile.id.nature.animal.fish.small.blue_A ){ Set( ref Script_Id, _Objects.id.animal.fish.small.blue_A ); }
				else if( Tile_Id == _Tile.id.nature.animal.fish.small.blue_B ){ Set( ref Script_Id, _Objects.id.animal.fish.small.blue_B ); }
				else if( Tile_Id == _Tile.id.nature.animal.fish.small.purple ){ Set( ref Script_Id, _Objects.id.animal.fish.small.purple ); }
				else if( Tile_Id == _Tile.id.nature.animal.fish.small.pink ){ Set( ref Script_Id, _Objects.id.animal.fish.small.pink ); }
				else if( Tile_Id == _Tile.id.nature.animal.fish.small.brown_B ){ Set( ref Script_Id, _Objects.id.animal.fish.small.brown_B ); }
				else if( Tile_Id == _Tile.id.nature.animal.fish.small.white ){ Set( ref Script_Id, _Objects.id.animal.fish.small.white ); }
				else if( Tile_Id == _Tile.id.nature.animal.fish.small.grey ){ Set( ref Script_Id, _Objects.id.animal.fish.small.grey ); }
				else if( Tile_Id == _Tile.id.nature.animal.fish.small.black ){ Set( ref Script_Id, _Objects.id.animal.fish.small.black ); }
			}
			else if( mag.tile_Sprite._nature_Animal.Term_Fish_Middle( Tile_Id ) )
			{
				// The middle fish list uses the same 14 colour names as the small list, but maps
				// into the middle table.
				if( Tile_Id == _Tile.id.nature.animal.fish.middle.red ){ Set( ref Script_Id, _Objects.id.animal.fish.middle.red ); }
				else if( Tile_Id == _Tile.id.nature.animal.fish.middle.orange ){ Set( ref Script_Id, _Objects.id.animal.fish.middle.orange ); }
				else if( Tile_Id == _Tile.id.nature.animal.fish.middle.yellow ){ Set( ref Script_Id, _Objects.id.animal.fish.middle.yellow ); }
				else if( Tile_Id == _Tile.id.nature.animal.fish.middle.green_A ){ Set( ref Script_Id, _Objects.id.animal.fish.middle.green_A ); }
				else if( Tile_Id == _Tile.id.nature.animal.fish.middle.green_B ){ Set( ref Script_Id, _Objects.id.animal.fish.middle.green_B ); }
				else if( Tile_Id == _Tile.id.nature.animal.fish.middle.greenblue ){ Set( ref Script_Id, _Objects.id.animal.fish.middle.greenblue ); }
				else if( Tile_Id == _Tile.id.nature.animal.fish.middle.blue_A ){ Set( ref Script_Id, _Objects.id.animal.fish.middle.blue_A ); }
				else if( Tile_Id == _Tile.id.nature.animal.fish.middle.blue_B ){ Set( ref Script_Id, _Objects.id.animal.fish.middle.blue_B ); }
				else if( Tile_Id == _Tile.id.nature.animal.fish.middle.purple ){ Set( ref Script_Id, _Objects.id.animal.fish.middle.purple ); }
				else if( Tile_Id == _Tile.id.nature.animal.fish.middle.pink ){ Set( ref Script_Id, _Objects.id.animal.fish.middle.pink ); }
				else if( Tile_Id == _Tile.id.nature.animal.fish.middle.brown_B ){ Set( ref Script_Id, _Objects.id.animal.fish.middle.brown_B ); }
				else if( Tile_Id == _Tile.id.nature.animal.fish.middle.white ){ Set( ref Script_Id, _Objects.id.animal.fish.middle.white ); }
				else if( Tile_Id == _Tile.id.nature.animal.fish.middle.grey ){ Set( ref Script_Id, _Objects.id.animal.fish.middle.grey ); }
				else if( Tile_Id == _Tile.id.nature.animal.fish.middle.black ){ Set( ref Script_Id, _Objects.id.animal.fish.middle.black ); }
			}
		}
		else if( mag.tile_Sprite._nature_Animal.Term_Turtle( Tile_Id ) )
		{
			// Turtle ids are two-level paths such as green_A.brown_B__Brown_B, and each maps to
			// the identical path under _Objects.id.animal.turtle.
			if( Tile_Id == _Tile.id.nature.animal.turtle.green_A.brown_B__Brown_B ){ Set( ref Script_Id, _Objects.id.animal.turtle.green_A.brown_B__Brown_B ); }
			else if( Tile_Id == _Tile.id.nature.animal.turtle.green_A.brown_A__Brown_A ){ Set( ref Script_Id, _Objects.id.animal.turtle.green_A.brown_A__Brown_A ); }
			else if( Tile_Id == _Tile.id.nature.animal.turtle.green_A.green_B__Brown_B ){ Set( ref Script_Id, _Objects.id.animal.turtle.green_A.green_B__Brown_B ); }
			else if( Tile_Id == _Tile.id.nature.animal.turtle.brown_A.brown_B__Brown_B ){ Set( ref Script_Id, _Objects.id.animal.turtle.brown_A.brown_B__Brown_B ); }
			else if( Tile_Id == _Tile.id.nature.animal.turtle.brown_A.brown_A__Brown_A ){ Set( ref Script_Id, _Objects.id.animal.turtle.brown_A.brown_A__Brown_A ); }
			else if( Tile_Id == _Tile.id.nature.animal.turtle.brown_A.green_B__Brown_B ){ Set( ref Script_Id, _Objects.id.animal.turtle.brown_A.green_B__Brown_B ); }
			else if( Tile_Id == _Tile.id.nature.animal.turtle.skin.green_B__Brown_B ){ Set( ref Script_Id, _Objects.id.animal.turtle.skin.green_B__Brown_B ); }
			else if( Tile_Id == _Tile.id.nature.animal.turtle.skin.red__Brown_B ){ Set( ref Script_Id, _Objects.id.animal.turtle.skin.red__Brown_B ); }
			else if( Tile_Id == _Tile.id.nature.animal.turtle.skin.orange__Brown_B ){ Set( ref Script_Id, _Objects.id.animal.turtle.skin.orange__Brown_B ); }
			else if( Tile_Id == _Tile.id.nature.animal.turtle.skin.yellow__Brown_B ){ Set( ref Script_Id, _Objects.id.animal.turtle.skin.yellow__Brown_B ); }
			else if( Tile_Id == _Tile.id.nature.animal.turtle.skin.blue__Brown_B ){ Set( ref Script_Id, _Objects.id.animal.turtle.skin.blue__Brown_B ); }
			else if( Tile_Id == _Tile.id.nature.animal.turtle.skin.purple__Brown_B ){ Set( ref Script_Id, _Objects.id.animal.turtle.skin.purple__Brown_B ); }
			else if( Tile_Id == _Tile.id.nature.animal.turtle.skin.pink__Brown_B ){ Set( ref Script_Id, _Objects.id.animal.turtle.skin.pink__Brown_B ); }
			else if( Tile_Id == _Tile.id.nature.animal.turtle.grey.grey__Grey ){ Set( ref Script_Id, _Objects.id.animal.turtle.grey.grey__Grey ); }
		}
		else if( mag.tile_Sprite._nature_Animal.Term_Crab( Tile_Id ) )
		{
			// 14 crab pairs; unlike most lists here, orange_A is checked before red.
			if( Tile_Id == _Tile.id.nature.animal.crab.orange_A ){ Set( ref Script_Id, _Objects.id.animal.crab.orange_A ); }
			else if( Tile_Id == _Tile.id.nature.animal.crab.red ){ Set( ref Script_Id, _Objects.id.animal.crab.red ); }
			else if( Tile_Id == _Tile.id.nature.animal.crab.orange_B ){ Set( ref Script_Id, _Objects.id.animal.crab.orange_B ); }
			else if( Tile_Id == _Tile.id.nature.animal.crab.yellow ){ Set( ref Script_Id, _Objects.id.animal.crab.yellow ); }
			else if( Tile_Id == _Tile.id.nature.animal.crab.green_A ){ Set( ref Script_Id, _Objects.id.animal.crab.green_A ); }
			else if( Tile_Id == _Tile.id.nature.animal.crab.green_B ){ Set( ref Script_Id, _Objects.id.animal.crab.green_B ); }
			else if( Tile_Id == _Tile.id.nature.animal.crab.greenblue ){ Set( ref Script_Id, _Objects.id.animal.crab.greenblue ); }
			else if( Tile_Id == _Tile.id.nature.animal.crab.blue ){ Set( ref Script_Id, _Objects.id.animal.crab.blue ); }
			else if( Tile_Id == _Tile.id.nature.animal.crab.purple ){ Set( ref Script_Id, _Objects.id.animal.crab.purple ); }
			else if( Tile_Id == _Tile.id.nature.animal.crab.pink ){ Set( ref Script_Id, _Objects.id.animal.crab.pink ); }
			else if( Tile_Id == _Tile.id.nature.animal.crab.brown_A ){ Set( ref Script_Id, _Objects.id.animal.crab.brown_A ); }
			else if( Tile_Id == _Tile.id.nature.animal.crab.brown_B ){ Set( ref Script_Id, _Objects.id.animal.crab.brown_B ); }
			else if( Tile_Id == _Tile.id.nature.animal.crab.black ){ Set( ref Script_Id, _Objects.id.animal.crab.black ); }
			else if( Tile_Id == _Tile.id.nature.animal.crab.white ){ Set( ref Script_Id, _Objects.id.animal.crab.white ); }
		}
	}

    /// <summary>
    /// Lists the same id pairs as Tile_Id__To__Script_Id in the opposite direction, but gates them
    /// with mag.objects predicates. The object block requires Term_Script_Id_Object, and the animal
    /// block requires Term_Script_Id_Animal. Both are independent ifs, so both are tested. Whether
    /// every pair round-trips depends on those predicates agreeing with the tile_Sprite ones. With
    /// no match, Tile_Id keeps the caller's value.
    /// </summary>
    public void Script_Id__To__Tile_Id(int Script_Id, ref int Tile_Id)
    {
        // Basketball and soccer are reachable only inside this block, unlike the forward method,
        // where they need no outer predicate.
        if (mag.objects.Term_Script_Id_Object(Script_Id))
        {
            // Inside the object block, the ball predicate is asked first, before the basketball
            // and soccer ids.
            if (mag.objects.Term_Script_Id_Ball_Ball(Script_Id))
            {
                // Factory ball script ids map back to tile ids of the same member name.
                if (Script_Id == _Objects.id._object.ball.red) { Set(ref Tile_Id, _Tile.id.factory.ball.red); }
                else if (Script_Id == _Objects.id._object.ball.orange_A) { Set(ref Tile_Id, _Tile.id.factory.ball.orange_A); }
                else if (Script_Id == _Objects.id._object.ball.orange_B) { Set(ref Tile_Id, _Tile.id.factory.ball.orange_B); }
                else if (Script_Id == _Objects.id._object.ball.yellow) { Set(ref Tile_Id, _Tile.id.factory.ball.yellow); }
                else if (Script_Id == _Objects.id._object.ball.green_A) { Set(ref Tile_Id, _Tile.id.factory.ball.green_A); }
                else if (Script_Id == _Objects.id._object.ball.green_B) { Set(ref Tile_Id, _Tile.id.factory.ball.green_B); }
                else if (Script_Id == _Objects.id._object.ball.blue) { Set(ref Tile_Id, _Tile.id.factory.ball.blue); }
                else if (Script_Id == _Objects.id._object.ball.purple) { Set(ref Tile_Id, _Tile.id.factory.ball.purple); }
                else if (Script_Id == _Objects.id._object.ball.pink) { Set(ref Tile_Id, _Tile.id.factory.ball.pink); }
                else if (Script_Id == _Objects.id._object.ball.brown_B) { Set(ref Tile_Id, _Tile.id.factory.ball.brown_B); }
                else if (Script_Id == _Objects.id._object.ball.black) { Set(ref Tile_Id, _Tile.id.factory.ball.black); }
                else if (Script_Id == _Objects.id._object.ball.white) { Set(ref Tile_Id, _Tile.id.factory.ball.white); }
            }
            else if (Script_Id == _Objects.id._object.basketball) { Set(ref Tile_Id, _Tile.id.shop.toy.basketball); }
            else if (Script_Id == _Objects.id._object.soccer) { Set(ref Tile_Id, _Tile.id.shop.toy.soccer); }
            else if (mag.objects.Term_Script_Id_Gacha_Ball(Script_Id))
            {
                // 14 gacha ball pairs, the same set as in the forward method.
                if (Script_Id == _Objects.id._object.gacha_Ball.red) { Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.red); }
                else if (Script_Id == _Objects.id._object.gacha_Ball.orange_A) { Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.orange_A); }
                else if (Script_Id == _Objects.id._object.gacha_Ball.orange_B) { Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.orange_B); }
                else if (Script_Id == _Objects.id._object.gacha_Ball.yellow) { Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.yellow); }
                else if (Script_Id == _Objects.id._object.gacha_Ball.green_A) { Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.green_A); }
                else if (Script_Id == _Objects.id._object.gacha_Ball.green_B) { Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.green_B); }
                else if (Script_Id == _Objects.id._object.gacha_Ball.greenblue) { Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.greenblue); }
                else if (Script_Id == _Objects.id._object.gacha_Ball.blue_A) { Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.blue_A); }
                else if (Script_Id == _Objects.id._object.gacha_Ball.blue_B) { Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.blue_B); }
                else if (Script_Id == _Objects.id._object.gacha_Ball.purple) { Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.purple); }
                else if (Script_Id == _Objects.id._object.gacha_Ball.pink) { Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.pink); }
                else if (Script_Id == _Objects.id._object.gacha_Ball.brown_B) { Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.brown_B); }
                else if (Script_Id == _Objects.id._object.gacha_Ball.grey) { Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.grey); }
                else if (Script_Id == _Objects.id._object.gacha_Ball.black) { Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.black); }
            }
            else if (mag.objects.Term_Script_Id_Square(Script_Id))
            {
                // Square script ids map back to the factory square tile table.
                if (Script_Id == _Objects.id._object.square.red) { Set(ref Tile_Id, _Tile.id.factory.square.red); }
                else if (Script_Id == _Objects.id._object.square.orange_A) { Set(ref Tile_Id, _Tile.id.factory.square.orange_A); }
                else if (Script_Id == _Objects.id._object.square.orange_B) { Set(ref Tile_Id, _Tile.id.factory.square.orange_B); }
                else if (Script_Id == _Objects.id._object.square.yellow) { Set(ref Tile_Id, _Tile.id.factory.square.yellow); }
                else if (Script_Id == _Objects.id._object.square.green_A) { Set(ref Tile_Id, _Tile.id.factory.square.green_A); }
                else if (Script_Id == _Objects.id._object.square.green_B) { Set(ref Tile_Id, _Tile.id.factory.square.green_B); }
                else if (Script_Id == _Objects.id._object.square.blue) { Set(ref Tile_Id, _Tile.id.factory.square.blue); }
                else if (Script_Id == _Objects.id._object.square.purple) { Set(ref Tile_Id, _Tile.id.factory.square.purple); }
                else if (Script_Id == _Objects.id._object.square.pink) { Set(ref Tile_Id, _Tile.id.factory.square.pink); }
                else if (Script_Id == _Objects.id._object.square.brown_B) { Set(ref Tile_Id, _Tile.id.factory.square.brown_B); }
                else if (Script_Id == _Objects.id._object.square.black) { Set(ref Tile_Id, _Tile.id.factory.square.black); }
                else if (Script_Id == _Objects.id._object.square.white) { Set(ref Tile_Id, _Tile.id.factory.square.white); }
            }
            else if (mag.objects.Term_Script_Id_Bicycle(Script_Id))
            {
                // 11 bicycle pairs, mirroring the forward list.
                if (Script_Id == _Objects.id._object.bicycle.red) { Set(ref Tile_Id, _Tile.id.vehicle.bicycle.red); }
                else if (Script_Id == _Objects.id._object.bicycle.orange_B) { Set(ref Tile_Id, _Tile.id.vehicle.bicycle.orange_B); }
                else if (Script_Id == _Objects.id._object.bicycle.blue_B) { Set(ref Tile_Id, _Tile.id.vehicle.bicycle.blue_B); }
                else if (Script_Id == _Objects.id._object.bicycle.yellow) { Set(ref Tile_Id, _Tile.id.vehicle.bicycle.yellow); }
                else if (Script_Id == _Objects.id._object.bicycle.green_Light) { Set(ref Tile_Id, _Tile.id.vehicle.bicycle.green_Light); }
                else if (Script_Id == _Objects.id._object.bicycle.blue_Light) { Set(ref Tile_Id, _Tile.id.vehicle.bicycle.blue_Light); }
                else if (Script_Id == _Objects.id._object.bicycle.purple_B) { Set(ref Tile_Id, _Tile.id.vehicle.bicycle.purple_B); }
                else if (Script_Id == _Objects.id._object.bicycle.pink_A) { Set(ref Tile_Id, _Tile.id.vehicle.bicycle.pink_A); }
                else if (Script_Id == _Objects.id._object.bicycle.white) { Set(ref Tile_Id, _Tile.id.vehicle.bicycle.white); }
                else if (Script_Id == _Objects.id._object.bicycle.golden) { Set(ref Tile_Id, _Tile.id.vehicle.bicycle.golden); }
                else if (Script_Id == _Objects.id._object.bicycle.black) { Set(ref Tile_Id, _Tile.id.vehicle.bicycle.black); }
            }
            else if (mag.objects.Term_Script_Id_Motorcycle(Script_Id))
            {
                // 9 motorcycle pairs; a motorcycle id not listed here leaves Tile_Id unchanged.
                if (Script_Id == _Objects.id._object.motorcycle.red) { Set(ref Tile_Id, _Tile.id.vehicle.motorcycle.red); }
                else if (Script_Id == _Objects.id._object.motorcycle.orange_A) { Set(ref Tile_Id, _Tile.id.vehicle.motorcycle.orange_A); }
                else if (Script_Id == _Objects.id._object.motorcycle.yellow) { Set(ref Tile_Id, _Tile.id.vehicle.motorcycle.yellow); }
                else if (Script_Id == _Objects.id._object.motorcycle.green_B) { Set(ref Tile_Id, _Tile.id.vehicle.motorcycle.green_B); }
                else if (Script_Id == _Objects.id._object.motorcycle.blue_B) { Set(ref Tile_Id, _Tile.id.vehicle.motorcycle.blue_B); }
                else if (Script_Id == _Objects.id._object.motorcycle.purple_B) { Set(ref Tile_Id, _Tile.id.vehicle.motorcycle.purple_B); }
                else if (Script_Id == _Objects.id._object.motorcycle.pink_A) { Set(ref Tile_Id, _Tile.id.vehicle.motorcycle.pink_A); }
                else if (Script_Id == _Objects.id._object.motorcycle.white) { Set(ref Tile_Id, _Tile.id.vehicle.motorcycle.white); }
                else if (Script_Id == _Objects.id._object.motorcycle.black) { Set(ref Tile_Id, _Tile.id.vehicle.motorcycle.black); }
            }
            else if (mag.objects.Term_Script_Id_Car(Script_Id))
            {
                // Only the 4 listed cars map back.
                if (Script_Id == _Objects.id._object.car.red) { Set(ref Tile_Id, _Tile.id.vehicle.car.red); }
                else if (Script_Id == _Objects.id._object.car.blue_B) { Set(ref Tile_Id, _Tile.id.vehicle.car.blue_B); }
                else if (Script_Id == _Objects.id._object.car.green_B) { Set(ref Tile_Id, _Tile.id.vehicle.car.green_B); }
                else if (Script_Id == _Objects.id._object.car.pink_A) { Set(ref Tile_Id, _Tile.id.vehicle.car.pink_A); }
            }
        }

        // Unlike the forward method, the hen, chick and duck ids below are matched only when this
        // animal predicate returns true.
        if (mag.objects.Term_Script_Id_Animal(Script_Id))
        {
            // Single-animal ids come before the sparrow predicate, in the same order as the
            // forward chain.
            if (Script_Id == _Objects.id.animal.hen.white) { Set(ref Tile_Id, _Tile.id.nature.animal.hen.white); }
            else if (Script_Id == _Objects.id.animal.hen.brown) { Set(ref Tile_Id, _Tile.id.nature.animal.hen.brown); }
            else if (Script_Id == _Objects.id.animal.chickren) { Set(ref Tile_Id, _Tile.id.nature.animal.chickren); }
            else if (Script_Id == _Objects.id.animal.duck.white) { Set(ref Tile_Id, _Tile.id.nature.animal.duck.white); }
            else if (Script_Id == _Objects.id.animal.duck.mallard) { Set(ref Tile_Id, _Tile.id.nature.animal.duck.mallard); }
            else if (Script_Id == _Objects.id.animal.duckling) { Set(ref Tile_Id, _Tile.id.nature.animal.duckling); }
            else if (mag.objects.Term_Script_Id_Sparrow(Script_Id))
            {
                // 11 sparrow pairs.
                if (Script_Id == _Objects.id.animal.sparrow.brown) { Set(ref Tile_Id, _Tile.id.nature.animal.sparrow.brown); }
                else if (Script_Id == _Objects.id.animal.sparrow.red) { Set(ref Tile_Id, _Tile.id.nature.animal.sparrow.red); }
                else if (Script_Id == _Objects.id.animal.sparrow.orange_A) { Set(ref Tile_Id, _Tile.id.nature.animal.sparrow.orange_A); }
                else if (Script_Id == _Objects.id.animal.sparrow.orange_B) { Set(ref Tile_Id, _Tile.id.nature.animal.sparrow.orange_B); }
                else if (Script_Id == _Objects.id.animal.sparrow.green) { Set(ref Tile_Id, _Tile.id.nature.animal.sparrow.green); }
                else if (Script_Id == _Objects.id.animal.sparrow.greenblue) { Set(ref Tile_Id, _Tile.id.nature.animal.sparrow.greenblue); }
                else if (Script_Id == _Objects.id.animal.sparrow.blue) { Set(ref Tile_Id, _Tile.id.nature.animal.sparrow.blue); }
                else if (Script_Id == _Objects.id.animal.sparrow.purple) { Set(ref Tile_Id, _Tile.id.nature.animal.sparrow.purple); }
                else if (Script_Id == _Objects.id.animal.sparrow.pink) { Set(ref Tile_Id, _Tile.id.nature.animal.sparrow.pink); }
                else if (Script_Id == _Objects.id.animal.sparrow.grey) { Set(ref Tile_Id, _Tile.id.nature.animal.sparrow.grey); }
                else if (Script_Id == _Objects.id.animal.sparrow.black) { Set(ref Tile_Id, _Tile.id.nature.animal.sparrow.black); }
            }
            else if (mag.objects.Term_Script_Id_Fish(Script_Id))
            {
                // A fish id that is neither small nor middle sets nothing.
                if (mag.objects.Term_Script_Id_Fish_Small(Script_Id))
                {
                    // Small fish script ids map back to the small fish tile table, 14 pairs.
                    if (Script_Id == _Objects.id.animal.fish.small.red) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.red); }
                    else if (Script_Id == _Objects.id.animal.fish.small.orange) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.orange); }
                    else if (Script_Id == _Objects.id.animal.fish.small.yellow) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.yellow); }
                    else if (Script_Id == _Objects.id.animal.fish.small.green_A) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.green_A); }
                    else if (Script_Id == _Objects.id.animal.fish.small.green_B) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.green_B); }
                    else if (Script_Id == _Objects.id.animal.fish.small.greenblue) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.greenblue); }
                    else if (Script_Id == _Objects.id.animal.fish.small.blue_A) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.blue_A); }
                    else if (Script_Id == _Objects.id.animal.fish.small.blue_B) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.blue_B); }
                    else if (Script_Id == _Objects.id.animal.fish.small.purple) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.purple); }
                    else if (Script_Id == _Objects.id.animal.fish.small.pink) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.pink); }
                    else if (Script_Id == _Objects.id.animal.fish.small.brown_B) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.brown_B); }
                    else if (Script_Id == _Objects.id.animal.fish.small.white) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.white); }
                    else if (Script_Id == _Objects.id.animal.fish.small.grey) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.grey); }
                    else if (Script_Id == _Objects.id.animal.fish.small.black) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.black); }
                }
                else if (mag.objects.Term_Script_Id_Fish_Middle(Script_Id))
                {
                    // Middle fish are listed with the same 14 colour names.
                    if (Script_Id == _Objects.id.animal.fish.middle.red) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.red); }
                    else if (Script_Id == _Objects.id.animal.fish.middle.orange) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.orange); }
                    else if (Script_Id == _Objects.id.animal.fish.middle.yellow) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.yellow); }
                    else if (Script_Id == _Objects.id.animal.fish.middle.green_A) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.green_A); }
                    else if (Script_Id == _Objects.id.animal.fish.middle.green_B) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.green_B); }
                    else if (Script_Id == _Objects.id.animal.fish.middle.greenblue) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.greenblue); }
                    else if (Script_Id == _Objects.id.animal.fish.middle.blue_A) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.blue_A); }
                    else if (Script_Id == _Objects.id.animal.fish.middle.blue_B) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.blue_B); }
                    else if (Script_Id == _Objects.id.animal.fish.middle.purple) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.purple); }
                    else if (Script_Id == _Objects.id.animal.fish.middle.pink) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.pink); }
                    else if (Script_Id == _Objects.id.animal.fish.middle.brown_B) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.brown_B); }
                    else if (Script_Id == _Objects.id.animal.fish.middle.white) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.white); }
                    else if (Script_Id == _Objects.id.animal.fish.middle.grey) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.grey); }
                    else if (Script_Id == _Objects.id.animal.fish.middle.black) { Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.black); }
                }
            }
            else if (mag.objects.Term_Script_Id_Turtle(Script_Id))
            {
                // Turtle pairs map identical two-level paths back to the tile table.
                if (Script_Id == _Objects.id.animal.turtle.green_A.brown_B__Brown_B) { Set(ref Tile_Id, _Tile.id.nature.animal.turtle.green_A.brown_B__Brown_B); }
                else if (Script_Id == _Objects.id.animal.turtle.green_A.brown_A__Brown_A) { Set(ref Tile_Id, _Tile.id.nature.animal.turtle.green_A.brown_A__Brown_A); }
                else if (Script_Id == _Objects.id.animal.turtle.green_A.green_B__Brown_B) { Set(ref Tile_Id, _Tile.id.nature.animal.turtle.green_A.green_B__Brown_B); }
                else if (Script_Id == _Objects.id.animal.turtle.brown_A.brown_B__Brown_B) { Set(ref Tile_Id, _Tile.id.nature.animal.turtle.brown_A.brown_B__Brown_B); }
                else if (Script_Id == _Objects.id.animal.turtle.brown_A.brown_A__Brown_A) { Set(ref Tile_Id, _Tile.id.nature.animal.turtle.brown_A.brown_A__Brown_A); }
                else if (Script_Id == _Objects.id.animal.turtle.brown_A.green_B__Brown_B) { Set(ref Tile_Id, _Tile.id.nature.animal.turtle.brown_A.green_B__Brown_B); }
                else if (Script_Id == _Objects.id.animal.turtle.skin.green_B__Brown_B) { Set(ref Tile_Id, _Tile.id.nature.animal.turtle.skin.green_B__Brown_B); }
                else if (Script_Id == _Objects.id.animal.turtle.skin.red__Brown_B) { Set(ref Tile_Id, _Tile.id.nature.animal.turtle.skin.red__Brown_B); }
                else if (Script_Id == _Objects.id.animal.turtle.skin.orange__Brown_B) { Set(ref Tile_Id, _Tile.id.nature.animal.turtle.skin.orange__Brown_B); }
                else if (Script_Id == _Objects.id.animal.turtle.skin.yellow__Brown_B) { Set(ref Tile_Id, _Tile.id.nature.animal.turtle.skin.yellow__Brown_B); }
                else if (Script_Id == _Objects.id.animal.turtle.skin.blue__Brown_B) { Set(ref Tile_Id, _Tile.id.nature.animal.turtle.skin.blue__Brown_B); }
                else if (Script_Id == _Objects.id.animal.turtle.skin.purple__Brown_B) { Set(ref Tile_Id, _Tile.id.nature.animal.turtle.skin.purple__Brown_B); }
                else if (Script_Id == _Objects.id.animal.turtle.skin.pink__Brown_B) { Set(ref Tile_Id, _Tile.id.nature.animal.turtle.skin.pink__Brown_B); }
                else if (Script_Id == _Objects.id.animal.turtle.grey.grey__Grey) { Set(ref Tile_Id, _Tile.id.nature.animal.turtle.grey.grey__Grey); }
            }
            else if (mag.objects.Term_Script_Id_Crab(Script_Id))
            {
                // Last group: 14 crab pairs. An id that Term_Script_Id_Crab accepts but that is
                // not listed leaves Tile_Id as passed.
                if (Script_Id == _Objects.id.animal.crab.orange_A) { Set(ref Tile_Id, _Tile.id.nature.animal.crab.orange_A); }
                else if (Script_Id == _Objects.id.animal.crab.red) { Set(ref Tile_Id, _Tile.id.nature.animal.crab.red); }
                else if (Script_Id == _Objects.id.animal.crab.orange_B) { Set(ref Tile_Id, _Tile.id.nature.animal.crab.orange_B); }
                else if (Script_Id == _Objects.id.animal.crab.yellow) { Set(ref Tile_Id, _Tile.id.nature.animal.crab.yellow); }
                else if (Script_Id == _Objects.id.animal.crab.green_A) { Set(ref Tile_Id, _Tile.id.nature.animal.crab.green_A); }
                else if (Script_Id == _Objects.id.animal.crab.green_B) { Set(ref Tile_Id, _Tile.id.nature.animal.crab.green_B); }
                else if (Script_Id == _Objects.id.animal.crab.greenblue) { Set(ref Tile_Id, _Tile.id.nature.animal.crab.greenblue); }
                else if (Script_Id == _Objects.id.animal.crab.blue) { Set(ref Tile_Id, _Tile.id.nature.animal.crab.blue); }
                else if (Script_Id == _Objects.id.animal.crab.purple) { Set(ref Tile_Id, _Tile.id.nature.animal.crab.purple); }
                else if (Script_Id == _Objects.id.animal.crab.pink) { Set(ref Tile_Id, _Tile.id.nature.animal.crab.pink); }
                else if (Script_Id == _Objects.id.animal.crab.brown_A) { Set(ref Tile_Id, _Tile.id.nature.animal.crab.brown_A); }
                else if (Script_Id == _Objects.id.animal.crab.brown_B) { Set(ref Tile_Id, _Tile.id.nature.animal.crab.brown_B); }
                else if (Script_Id == _Objects.id.animal.crab.black) { Set(ref Tile_Id, _Tile.id.nature.animal.crab.black); }
                else if (Script_Id == _Objects.id.animal.crab.white) { Set(ref Tile_Id, _Tile.id.nature.animal.crab.white); }
            }
        }
    }
}
