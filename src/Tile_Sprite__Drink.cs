/*
 * Builds the sprites for drink tiles. _Set takes a tile Id and runs it through a chain of Term_
 * predicates, each of which compares the Id with entries in the _Tile.id.drink table, and the
 * first match picks the builder for that cup kind. Each builder shown here calls
 * ts.Tile_Reset_Multi for two layers and then fills ts.temp with sprite names, Y offsets, alpha,
 * mirroring, frames and colour through the shared Tile_Sprite__Manager. Grid tiles take their
 * frames from the animation counters in ts.animation. The public _Slot methods draw the same
 * layers at a fixed step of 1.
 */
using UnityEngine;




using static Tile__Manager;








using static Tile_Sprite__Manager;

public partial class Tile_Sprite__Drink : MyBehaviour {

  #region Class
  public Manager mag;
  /// <summary>
  /// Shared sprite manager. Every builder resets tiles, writes names, frames and colours, and reads
  /// animation steps through it, so it must be assigned before _Set or any _Slot method runs.
  /// </summary>
  public Tile_Sprite__Manager ts;
  #endregion Class
  #region _Cup
  /// <summary>
  /// Cup settings: the hot builders read the hot, mug and tea sprite names from here.
  /// </summary>
  public _Cup _cup = new _Cup();
  /// <summary>
  /// Mug combine settings: Cup_Mug_Combine_Set reads position_Y from here to offset the flower or
  /// rose layer.
  /// </summary>
  public _Cup_Mug_Combine
  _cup_Mug_Combine = new _Cup_Mug_Combine();
  /// <summary>
  /// Settings objects for the other cup and glass kinds, one per combine kind that _Set can
  /// dispatch to.
  /// </summary>
  public _Cup_Tea_Combine
  _cup_Tea_Combine = new _Cup_Tea_Combine();
  public _Cup_Eastern_Combine
  _cup_Eastern_Combine = new _Cup_Eastern_Combine();
  public _Cup_Glass_Long_Combine
  _cup_Glass_Long_Combine = new _Cup_Glass_Long_Combine();
  public _Cup_Beer_Combine
  _cup_Beer_Combine = new _Cup_Beer_Combine();
  public _Cup_Glass_Wine_Combine
  _cup_Glass_Wine_Combine = new _Cup_Glass_Wine_Combine();
  public _Cup_Glass_Juice_Combine
  _cup_Glass_Juice_Combine = new _Cup_Glass_Juice_Combine();
  #endregion _Cup
  #region Bottle
  /// <summary>
  /// Bottle settings, paired with the bottle combine settings below.
  /// </summary>
  public
  _Bottle _bottle = new _Bottle();
  public _Bottle_Combine
  _bottle_Combine = new _Bottle_Combine();
  #endregion Bottle

  public void _Set(
    Tiles[,,] Tiles, int Depth,
    int X, int Y, int I, int J, int Id
  ) {
    #region Cup
    #region Mug
    #region Hot
    if (Term_Cup_Mug_Hot(Id)) { Cup_Mug_Hot(Tiles, Depth, X, Y, I, J, Id); }
    #endregion Hot
    #region Combine
    else if (Term_Cup_Mug_Combine(Id)) { Cup_Mug_Combine(Tiles, Depth, X, Y, I, J, Id); }
    #endregion Combine
    #endregion Mug
    #region Tea
    #region Hot
    else if (Term_Cup_Tea_Hot(Id)) { Cup_Tea_Hot(Tiles, Depth, X, Y, I, J, Id); }
    #endregion Hot
    #region Combine
    else if (Term_Cup_Tea_Combine(Id)) { Cup_Tea_Combine(Tiles, Depth, X, Y, I, J, Id); }
    #endregion Combine
    #endregion Tea
    #region Eastern
    #region Hot
    else if (Term_Cup_Eastern_Hot(Id)) { Cup_Eastern_Hot(Tiles, Depth, X, Y, I, J, Id); }
    #endregion Hot
    #region Combine
    else if (Term_Cup_Eastern_Combine(Id)) { Cup_Eastern_Combine(Tiles, Depth, X, Y, I, J, Id); }
    #endregion Combine
    #endregion Eastern
    #region Glass_Long
    #region Combine
    else if (Term_Cup_Glass_Long_Combine(Id)) { Cup_Glass_Long_Combine(Tiles, Depth, X, Y, I, J, Id); }
    #endregion Combine
    #endregion Glass_Long
    #region Beer
    #region Combine
    else if (Term_Cup_Beer_Combine(Id)) { Cup_Beer_Combine(Tiles, Depth, X, Y, I, J, Id); }
    #endregion Combine
    #endregion Cup_Beer
    #region Glass_Wine
    #region Combine
    else if (Term_Cup_Glass_Wine_Combine(Id)) { Cup_Glass_Wine_Combine(Tiles, Depth, X, Y, I, J, Id); }
    #endregion Combine
    #endregion Glass_Wine
    #region Glass_Juice
    #region Combine
    else if (Term_Cup_Glass_Juice_Combine(Id)) { Cup_Glass_Juice_Combine(Tiles, Depth, X, Y, I, J, Id); }
    #endregion Combine
    #endregion Glass_Juice
    #endregion Cup
    #region Bottle
    #region Combine
    else if (Term_Bottle_Combine(Id)) { Bottle_Combine(Tiles, Depth, X, Y, I, J, Id); }
    #endregion Combine
    #endregion Bottle
    else {
      // Default: one sprite, named by the tile table entry for Id, drawn at frame 0 on layer 0,
      // with no reset, offset or recolouring.
      ts._Sprite_Refresh(_Tile.tiles[Id].sprite_Name, 0);
    }
  }


  /// <summary>
  /// True for any id accepted by Term_Cup_Mug, Term_Cup_Tea or Term_Cup_Eastern. That includes the
  /// plain right and left mug and tea ids as well as the steaming ones, so it is broader than the
  /// hot ids alone.
  /// </summary>
  public bool Term_Cup_Hot(int Id) {
    if (Term_Cup_Mug(Id)
    || Term_Cup_Tea(Id)
    || Term_Cup_Eastern(Id)
    ) { return true; }
    return false;
  }
  #region _Cup_Mug
  /// <summary>
  /// Accepts the plain right mug, the plain left mug and both hot mugs. The plain right id is read
  /// from drink.cup and the plain left id from drink.hide.cup.
  /// </summary>
  public bool Term_Cup_Mug(int Id) {
    if (Id == _Tile.id.drink.cup.mug.white.right
    || Id == _Tile.id.drink.hide.cup.mug.white.left
    || Term_Cup_Mug_Hot(Id)
    ) { return true; }
    return false;
  }
  #region Right
  /// <summary>
  /// Right-facing mug, plain or hot: both ids come from the drink.cup branch.
  /// </summary>
  public bool Term_Cup_Mug_Right(int Id) {
    if (Id == _Tile.id.drink.cup.mug.white.right
    || Id == _Tile.id.drink.cup.mug.white.hot_Right
    ) { return true; }
    return false;
  }
  #endregion Right
  #region Left
  /// <summary>
  /// Left-facing mug, plain or hot: both ids come from the drink.hide.cup branch.
  /// </summary>
  public bool Term_Cup_Mug_Left(int Id) {
    if (Id == _Tile.id.drink.hide.cup.mug.white.left
    || Id == _Tile.id.drink.hide.cup.mug.white.hot_Left
    ) { return true; }
    return false;
  }
  #endregion Left
  #region Hot
  /// <summary>
  /// Only the two steaming mug ids, one per side. This is the test that routes an id to Cup_Mug_Hot
  /// in _Set.
  /// </summary>
  public bool Term_Cup_Mug_Hot(int Id) {
    if (Id == _Tile.id.drink.cup.mug.white.hot_Right
    || Id == _Tile.id.drink.hide.cup.mug.white.hot_Left
    ) { return true; }
    return false;
  }
  /// <summary>
  /// Maps the shared cup_Hot animation step to a steam frame. A step of 4 is drawn as frame 2 and
  /// any other step is used as it is, so a counter running 1, 2, 3, 4 shows frames 1, 2, 3, 2. The
  /// frame passes through ts.temp.step, which Cup_Tea_Hot also writes, on its way to
  /// Cup_Mug_Hot_Set.
  /// </summary>
  private void Cup_Mug_Hot(
    Tiles[,,] Tiles, int Depth,
    int X, int Y, int I, int J, int Id
  ) {
    if (ts.animation.types[ts.animation._id.cup_Hot].step
    == 4
    ) { Set(ref ts.temp.step, 2); }
    else { Set(ref ts.temp.step,
    ts.animation.types[ts.animation._id.cup_Hot].step); }
    Cup_Mug_Hot_Set(Id, ts.temp.step);
  }
  /// <summary>
  /// Draws a hot mug with the steam fixed at frame 1 instead of following the cup_Hot counter.
  /// </summary>
  public void Cup_Mug_Hot_Slot(int Id) {
    Cup_Mug_Hot_Set(Id, 1);
  }
  /// <summary>
  /// Builds two layers. Layer 0 is the hot sprite at alpha 0.5, offset 5 on Y and drawn at frame
  /// Step, and layer 1 is the mug at frame 0. Tile_Reset_Multi runs before any of ts.temp's slot 0
  /// and slot 1 entries are written.
  /// </summary>
  private void Cup_Mug_Hot_Set(int Id, int Step) {
    ts.Tile_Reset_Multi(Id, 2, string.Empty, false);
    #region Cup
    // The layer 0 name goes through ts._Set_Sprite_Name, while the layer 1 name is written
    // straight into ts.temp.sprite_Names.
    ts._Set_Sprite_Name(_cup.sprite_Name.hot, 0);
    #region Mug
    Set(ref ts.temp.sprite_Names[1], _cup.sprite_Name.mug);
    #endregion Mug
    PosAddY(ts.temp._objects[0], 5);
    // Only layer 0 gets alpha 0.5; nothing here changes the mug layer's alpha.
    Sprite_Alpha(ref ts.temp.sprites[0], 0.5f);
    Sprite_Refresh(ref ts.temp.sprites[0], ts.temp.sprite_Names[0], Step);
    Sprite_Refresh(ref ts.temp.sprites[1], ts.temp.sprite_Names[1], 0);
    #endregion Cup
    // White is applied to layer 1, the mug; layer 0 is not recoloured here.
    ts._Sprite_Color(_Palette.white, 1);
  }
  #endregion Hot
  #region Combine
  /// <summary>
  /// Any mug combine id on either side. This routes an id to Cup_Mug_Combine in _Set, after the hot
  /// mug test has failed.
  /// </summary>
  public bool Term_Cup_Mug_Combine(int Id) {
    if (Term_Cup_Mug_Combine_Right(Id)
    || Term_Cup_Mug_Combine_Left(Id)
    ) { return true; }
    return false;
  }
  #region Right
  /// <summary>
  /// Passes the right-side yellow single flower id and white rose id to MyExtension.Inside_Equal as
  /// the two limits, so acceptance depends on where Id falls relative to them rather than on a list
  /// of ids.
  /// </summary>
  public bool Term_Cup_Mug_Combine_Right(int Id) {
    if (MyExtension.Inside_Equal(Id,
    _Tile.id.drink.hide.cup.mug.white._right.flower.single.yellow,
    _Tile.id.drink.hide.cup.mug.white._right.rose.white
    )) { return true; }
    return false;
  }
  #endregion Right
  #region Left
  /// <summary>
  /// The same limit test, using the left-side yellow single flower and white rose ids.
  /// </summary>
  public bool Term_Cup_Mug_Combine_Left(int Id) {
    if (MyExtension.Inside_Equal(Id,
    _Tile.id.drink.hide.cup.mug.white._left.flower.single.yellow,
    _Tile.id.drink.hide.cup.mug.white._left.rose.white
    )) { return true; }
    return false;
  }
  #endregion Left
  #region Flower
  /// <summary>
  /// Any mug flower id, whether single, step 2 or step 1, in any of the five colours on either
  /// side. Cup_Mug_Combine_Set tests this before the rose test.
  /// </summary>
  bool Term_Cup_Mug_Combine_Flower(int Id) {
    if (Term_Cup_Mug_Combine_Flower_Single(Id)
    || Term_Cup_Mug_Combine_Flower_Step_2(Id)
    || Term_Cup_Mug_Combine_Flower_Step_1(Id)
    ) { return true; }
    return false;
  }
  #region Single
  /// <summary>
  /// Single flowers are the only combine layer given a frame from Flower_Step; every other flower
  /// and rose is drawn at frame 0.
  /// </summary>
  public bool Term_Cup_Mug_Combine_Flower_Single(int Id) {
    if (Term_Cup_Mug_Combine_Flower_Single_Yellow(Id)
    || Term_Cup_Mug_Combine_Flower_Single_White(Id)
    || Term_Cup_Mug_Combine_Flower_Single_Red(Id)
    || Term_Cup_Mug_Combine_Flower_Single_Green(Id)
    || Term_Cup_Mug_Combine_Flower_Single_Blue(Id)
    ) { return true; }
    return false;
  }
  #region Yellow
  /// <summary>
  /// Each colour test accepts the matching id from both the _right and _left branches. The side is
  /// decided separately by Term_Cup_Mug_Combine_Right and Left.
  /// </summary>
  public bool Term_Cup_Mug_Combine_Flower_Single_Yellow(int Id) {
    if (Id == _Tile.id.drink.hide.cup.mug.white._right.flower.single.yellow
     || Id == _Tile.id.drink.hide.cup.mug.white._left.flower.single.yellow
    ) { return true; }
    return false;
  }
  #endregion Yellow
  #region White
  public bool Term_Cup_Mug_Combine_Flower_Single_White(int Id) {
    if (Id == _Tile.id.drink.hide.cup.mug.white._right.flower.single.white
     || Id == _Tile.id.drink.hide.cup.mug.white._left.flower.single.white
    ) { return true; }
    return false;
  }
  #endregion White
  #region Red
  public bool Term_Cup_Mug_Combine_Flower_Single_Red(int Id) {
    if (Id == _Tile.id.drink.hide.cup.mug.white._right.flower.single.red
     || Id == _Tile.id.drink.hide.cup.mug.white._left.flower.single.red
    ) { return true; }
    return false;
  }
  #endregion Red
  #region Green
  public bool Term_Cup_Mug_Combine_Flower_Single_Green(int Id) {
    if (Id == _Tile.id.drink.hide.cup.mug.white._right.flower.single.green
     || Id == _Tile.id.drink.hide.cup.mug.white._left.flower.single.green
    ) { return true; }
    return false;
  }
  #endregion Green
  #region Blue
  public bool Term_Cup_Mug_Combine_Flower_Single_Blue(int Id) {
    if (Id == _Tile.id.drink.hide.cup.mug.white._right.flower.single.blue
     || Id == _Tile.id.drink.hide.cup.mug.white._left.flower.single.blue
    ) { return true; }
    return false;
  }
  #endregion Blue
  #endregion Single
  #region Step
  /// <summary>
  /// Step 2 flowers in the five colours. Cup_Mug_Combine_Set tests these before step 1 for each
  /// colour and draws them at frame 0.
  /// </summary>
  bool Term_Cup_Mug_Combine_Flower_Step_2(int Id) {
    if (Term_Cup_Mug_Combine_Flower_Step_2_Yellow(Id)
    || Term_Cup_Mug_Combine_Flower_Step_2_White(Id)
    || Term_Cup_Mug_Combine_Flower_Step_2_Red(Id)
    || Term_Cup_Mug_Combine_Flower_Step_2_Green(Id)
    || Term_Cup_Mug_Combine_Flower_Step_2_Blue(Id)
    ) { return true; }
    return false;
  }
  #region Yellow
  public bool Term_Cup_Mug_Combine_Flower_Step_2_Yellow(int Id) {
    if (Id == _Tile.id.drink.hide.cup.mug.white._right.flower.step_2.yellow
     || Id == _Tile.id.drink.hide.cup.mug.white._left.flower.step_2.yellow
    ) { return true; }
    return false;
  }
  #endregion Yellow
  #region White
  public bool Term_Cup_Mug_Combine_Flower_Step_2_White(int Id) {
    if (Id == _Tile.id.drink.hide.cup.mug.white._right.flower.step_2.white
     || Id == _Tile.id.drink.hide.cup.mug.white._left.flower.step_2.white
    ) { return true; }
    return false;
  }
  #endregion White
  #region Red
  public bool Term_Cup_Mug_Combine_Flower_Step_2_Red(int Id) {
    if (Id == _Tile.id.drink.hide.cup.mug.white._right.flower.step_2.red
     || Id == _Tile.id.drink.hide.cup.mug.white._left.flower.step_2.red
    ) { return true; }
    return false;
  }
  #endregion Red
  #region Green
  public bool Term_Cup_Mug_Combine_Flower_Step_2_Green(int Id) {
    if (Id == _Tile.id.drink.hide.cup.mug.white._right.flower.step_2.green
     || Id == _Tile.id.drink.hide.cup.mug.white._left.flower.step_2.green
    ) { return true; }
    return false;
  }
  #endregion Green
  #region Blue
  public bool Term_Cup_Mug_Combine_Flower_Step_2_Blue(int Id) {
    if (Id == _Tile.id.drink.hide.cup.mug.white._right.flower.step_2.blue
     || Id == _Tile.id.drink.hide.cup.mug.white._left.flower.step_2.blue
    ) { return true; }
    return false;
  }
  #endregion Blue
  /// <summary>
  /// Step 1 flowers in the five colours, also drawn at frame 0.
  /// </summary>
  bool Term_Cup_Mug_Combine_Flower_Step_1(int Id) {
    if (Term_Cup_Mug_Combine_Flower_Step_1_Yellow(Id)
    || Term_Cup_Mug_Combine_Flower_Step_1_White(Id)
    || Term_Cup_Mug_Combine_Flower_Step_1_Red(Id)
    || Term_Cup_Mug_Combine_Flower_Step_1_Green(Id)
    || Term_Cup_Mug_Combine_Flower_Step_1_Blue(Id)
    ) { return true; }
    return false;
  }
  #region Yellow
  public bool Term_Cup_Mug_Combine_Flower_Step_1_Yellow(int Id) {
    if (Id == _Tile.id.drink.hide.cup.mug.white._right.flower.step_1.yellow
     || Id == _Tile.id.drink.hide.cup.mug.white._left.flower.step_1.yellow
    ) { return true; }
    return false;
  }
  #endregion Yellow
  #region White
  public bool Term_Cup_Mug_Combine_Flower_Step_1_White(int Id) {
    if (Id == _Tile.id.drink.hide.cup.mug.white._right.flower.step_1.white
     || Id == _Tile.id.drink.hide.cup.mug.white._left.flower.step_1.white
    ) { return true; }
    return false;
  }
  #endregion White
  #region Red
  public bool Term_Cup_Mug_Combine_Flower_Step_1_Red(int Id) {
    if (Id == _Tile.id.drink.hide.cup.mug.white._right.flower.step_1.red
     || Id == _Tile.id.drink.hide.cup.mug.white._left.flower.step_1.red
    ) { return true; }
    return false;
  }
  #endregion Red
  #region Green
  public bool Term_Cup_Mug_Combine_Flower_Step_1_Green(int Id) {
    if (Id == _Tile.id.drink.hide.cup.mug.white._right.flower.step_1.green
     || Id == _Tile.id.drink.hide.cup.mug.white._left.flower.step_1.green
    ) { return true; }
    return false;
  }
  #endregion Green
  #region Blue
  public bool Term_Cup_Mug_Combine_Flower_Step_1_Blue(int Id) {
    if (Id == _Tile.id.drink.hide.cup.mug.white._right.flower.step_1.blue
     || Id == _Tile.id.drink.hide.cup.mug.white._left.flower.step_1.blue
    ) { return true; }
    return false;
  }
  #endregion Blue
  #endregion Step
  #endregion Flower
  #region Rose
  /// <summary>
  /// The four rose colours on either side. Cup_Mug_Combine_Set tests this only after the flower
  /// test fails.
  /// </summary>
  bool Term_Cup_Mug_Combine_Rose(int Id) {
    if (Term_Cup_Mug_Combine_Rose_Red(Id)
    || Term_Cup_Mug_Combine_Rose_Pink(Id)
    || Term_Cup_Mug_Combine_Rose_Yellow(Id)
    || Term_Cup_Mug_Combine_Rose_White(Id)
    ) { return true; }
    return false;
  }
  #region Red
  public bool Term_Cup_Mug_Combine_Rose_Red(int Id) {
    if (Id == _Tile.id.drink.hide.cup.mug.white._right.rose.red
    || Id == _Tile.id.drink.hide.cup.mug.white._left.rose.red
    ) { return true; }
    return false;
  }
  #endregion Red
  #region Pink
  public bool Term_Cup_Mug_Combine_Rose_Pink(int Id) {
    if (Id == _Tile.id.drink.hide.cup.mug.white._right.rose.pink
    || Id == _Tile.id.drink.hide.cup.mug.white._left.rose.pink
    ) { return true; }
    return false;
  }
  #endregion Pink
  #region Yellow
  public bool Term_Cup_Mug_Combine_Rose_Yellow(int Id) {
    if (Id == _Tile.id.drink.hide.cup.mug.white._right.rose.yellow
    || Id == _Tile.id.drink.hide.cup.mug.white._left.rose.yellow
    ) { return true; }
    return false;
  }
  #endregion Yellow
  #region White
  public bool Term_Cup_Mug_Combine_Rose_White(int Id) {
    if (Id == _Tile.id.drink.hide.cup.mug.white._right.rose.white
    || Id == _Tile.id.drink.hide.cup.mug.white._left.rose.white
    ) { return true; }
    return false;
  }
  #endregion White
  #endregion Rose
  /// <summary>
  /// Uses the flower animation counter, not cup_Hot, and forwards the tile's X and Y so a single
  /// flower's frame can depend on position.
  /// </summary>
  private void Cup_Mug_Combine(
    Tiles[,,] Tiles, int Depth,
    int X, int Y, int I, int J, int Id
  ) {
    Cup_Mug_Combine_Set(Id,
    ts.animation.types[ts.animation._id.flower].step, X, Y);
  }
  /// <summary>
  /// Draws a mug combine with step 1 at position 0, 0.
  /// </summary>
  public void Cup_Mug_Combine_Slot(int Id) {
    Cup_Mug_Combine_Set(Id, 1, 0, 0);
  }
  #region Set
  /// <summary>
  /// Builds two layers: layer 0 is a flower or rose chosen by Id, and layer 1 is the mug, mirrored
  /// to the Id's side. The local i holds the layer being filled, 0 and then 1, so the flower steps
  /// must stay ahead of the Set(ref i, 1) call. The defaults Step 1 and X, Y 0 are the same values
  /// Cup_Mug_Combine_Slot passes.
  /// </summary>
  public void Cup_Mug_Combine_Set(int Id, int Step = 1, int X = 0, int Y = 0) {
    ts.Tile_Reset_Multi(Id, 2, string.Empty, false);
    #region Objects
    int i = 0;
    #region Flower
    if (Term_Cup_Mug_Combine_Flower(Id)) {
      // The base flower name from ts._combine is extended by _String_Add with a kind-and-colour
      // suffix; for example, a red step 2 flower appends str_Step + "_2" + str_Red.
      ts._Set_Sprite_Name(ts._combine._flower.sprite_Name, 0);
      #region Single
      #region Yellow
      if (Term_Cup_Mug_Combine_Flower_Single_Yellow(Id)) {
        ts._String_Add(str_Single + str_Yellow, 0);
      #endregion Yellow
      #region White
      }
      else if (Term_Cup_Mug_Combine_Flower_Single_White(Id)) {
        ts._String_Add(str_Single + str_White, 0);
      #endregion White
      #region Red
      }
      else if (Term_Cup_Mug_Combine_Flower_Single_Red(Id)) {
        ts._String_Add(str_Single + str_Red, 0);
      #endregion Red
      #region Green
      }
      else if (Term_Cup_Mug_Combine_Flower_Single_Green(Id)) {
        ts._String_Add(str_Single + str_Green, 0);
      #endregion Green
      #region Blue
      }
      else if (Term_Cup_Mug_Combine_Flower_Single_Blue(Id)) {
        ts._String_Add(str_Single + str_Blue, 0);
      #endregion Blue
      #endregion Single
      #region Step
      #region Yellow
      }
      else if (Term_Cup_Mug_Combine_Flower_Step_2_Yellow(Id)) {
        ts._String_Add(str_Step + "_2" + str_Yellow, 0);
      }
      else if (Term_Cup_Mug_Combine_Flower_Step_1_Yellow(Id)) {
        ts._String_Add(str_Step + "_1" + str_Yellow, 0);
      #endregion Yellow
      #region White
      }
      else if (Term_Cup_Mug_Combine_Flower_Step_2_White(Id)) {
        ts._String_Add(str_Step + "_2" + str_White, 0);
      }
      else if (Term_Cup_Mug_Combine_Flower_Step_1_White(Id)) {
        ts._String_Add(str_Step + "_1" + str_White, 0);
      #endregion White
      #region Red
      }
      else if (Term_Cup_Mug_Combine_Flower_Step_2_Red(Id)) {
        ts._String_Add(str_Step + "_2" + str_Red, 0);
      }
      else if (Term_Cup_Mug_Combine_Flower_Step_1_Red(Id)) {
        ts._String_Add(str_Step + "_1" + str_Red, 0);
      #endregion Red
      #region Green
      }
      else if (Term_Cup_Mug_Combine_Flower_Step_2_Green(Id)) {
        ts._String_Add(str_Step + "_2" + str_Green, 0);
      }
      else if (Term_Cup_Mug_Combine_Flower_Step_1_Green(Id)) {
        ts._String_Add(str_Step + "_1" + str_Green, 0);
      #endregion Green
      #region Blue
      }
      else if (Term_Cup_Mug_Combine_Flower_Step_2_Blue(Id)) {
        ts._String_Add(str_Step + "_2" + str_Blue, 0);
      }
      else if (Term_Cup_Mug_Combine_Flower_Step_1_Blue(Id)) {
        ts._String_Add(str_Step + "_1" + str_Blue, 0);
      #endregion Blue
      #endregion Step
      }
    }
    #endregion Flower
    #region Rose
    else if (Term_Cup_Mug_Combine_Rose(Id)) {
      // Roses take only a colour suffix on the base rose name from ts._combine.
      ts._Set_Sprite_Name(ts._combine._rose.sprite_Name, 0);
      #region Red
      if (Term_Cup_Mug_Combine_Rose_Red(Id)) {
        ts._String_Add(str_Red, 0);
      #endregion Red
      #region Pink
      }
      else if (Term_Cup_Mug_Combine_Rose_Pink(Id)) {
        ts._String_Add(str_Pink, 0);
      #endregion Pink
      #region Yellow
      }
      else if (Term_Cup_Mug_Combine_Rose_Yellow(Id)) {
        ts._String_Add(str_Yellow, 0);
      #endregion Yellow
      #region White
      }
      else if (Term_Cup_Mug_Combine_Rose_White(Id)) {
        ts._String_Add(str_White, 0);
      #endregion White
      }
    }
    #endregion Rose
    // Offsets layer 0 on Y by _cup_Mug_Combine.position_Y, whichever of flower or rose was chosen.
    PosAddY(ts.temp._objects[i],
    _cup_Mug_Combine.position_Y);
    #region Flower
    // Only single flowers take their frame from Flower_Step, which is given X, Y and Step; step
    // flowers and roses stay at frame 0.
    if (Term_Cup_Mug_Combine_Flower_Single(Id)) {
      int S = ts._nature_Object.
      Flower_Step(X, Y, Step);
      Sprite_Refresh(ref ts.temp.sprites[i], ts.temp.sprite_Names[i], S);
    }
    else {
      Sprite_Refresh(ref ts.temp.sprites[i], ts.temp.sprite_Names[i], 0);
    }
    #endregion Flower
    #region Cup
    // Switch to layer 1 for the mug.
    Set(ref i, 1);
    ts._Set_Sprite_Name(_cup.sprite_Name.mug, i);
    #region Right
    // ScaleSetX with right or left sets the mug's facing from the Id's side. An id accepted by
    // neither side test skips the scale change.
    if (Term_Cup_Mug_Combine_Right(Id)) {
      ScaleSetX(ts.temp._objects[i], right);
    #endregion Right
    #region Left
    }
    else if (Term_Cup_Mug_Combine_Left(Id)) {
      ScaleSetX(ts.temp._objects[i], left);
    #endregion Left
    }
    Sprite_Refresh(ref ts.temp.sprites[i], ts.temp.sprite_Names[i], 0);
    #endregion Cup
    #endregion Objects
    // Because i is now 1, only the mug layer is coloured white; the flower or rose layer is not
    // recoloured here.
    ts._Sprite_Color(_Palette.white, i);
  }
  #endregion Set
  #endregion Combine
  #endregion _Cup_Mug
  #region _Cup_Tea
  /// <summary>
  /// Plain right, plain left and both hot tea cups. As with mugs, the plain right id comes from
  /// drink.cup and the plain left id from drink.hide.cup.
  /// </summary>
  public bool Term_Cup_Tea(int Id) {
    if (Id == _Tile.id.drink.cup.tea.white.right
    || Id == _Tile.id.drink.hide.cup.tea.white.left
    || Term_Cup_Tea_Hot(Id)
    ) { return true; }
    return false;
  }
  #region Right
  /// <summary>
  /// Right-facing tea cup, plain or hot, from the drink.cup branch.
  /// </summary>
  public bool Term_Cup_Tea_Right(int Id) {
    if (Id == _Tile.id.drink.cup.tea.white.right
    || Id == _Tile.id.drink.cup.tea.white.hot_Right
    ) { return true; }
    return false;
  }
  #endregion Right
  #region Left
  /// <summary>
  /// Left-facing tea cup, plain or hot, from the drink.hide.cup branch.
  /// </summary>
  public bool Term_Cup_Tea_Left(int Id) {
    if (Id == _Tile.id.drink.hide.cup.tea.white.left
    || Id == _Tile.id.drink.hide.cup.tea.white.hot_Left
    ) { return true; }
    return false;
  }
  #endregion Left
  #region Hot
  /// <summary>
  /// Only the two steaming tea ids. This routes an id to Cup_Tea_Hot in _Set.
  /// </summary>
  public bool Term_Cup_Tea_Hot(int Id) {
    if (Id == _Tile.id.drink.cup.tea.white.hot_Right
    || Id == _Tile.id.drink.hide.cup.tea.white.hot_Left
    ) { return true; }
    return false;
  }
  /// <summary>
  /// Same step mapping as Cup_Mug_Hot: step 4 becomes frame 2 and other steps pass through, using
  /// the shared ts.temp.step.
  /// </summary>
  private void Cup_Tea_Hot(
    Tiles[,,] Tiles, int Depth,
    int X, int Y, int I, int J, int Id
  ) {
    if (ts.animation.types[ts.animation._id.cup_Hot].step
    == 4
    ) { Set(ref ts.temp.step, 2); }
    else { Set(ref ts.temp.step,
    ts.animation.types[ts.animation._id.cup_Hot].step); }
    Cup_Tea_Hot_Set(Id, ts.temp.step);
  }
  /// <summary>
  /// Hot tea cup with the steam fixed at frame 1.
  /// </summary>
  public void Cup_Tea_Hot_Slot(int Id) {
    Cup_Tea_Hot_Set(Id, 1);
  }
  /// <summary>
  /// Same two layers as the hot mug, with two differences. The hot layer is offset 4 on Y instead
  /// of 5. Its name is written straight into ts.temp.sprite_Names instead of going through
  /// ts._Set_Sprite_Name.
  /// </summary>
  private void Cup_Tea_Hot_Set(int Id, int Step) {
    ts.Tile_Reset_Multi(Id, 2, string.Empty, false);
    #region Cup
    Set(ref ts.temp.sprite_Names[0], _cup.sprite_Name.hot);
    Set(ref ts.temp.sprite_Names[1], _cup.sprite_Name.tea);
    PosAddY(ts.temp._objects[0], 4);
    Sprite_Alpha(ref ts.temp.sprites[0], 0.5f);
    Sprite_Refresh(ref ts.temp.sprites[0], ts.temp.sprite_Names[0], Step);
    Sprite_Refresh(ref ts.temp.sprites[1], ts.temp.sprite_Names[1], 0);
    #endregion Cup
    ts._Sprite_Color(_Palette.white, 1);
  }
  #endregion Hot
  #region Combine
  /// <summary>
  /// Any tea combine id on either side; this routes an id to Cup_Tea_Combine in _Set.
  /// </summary>
  public bool Term_Cup_Tea_Combine(int Id) {
    if (Term_Cup_Tea_Combine_Right(Id)
    || Term_Cup_Tea_Combine_Left(Id)
    ) { return true; }
    return false;
  }
  #region Right
  /// <summary>
  /// Limit test on the tea _right ids, with the yellow single flower id and the white rose id
  /// passed as the limits.
  /// </summary>
  public bool Term_Cup_Tea_Combine_Right(int Id) {
    if (MyExtension.Inside_Equal(Id,
    _Tile.id.drink.hide.cup.tea.white._right.flower.single.yellow,
    _Tile.id.drink.hide.cup.tea.white._right.rose.white
    )) { return true; }
    return false;
  }
  #endregion Right
  #region Left
  /// <summary>
  /// The same limit test on the tea _left ids.
  /// </summary>
  public bool Term_Cup_Tea_Combine_Left(int Id) {
    if (MyExtension.Inside_Equal(Id,
    _Tile.id.drink.hide.cup.tea.white._left.flower.single.yellow,
    _Tile.id.drink.hide.cup.tea.white._left.rose.white
    )) { return true; }
    return false;
  }
  #endregion Left
  #region Flower
  /// <summary>
  /// Tea flower ids of every kind and colour on either side. Unlike the mug version, this one is
  /// public.
  /// </summary>
  public bool Term_Cup_Tea_Combine_Flower(int Id) {
    if (Term_Cup_Tea_Combine_Flower_Single(Id)
    || Term_Cup_Tea_Combine_Flower_Step_2(Id)
    || Term_Cup_Tea_Combine_Flower_Step_1(Id)
    ) { return true; }
    return false;
  }
  #region Single
  /// <summary>
  /// Single tea flowers in the five colours, each colour matched on both sides.
  /// </summary>
  public bool Term_Cup_Tea_Combine_Flower_Single(int Id) {
    if (Term_Cup_Tea_Combine_Flower_Single_Yellow(Id)
    || Term_Cup_Tea_Combine_Flower_Single_White(Id)
    || Term_Cup_Tea_Combine_Flower_Single_Red(Id)
    || Term_Cup_Tea_Combine_Flower_Single_Green(Id)
    || Term_Cup_Tea_Combine_Flower_Single_Blue(Id)
    ) { return true; }
    return false;
  }
  #region Yellow
  /// <summary>
  /// As with mugs, each tea colour test accepts the id from both the _right and _left branches.
  /// </summary>
  public bool Term_Cup_Tea_Combine_Flower_Single_Yellow(int Id) {
    if (Id == _Tile.id.drink.hide.cup.tea.white._right.flower.single.yellow
     || Id == _Tile.id.drink.hide.cup.tea.white._left.flower.single.yellow
    ) { return true; }
    return false;
  }
  #endregion Yellow
  #region White
  public bool Term_Cup_Tea_Combine_Flower_Single_White(int Id) {
    if (Id == _Tile.id.drink.hide.cup.tea.white._right.flower.single.white
     || Id == _Tile.id.drink.hide.cup.tea.white._left.flower.single.white
    ) { return true; }
    return false;
  }
  #endregion White
  #region Red
  public bool Term_Cup_Tea_Combine_Flower_Single_Red(int Id) {
    if (Id == _Tile.id.drink.hide.cup.tea.white._right.flower.single.red
     || Id == _Tile.id.drink.hide.cup.tea.white._left.flower.single.red
    ) { return true; }
    return false;
  }
  #endregion Red
  #region Green
  public bool Term_Cup_Tea_Combine_Flower_Single_Green(int Id) {
    if (Id == _Tile.id.drink.hide.cup.tea.white._right.flower.single.green
     || Id == _Tile.id.drink.hide.cup.tea.white._left.flower.single.green
    ) { return true; }
    return false;
  }
  #endregion Green
  #region Blue
  public bool Term_Cup_Tea_Combine_Flower_Single_Blue(int Id) {
    if (Id == _Tile.id.drink.hide.cup.tea.white._right.flower.single.blue
     || Id == _Tile.id.drink.hide.cup.tea.white._left.flower.single.blue
    ) { return true; }
    return false;
  }
  #endregion Blue
  #endregion Single
  #region Step
  /// <summary>
  /// Step 2 tea flowers in the five colours.
  /// </summary>
  bool Term_Cup_Tea_Combine_Flower_Step_2(int Id) {
    if (Term_Cup_Tea_Combine_Flower_Step_2_Yellow(Id)
    || Term_Cup_Tea_Combine_Flower_Step_2_White(Id)
    || Term_Cup_Tea_Combine_Flower_Step_2_Red(Id)
    || Term_Cup_Tea_Combine_Flower_Step_2_Green(Id)
    || Term_Cup_Tea_Combine_Flower_Step_2_Blue(Id)
    ) { return true; }
    return false;
  }
  #region Yellow
  public bool Term_Cup_Tea_Combine_Flower_Step_2_Yellow(int Id) {
    if (Id == _Tile.id.drink.hide.cup.tea.white._right.flower.step_2.yellow
     || Id == _Tile.id.drink.hide.cup.tea.white._left.flower.step_2.yellow
    ) { return true; }
    return false;
  }
  #endregion Yellow
  #region White
  public bool Term_Cup_Tea_Combine_Flower_Step_2_White(int Id) {
    if (Id == _Tile.id.drink.hide.cup.tea.white._right.flower.step_2.white
     || Id == _Tile.id.drink.hide.cup.tea.white._left.flower.step_2.white
    ) { return true; }
    return false;
  }
  #endregion White
  #region Red
  public bool Term_Cup_Tea_Combine_Flower_Step_2_Red(int Id) {
    if (Id == _Tile.id.drink.hide.cup.tea.white._right.flower.step_2.red
     || Id == _Tile.id.drink.hide.cup.tea.white._left.flower.step_2.red
    ) { return true; }
    return false;
  }
  #endregion Red
  #region Green
  public bool Term_Cup_Tea_Combine_Flower_Step_2_Green(int Id) {
    if (Id == _Tile.id.drink.hide.cup.tea.white._right.flower.step_2.green
     || Id == _Tile.id.drink.hide.cup.tea.white._left.flower.step_2.green
    ) { return true; }
    return false;
  }
  #endregion Green
  #region Blue
  public bool Term_Cup_Tea_Combine_Flower_Step_2_Blue(int Id) {
    if (Id == _Tile.id.drink.hide.cup.tea.white._right.flower.step_2.blue
     || Id == _Tile.id.drink.hide.cup.tea.white._left.flower.step_2.blue
    ) { return true; }
    return false;
  }
  #endregion Blue
  /// <summary>
  /// Step 1 tea flowers in the five colours.
  /// </summary>
  bool Term_Cup_Tea_Combine_Flower_Step_1(int Id) {
    if (Term_Cup_Tea_Combine_Flower_Step_1_Yellow(Id)
    || Term_Cup_Tea_Combine_Flower_Step_1_White(Id)
    || Term_Cup_Tea_Combine_Flower_Step_1_Red(Id)
    || Term_Cup_Tea_Combine_Flower_Step_1_Green(Id)
    || Term_Cup_Tea_Combine_Flower_Step_1_Blue(Id)
    ) { return true; }
    return false;
  }
  #region Yellow
  public bool Term_Cup_Tea_Combine_Flower_Step_1_Yellow(int Id) {
    if (Id == _Tile.id.drink.hide.cup.tea.white._right.flower.step_1.yellow
     || Id == _Tile.id.drink.hide.cup.tea.white._left.flower.step_1.yellow
    ) { return true; }
    return false;
  }
  #endregion Yellow
  #region White
  public bool Term_Cup_Tea_Combine_Flower_Step_1_White(int Id) {
    if (Id == _Tile.id.drink.hide.cup.tea.white._right.flower.step_1.white
     || Id == _Tile.id.drink.hide.cup.tea.white._left.flower.step_1.white
    ) { return true; }
    return false;
  }
  #endregion White
  #region Red
  public bool Term_Cup_Tea_Combine_Flower_Step_1_Red(int Id) {
    if (Id == _Tile.id.drink.hide.cup.tea.white._right.flower.step_1.red
     || Id == _Tile.id.drink.hide.cup.tea.white._left.flower.step_1.red
    ) { return true; }
    return false;
  }
  #endregion Red
  #region Green
  public bool Term_Cup_Tea_Combine_Flower_Step_1_Green(int Id) {
    if (Id == _Tile.id.drink.hide.cup.tea.white._right.flower.step_1.green
     || Id == _Tile.id.drink.hide.cup.tea.white._left.flower.step_1.green
    ) { return true; }
    return false;
  }
  #endregion Green
  #region Blue
  public bool Term_Cup_Tea_Combine_Flower_Step_1_Blue(int Id) {
    if (Id == _Tile.id.drink.hide.cup.tea.white._right.flower.step_1.blue
     || Id == _Tile.id.drink.hide.cup.tea.white._left.flower.step_1.blue
    ) { return true; }
    return false;
  }
  #endregion Blue
  #endregion Step
  #endregion Flower
  #region Rose
  /// <summary>
  /// The four tea rose colours on either side.
  /// </summary>
  bool Term_Cup_Tea_Combine_Rose(int Id) {
    if (Term_Cup_Tea_Combine_Rose_Red(Id)
    || Term_Cup_Tea_Combine_Rose_Pink(Id)
    || Term_Cup_Tea_Combine_Rose_Yellow(Id)
    || Term_Cup_Tea_Combine_Rose_White(Id)
    ) { return true; }
    return false;
  }
  #region Red
  public bool Term_Cup_Tea_Combine_Rose_Red(int Id) {
    if (Id == _Tile.id.drink.hide.cup.tea.white._right.rose.red
    || Id == _Tile.id.drink.hide.cup.tea.white._left.rose.red
    ) { return true; }
    return false;
  }
  #endregion Red
  #region Pink
  public bool Term_Cup_Tea_Combine_Rose_Pink(int Id) {
    if (Id == _Tile.id.drink.hide.cup.tea.white._right.rose.pink
    || Id == _Tile.id.drink.hide.cup.tea.white._left.rose.pink
    ) { return true; }
    return false;
  }
  #endregion Pink
  #region Yellow
  public bool Term_Cup_Tea_Combine_Rose_Yellow(int Id) {
    if (Id == _Tile.id.drink.hide.cup.tea.white._right.rose.yellow
    || Id == _Tile.id.drink.hide.cup.tea.white._left.rose.yellow
    ) { return true; }
    return false;
  }
  #endregion Yellow
  #region White
  public bool Term_Cup_Tea_Combine_Rose_White(int Id) {
    if (Id == _Tile.id.drink.hide.cup.tea.white._right.rose.white
    || Id == _Tile.id.drink.hide.cup.tea.white._left.rose.white
    ) { return true; }
    return false;
  }
  #endregion White
  #endregion Rose
  /// <summary>
  /// Feeds the flower animation step and the tile's X and Y to Cup_Tea_Combine_Set, in the same way
  /// Cup_Mug_Combine feeds the mug builder.
  /// </summary>
  private void Cup_Tea_Combine(
    Tiles[,,] Tiles, int Depth,
    int X, int Y, int I, int J, int Id
  ) {
    Cup_Tea_Combine_Set(Id,
    ts.animation.types[ts.animation._id.flower].step, X, Y);
  }
  #endregion Combine
  #endregion _Cup_Tea
}
