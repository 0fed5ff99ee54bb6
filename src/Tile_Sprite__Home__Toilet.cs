/*
 * Picks sprites for toilet furniture tiles: closestools, cupboards, washers and exhaust fans. _Set
 * tests the id against each kind in turn and falls back to a plain refresh of sprite 0. Each kind
 * then writes names, frames, colours and transforms into ts.temp through the shared sprite
 * manager. Closestool and washer frames come from the tile's own state or toggle, while the fan
 * follows the shared gear animation step. Roll paper and potty have id tests only.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Tile_Sprite__Home__Toilet : MyBehaviour
{
    public Manager mag;
    public Tile_Sprite__Manager ts;
    public _Closestool _closestool = new _Closestool();
    public _Cupboard _cupboard = new _Cupboard();
    public _Washer _washer = new _Washer();

    #region Master

    public void _Set(Tile__Manager.Tiles[ , , ] Tiles,
                     int Depth,
                     int X,
                     int Y,
                     int I,
                     int J,
                     int Id)
    {
        if (Term_Closestool(Id))
        {
            Closestool(Tiles , Depth , X , Y , I , J , Id);
        }
        else if (Term_Cupboard(Id))
        {
            Cupboard(Id);
        }
        else if (Term_Washer(Id))
        {
            Washer(Tiles , Depth , X , Y , I , J , Id);
        }
        else if (Term_Fan_Exhaust(Id))
        {
            Fan_Exhaust(Tiles , Depth , X , Y , I , J , Id);
        }
        else ts._Sprite_Refresh(0);
    }

    #endregion
    #region Closestool

    public class _Closestool
    {
        public readonly string sprite_Name = "Tile_Closestool";
    }

    // Check

    public bool Term_Closestool(int Id)
    {
        if (Term_Closestool_Type_Front(Id) ||
            Term_Closestool_Type_Side(Id)) return true;
        return false;
    }

    bool Term_Closestool_Type_Front(int Id)
    {
        if (Id == _Tile.id.home.toilet.closestool.white.front ||
            Id == _Tile.id.home.toilet.closestool.yellow.front) return true;
        return false;
    }

    bool Term_Closestool_Type_Side(int Id)
    {
        if (Term_Closestool_Type_Right(Id) ||
            Term_Closestool_Type_Left(Id)) return true;
        return false;
    }

    bool Term_Closestool_Type_Right(int Id)
    {
        if (Id == _Tile.id.home.toilet.closestool.white.right ||
            Id == _Tile.id.home.toilet.closestool.yellow.right) return true;
        return false;
    }

    /// <summary>
    /// Left-facing ids sit under the hide branch of _Tile.id, but they still count as closestools
    /// for Term_Closestool and for the colour tests.
    /// </summary>
    bool Term_Closestool_Type_Left(int Id)
    {
        if (Id == _Tile.id.home.toilet.hide.closestool.white.left ||
            Id == _Tile.id.home.toilet.hide.closestool.yellow.left) return true;
        return false;
    }

    bool Term_Closestool_Color_White(int Id)
    {
        if (Id == _Tile.id.home.toilet.closestool.white.front ||
            Id == _Tile.id.home.toilet.closestool.white.right ||
            Id == _Tile.id.home.toilet.hide.closestool.white.left) return true;
        return false;
    }

    bool Term_Closestool_Color_Yellow(int Id)
    {
        if (Id == _Tile.id.home.toilet.closestool.yellow.front ||
            Id == _Tile.id.home.toilet.closestool.yellow.right ||
            Id == _Tile.id.home.toilet.hide.closestool.yellow.left) return true;
        return false;
    }

    // Set

    void Closestool(Tile__Manager.Tiles[ , , ] Tiles,
                    int Depth,
                    int X,
                    int Y,
                    int I,
                    int J,
                    int Id)
    {
        // The sprites are built only while the tile's state id equals the closestool state. In any
        // other state the tile gets a single refresh of sprite 0.
        if (Tiles[X , Y , Depth].state.id == mag.tile._state.id.closestool)
        {
            ts.Tile_Reset_Multi(Id , 2 , _closestool.sprite_Name , false);

            // Type
            if (Term_Closestool_Type_Front(Id))
            {
                // Both sprites get the type suffix. Every id that is not front-facing, left-facing
                // ones included, takes str_Right.
                ts._String_Add_Array(str_Front);
            }
            else
            {
                ts._String_Add_Array(str_Right);
            }

            // Color
            int k = 0;
            // Sprite 0 is the body: it gets the colour suffix and is drawn at frame 0.
            if (Term_Closestool_Color_White(Id))
            {
                ts._String_Add(str_White , k);
            }
            else if (Term_Closestool_Color_Yellow(Id))
            {
                ts._String_Add(str_Yellow , k);
            }
            Sprite_Refresh(ref ts.temp.sprites[k] ,
                           ts.temp.sprite_Names[k] ,
                           0);

            // Water
            Set(ref k , 1);
            // Sprite 1 gets the water suffix, is drawn at the frame stored in the tile's
            // state.step and is tinted white.
            ts._String_Add(str_Water , k);
            Sprite_Refresh(ref ts.temp.sprites[k] ,
                           ts.temp.sprite_Names[k] ,
                           Tiles[X , Y , Depth].state.step);
            ts._Sprite_Color(_Palette.white , k);
        }
        else ts._Sprite_Refresh(0);
    }

    #endregion
    #region Roll Paper

    public bool Term_Roll_Paper(int Id)
    {
        // Both the right id and the hide left id count as roll paper.
        if (Id == _Tile.id.home.toilet.roll_Paper.right ||
            Id == _Tile.id.home.toilet.hide.roll_Paper.left) return true;
        return false;
    }

    #endregion
    #region Cupboard

    public class _Cupboard
    {
        public readonly string sprite_Name = "Tile_Cupboard_Toilet";
    }

    // Check

    public bool Term_Cupboard(int Id)
    {
        if (Term_Cupboard_Single(Id) || Term_Cupboard_Double(Id)) return true;
        return false;
    }

    bool Term_Cupboard_Single(int Id)
    {
        if (Id == _Tile.id.home.toilet.cupboard.white.single ||
            Id == _Tile.id.home.toilet.cupboard.red.single ||
            Id == _Tile.id.home.toilet.cupboard.green_A.single ||
            Id == _Tile.id.home.toilet.cupboard.greenblue.single ||
            Id == _Tile.id.home.toilet.cupboard.blue_A.single ||
            Id == _Tile.id.home.toilet.cupboard.purple_B.single ||
            Id == _Tile.id.home.toilet.cupboard.pink_A.single ||
            Id == _Tile.id.home.toilet.cupboard.brown_A.single ||
            Id == _Tile.id.home.toilet.cupboard.brown_B.single) return true;
        return false;
    }

    bool Term_Cupboard_Double(int Id)
    {
        if (Id == _Tile.id.home.toilet.cupboard.white._double ||
            Id == _Tile.id.home.toilet.cupboard.red._double ||
            Id == _Tile.id.home.toilet.cupboard.green_A._double ||
            Id == _Tile.id.home.toilet.cupboard.greenblue._double ||
            Id == _Tile.id.home.toilet.cupboard.blue_A._double ||
            Id == _Tile.id.home.toilet.cupboard.purple_B._double ||
            Id == _Tile.id.home.toilet.cupboard.pink_A._double ||
            Id == _Tile.id.home.toilet.cupboard.brown_A._double ||
            Id == _Tile.id.home.toilet.cupboard.brown_B._double) return true;
        return false;
    }

    // Set

    public void Cupboard(int Id)
    {
        if (Term_Cupboard_Single(Id))
        {
            // Single and double cupboards use the same two-sprite build and differ only in suffix.
            // Colouring is shared with the kitchen cupboard code through
            // ts._home_Kitchen.Cupboard_Color.
            ts.Sprite_Multi(Id , 2 , _cupboard.sprite_Name + str_Single , 0);
        }
        else if (Term_Cupboard_Double(Id))
        {
            ts.Sprite_Multi(Id , 2 , _cupboard.sprite_Name + str_Double , 0);
        }
        ts._home_Kitchen.Cupboard_Color(Id);
    }

    #endregion
    #region Washer

    public class _Washer
    {
        public readonly string sprite_Name = "Tile_Washer";
        /// <summary>
        /// The x offset added to sprite 1 on each frame while the washer's toggle state is 1.
        /// </summary>
        public readonly float position_Offset = 0.25f;
    }
    
    // Check

    public bool Term_Washer(int Id)
    {
        // Any id that MyExtension.Inside_Equal places between white and grey_Dark counts as a
        // washer. Only white, grey_Light and grey_Dark get a colour suffix in Washer_Set.
        if (MyExtension.Inside_Equal(Id ,
                                     _Tile.id.home.toilet.washer.white ,
                                     _Tile.id.home.toilet.washer.grey_Dark)) return true;
        return false;
    }

    // Set

    void Washer(Tile__Manager.Tiles[ , , ] Tiles,
                int Depth,
                int X,
                int Y,
                int I,
                int J,
                int Id)
    {
        // Toggle state 1 takes its frame from the shared washer animation, so every running washer
        // shows the same step. Any other state uses frame 0.
        if (Tiles[X , Y , Depth].toggle.state == 1)
        {
            Set(ref ts.temp.step , ts.animation.types[ts.animation._id.washer].step); 
        }
        else Zero(ref ts.temp.step);
        Washer_Set(Id , Tiles[X , Y , Depth].toggle.state , ts.temp.step);
    }

    public void Washer_Slot(int Id)
    {
        // Slot display uses toggle 0 and step 0, which selects the Off and Close sprites.
        Washer_Set(Id , 0 , 0);
    }

    /// <summary>
    /// Sprite 0 gets str_On only at toggle 1 and str_Off otherwise. Sprite 1 is chosen below from
    /// the toggle state.
    /// </summary>
    void Washer_Set(int Id , int Toggle_State , int Animation_Step)
    {
        ts.Tile_Reset_Multi(Id , 2 , _washer.sprite_Name , false);

        if (Id == _Tile.id.home.toilet.washer.white)
        {
            ts._String_Add_Array(str_White);
        }
        else if (Id == _Tile.id.home.toilet.washer.grey_Light)
        {
            ts._String_Add_Array(str_Grey + str_Light);
        }
        else if (Id == _Tile.id.home.toilet.washer.grey_Dark)
        {
            ts._String_Add_Array(str_Grey + str_Dark);
        }

        ts.Sprite_Multi_Depth(2);
        if (Toggle_State == 1)
        {
            ts._String_Add(str_On , 0);
        }
        else ts._String_Add(str_Off , 0);
        MyBehaviour.Sprite_Refresh(ref ts.temp.sprites[0] ,
                                   ts.temp.sprite_Names[0] ,
                                   0);

        // Toggles 0 and 2 both show Close and toggle 3 shows Open. Toggle 1 adds no suffix and
        // draws sprite 1 at the animation step instead.
        if (Toggle_State == 0 || Toggle_State == 2)
        {
            ts._String_Add(str_Close , 1);
            MyBehaviour.Sprite_Refresh(ref ts.temp.sprites[1] ,
                                       ts.temp.sprite_Names[1] ,
                                       0);
        }
        else if (Toggle_State == 3)
        {
            ts._String_Add(str_Open , 1);
            MyBehaviour.Sprite_Refresh(ref ts.temp.sprites[1] ,
                                       ts.temp.sprite_Names[1] ,
                                       0);
        }
        else if (Toggle_State == 1)
        {
            Sprite_Refresh(ref ts.temp.sprites[1] ,
                           ts.temp.sprite_Names[1] ,
                           Animation_Step);

            // Example: on steps 1 and 3 sprite 1 is shifted by MyExtension.Opposite of 0.25 along
            // x, and on every other step by +0.25.
            if (Animation_Step == 1 || Animation_Step == 3)
            {
                PosAddX(ts.temp._objects[1] , MyExtension.Opposite(_washer.position_Offset));   
            }
            else
            {
                PosAddX(ts.temp._objects[1] , _washer.position_Offset);
            }
        }
        // Sprite 1 is tinted white in every toggle state.
        ts._Sprite_Color(_Palette.white , 1);
    }

    #endregion
    #region Fan Exhaust

    // Check

    public bool Term_Fan_Exhaust(int Id)
    {
        if (Id == _Tile.id.home.toilet.fan_Exhaust.white) return true;
        return false;
    }

    // Set

    void Fan_Exhaust(Tile__Manager.Tiles[ , , ] Tiles,
                     int Depth,
                     int X,
                     int Y,
                     int I,
                     int J,
                     int Id)
    {
        ts._Sprite_Refresh(0);
        // The fan reads the shared gear animation step and orients sprite 0 after refreshing it:
        // step 1 mirrors it on x, step 2 sets 180 degrees and step 3 sets 270. Step 0, or any
        // other value, leaves the refreshed sprite as it is.
        int Temp = ts.animation.types[ts.animation._id.gear].step;

        if (Temp == 1)
        {
            ScaleMultiplyX(ts.temp._objects[0] , -1f);
        }
        else if (Temp == 2)
        {
            AngleSet(ts.temp._objects[0] , 180f);
        }
        else if (Temp == 3)
        {
            AngleSet(ts.temp._objects[0] , 270f);
        }
    }

    #endregion
    #region Potty

    // Check

    public bool Term_Potty(int Id)
    {
        // Any id that MyExtension.Inside_Equal places between the pink_B standard potty and the
        // chinese potty counts as a potty.
        if (MyExtension.Inside_Equal(Id , 
                                     _Tile.id.home.toilet.potty.standard.pink_B , 
                                     _Tile.id.home.toilet.potty.chinese)) return true;
        return false;
    }

    #endregion
}
