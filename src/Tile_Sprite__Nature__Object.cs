/*
 * Chooses and sets up sprites for nature-object tiles (flowers, flower or rose combinations on
 * feces, mushrooms, vines, seagrass and coral) by testing a tile id against id constants and
 * Inside_Equal ranges. _Set is the entry point: it runs the Term_ tests in a fixed order and hands
 * the tile to the first handler that matches. Each handler builds a sprite name on the shared
 * Tile_Sprite__Manager ts from a base name and suffixes, may pass the tile's effect field to
 * Active for light-giving objects, and ends with a sprite refresh whose index is an animation
 * frame or 0. Feces_Combine_Set instead fills two temp slots on ts, 0 for the plant and 1 for the
 * feces base, and refreshes each slot itself.
 */
using UnityEngine;


/// <summary>
/// Most public Term_ tests are plain id predicates that other code can also call; the private ones
/// serve the handlers here.
/// </summary>
public class Tile_Sprite__Nature__Object : MyBehaviour
{
  // Reference :

  public Manager mag;
  /// <summary>
  /// ts receives every sprite name, suffix, refresh and slot call made here; mag gives the handlers
  /// access to world tiles, colliders and the water test used by Seagrass.
  /// </summary>
  public Tile_Sprite__Manager ts;


  // Nature Object

  public _Flower _flower = new _Flower();
  /// <summary>
  /// Holds the base sprite name for slot 1 and the vertical offset that Feces_Combine_Set applies
  /// to the plant in slot 0.
  /// </summary>
  public _Feces_Combine _feces_Combine = new _Feces_Combine();
  public _Vine _vine = new _Vine();
  public _Seagrass _seagrass = new _Seagrass();

  /// <summary>
  /// Each of these nested holders only carries a readonly base sprite name; their constructors do
  /// nothing.
  /// </summary>
  public class _Flower
  {
    public readonly string sprite_Name = "Tile_Flower";

    public _Flower()
    {

    }
  }

  public class _Feces_Combine
  {
    public readonly string sprite_Name = "Tile_Feces_Combine";
    /// <summary>
    /// Passed to PosAddY for slot 0, so the flower or rose is moved up by 3 relative to the feces
    /// base it sits on.
    /// </summary>
    public readonly int combine_Position_Y = 3;

    public _Feces_Combine()
    {

    }
  }

  public class _Vine
  {
    public readonly string sprite_Name = "Tile_Vine";

    public _Vine()
    {

    }
  }

  public class _Seagrass
  {
    /// <summary>
    /// Only the green seagrass sprite exists, which matches Term_Seagrass accepting only the green
    /// id.
    /// </summary>
    public readonly string sprite_Name = "Tile_Seagrass_Green";

    public _Seagrass()
    {

    }
  }

  // Terminator :

  public void _Set(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
  {
    // The first test that matches wins. Term_Flower_Animation accepts only single and double
    // flowers, so step_1 and step_2 flower ids are not caught here and go on to the later tests.
    // Term_Rose and Term_Feces are never tested by _Set.
    if(Term_Flower_Animation(Id) == true) Flower(Tiles, Depth, X, Y, I, J, Id);
    else if(Term_Feces_Combine(Id) == true) Feces_Combine(Tiles, Depth, X, Y, I, J, Id);
    else if(Term_Mushroom(Id) == true) Mushroom(Tiles, Depth, X, Y, I, J, Id);
    else if(Term_Vine(Id) == true) Vine(Tiles, Depth, X, Y, I, J, Id);
    else if(Term_Seagrass(Id) == true) Seagrass(Tiles, Depth, X, Y, I, J, Id);
    else if(Term_Coral(Id) == true) Coral(Tiles, Depth, X, Y, I, J, Id);
    else ts._Sprite_Refresh(0);
  }

  // flower :
  
  public bool Term_Flower(int Id)
  {
    // Covers all four flower ranges, which is wider than Term_Flower_Animation, the test _Set
    // actually uses for routing.
    if(Term_Flower_Type_Single(Id) == true || Term_Flower_Type_Step_1(Id) == true || Term_Flower_Type_Step_2(Id) == true
    || Term_Flower_Type_Double(Id) == true) return true;
    return false;
  }

  bool Term_Flower_Type_Single(int Id)
  {
    // The yellow and blue ids serve as the bounds of an Inside_Equal test; which colour an id has
    // is worked out separately by the Term_Flower_Color_ tests.
    if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.flower.single.yellow, _Tile.id.nature._object.flower.single.blue) == true)
    return true;
    return false;
  }

  bool Term_Flower_Type_Step_1(int Id)
  {
    if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.flower.step_1.yellow, _Tile.id.nature._object.flower.step_1.blue) == true)
    return true;
    return false;
  }

  bool Term_Flower_Type_Step_2(int Id)
  {
    if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.flower.step_2.yellow, _Tile.id.nature._object.flower.step_2.blue) == true)
    return true;
    return false;
  }

  bool Term_Flower_Type_Double(int Id)
  {
    if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.flower._double.yellow, _Tile.id.nature._object.flower._double.blue) == true)
    return true;
    return false;
  }

  /// <summary>
  /// Only single and double flowers reach Flower; the step_1 and step_2 ranges are left out.
  /// </summary>
  public bool Term_Flower_Animation(int Id)
  {
    if(Term_Flower_Type_Single(Id) == true || Term_Flower_Type_Double(Id) == true) return true;
    return false;
  }

  /// <summary>
  /// The colour tests check only the single and double ids. Flower calls them in the order yellow,
  /// white, red, green, blue and stops at the first match.
  /// </summary>
  bool Term_Flower_Color_Yellow(int Id)
  {
    if(Id == _Tile.id.nature._object.flower.single.yellow || Id == _Tile.id.nature._object.flower._double.yellow)
    return true;
    return false;
  }

  bool Term_Flower_Color_White(int Id)
  {
    if(Id == _Tile.id.nature._object.flower.single.white || Id == _Tile.id.nature._object.flower._double.white)
    return true;
    return false;
  }

  bool Term_Flower_Color_Red(int Id)
  {
    if(Id == _Tile.id.nature._object.flower.single.red || Id == _Tile.id.nature._object.flower._double.red)
    return true;
    return false;
  }

  bool Term_Flower_Color_Green(int Id)
  {
    if(Id == _Tile.id.nature._object.flower.single.green || Id == _Tile.id.nature._object.flower._double.green)
    return true;
    return false;
  }

  bool Term_Flower_Color_Blue(int Id)
  {
    if(Id == _Tile.id.nature._object.flower.single.blue || Id == _Tile.id.nature._object.flower._double.blue)
    return true;
    return false;
  }

  /// <summary>
  /// Green and blue are the only light-giving flower colours. The two tests below compare the same
  /// ids as Term_Flower_Color_Green and Term_Flower_Color_Blue.
  /// </summary>
  public bool Term_Flower_Light(int Id)
  {
    if(Term_Flower_Light_Color_Green(Id) == true || Term_Flower_Light_Color_Blue(Id) == true)
    return true;
    return false;
  }

  public bool Term_Flower_Light_Color_Green(int Id)
  {
    if(Id == _Tile.id.nature._object.flower.single.green || Id == _Tile.id.nature._object.flower._double.green)
    return true;
    return false;
  }

  public bool Term_Flower_Light_Color_Blue(int Id)
  {
    if(Id == _Tile.id.nature._object.flower.single.blue || Id == _Tile.id.nature._object.flower._double.blue)
    return true;
    return false;
  }

  /// <summary>
  /// Size follows type: single ids count as small and double ids as middle.
  /// </summary>
  public bool Term_Flower_Light_Size_Small(int Id)
  {
    if(Id == _Tile.id.nature._object.flower.single.green || Id == _Tile.id.nature._object.flower.single.blue)
    return true;
    return false;
  }

  public bool Term_Flower_Light_Size_Middle(int Id)
  {
    if(Id == _Tile.id.nature._object.flower._double.green || Id == _Tile.id.nature._object.flower._double.blue)
    return true;
    return false;
  }

  /// <summary>
  /// Returns frame 1 for every step other than 2 and 4. On those two steps the frame depends on
  /// whether X and Y share a parity, so neighbouring tiles show different frames in a checkerboard.
  /// For example, X=4 and Y=7 give A=0 and B=1, so step 2 returns 3 and step 4 returns 2. With X=5
  /// and Y=7, step 2 returns 2.
  /// </summary>
  public int Flower_Step(int X, int Y, int Animation_Step)
  {
    int R = 1; // step one

    if(Animation_Step == 2 || Animation_Step == 4)
    {
      // For negative coordinates C# % gives -1, not 1, for odd values. That still goes to the
      // non-zero branches, so odd negative values are treated as odd.
      int A = X % 2;
      int B = Y % 2;

      if(Animation_Step == 2)
      {
        if(A == 0)
        {
          if(B == 0) Set(ref R, 2);
          else Set(ref R, 3);
        }
        else
        {
          if(B == 0) Set(ref R, 3);
          else Set(ref R, 2);
        }
      }
      else
      {
        if(A == 0)
        {
          if(B == 0) Set(ref R, 3);
          else Set(ref R, 2);
        }
        else
        {
          if(B == 0) Set(ref R, 2);
          else Set(ref R, 3);
        }
      }
    }

    return R;
  }

  void Flower(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
  {
    // Only green and blue flowers pass the effect field to Active, with the light-tile result for
    // row Y. For other flowers Active is not called, so their effect field is left as it was.
    if(Term_Flower_Light(Id) == true)
    Active(ref Tiles[X, Y, Depth].effect, ts.effect.Term_Light_Tile_Effect(Y)); // Effect

    // The name is put together as base, then type suffix, then colour suffix. A single yellow
    // flower, for instance, becomes "Tile_Flower" + str_Single + str_Yellow.
    ts._Set_Sprite_Name(_flower.sprite_Name);

    if(Term_Flower_Type_Single(Id) == true)
    {
      ts._String_Add(str_Single); // Type
    }
    else if(Term_Flower_Type_Double(Id) == true)
    {
      ts._String_Add(str_Double);
    }

    if(Term_Flower_Color_Yellow(Id) == true)
    {
      ts._String_Add(str_Yellow); // Color
    }
    else if(Term_Flower_Color_White(Id) == true)
    {
      ts._String_Add(str_White);
    }
    else if(Term_Flower_Color_Red(Id) == true)
    {
      ts._String_Add(str_Red);
    }
    else if(Term_Flower_Color_Green(Id) == true)
    {
      ts._String_Add(str_Green);
    }
    else if(Term_Flower_Color_Blue(Id) == true)
    {
      ts._String_Add(str_Blue);
    }

    // Takes the frame from the shared flower animation step, varied by tile parity through
    // Flower_Step, so all flowers move in step with their checkerboard pattern.
    int k = Flower_Step(X, Y, ts.animation.types[ts.animation._id.flower].step);

    ts._Sprite_Refresh(k);
  }

  // Rose :

  public bool Term_Rose(int Id)
  {
    // A range test from the red rose id to the white rose id; _Set does not use it.
    if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.rose.red, _Tile.id.nature._object.rose.white) == true)
    return true;
    return false;
  }

  // feces :

  public bool Term_Feces(int Id)
  {
    // Matches the three plain feces ids that have no plant; the combination ids are handled by
    // Term_Feces_Combine.
    if(Id == _Tile.id.nature._object.feces.brown_B || Id == _Tile.id.nature._object.feces.pink_B
    || Id == _Tile.id.nature._object.feces.green_A)
    return true;
    return false;
  }

  /// <summary>
  /// True for any flower or rose combined with one of the three feces bases: brown_B, pink_B or
  /// green_A.
  /// </summary>
  public bool Term_Feces_Combine(int Id)
  {
    if(Term_Feces_Combine_Feces_Brown_B(Id) == true || Term_Feces_Combine_Feces_Pink_B(Id) == true
    || Term_Feces_Combine_Feces_Green_A(Id) == true) return true;
    return false;
  }

  public bool Term_Feces_Combine_Feces_Brown_B(int Id)
  {
    // For brown_B the single yellow combination id sits under feces._brown_B, while the rest of
    // its range sits under hide, from single white through rose white. So brown_B needs an extra
    // equality test besides the range.
    if(Id == _Tile.id.nature._object.feces._brown_B.flower.single.yellow
    || MyExtension.Inside_Equal(Id, _Tile.id.nature._object.hide.feces._brown_B.flower.single.white, _Tile.id.nature._object.hide.feces._brown_B.rose.white))
    return true;
    return false;
  }

  public bool Term_Feces_Combine_Feces_Pink_B(int Id)
  {
    if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.hide.feces._pink_B.flower.single.yellow, _Tile.id.nature._object.hide.feces._pink_B.rose.white))
    return true;
    return false;
  }

  public bool Term_Feces_Combine_Feces_Green_A(int Id)
  {
    if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.hide.feces._green_A.flower.single.yellow, _Tile.id.nature._object.hide.feces._green_A.rose.white))
    return true;
    return false;
  }

  public bool Term_Feces_Combine_Flower(int Id)
  {
    // Each range ends at step_1.blue, so flower combinations are told apart from roses, which
    // Term_Feces_Combine_Rose tests with their own ranges.
    if(Id == _Tile.id.nature._object.feces._brown_B.flower.single.yellow
    || MyExtension.Inside_Equal(Id, _Tile.id.nature._object.hide.feces._brown_B.flower.single.white, _Tile.id.nature._object.hide.feces._brown_B.flower.step_1.blue)
    || MyExtension.Inside_Equal(Id, _Tile.id.nature._object.hide.feces._pink_B.flower.single.yellow, _Tile.id.nature._object.hide.feces._pink_B.flower.step_1.blue) 
    || MyExtension.Inside_Equal(Id, _Tile.id.nature._object.hide.feces._green_A.flower.single.yellow, _Tile.id.nature._object.hide.feces._green_A.flower.step_1.blue))
    return true;
    return false;
  }

  /// <summary>
  /// Brown_B's single yellow id again comes from the non-hide path, unlike the pink_B and green_A
  /// ids.
  /// </summary>
  bool Term_Feces_Combine_Flower_Single_Yellow(int Id)
  {
    if(Id == _Tile.id.nature._object.feces._brown_B.flower.single.yellow
    || Id == _Tile.id.nature._object.hide.feces._pink_B.flower.single.yellow || Id == _Tile.id.nature._object.hide.feces._green_A.flower.single.yellow)
    return true;
    return false;
  }

  bool Term_Feces_Combine_Flower_Single_White(int Id)
  {
    if(Id == _Tile.id.nature._object.hide.feces._brown_B.flower.single.white
    || Id == _Tile.id.nature._object.hide.feces._pink_B.flower.single.white || Id == _Tile.id.nature._object.hide.feces._green_A.flower.single.white)
    return true;
    return false;
  }

  bool Term_Feces_Combine_Flower_Single_Red(int Id)
  {
    if(Id == _Tile.id.nature._object.hide.feces._brown_B.flower.single.red
    || Id == _Tile.id.nature._object.hide.feces._pink_B.flower.single.red || Id == _Tile.id.nature._object.hide.feces._green_A.flower.single.red)
    return true;
    return false;
  }

  bool Term_Feces_Combine_Flower_Single_Green(int Id)
  {
    if(Id == _Tile.id.nature._object.hide.feces._brown_B.flower.single.green
    || Id == _Tile.id.nature._object.hide.feces._pink_B.flower.single.green || Id == _Tile.id.nature._object.hide.feces._green_A.flower.single.green)
    return true;
    return false;
  }

  bool Term_Feces_Combine_Flower_Single_Blue(int Id)
  {
    if(Id == _Tile.id.nature._object.hide.feces._brown_B.flower.single.blue
    || Id == _Tile.id.nature._object.hide.feces._pink_B.flower.single.blue || Id == _Tile.id.nature._object.hide.feces._green_A.flower.single.blue)
    return true;
    return false;
  }

  bool Term_Feces_Combine_Flower_Step_2_Yellow(int Id)
  {
    if(Id == _Tile.id.nature._object.hide.feces._brown_B.flower.step_2.yellow
    || Id == _Tile.id.nature._object.hide.feces._pink_B.flower.step_2.yellow || Id == _Tile.id.nature._object.hide.feces._green_A.flower.step_2.yellow)
    return true;
    return false;
  }

  bool Term_Feces_Combine_Flower_Step_2_White(int Id)
  {
    if(Id == _Tile.id.nature._object.hide.feces._brown_B.flower.step_2.white
    || Id == _Tile.id.nature._object.hide.feces._pink_B.flower.step_2.white || Id == _Tile.id.nature._object.hide.feces._green_A.flower.step_2.white)
    return true;
    return false;
  }

  bool Term_Feces_Combine_Flower_Step_2_Red(int Id)
  {
    if(Id == _Tile.id.nature._object.hide.feces._brown_B.flower.step_2.red
    || Id == _Tile.id.nature._object.hide.feces._pink_B.flower.step_2.red || Id == _Tile.id.nature._object.hide.feces._green_A.flower.step_2.red)
    return true;
    return false;
  }

  bool Term_Feces_Combine_Flower_Step_2_Green(int Id)
  {
    if(Id == _Tile.id.nature._object.hide.feces._brown_B.flower.step_2.green
    || Id == _Tile.id.nature._object.hide.feces._pink_B.flower.step_2.green || Id == _Tile.id.nature._object.hide.feces._green_A.flower.step_2.green)
    return true;
    return false;
  }

  bool Term_Feces_Combine_Flower_Step_2_Blue(int Id)
  {
    if(Id == _Tile.id.nature._object.hide.feces._brown_B.flower.step_2.blue
    || Id == _Tile.id.nature._object.hide.feces._pink_B.flower.step_2.blue || Id == _Tile.id.nature._object.hide.feces._green_A.flower.step_2.blue)
    return true;
    return false;
  }

  bool Term_Feces_Combine_Flower_Step_1_Yellow(int Id)
  {
    if(Id == _Tile.id.nature._object.hide.feces._brown_B.flower.step_1.yellow
    || Id == _Tile.id.nature._object.hide.feces._pink_B.flower.step_1.yellow || Id == _Tile.id.nature._object.hide.feces._green_A.flower.step_1.yellow)
    return true;
    return false;
  }

  bool Term_Feces_Combine_Flower_Step_1_White(int Id)
  {
    if(Id == _Tile.id.nature._object.hide.feces._brown_B.flower.step_1.white
    || Id == _Tile.id.nature._object.hide.feces._pink_B.flower.step_1.white || Id == _Tile.id.nature._object.hide.feces._green_A.flower.step_1.white)
    return true;
    return false;
  }

  bool Term_Feces_Combine_Flower_Step_1_Red(int Id)
  {
    if(Id == _Tile.id.nature._object.hide.feces._brown_B.flower.step_1.red
    || Id == _Tile.id.nature._object.hide.feces._pink_B.flower.step_1.red || Id == _Tile.id.nature._object.hide.feces._green_A.flower.step_1.red)
    return true;
    return false;
  }

  bool Term_Feces_Combine_Flower_Step_1_Green(int Id)
  {
    if(Id == _Tile.id.nature._object.hide.feces._brown_B.flower.step_1.green
    || Id == _Tile.id.nature._object.hide.feces._pink_B.flower.step_1.green || Id == _Tile.id.nature._object.hide.feces._green_A.flower.step_1.green)
    return true;
    return false;
  }

  bool Term_Feces_Combine_Flower_Step_1_Blue(int Id)
  {
    if(Id == _Tile.id.nature._object.hide.feces._brown_B.flower.step_1.blue
    || Id == _Tile.id.nature._object.hide.feces._pink_B.flower.step_1.blue || Id == _Tile.id.nature._object.hide.feces._green_A.flower.step_1.blue)
    return true;
    return false;
  }

  public bool Term_Feces_Combine_Rose(int Id)
  {
    if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.hide.feces._brown_B.rose.red, _Tile.id.nature._object.hide.feces._brown_B.rose.white)
    || MyExtension.Inside_Equal(Id, _Tile.id.nature._object.hide.feces._pink_B.rose.red, _Tile.id.nature._object.hide.feces._pink_B.rose.white)
    || MyExtension.Inside_Equal(Id, _Tile.id.nature._object.hide.feces._green_A.rose.red, _Tile.id.nature._object.hide.feces._green_A.rose.white))
    return true;
    return false;
  }

  bool Term_Feces_Combine_Rose_Red(int Id)
  {
    if(Id == _Tile.id.nature._object.hide.feces._brown_B.rose.red
    || Id == _Tile.id.nature._object.hide.feces._pink_B.rose.red || Id == _Tile.id.nature._object.hide.feces._green_A.rose.red)
    return true;
    return false;
  }

  bool Term_Feces_Combine_Rose_Pink(int Id)
  {
    if(Id == _Tile.id.nature._object.hide.feces._brown_B.rose.pink
    || Id == _Tile.id.nature._object.hide.feces._pink_B.rose.pink || Id == _Tile.id.nature._object.hide.feces._green_A.rose.pink)
    return true;
    return false;
  }

  bool Term_Feces_Combine_Rose_Yellow(int Id)
  {
    if(Id == _Tile.id.nature._object.hide.feces._brown_B.rose.yellow
    || Id == _Tile.id.nature._object.hide.feces._pink_B.rose.yellow || Id == _Tile.id.nature._object.hide.feces._green_A.rose.yellow)
    return true;
    return false;
  }

  bool Term_Feces_Combine_Rose_White(int Id)
  {
    if(Id == _Tile.id.nature._object.hide.feces._brown_B.rose.white
    || Id == _Tile.id.nature._object.hide.feces._pink_B.rose.white || Id == _Tile.id.nature._object.hide.feces._green_A.rose.white)
    return true;
    return false;
  }

  /// <summary>
  /// Only single green and single blue flowers on feces give light; step combinations and roses
  /// never do.
  /// </summary>
  public bool Term_Feces_Combine_Light(int Id)
  {
    if(Term_Feces_Combine_Light_Green(Id) == true || Term_Feces_Combine_Light_Blue(Id) == true)
    return true;
    return false;
  }

  public bool Term_Feces_Combine_Light_Green(int Id)
  {
    if(Id == _Tile.id.nature._object.hide.feces._brown_B.flower.single.green 
    || Id == _Tile.id.nature._object.hide.feces._pink_B.flower.single.green || Id == _Tile.id.nature._object.hide.feces._green_A.flower.single.green)
    return true;
    return false;
  }

  public bool Term_Feces_Combine_Light_Blue(int Id)
  {
    if(Id == _Tile.id.nature._object.hide.feces._brown_B.flower.single.blue 
    || Id == _Tile.id.nature._object.hide.feces._pink_B.flower.single.blue || Id == _Tile.id.nature._object.hide.feces._green_A.flower.single.blue)
    return true;
    return false;
  }

  /// <summary>
  /// Passes the flower animation step and the tile position, so flowers on feces animate in step
  /// with plain flowers.
  /// </summary>
  void Feces_Combine(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
  {
    if(Term_Feces_Combine_Light(Id) == true)
    Active(ref Tiles[X, Y, Depth].effect, ts.effect.Term_Light_Tile_Effect(Y)); // Effect

    Feces_Combine_Set(Id, ts.animation.types[ts.animation._id.flower].step, X, Y);
  }

  /// <summary>
  /// Relies on the defaults Step=1 and X=Y=0, so Flower_Step returns frame 1. No tile effect is
  /// touched, because no tile array is involved.
  /// </summary>
  public void Feces_Combine_Slot(int Id)
  {
    Feces_Combine_Set(Id);
  }

  /// <summary>
  /// Builds two layers on ts: slot 0 is the plant (flower or rose) and slot 1 is the feces base.
  /// Tile_Reset_Multi is called with 2 before either slot is written.
  /// </summary>
  void Feces_Combine_Set(int Id, int Step = 1, int X = 0, int Y = 0)
  {
    ts.Tile_Reset_Multi(Id, 2);
    // _h is the temp slot index; 0 selects the plant layer until it is switched to 1 further down.
    int _h = 0;
    
    if(Term_Feces_Combine_Flower(Id) == true)
    {
      ts._Set_Sprite_Name(ts._combine._flower.sprite_Name, _h);
    }
    else if(Term_Feces_Combine_Rose(Id) == true)
    {
      ts._Set_Sprite_Name(ts._combine._rose.sprite_Name, _h);
    }

    // Exactly one suffix is chosen by checking in order: single flowers, then step_2, then step_1,
    // then rose colours. If nothing matches, slot 0 keeps only its base name. For example, a
    // pink_B step_2 red id gives str_Step + "_2" + str_Red.
    if(Term_Feces_Combine_Flower_Single_Yellow(Id) == true)
    {
      ts._String_Add(str_Single + str_Yellow, _h);
    }
    else if(Term_Feces_Combine_Flower_Single_White(Id) == true)
    {
      ts._String_Add(str_Single + str_White, _h);
    }
    else if(Term_Feces_Combine_Flower_Single_Red(Id) == true)
    {
      ts._String_Add(str_Single + str_Red, _h);
    }
    else if(Term_Feces_Combine_Flower_Single_Green(Id) == true)
    {
      ts._String_Add(str_Single + str_Green, _h);
    }
    else if(Term_Feces_Combine_Flower_Single_Blue(Id) == true)
    {
      ts._String_Add(str_Single + str_Blue, _h);
    }
    else if(Term_Feces_Combine_Flower_Step_2_Yellow(Id) == true)
    {
      ts._String_Add(str_Step + "_2" + str_Yellow, _h);
    }
    else if(Term_Feces_Combine_Flower_Step_2_White(Id) == true)
    {
      ts._String_Add(str_Step + "_2" + str_White, _h);
    }
    else if(Term_Feces_Combine_Flower_Step_2_Red(Id) == true)
    {
      ts._String_Add(str_Step + "_2" + str_Red, _h);
    }
    else if(Term_Feces_Combine_Flower_Step_2_Green(Id) == true)
    {
      ts._String_Add(str_Step + "_2" + str_Green, _h);
    }
    else if(Term_Feces_Combine_Flower_Step_2_Blue(Id) == true)
    {
      ts._String_Add(str_Step + "_2" + str_Blue, _h);
    }
    else if(Term_Feces_Combine_Flower_Step_1_Yellow(Id) == true)
    {
      ts._String_Add(str_Step + "_1" + str_Yellow, _h);
    }
    else if(Term_Feces_Combine_Flower_Step_1_White(Id) == true)
    {
      ts._String_Add(str_Step + "_1" + str_White, _h);
    }
    else if(Term_Feces_Combine_Flower_Step_1_Red(Id) == true)
    {
      ts._String_Add(str_Step + "_1" + str_Red, _h);
    }
    else if(Term_Feces_Combine_Flower_Step_1_Green(Id) == true)
    {
      ts._String_Add(str_Step + "_1" + str_Green, _h);
    }
    else if(Term_Feces_Combine_Flower_Step_1_Blue(Id) == true)
    {
      ts._String_Add(str_Step + "_1" + str_Blue, _h);
    }
    else if(Term_Feces_Combine_Rose_Red(Id) == true)
    {
      ts._String_Add(str_Red, _h);
    }
    else if(Term_Feces_Combine_Rose_Pink(Id) == true)
    {
      ts._String_Add(str_Pink, _h);
    }
    else if(Term_Feces_Combine_Rose_Yellow(Id) == true)
    {
      ts._String_Add(str_Yellow, _h);
    }
    else if(Term_Feces_Combine_Rose_White(Id) == true)
    {
      ts._String_Add(str_White, _h);
    }

    // Moves the plant object up by combine_Position_Y (3) so it sits on top of the feces base.
    PosAddY(ts.temp._objects[_h], _feces_Combine.combine_Position_Y);

    // Only flowers use the parity-based animation frame; a rose in slot 0 is always refreshed at
    // frame 0.
    if(Term_Feces_Combine_Flower(Id) == true)
    {
      int __h = Flower_Step(X, Y, Step);
      Sprite_Refresh(ref ts.temp.sprites[_h], ts.temp.sprite_Names[_h], __h);
    }
    else Sprite_Refresh(ref ts.temp.sprites[_h], ts.temp.sprite_Names[_h], 0);

    // Switches to slot 1, which holds the feces base; every later call in this method targets it.
    Set(ref _h, 1);
    ts._Set_Sprite_Name(_feces_Combine.sprite_Name, _h);

    // The base suffix is colour plus letter, for example str_Pink + str_B for pink_B, taken from
    // the same family tests as Term_Feces_Combine.
    if(Term_Feces_Combine_Feces_Brown_B(Id) == true)
    {
      ts._String_Add(str_Brown + str_B, _h);
    }
    else if(Term_Feces_Combine_Feces_Pink_B(Id) == true)
    {
      ts._String_Add(str_Pink + str_B, _h);
    }
    else if(Term_Feces_Combine_Feces_Green_A(Id) == true)
    {
      ts._String_Add(str_Green + str_A, _h);
    }

    Sprite_Refresh(ref ts.temp.sprites[_h], ts.temp.sprite_Names[_h], 0);
    // Only the base slot gets an explicit white colour here; this method does not set a colour for
    // slot 0.
    ts._Sprite_Color(_Palette.white, _h);
  }

  // Mushroom :

  public bool Term_Mushroom(int Id)
  {
    // One range covers the whole mushroom family, from the normal brown_B small id to the fleck
    // black double id.
    if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.mushroom.normal.brown_B.small, _Tile.id.nature._object.mushroom.fleck.black._double) == true)
    return true;
    return false;
  }

  /// <summary>
  /// The light mushroom ids form one range, from yellow small to blue double. The colour tests
  /// below split it into three sub-ranges.
  /// </summary>
  public bool Term_Mushroom_Light(int Id)
  {
    if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.mushroom.light.yellow.small, _Tile.id.nature._object.mushroom.light.blue._double) == true)
    return true;
    return false;
  }

  public bool Term_Mushroom_Light_Small(int Id)
  {
    if(Id == _Tile.id.nature._object.mushroom.light.yellow.small || Id == _Tile.id.nature._object.mushroom.light.green.small
    || Id == _Tile.id.nature._object.mushroom.light.blue.small)
    return true;
    return false;
  }

  /// <summary>
  /// Middle size covers both the middle and the double ids of each light colour.
  /// </summary>
  public bool Term_Mushroom_Light_Middle(int Id)
  {
    if(Id == _Tile.id.nature._object.mushroom.light.yellow.middle || Id == _Tile.id.nature._object.mushroom.light.yellow._double
    || Id == _Tile.id.nature._object.mushroom.light.green.middle || Id == _Tile.id.nature._object.mushroom.light.green._double
    || Id == _Tile.id.nature._object.mushroom.light.blue.middle || Id == _Tile.id.nature._object.mushroom.light.blue._double)
    return true;
    return false;
  }

  public bool Term_Mushroom_Light_Yellow(int Id)
  {
    if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.mushroom.light.yellow.small, _Tile.id.nature._object.mushroom.light.yellow._double) == true)
    return true;
    return false;
  }

  public bool Term_Mushroom_Light_Green(int Id)
  {
    if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.mushroom.light.green.small, _Tile.id.nature._object.mushroom.light.green._double) == true)
    return true;
    return false;
  }

  public bool Term_Mushroom_Light_Blue(int Id)
  {
    if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.mushroom.light.blue.small, _Tile.id.nature._object.mushroom.light.blue._double) == true)
    return true;
    return false;
  }

  /// <summary>
  /// Sets no sprite name; it only may pass the tile's effect field to Active for light mushrooms,
  /// then refreshes frame 0.
  /// </summary>
  void Mushroom(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
  {
    if(Term_Mushroom_Light(Id) == true)
    Active(ref Tiles[X, Y, Depth].effect, ts.effect.Term_Light_Tile_Effect(Y));

    ts._Sprite_Refresh(0);
  }

  // Vine :

  public bool Term_Vine(int Id)
  {
    if(Id == _Tile.id.nature._object.vine) return true;
    return false;
  }

  void Vine(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
  {
    // Vines are joined vertically: the container and the vertical slot layout are set before the
    // neighbour checks.
    ts._Set_Sprite_Name(_vine.sprite_Name);

    ts.Same_Container(2);
    ts.Same_Slot_Vertical();

    int _y = Y + 1;
    // Checks that row Y + 1 exists before indexing Tiles and colliders, so a vine at the world
    // edge never reads outside the arrays.
    if(mag.tile.Inside_World_Y(_y) == true)
    {
      int b = Tiles[X, _y, _Tile.depth.back].id;

      // The top neighbour counts as the same when the cell at Y + 1 holds this same vine id at
      // this depth, or carries a bottom-border or platform collider, so the vine visually connects
      // to those.
      if(Tiles[X, _y, Depth].id == Id || mag.tile.colliders[X, _y][mag.tile._collider.border.bottom] == true
      || mag.tile.colliders[X, _y][mag.tile._collider.platform] == true)
      Active(ref ts.temp.is_Same[ts.temp.y_Top], true);
    }

    // The bottom neighbour is checked by ts.Check_Same_Bottom, while the top is done by hand
    // above.
    ts.Check_Same_Bottom(Tiles, Depth, X, Y, I, J, Id);

    ts.name.Direction_Vertical(0);
    ts._Sprite_Refresh(0);
  }

  // Seagrass :

  public bool Term_Seagrass(int Id)
  {
    if(Id == _Tile.id.nature._object.sea.seagrass.green)
    return true;
    return false;
  }

  void Seagrass(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
  {
    ts._Set_Sprite_Name(_seagrass.sprite_Name);

    // The depth of the blue_A water tile definition is used to read the water layer of this same
    // cell.
    int _depth = _Tile.tiles[_Tile.id.nature.element.water.blue_A].depth;
    // Reads from mag.tile.tiles rather than the Tiles argument, and writes the toggle state to
    // that same array below.
    int _id = mag.tile.tiles[X, Y, _depth].id;

    // Toggle on_off

    if(mag.tile_Sprite._nature_Element.Term__Water(_id) == true)
    {
      // A submerged seagrass gets toggle state 1, joins vertically with its neighbours, and uses
      // the seagrass animation step as its frame.
      Set(ref mag.tile.tiles[X, Y, Depth].toggle.state, 1);

      ts.Same_Container(2);
      ts.Same_Slot_Vertical();

      ts.Check_Same_Vertical(Tiles, Depth, X, Y, I, J, Id);

      ts.name.Direction_Vertical(0);
      ts._Sprite_Refresh(ts.animation.types[ts.animation._id.seagrass].step); // Animation
    }
    else
    {
      // Out of water, toggle state becomes 0 and the str_Static suffix is added, with a fixed
      // frame 0.
      Set(ref mag.tile.tiles[X, Y, Depth].toggle.state, 0);
      ts._String_Add(str_Static);
      ts._Sprite_Refresh(0);
    }
  }

  // Coral :

  public bool Term_Coral(int Id)
  {
    // A range test from pink coral to blue_B coral; the light subset is listed by id below.
    if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.sea.coral.pink, _Tile.id.nature._object.sea.coral.blue_B))
    return true;
    return false;
  }

  public bool Term_Coral_Light(int Id)
  {
    // Six coral ids give light: white, yellow, green_B, greenblue, blue_A and blue_B.
    if(Id == _Tile.id.nature._object.sea.coral.white || Id == _Tile.id.nature._object.sea.coral.yellow
    || Id == _Tile.id.nature._object.sea.coral.green_B || Id == _Tile.id.nature._object.sea.coral.greenblue
    || Id == _Tile.id.nature._object.sea.coral.blue_A || Id == _Tile.id.nature._object.sea.coral.blue_B)
    return true;
    return false;
  }

  public bool Term_Coral_Light_White(int Id)
  {
    if(Id == _Tile.id.nature._object.sea.coral.white)
    return true;
    return false;
  }

  public bool Term_Coral_Light_Yellow(int Id)
  {
    if(Id == _Tile.id.nature._object.sea.coral.yellow)
    return true;
    return false;
  }

  public bool Term_Coral_Light_Green(int Id)
  {
    if(Id == _Tile.id.nature._object.sea.coral.green_B || Id == _Tile.id.nature._object.sea.coral.greenblue)
    return true;
    return false;
  }

  public bool Term_Coral_Light_Blue(int Id)
  {
    if(Id == _Tile.id.nature._object.sea.coral.blue_A || Id == _Tile.id.nature._object.sea.coral.blue_B)
    return true;
    return false;
  }

  void Coral(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
  {
    // Unlike the other handlers, Coral always calls Active, possibly with false, so the result of
    // Term_Coral_Effect_Light decides the flag every time.
    Active(ref Tiles[X, Y, Depth].effect, Term_Coral_Effect_Light(Tiles, X, Y, Id));

    ts._Sprite_Refresh(0);
  }

  /// <summary>
  /// Non-light coral always returns false. Light coral returns true if the light-tile test for row
  /// Y passes, or else if the water-layer cell at X, Y holds water or lava.
  /// </summary>
  bool Term_Coral_Effect_Light(Tile__Manager.Tiles[,,] Tiles, int X, int Y, int Id)
  {
    if(Term_Coral_Light(Id) == true)
    {
      if(ts.effect.Term_Light_Tile_Effect(Y) == true) return true;

      // Uses the same water-layer depth as Seagrass, but reads from the Tiles argument and asks
      // ts._nature_Element rather than mag.
      int _depth = _Tile.tiles[_Tile.id.nature.element.water.blue_A].depth;
      int _id = Tiles[X, Y, _depth].id;
      
      if(ts._nature_Element.Term__Water(_id) == true || ts._nature_Element.Term__Lava(_id) == true)
      return true;
    }

    return false;
  }
}
