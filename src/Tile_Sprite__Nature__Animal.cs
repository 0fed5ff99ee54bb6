/// <summary>
/// Builds layered animal tile sprites for sparrows, fish, turtles and crabs through the shared
/// Tile_Sprite__Manager held in ts. Each animal pairs a Term_ predicate with a render method. The
/// predicate tests whether a tile id belongs to that animal, either by an id range or by exact
/// matches, and the caller should reach the render method only for ids it accepts. A render method
/// resets the tile to a fixed number of sprite layers under a base sprite name, then appends name
/// suffixes per layer index. It then calls _Sprites_Refresh(0), and only after that assigns colors
/// per layer from _Palette. Color choice is an if-else chain on the id, so the first matching
/// branch wins and an id matching none gets no color call for that layer.
/// </summary>
public class Tile_Sprite__Nature__Animal : MyBehaviour
{
    public Manager mag;
    /// <summary>
    /// Every render method sends its reset, name, refresh and color calls through this manager, so
    /// it must be assigned before any of them runs.
    /// </summary>
    public Tile_Sprite__Manager ts;


    public _Sparrow _sparrow = new _Sparrow();
    /// <summary>
    /// Holds only the base sprite name; Sparrow appends the per-layer suffixes to it through
    /// ts._String_Add.
    /// </summary>
    public class _Sparrow
    {
        public readonly string sprite_Name = "Objects_Slot_Sparrow";
    }
    public bool Term_Sparrow(int Id)
    {
        // Passes sparrow.brown and sparrow.black as the two bounds of Inside_Equal, so every
        // sparrow color id is expected to lie between those two.
        if (MyExtension.Inside_Equal(Id, _Tile.id.nature.animal.sparrow.brown, _Tile.id.nature.animal.sparrow.black))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Call only for ids accepted by Term_Sparrow. Builds three layers: body back at 0, body front
    /// at 1 and front at 2. Only layers 0 and 2 get colors, and layer 1 is never colored here.
    /// Example: Id == sparrow.purple reaches the purple branch, so layer 0 gets _purple.b._2 and
    /// _purple.b._0_5, and then layer 2 gets white.
    /// </summary>
    public void Sparrow(int Id)
    {
        // The 3 is the layer count, matching indices 0 to 2 used below.
        ts.Tile_Reset_Multi(Id, 3, _sparrow.sprite_Name, false);

        ts._String_Add(str_Body + str_Back, 0);
        ts._String_Add(str_Body + str_Front, 1);
        ts._String_Add(str_Front, 2);
        // Every suffix is added before this refresh and every color call follows it; a new layer
        // should keep that order.
        ts._Sprites_Refresh(0);

        // Layer 0 takes two palette entries per color. Purple and pink use the _2/_0_5 pair and
        // the two greys use _grey entries, while every other color uses _3/_1. An id inside the
        // Term_Sparrow range that matches no branch gets no layer-0 color call.
        if (Id == _Tile.id.nature.animal.sparrow.brown)
        {
            ts._Sprite_Color(_Palette._brown.b._3, _Palette._brown.b._1, 0);
        }
        else if (Id == _Tile.id.nature.animal.sparrow.red)
        {
            ts._Sprite_Color(_Palette._red._3, _Palette._red._1, 0);
        }
        else if (Id == _Tile.id.nature.animal.sparrow.orange_A)
        {
            ts._Sprite_Color(_Palette._orange.a._3, _Palette._orange.a._1, 0);
        }
        else if (Id == _Tile.id.nature.animal.sparrow.orange_B)
        {
            ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._1, 0);
        }
        else if (Id == _Tile.id.nature.animal.sparrow.green)
        {
            ts._Sprite_Color(_Palette._green.b._3, _Palette._green.b._1, 0);
        }
        else if (Id == _Tile.id.nature.animal.sparrow.greenblue)
        {
            ts._Sprite_Color(_Palette._greenblue._3, _Palette._greenblue._1, 0);
        }
        else if (Id == _Tile.id.nature.animal.sparrow.blue)
        {
            ts._Sprite_Color(_Palette._blue.b._3, _Palette._blue.b._1, 0);
        }
        else if (Id == _Tile.id.nature.animal.sparrow.purple)
        {
            ts._Sprite_Color(_Palette._purple.b._2, _Palette._purple.b._0_5, 0);
        }
        else if (Id == _Tile.id.nature.animal.sparrow.pink)
        {
            ts._Sprite_Color(_Palette._pink.b._2, _Palette._pink.b._0_5, 0);
        }
        else if (Id == _Tile.id.nature.animal.sparrow.grey)
        {
            ts._Sprite_Color(_Palette._grey._60, _Palette._grey._30, 0);
        }
        else if (Id == _Tile.id.nature.animal.sparrow.black)
        {
            ts._Sprite_Color(_Palette._grey._80, _Palette._grey._50, 0);
        }

        // Layer 2 is set to white for every id, after the layer-0 chain.
        ts._Sprite_Color(_Palette.white, 2);
    }


    public _Fish _fish = new _Fish();
    public class _Fish
    {
        public readonly string sprite_Name = "Objects_Slot_Fish";
    }
    /// <summary>
    /// True when Id falls in either the small or the middle fish range; Fish depends on one of
    /// these two being true to pick its sprite name.
    /// </summary>
    public bool Term_Fish(int Id)
    {
        if (Term_Fish_Small(Id) || Term_Fish_Middle(Id))
        {
            return true;
        }
        return false;
    }
    public bool Term_Fish_Small(int Id)
    {
        // Both size ranges run from red to black, which lets each color predicate below pair one
        // small id with one middle id.
        if (MyExtension.Inside_Equal(Id, _Tile.id.nature.animal.fish.small.red, _Tile.id.nature.animal.fish.small.black))
        {
            return true;
        }
        return false;
    }
    public bool Term_Fish_Middle(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.nature.animal.fish.middle.red, _Tile.id.nature.animal.fish.middle.black))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Each color predicate matches the small and the middle id of one color, so both sizes get the
    /// same palette pair in Fish.
    /// </summary>
    private bool Term_Fish_Color_Red(int Id)
    {
        if (Id == _Tile.id.nature.animal.fish.small.red || Id == _Tile.id.nature.animal.fish.middle.red)
        {
            return true;
        }
        return false;
    }
    private bool Term_Fish_Color_Orange(int Id)
    {
        if (Id == _Tile.id.nature.animal.fish.small.orange || Id == _Tile.id.nature.animal.fish.middle.orange)
        {
            return true;
        }
        return false;
    }
    private bool Term_Fish_Color_Yellow(int Id)
    {
        if (Id == _Tile.id.nature.animal.fish.small.yellow || Id == _Tile.id.nature.animal.fish.middle.yellow)
        {
            return true;
        }
        return false;
    }
    private bool Term_Fish_Color_Green_A(int Id)
    {
        if (Id == _Tile.id.nature.animal.fish.small.green_A || Id == _Tile.id.nature.animal.fish.middle.green_A)
        {
            return true;
        }
        return false;
    }
    private bool Term_Fish_Color_Green_B(int Id)
    {
        if (Id == _Tile.id.nature.animal.fish.small.green_B || Id == _Tile.id.nature.animal.fish.middle.green_B)
        {
            return true;
        }
        return false;
    }
    private bool Term_Fish_Color_Greenblue(int Id)
    {
        if (Id == _Tile.id.nature.animal.fish.small.greenblue || Id == _Tile.id.nature.animal.fish.middle.greenblue)
        {
            return true;
        }
        return false;
    }
    private bool Term_Fish_Color_Blue_A(int Id)
    {
        if (Id == _Tile.id.nature.animal.fish.small.blue_A || Id == _Tile.id.nature.animal.fish.middle.blue_A)
        {
            return true;
        }
        return false;
    }
    private bool Term_Fish_Color_Blue_B(int Id)
    {
        if (Id == _Tile.id.nature.animal.fish.small.blue_B || Id == _Tile.id.nature.animal.fish.middle.blue_B)
        {
            return true;
        }
        return false;
    }
    private bool Term_Fish_Color_Purple(int Id)
    {
        if (Id == _Tile.id.nature.animal.fish.small.purple || Id == _Tile.id.nature.animal.fish.middle.purple)
        {
            return true;
        }
        return false;
    }
    private bool Term_Fish_Color_Pink(int Id)
    {
        if (Id == _Tile.id.nature.animal.fish.small.pink || Id == _Tile.id.nature.animal.fish.middle.pink)
        {
            return true;
        }
        return false;
    }
    private bool Term_Fish_Color_Brown_B(int Id)
    {
        if (Id == _Tile.id.nature.animal.fish.small.brown_B || Id == _Tile.id.nature.animal.fish.middle.brown_B)
        {
            return true;
        }
        return false;
    }
    private bool Term_Fish_Color_White(int Id)
    {
        if (Id == _Tile.id.nature.animal.fish.small.white || Id == _Tile.id.nature.animal.fish.middle.white)
        {
            return true;
        }
        return false;
    }
    private bool Term_Fish_Color_Grey(int Id)
    {
        if (Id == _Tile.id.nature.animal.fish.small.grey || Id == _Tile.id.nature.animal.fish.middle.grey)
        {
            return true;
        }
        return false;
    }
    private bool Term_Fish_Color_Black(int Id)
    {
        if (Id == _Tile.id.nature.animal.fish.small.black || Id == _Tile.id.nature.animal.fish.middle.black)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Call only for ids accepted by Term_Fish. For any other id neither branch below runs and the
    /// tile is not reset, but the suffix and color calls still go to ts. Example: Id ==
    /// fish.small.red picks the base name plus str_Small, then the red predicate gives layer 0
    /// _red._2_5 and _red._1.
    /// </summary>
    public void Fish(int Id)
    {
        // Size decides the sprite name: small ids append str_Small and middle ids append
        // str_Middle to the shared fish base name.
        if (Term_Fish_Small(Id))
        {
            ts.Tile_Reset_Multi(Id, 3, _fish.sprite_Name + str_Small, false);
        }
        else if (Term_Fish_Middle(Id))
        {
            ts.Tile_Reset_Multi(Id, 3, _fish.sprite_Name + str_Middle, false);
        }

        ts._String_Add(str_Body + str_Back, 0);
        ts._String_Add(str_Body + str_Front, 1);
        // Layer 2 is the eyes, the only layer besides 0 that gets a color.
        ts._String_Add(str_Eyes, 2);
        ts._Sprites_Refresh(0);

        // Several fish colors borrow from a neighbouring palette. Orange mixes _orange.a._2 with
        // _orange.b._1, yellow pairs _orange.b._2 with _yellow._3, and white pairs _grey._15 with
        // _Palette.white.
        if (Term_Fish_Color_Red(Id))
        {
            ts._Sprite_Color(_Palette._red._2_5, _Palette._red._1, 0);
        }
        else if (Term_Fish_Color_Orange(Id))
        {
            ts._Sprite_Color(_Palette._orange.a._2, _Palette._orange.b._1, 0);
        }
        else if (Term_Fish_Color_Yellow(Id))
        {
            ts._Sprite_Color(_Palette._orange.b._2, _Palette._yellow._3, 0);
        }
        else if (Term_Fish_Color_Green_A(Id))
        {
            ts._Sprite_Color(_Palette._green.a._3, _Palette._green.a._1, 0);
        }
        else if (Term_Fish_Color_Green_B(Id))
        {
            ts._Sprite_Color(_Palette._green.b._3, _Palette._green.b._2, 0);
        }
        else if (Term_Fish_Color_Greenblue(Id))
        {
            ts._Sprite_Color(_Palette._greenblue._3, _Palette._greenblue._1, 0);
        }
        else if (Term_Fish_Color_Blue_A(Id))
        {
            ts._Sprite_Color(_Palette._blue.a._2, _Palette._blue.a._1, 0);
        }
        else if (Term_Fish_Color_Blue_B(Id))
        {
            ts._Sprite_Color(_Palette._blue.b._2_5, _Palette._blue.b._1, 0);
        }
        else if (Term_Fish_Color_Purple(Id))
        {
            ts._Sprite_Color(_Palette._purple.b._2, _Palette._purple.b._1, 0);
        }
        else if (Term_Fish_Color_Pink(Id))
        {
            ts._Sprite_Color(_Palette._pink.b._2, _Palette._pink.b._1, 0);
        }
        else if (Term_Fish_Color_Brown_B(Id))
        {
            ts._Sprite_Color(_Palette._brown.b._2_5, _Palette._brown.b._1, 0);
        }
        else if (Term_Fish_Color_White(Id))
        {
            ts._Sprite_Color(_Palette._grey._15, _Palette.white, 0);
        }
        else if (Term_Fish_Color_Grey(Id))
        {
            ts._Sprite_Color(_Palette._grey._50, _Palette._grey._30, 0);
        }
        else if (Term_Fish_Color_Black(Id))
        {
            ts._Sprite_Color(_Palette._grey._70, _Palette._grey._50, 0);
        }

        // Eyes are white for every fish.
        ts._Sprite_Color(_Palette.white, 2);
    }


    public _Turtle _turtle = new _Turtle();
    public class _Turtle
    {
        public readonly string sprite_Name = "Objects_Slot_Turtle";
    }
    public bool Term_Turtle(int Id)
    {
        // Turtle ids name the body group, then the shell top color, then the shell bottom color
        // after the double underscore. The predicates below test each of these three parts
        // separately, and this one accepts the whole range from green_A.brown_B__Brown_B to
        // grey.grey__Grey.
        if (MyExtension.Inside_Equal(Id, _Tile.id.nature.animal.turtle.green_A.brown_B__Brown_B, _Tile.id.nature.animal.turtle.grey.grey__Grey))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The body predicates use one Inside_Equal range per body group, except grey, which is a
    /// single id. They choose the layer-0 sprite name, not a color.
    /// </summary>
    private bool Term_Turtle_Color_Body_Green_A(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.nature.animal.turtle.green_A.brown_B__Brown_B, _Tile.id.nature.animal.turtle.green_A.green_B__Brown_B))
        {
            return true;
        }
        return false;
    }
    private bool Term_Turtle_Color_Body_Brown_A(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.nature.animal.turtle.brown_A.brown_B__Brown_B, _Tile.id.nature.animal.turtle.brown_A.green_B__Brown_B))
        {
            return true;
        }
        return false;
    }
    private bool Term_Turtle_Color_Body_Skin(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.nature.animal.turtle.skin.green_B__Brown_B, _Tile.id.nature.animal.turtle.skin.pink__Brown_B))
        {
            return true;
        }
        return false;
    }
    private bool Term_Turtle_Color_Body_Grey(int Id)
    {
        if (Id == _Tile.id.nature.animal.turtle.grey.grey__Grey)
        {
            return true;
        }
        return false;
    }
    private bool Term_Turtle_Color_Shell_Bottom_Brown_B(int Id)
    {
        // Covers every listed id ending in __Brown_B across the green_A, brown_A and skin groups.
        if (Id == _Tile.id.nature.animal.turtle.green_A.brown_B__Brown_B ||
            Id == _Tile.id.nature.animal.turtle.green_A.green_B__Brown_B ||
            Id == _Tile.id.nature.animal.turtle.brown_A.brown_B__Brown_B ||
            Id == _Tile.id.nature.animal.turtle.brown_A.green_B__Brown_B ||
            Id == _Tile.id.nature.animal.turtle.skin.green_B__Brown_B ||
            Id == _Tile.id.nature.animal.turtle.skin.red__Brown_B ||
            Id == _Tile.id.nature.animal.turtle.skin.orange__Brown_B ||
            Id == _Tile.id.nature.animal.turtle.skin.yellow__Brown_B ||
            Id == _Tile.id.nature.animal.turtle.skin.blue__Brown_B ||
            Id == _Tile.id.nature.animal.turtle.skin.purple__Brown_B ||
            Id == _Tile.id.nature.animal.turtle.skin.pink__Brown_B)
        {
            return true;
        }
        return false;
    }
    private bool Term_Turtle_Color_Shell_Bottom_Brown_A(int Id)
    {
        // This predicate and Shell_Top_Brown_A test the same two ids, so a turtle with a brown_A
        // bottom always has a brown_A top.
        if (Id == _Tile.id.nature.animal.turtle.green_A.brown_A__Brown_A ||
            Id == _Tile.id.nature.animal.turtle.brown_A.brown_A__Brown_A)
        {
            return true;
        }
        return false;
    }
    private bool Term_Turtle_Color_Shell_Bottom_Grey(int Id)
    {
        // grey.grey__Grey is also matched by the grey body and shell top predicates, so that one
        // id makes all three parts grey.
        if (Id == _Tile.id.nature.animal.turtle.grey.grey__Grey)
        {
            return true;
        }
        return false;
    }
    private bool Term_Turtle_Color_Shell_Top_Brown_B(int Id)
    {
        if (Id == _Tile.id.nature.animal.turtle.green_A.brown_B__Brown_B ||
            Id == _Tile.id.nature.animal.turtle.brown_A.brown_B__Brown_B)
        {
            return true;
        }
        return false;
    }
    private bool Term_Turtle_Color_Shell_Top_Brown_A(int Id)
    {
        if (Id == _Tile.id.nature.animal.turtle.green_A.brown_A__Brown_A ||
            Id == _Tile.id.nature.animal.turtle.brown_A.brown_A__Brown_A)
        {
            return true;
        }
        return false;
    }
    private bool Term_Turtle_Color_Shell_Top_Green_B(int Id)
    {
        // A green_B shell top occurs in all three non-grey body groups, while the single-color
        // tops red through pink exist only in the skin group.
        if (Id == _Tile.id.nature.animal.turtle.green_A.green_B__Brown_B ||
            Id == _Tile.id.nature.animal.turtle.brown_A.green_B__Brown_B ||
            Id == _Tile.id.nature.animal.turtle.skin.green_B__Brown_B)
        {
            return true;
        }
        return false;
    }
    private bool Term_Turtle_Color_Shell_Top_Red(int Id)
    {
        if (Id == _Tile.id.nature.animal.turtle.skin.red__Brown_B)
        {
            return true;
        }
        return false;
    }
    private bool Term_Turtle_Color_Shell_Top_Orange(int Id)
    {
        if (Id == _Tile.id.nature.animal.turtle.skin.orange__Brown_B)
        {
            return true;
        }
        return false;
    }
    private bool Term_Turtle_Color_Shell_Top_Yellow(int Id)
    {
        if (Id == _Tile.id.nature.animal.turtle.skin.yellow__Brown_B)
        {
            return true;
        }
        return false;
    }
    private bool Term_Turtle_Color_Shell_Top_Blue(int Id)
    {
        if (Id == _Tile.id.nature.animal.turtle.skin.blue__Brown_B)
        {
            return true;
        }
        return false;
    }
    private bool Term_Turtle_Color_Shell_Top_Purple(int Id)
    {
        if (Id == _Tile.id.nature.animal.turtle.skin.purple__Brown_B)
        {
            return true;
        }
        return false;
    }
    private bool Term_Turtle_Color_Shell_Top_Pink(int Id)
    {
        if (Id == _Tile.id.nature.animal.turtle.skin.pink__Brown_B)
        {
            return true;
        }
        return false;
    }
    private bool Term_Turtle_Color_Shell_Top_Grey(int Id)
    {
        if (Id == _Tile.id.nature.animal.turtle.grey.grey__Grey)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Builds four layers: body at 0, shell bottom at 1, shell top back at 2 and shell top front at
    /// 3. Layer 3 gets no color call. Example: Id == skin.pink__Brown_B matches the bottom Brown_B
    /// list and the top pink check, so layer 1 gets _brown.b._2 and layer 2 gets _pink.a._3 and
    /// _pink.a._2.
    /// </summary>
    public void Turtle(int Id)
    {
        ts.Tile_Reset_Multi(Id, 4, _turtle.sprite_Name, false);

        // Layer 0's suffix comes from two _String_Add calls on the same index: the body part
        // first, then the body group chosen below. If no body predicate matches, only str_Body is
        // added.
        ts._String_Add(str_Body, 0);
        if (Term_Turtle_Color_Body_Green_A(Id))
        {
            // The green_A body group picks the sprite with the Green and A suffix.
            ts._String_Add(str_Green + str_A, 0);

        }
        else if (Term_Turtle_Color_Body_Brown_A(Id))
        {
            ts._String_Add(str_Brown + str_A, 0);
        }
        else if (Term_Turtle_Color_Body_Skin(Id))
        {
            ts._String_Add(str_Skin, 0);
        }
        else if (Term_Turtle_Color_Body_Grey(Id))
        {
            ts._String_Add(str_Grey, 0);
        }
        ts._String_Add(str_Shell + str_Bottom, 1);
        ts._String_Add(str_Shell + str_Top + str_Back, 2);
        ts._String_Add(str_Shell + str_Top + str_Front, 3);
        ts._Sprites_Refresh(0);

        // The body's look comes from the sprite picked by name, and the layer itself is given
        // white.
        ts._Sprite_Color(_Palette.white, 0);

        // s holds the layer index for the color calls that follow. The bottom chain passes one
        // color per call, unlike the two-color top chain.
        int s = 1;
        if (Term_Turtle_Color_Shell_Bottom_Brown_B(Id))
        {
            ts._Sprite_Color(_Palette._brown.b._2, s);
        }
        else if (Term_Turtle_Color_Shell_Bottom_Brown_A(Id))
        {
            ts._Sprite_Color(_Palette._brown.a._2, s);
        }
        else if (Term_Turtle_Color_Shell_Bottom_Grey(Id))
        {
            ts._Sprite_Color(_Palette._grey._60, s);
        }

        // Set receives s by reference with 2, so the shell-top chain targets the shell top back
        // layer.
        Set(ref s, 2);
        if (Term_Turtle_Color_Shell_Top_Brown_B(Id))
        {
            ts._Sprite_Color(_Palette._brown.b._4, _Palette._brown.b._3, s);
        }
        else if (Term_Turtle_Color_Shell_Top_Brown_A(Id))
        {
            ts._Sprite_Color(_Palette._brown.a._4, _Palette._brown.a._3, s);
        }
        else if (Term_Turtle_Color_Shell_Top_Green_B(Id))
        {
            ts._Sprite_Color(_Palette._green.b._4, _Palette._green.b._3, s);
        }
        else if (Term_Turtle_Color_Shell_Top_Red(Id))
        {
            ts._Sprite_Color(_Palette._red._3, _Palette._red._2, s);
        }
        else if (Term_Turtle_Color_Shell_Top_Orange(Id))
        {
            ts._Sprite_Color(_Palette._orange.a._3, _Palette._orange.a._2, s);
        }
        else if (Term_Turtle_Color_Shell_Top_Yellow(Id))
        {
            // The yellow top pairs _orange.b._3 with _yellow._3, the same pair Crab uses for
            // yellow.
            ts._Sprite_Color(_Palette._orange.b._3, _Palette._yellow._3, s);
        }
        else if (Term_Turtle_Color_Shell_Top_Blue(Id))
        {
            ts._Sprite_Color(_Palette._blue.a._4, _Palette._blue.a._3, s);
        }
        else if (Term_Turtle_Color_Shell_Top_Purple(Id))
        {
            ts._Sprite_Color(_Palette._purple.b._3, _Palette._purple.b._2, s);
        }
        else if (Term_Turtle_Color_Shell_Top_Pink(Id))
        {
            ts._Sprite_Color(_Palette._pink.a._3, _Palette._pink.a._2, s);
        }
        else if (Term_Turtle_Color_Shell_Top_Grey(Id))
        {
            ts._Sprite_Color(_Palette._grey._75, _Palette._grey._60, s);
        }
    }


    public _Crab _crab = new _Crab();
    public class _Crab
    {
        public readonly string sprite_Name = "Objects_Slot_Crab";
    }
    public bool Term_Crab(int Id)
    {
        // Passes crab.orange_A and crab.black as the Inside_Equal bounds, so every crab color id
        // is expected between them.
        if (MyExtension.Inside_Equal(Id, _Tile.id.nature.animal.crab.orange_A, _Tile.id.nature.animal.crab.black))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Follows the same three-layer pattern as Sparrow, with eyes at layer 2. Body back gets two
    /// colors, body front none and eyes white. Example: Id == crab.red gives layer 0 _red._4 and
    /// _Palette.red.
    /// </summary>
    public void Crab(int Id)
    {
        ts.Tile_Reset_Multi(Id, 3, _crab.sprite_Name, false);

        ts._String_Add(str_Body + str_Back, 0);
        ts._String_Add(str_Body + str_Front, 1);
        ts._String_Add(str_Eyes, 2);
        ts._Sprites_Refresh(0);

        if (Id == _Tile.id.nature.animal.crab.orange_A)
        {
            ts._Sprite_Color(_Palette._orange.a._4, _Palette._orange.a._3, 0);
        }
        else if (Id == _Tile.id.nature.animal.crab.red)
        {
            ts._Sprite_Color(_Palette._red._4, _Palette.red, 0);
        }
        else if (Id == _Tile.id.nature.animal.crab.orange_B)
        {
            ts._Sprite_Color(_Palette._orange.b._4, _Palette._orange.b._3, 0);
        }
        else if (Id == _Tile.id.nature.animal.crab.yellow)
        {
            ts._Sprite_Color(_Palette._orange.b._3, _Palette._yellow._3, 0);
        }
        else if (Id == _Tile.id.nature.animal.crab.green_A)
        {
            ts._Sprite_Color(_Palette._green.a._4, _Palette._green.a._3, 0);
        }
        else if (Id == _Tile.id.nature.animal.crab.green_B)
        {
            ts._Sprite_Color(_Palette._green.b._4, _Palette._green.b._3, 0);
        }
        else if (Id == _Tile.id.nature.animal.crab.greenblue)
        {
            ts._Sprite_Color(_Palette._greenblue._4, _Palette._greenblue._3, 0);
        }
        else if (Id == _Tile.id.nature.animal.crab.blue)
        {
            // Blue and purple use a _3/_2_25 pair and pink uses _2_75/_2, while most other colors
            // step from _4 to _3 or from _3 to _2.
            ts._Sprite_Color(_Palette._blue.b._3, _Palette._blue.b._2_25, 0);
        }
        else if (Id == _Tile.id.nature.animal.crab.purple)
        {
            ts._Sprite_Color(_Palette._purple.b._3, _Palette._purple.b._2_25, 0);
        }
        else if (Id == _Tile.id.nature.animal.crab.pink)
        {
            ts._Sprite_Color(_Palette._pink.b._2_75, _Palette._pink.b._2, 0);
        }
        else if (Id == _Tile.id.nature.animal.crab.brown_A)
        {
            ts._Sprite_Color(_Palette._brown.a._3, _Palette._brown.a._2, 0);
        }
        else if (Id == _Tile.id.nature.animal.crab.brown_B)
        {
            ts._Sprite_Color(_Palette._brown.b._3, _Palette._brown.b._2, 0);
        }
        else if (Id == _Tile.id.nature.animal.crab.white)
        {
            // The white crab pairs _grey._30 with _Palette.white, and black uses _grey._85 with
            // _grey._75.
            ts._Sprite_Color(_Palette._grey._30, _Palette.white, 0);
        }
        else if (Id == _Tile.id.nature.animal.crab.black)
        {
            ts._Sprite_Color(_Palette._grey._85, _Palette._grey._75, 0);
        }

        // Eyes are white for every crab, whichever branch ran.
        ts._Sprite_Color(_Palette.white, 2);
    }
}
