/*
 * Works out which sprites make up a tall-glass drink tile topped with a flower or a rose, and
 * tests tile ids for beer-cup tiles. Each public predicate compares an id against a fixed group of
 * `_Tile.id` constants, and the private ones OR those predicates together by colour.
 * `Cup_Glass_Long_Combine_Set` uses these predicates to fill two sprite layers on `ts`. Layer 0
 * gets the flower or rose sprite name and a colour suffix, a vertical offset and an optional
 * nature-object id. Layer 1 gets the glass sprite name, a cup-colour suffix and the colour white.
 * Both the grid entry point and the slot entry point lead into `Cup_Glass_Long_Combine_Set`.
 */
using UnityEngine;

public partial class Tile_Sprite__Drink : MyBehaviour
{
	#region Set 
	// ----- ----- ----- ----- -----
	public bool Term_Cup_Glass_Long_Combine_Flower_Single_Yellow(int Id)
	{
		// Returns true when Id is the single-yellow-flower variant of any of the eight glass
		// colours (blue_A, white, brown_B, red, orange_B, yellow, green_A, purple_B). The test
		// uses exact equality against each constant, so any other id, including another flower
		// colour on the same glass, returns false. The sibling predicates below follow the same
		// eight-glass layout and change only the flower kind or colour.
		if(Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.single.yellow	
        || Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.single.yellow	
        || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.single.yellow	
        || Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.single.yellow		
        || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.single.yellow	
        || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.single.yellow	
        || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.single.yellow	
        || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.single.yellow	
        )
        {
            return true;
        }
        return false;
	}
	/// <summary>
	/// Same eight-glass equality test as the yellow version, but against the single-white-flower
	/// constants; `Cup_Glass_Long_Combine_Set` uses it to pick the `str_Single + str_White` suffix.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Flower_Single_White(int Id)
	{
		if(Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.single.white	
        || Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.single.white	
        || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.single.white	
        || Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.single.white		
        || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.single.white	
        || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.single.white	
        || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.single.white	
        || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.single.white	
        )
        {
            return true;
        }
        return false;
	}
	/// <summary>
	/// Eight-glass equality test for the single red flower. `Cup_Glass_Long_Combine_Set` checks it
	/// only after the yellow and white tests have failed.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Flower_Single_Red(int Id)
	{
		if(Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.single.red	
        || Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.single.red	
        || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.single.red	
        || Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.single.red		
        || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.single.red	
        || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.single.red	
        || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.single.red	
        || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.single.red	
        )
        {
            return true;
        }
        return false;
	}
	/// <summary>
	/// Eight-glass equality test for the single green flower, written the same way as its siblings.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Flower_Single_Green(int Id)
	{
		if(Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.single.green	
        || Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.single.green	
        || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.single.green	
        || Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.single.green		
        || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.single.green	
        || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.single.green	
        || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.single.green	
        || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.single.green	
        )
        {
            return true;
        }
        return false;
	}
	/// <summary>
	/// Eight-glass equality test for the single blue flower. It is the last single-flower colour in
	/// the else-if chain of `Cup_Glass_Long_Combine_Set`.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Flower_Single_Blue(int Id)
	{
		if(Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.single.blue	
        || Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.single.blue	
        || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.single.blue	
        || Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.single.blue		
        || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.single.blue	
        || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.single.blue	
        || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.single.blue	
        || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.single.blue	
        )
        {
            return true;
        }
        return false;
	}

	/// <summary>
	/// True when Id is a step_2 flower of any colour on any glass. The || chain stops at the first
	/// colour that matches, so at most five predicate calls run and each one compares against eight
	/// constants.
	/// </summary>
	private bool Term_Cup_Glass_Long_Combine_Flower_Step_2(int Id)
	{
        if(Term_Cup_Glass_Long_Combine_Flower_Step_2_Yellow(Id)
		|| Term_Cup_Glass_Long_Combine_Flower_Step_2_White(Id)
		|| Term_Cup_Glass_Long_Combine_Flower_Step_2_Red(Id)
		|| Term_Cup_Glass_Long_Combine_Flower_Step_2_Green(Id)
		|| Term_Cup_Glass_Long_Combine_Flower_Step_2_Blue(Id)
		)
		{return true;}
		return false;
	}
	/// <summary>
	/// Matches the step_2 yellow flower on each of the eight glass colours.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Flower_Step_2_Yellow(int Id)
	{
		if(Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.yellow	
        || Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.yellow	
        || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.yellow	
        || Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.yellow		
        || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.yellow	
        || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.yellow	
        || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.yellow	
        || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.yellow	
        )
        {
            return true;
        }
        return false;
	}
	/// <summary>
	/// Matches the step_2 white flower on each of the eight glass colours.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Flower_Step_2_White(int Id)
	{
		if(Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.white	
        || Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.white	
        || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.white	
        || Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.white		
        || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.white	
        || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.white	
        || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.white	
        || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.white	
        )
        {
            return true;
        }
        return false;
	}
	/// <summary>
	/// Matches the step_2 red flower on each of the eight glass colours.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Flower_Step_2_Red(int Id)
	{
		if(Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.red	
        || Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.red	
        || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.red	
        || Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.red		
        || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.red	
        || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.red	
        || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.red	
        || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.red	
        )
        {
            return true;
        }
        return false;
	}
	/// <summary>
	/// Matches the step_2 green flower on each of the eight glass colours.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Flower_Step_2_Green(int Id)
	{
		if(Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.green	
        || Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.green	
        || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.green	
        || Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.green		
        || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.green	
        || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.green	
        || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.green	
        || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.green	
        )
        {
            return true;
        }
        return false;
	}
	/// <summary>
	/// Matches the step_2 blue flower on each of the eight glass colours.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Flower_Step_2_Blue(int Id)
	{
		if(Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.blue	
        || Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.blue	
        || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.blue	
        || Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.blue		
        || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.blue	
        || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.blue	
        || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.blue	
        || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.blue	
        )
        {
            return true;
        }
        return false;
	}

	/// <summary>
	/// True when Id is a step_1 flower of any of the five colours on any glass; built the same way
	/// as the step_2 aggregate.
	/// </summary>
	private bool Term_Cup_Glass_Long_Combine_Flower_Step_1(int Id)
	{
		if(Term_Cup_Glass_Long_Combine_Flower_Step_1_Yellow(Id)
		|| Term_Cup_Glass_Long_Combine_Flower_Step_1_White(Id)
		|| Term_Cup_Glass_Long_Combine_Flower_Step_1_Red(Id)
		|| Term_Cup_Glass_Long_Combine_Flower_Step_1_Green(Id)
		|| Term_Cup_Glass_Long_Combine_Flower_Step_1_Blue(Id)		
		)
		{return true;}
		return false;
	}
	/// <summary>
	/// Matches the step_1 yellow flower on each of the eight glass colours.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Flower_Step_1_Yellow(int Id)
	{
		if(Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_1.yellow	
        || Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.step_1.yellow	
        || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_1.yellow	
        || Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.step_1.yellow		
        || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_1.yellow	
        || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_1.yellow	
        || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_1.yellow	
        || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_1.yellow	
        )
        {
            return true;
        }
        return false;
	}
	/// <summary>
	/// Matches the step_1 white flower on each of the eight glass colours.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Flower_Step_1_White(int Id)
	{
		if(Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_1.white	
        || Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.step_1.white	
        || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_1.white	
        || Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.step_1.white		
        || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_1.white	
        || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_1.white	
        || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_1.white	
        || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_1.white	
        )
        {
            return true;
        }
        return false;
	}
	/// <summary>
	/// Matches the step_1 red flower on each of the eight glass colours.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Flower_Step_1_Red(int Id)
	{
		if(Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_1.red	
        || Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.step_1.red	
        || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_1.red	
        || Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.step_1.red		
        || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_1.red	
        || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_1.red	
        || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_1.red	
        || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_1.red	
        )
        {
            return true;
        }
        return false;
	}
	/// <summary>
	/// Matches the step_1 green flower on each of the eight glass colours.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Flower_Step_1_Green(int Id)
	{
		if(Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_1.green	
        || Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.step_1.green	
        || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_1.green	
        || Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.step_1.green		
        || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_1.green	
        || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_1.green	
        || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_1.green	
        || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_1.green	
        )
        {
            return true;
        }
        return false;
	}
	/// <summary>
	/// Matches the step_1 blue flower on each of the eight glass colours.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Flower_Step_1_Blue(int Id)
	{
		if(Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_1.blue	
        || Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.step_1.blue	
        || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_1.blue	
        || Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.step_1.blue		
        || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_1.blue	
        || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_1.blue	
        || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_1.blue	
        || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_1.blue	
        )
        {
            return true;
        }
        return false;
	}

	/// <summary>
	/// True when Id is a rose on any glass. Roses come in four colours (red, pink, yellow, white)
	/// rather than the five flower colours, so the colour set differs from the flower aggregates.
	/// </summary>
	private bool Term_Cup_Glass_Long_Combine_Rose(int Id)
	{
		if(Term_Cup_Glass_Long_Combine_Rose_Red(Id)
		|| Term_Cup_Glass_Long_Combine_Rose_Pink(Id)
		|| Term_Cup_Glass_Long_Combine_Rose_Yellow(Id)
		|| Term_Cup_Glass_Long_Combine_Rose_White(Id)
		)
		{return true;}
		return false;
	}
	/// <summary>
	/// Matches a red rose on each of the eight glass colours.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Rose_Red(int Id)
	{
		if(Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.rose.red	
        || Id == _Tile.id.drink.hide.cup.glass_Long.white.rose.red	
        || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.rose.red	
        || Id == _Tile.id.drink.hide.cup.glass_Long.red.rose.red		
        || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.rose.red	
        || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.rose.red	
        || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.rose.red	
        || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.rose.red	
        )
        {
            return true;
        }
        return false;
	}
	/// <summary>
	/// Matches a pink rose on each of the eight glass colours. Pink exists only on the rose side;
	/// no flower predicate checks it.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Rose_Pink(int Id)
	{
		if(Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.rose.pink	
        || Id == _Tile.id.drink.hide.cup.glass_Long.white.rose.pink	
        || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.rose.pink	
        || Id == _Tile.id.drink.hide.cup.glass_Long.red.rose.pink		
        || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.rose.pink	
        || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.rose.pink	
        || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.rose.pink	
        || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.rose.pink	
        )
        {
            return true;
        }
        return false;
	}
	/// <summary>
	/// Matches a yellow rose on each of the eight glass colours.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Rose_Yellow(int Id)
	{
		if(Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.rose.yellow	
        || Id == _Tile.id.drink.hide.cup.glass_Long.white.rose.yellow	
        || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.rose.yellow	
        || Id == _Tile.id.drink.hide.cup.glass_Long.red.rose.yellow		
        || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.rose.yellow	
        || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.rose.yellow	
        || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.rose.yellow	
        || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.rose.yellow	
        )
        {
            return true;
        }
        return false;
	}
	/// <summary>
	/// Matches a white rose on each of the eight glass colours, the last rose colour tried by
	/// `Cup_Glass_Long_Combine_Set`.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Rose_White(int Id)
	{
		if(Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.rose.white	
        || Id == _Tile.id.drink.hide.cup.glass_Long.white.rose.white	
        || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.rose.white	
        || Id == _Tile.id.drink.hide.cup.glass_Long.red.rose.white		
        || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.rose.white	
        || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.rose.white	
        || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.rose.white	
        || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.rose.white	
        )
        {
            return true;
        }
        return false;
	}

	/// <summary>
	/// Grid-driven entry point. Of its arguments, only X, Y and Id reach
	/// `Cup_Glass_Long_Combine_Set`. The flower step is read from the animation entry indexed by
	/// `ts.animation._id.flower`, so a single flower placed through here follows the current flower
	/// animation step at its cell.
	/// </summary>
	private void Cup_Glass_Long_Combine(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) 
	{
		Cup_Glass_Long_Combine_Set(Id, ts.animation.types[ts.animation._id.flower].step, X, Y);
	}
	/// <summary>
	/// Slot entry point that relies on the defaults of `Cup_Glass_Long_Combine_Set` (Step 1, X 0, Y
	/// 0). For a single flower, the nature-object id therefore comes from `Flower_Step(0, 0, 1)`
	/// instead of from any grid cell.
	/// </summary>
	public void Cup_Glass_Long_Combine_Slot(int Id)
	{
		Cup_Glass_Long_Combine_Set(Id);
	}

	/// <summary>
	/// Builds both sprite layers for Id. Layer 0 is the flower or rose and layer 1 is the glass.
	/// Step, X and Y only matter for single flowers, where they are passed to
	/// `ts._nature_Object.Flower_Step`. The glass colour suffix is chosen separately from the
	/// topping, so one Id sets both a topping colour and a glass colour.
	/// </summary>
	public void Cup_Glass_Long_Combine_Set(int Id, int Step = 1, int X = 0, int Y = 0)
	{
		// Resets `ts` for Id with a count of 2. The code below writes to exactly two layers, index
		// 0 and the index set at the `Set(ref index, 1)` call.
		ts.Tile_Reset_Multi(Id, 2);

		// The index starts at 0, so the topping calls that use `index` target the first layer. The
		// `_Set_Sprite_Name` and `_String_Add` calls in this region pass no index.
		int index = 0;
		#region Flower
		// The flower branch is tried before the rose branch. Inside it, the base flower sprite
		// name is set first and then one suffix is appended, built from the stage (single, step_2
		// or step_1) and the colour.
		if(Term_Cup_Glass_Long_Combine_Flower(Id)) //Flower
		{
			ts._Set_Sprite_Name(ts._combine._flower.sprite_Name);
			// The chain tests single, then step_2, then step_1, and each stage tries yellow,
			// white, red, green, blue in turn. Example: Id equal to the white glass's step_2 red
			// constant fails all five single tests and the step_2 yellow and white tests, then
			// matches step_2 red and appends `str_Step + "_2" + str_Red`.
			if(Term_Cup_Glass_Long_Combine_Flower_Single_Yellow(Id)) {ts._String_Add(str_Single+ str_Yellow);}
			else if(Term_Cup_Glass_Long_Combine_Flower_Single_White(Id)) {ts._String_Add(str_Single+ str_White);}
			else if(Term_Cup_Glass_Long_Combine_Flower_Single_Red(Id)) {ts._String_Add(str_Single+ str_Red);}
			else if(Term_Cup_Glass_Long_Combine_Flower_Single_Green(Id)) {ts._String_Add(str_Single+ str_Green);}
			else if(Term_Cup_Glass_Long_Combine_Flower_Single_Blue(Id)) {ts._String_Add(str_Single+ str_Blue);}
			else if(Term_Cup_Glass_Long_Combine_Flower_Step_2_Yellow(Id)) {ts._String_Add(str_Step+"_2"+ str_Yellow);}
			else if(Term_Cup_Glass_Long_Combine_Flower_Step_2_White(Id)) {ts._String_Add(str_Step+"_2"+ str_White);}
			else if(Term_Cup_Glass_Long_Combine_Flower_Step_2_Red(Id)) {ts._String_Add(str_Step+"_2"+ str_Red);}
			else if(Term_Cup_Glass_Long_Combine_Flower_Step_2_Green(Id)) {ts._String_Add(str_Step+"_2"+ str_Green);}
			else if(Term_Cup_Glass_Long_Combine_Flower_Step_2_Blue(Id)) {ts._String_Add(str_Step+"_2"+ str_Blue);}
			else if(Term_Cup_Glass_Long_Combine_Flower_Step_1_Yellow(Id)) {ts._String_Add(str_Step+"_1"+ str_Yellow);}
			else if(Term_Cup_Glass_Long_Combine_Flower_Step_1_White(Id)) {ts._String_Add(str_Step+"_1"+ str_White);}
			else if(Term_Cup_Glass_Long_Combine_Flower_Step_1_Red(Id)) {ts._String_Add(str_Step+"_1"+ str_Red);}
			else if(Term_Cup_Glass_Long_Combine_Flower_Step_1_Green(Id)) {ts._String_Add(str_Step+"_1"+ str_Green);}
			else if(Term_Cup_Glass_Long_Combine_Flower_Step_1_Blue(Id)) {ts._String_Add(str_Step+"_1"+ str_Blue);}
		}
		else if(Term_Cup_Glass_Long_Combine_Rose(Id)) //Rose
		{
			// Rose branch. The rose sprite name gets a bare colour suffix, with no stage part as
			// the flowers have. If Id matches neither the flower nor the rose sets, no topping
			// name or suffix is set, but the offset and refresh below still run on layer 0.
			ts._Set_Sprite_Name(ts._combine._rose.sprite_Name);
			if(Term_Cup_Glass_Long_Combine_Rose_Red(Id)) {ts._String_Add(str_Red);}
			else if(Term_Cup_Glass_Long_Combine_Rose_Pink(Id)) {ts._String_Add(str_Pink);}
			else if(Term_Cup_Glass_Long_Combine_Rose_Yellow(Id)) {ts._String_Add(str_Yellow);}
			else if(Term_Cup_Glass_Long_Combine_Rose_White(Id)) {ts._String_Add(str_White);}
		}
		// Shifts the layer-0 object by `_cup_Glass_Long_Combine.position_Y`. This runs for flowers
		// and roses alike, so every topping on this glass sits at the same height.
		PosAddY(ts.temp._objects[index], _cup_Glass_Long_Combine.position_Y);
		// Only single flowers take a nature-object id from `Flower_Step(X, Y, Step)`; it is passed
		// to `Sprite_Refresh` as the third argument.
		if(Term_Cup_Glass_Long_Combine_Flower_Single(Id)) //Step
		{
			int natureObject_Id = ts._nature_Object.Flower_Step(X, Y, Step);
			Sprite_Refresh(ref ts.temp.sprites[index], ts.temp.sprite_Names[index], natureObject_Id);
		}
		else // Base
		{
			// Step_1 and step_2 flowers and all roses are refreshed with 0 as the third argument
			// instead of a nature-object id.
			Sprite_Refresh(ref ts.temp.sprites[index], ts.temp.sprite_Names[index], 0);
		} 
		// `index` is passed by reference to `Set` with 1 before the glass layer is written; every
		// call in the Cup region passes `index` explicitly.
		Set(ref index, 1);
		#endregion

		#region Cup 
		// The glass layer always starts from the `glass_Long` sprite name, whatever the topping.
		ts._Set_Sprite_Name(_cup.sprite_Name.glass_Long, index);
		// Appends the glass colour suffix, using the letter variants where the constants have
		// them. Example: a blue_A glass gets `str_Blue + str_A`, and a white glass gets only
		// `str_White`. If no glass predicate matches, the layer keeps the bare `glass_Long` name.
		if(Term_Cup_Glass_Long_Combine_Blue_A(Id)) {ts._String_Add(str_Blue+ str_A, index);}
		else if(Term_Cup_Glass_Long_Combine_White(Id)) {ts._String_Add(str_White, index);}
		else if(Term_Cup_Glass_Long_Combine_Brown_B(Id)) {ts._String_Add(str_Brown+ str_B, index);}
		else if(Term_Cup_Glass_Long_Combine_Red(Id)) {ts._String_Add(str_Red, index);}
		else if(Term_Cup_Glass_Long_Combine_Orange_B(Id)) {ts._String_Add(str_Orange+ str_B, index);}
		else if(Term_Cup_Glass_Long_Combine_Yellow(Id)) {ts._String_Add(str_Yellow, index);}
		else if(Term_Cup_Glass_Long_Combine_Green_A(Id)) {ts._String_Add(str_Green+ str_A, index);}
		else if(Term_Cup_Glass_Long_Combine_Purple_B(Id)) {ts._String_Add(str_Purple+ str_B, index);}
		
		// The glass layer is refreshed with 0 as its third argument, like the non-single toppings.
		Sprite_Refresh(ref ts.temp.sprites[index], ts.temp.sprite_Names[index], 0);
		// Sets the glass layer's colour to `_Palette.white`. The topping layer gets no colour call
		// in this method.
		ts._Sprite_Color(_Palette.white, index);
		
		#endregion
	}
	#endregion

	#region <Get>
	// ----- ----- ----- ----- -----
	public bool Term_Cup_Beer(int Id)
	{
		// Matches the plain beer cup by two constants. The right-hand one comes from
		// `drink.cup.beer` and the left-hand one from `drink.hide.cup.beer`.
		if(Id == _Tile.id.drink.cup.beer.right
        || Id == _Tile.id.drink.hide.cup.beer.left
        )
        {
            return true;
        }
        return false;
	}

	/// <summary>
	/// True when Id is a beer cup with any topping on either side. It checks the right-hand range
	/// first and the left-hand range second.
	/// </summary>
	public bool Term_Cup_Beer_Combine(int Id)
	{
		if(Term_Cup_Beer_Combine_Right(Id)
		|| Term_Cup_Beer_Combine_Left(Id)
		)
		{return true;}
		return false;
	}
	public bool Term_Cup_Beer_Combine_Right(int Id)
	{
		// Uses a range check instead of a list. Id counts as a right-hand beer combine when
		// `Inside_Equal` places it between the single-yellow-flower constant and the white-rose
		// constant. This depends on every right-hand combine id lying within those two bounds.
		if(Id.Inside_Equal(
		_Tile.id.drink.hide.cup.beer._right.flower.single.yellow,
		_Tile.id.drink.hide.cup.beer._right.rose.white
		))
		{return true;}
		return false;
	}
	public bool Term_Cup_Beer_Combine_Left(int Id)
	{
		// Same range check for the left-hand beer cup, bounded by its own single-yellow-flower and
		// white-rose constants.
		if(Id.Inside_Equal(
		_Tile.id.drink.hide.cup.beer._left.flower.single.yellow,
		_Tile.id.drink.hide.cup.beer._left.rose.white
		))
		{return true;}
		return false;
	}

	/// <summary>
	/// True when Id is a beer-cup flower at any stage on either side. It tries single first, then
	/// step_2, then step_1, and roses are not included.
	/// </summary>
	private bool Term_Cup_Beer_Combine_Flower(int Id)
	{
		if(Term_Cup_Beer_Combine_Flower_Single(Id)
		|| Term_Cup_Beer_Combine_Flower_Step_2(Id)
		|| Term_Cup_Beer_Combine_Flower_Step_1(Id)		
		)
		{return true;}
		return false;
	}
	/// <summary>
	/// True when Id is a single flower of any of the five colours on either beer cup side.
	/// </summary>
	public bool Term_Cup_Beer_Combine_Flower_Single(int Id)
	{
	 	if(Term_Cup_Beer_Combine_Flower_Single_Yellow(Id)
		 || Term_Cup_Beer_Combine_Flower_Single_White(Id)
		 || Term_Cup_Beer_Combine_Flower_Single_Red(Id)
		 || Term_Cup_Beer_Combine_Flower_Single_Green(Id)
		 || Term_Cup_Beer_Combine_Flower_Single_Blue(Id)
		) 
		{return true;}
		return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Single_Yellow(int Id)
	{
		// Beer-cup predicates compare against just two constants, the right-hand (`_right`) and
		// left-hand (`_left`) variant, instead of eight glass colours. This one is for the single
		// yellow flower.
		if(Id == _Tile.id.drink.hide.cup.beer._right.flower.single.yellow	
        || Id == _Tile.id.drink.hide.cup.beer._left.flower.single.yellow	
        )
        {
            return true;
        }
        return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Single_White(int Id)
	{
		// Matches the single white flower on the right or left beer cup.
		if(Id == _Tile.id.drink.hide.cup.beer._right.flower.single.white	
        || Id == _Tile.id.drink.hide.cup.beer._left.flower.single.white	
        )
        {
            return true;
        }
        return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Single_Red(int Id)
	{
		// Matches the single red flower on the right or left beer cup.
		if(Id == _Tile.id.drink.hide.cup.beer._right.flower.single.red	
        || Id == _Tile.id.drink.hide.cup.beer._left.flower.single.red	
        )
        {
            return true;
        }
        return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Single_Green(int Id)
	{
		// Matches the single green flower on the right or left beer cup.
		if(Id == _Tile.id.drink.hide.cup.beer._right.flower.single.green	
        || Id == _Tile.id.drink.hide.cup.beer._left.flower.single.green	
        )
        {
            return true;
        }
        return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Single_Blue(int Id)
	{
		// Matches the single blue flower on the right or left beer cup.
		if(Id == _Tile.id.drink.hide.cup.beer._right.flower.single.blue	
        || Id == _Tile.id.drink.hide.cup.beer._left.flower.single.blue
        )
        {
            return true;
        }
        return false;
    }

	/// <summary>
	/// True when Id is a step_2 flower of any colour on either beer side. Unlike the range checks
	/// above, it tests exact constants.
	/// </summary>
	private bool Term_Cup_Beer_Combine_Flower_Step_2(int Id)
	{
        if(Term_Cup_Beer_Combine_Flower_Step_2_Yellow(Id)
		|| Term_Cup_Beer_Combine_Flower_Step_2_White(Id)
		|| Term_Cup_Beer_Combine_Flower_Step_2_Red(Id)
		|| Term_Cup_Beer_Combine_Flower_Step_2_Green(Id)
		|| Term_Cup_Beer_Combine_Flower_Step_2_Blue(Id)
		)
		{return true;}
		return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Step_2_Yellow(int Id)
	{
		// Matches the step_2 yellow flower on the right or left beer cup.
		if(Id == _Tile.id.drink.hide.cup.beer._right.flower.step_2.yellow	
        || Id == _Tile.id.drink.hide.cup.beer._left.flower.step_2.yellow	
        )
        {
            return true;
        }
        return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Step_2_White(int Id)
	{
		// Matches the step_2 white flower on the right or left beer cup.
		if(Id == _Tile.id.drink.hide.cup.beer._right.flower.step_2.white	
        || Id == _Tile.id.drink.hide.cup.beer._left.flower.step_2.white	
        )
        {
            return true;
        }
        return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Step_2_Red(int Id)
	{
		// Matches the step_2 red flower on the right or left beer cup.
		if(Id == _Tile.id.drink.hide.cup.beer._right.flower.step_2.red	
        || Id == _Tile.id.drink.hide.cup.beer._left.flower.step_2.red	
        )
        {
            return true;
        }
        return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Step_2_Green(int Id)
	{
		// Matches the step_2 green flower on the right or left beer cup.
		if(Id == _Tile.id.drink.hide.cup.beer._right.flower.step_2.green	
        || Id == _Tile.id.drink.hide.cup.beer._left.flower.step_2.green	
        )
        {
            return true;
        }
        return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Step_2_Blue(int Id)
	{
		// Matches the step_2 blue flower on the right or left beer cup.
		if(Id == _Tile.id.drink.hide.cup.beer._right.flower.step_2.blue	
        || Id == _Tile.id.drink.hide.cup.beer._left.flower.step_2.blue	
        )
        {
            return true;
        }
        return false;
	}

	/// <summary>
	/// True when Id is a step_1 flower of any colour on either beer side; built like the step_2
	/// aggregate.
	/// </summary>
	private bool Term_Cup_Beer_Combine_Flower_Step_1(int Id)
	{
		if(Term_Cup_Beer_Combine_Flower_Step_1_Yellow(Id)
		|| Term_Cup_Beer_Combine_Flower_Step_1_White(Id)
		|| Term_Cup_Beer_Combine_Flower_Step_1_Red(Id)
		|| Term_Cup_Beer_Combine_Flower_Step_1_Green(Id)
		|| Term_Cup_Beer_Combine_Flower_Step_1_Blue(Id)		
		)
		{return true;}
		return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Step_1_Yellow(int Id)
	{
		// Matches the step_1 yellow flower on the right or left beer cup.
		if(Id == _Tile.id.drink.hide.cup.beer._right.flower.step_1.yellow	
        || Id == _Tile.id.drink.hide.cup.beer._left.flower.step_1.yellow	
        )
        {
            return true;
        }
        return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Step_1_White(int Id)
	{
		// Matches the step_1 white flower on the right or left beer cup.
		if(Id == _Tile.id.drink.hide.cup.beer._right.flower.step_1.white	
        || Id == _Tile.id.drink.hide.cup.beer._left.flower.step_1.white	
        )
        {
            return true;
        }
        return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Step_1_Red(int Id)
	{
		// Matches the step_1 red flower on the right or left beer cup.
		if(Id == _Tile.id.drink.hide.cup.beer._right.flower.step_1.red	
        || Id == _Tile.id.drink.hide.cup.beer._left.flower.step_1.red	
        )
        {
            return true;
        }
        return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Step_1_Green(int Id)
	{
		// Matches the step_1 green flower on the right or left beer cup.
		if(Id == _Tile.id.drink.hide.cup.beer._right.flower.step_1.green	
        || Id == _Tile.id.drink.hide.cup.beer._left.flower.step_1.green	
        )
        {
            return true;
        }
        return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Step_1_Blue(int Id)
	{
		// Matches the step_1 blue flower on the right or left beer cup.
		if(Id == _Tile.id.drink.hide.cup.beer._right.flower.step_1.blue	
        || Id == _Tile.id.drink.hide.cup.beer._left.flower.step_1.blue
        )
        {
            return true;
        }
        return false;
	}
    #endregion
}
