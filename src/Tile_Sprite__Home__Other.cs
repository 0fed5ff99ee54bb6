/*
 * Chooses and tints the sprites for home platform tiles: left, right and front stairs, plus
 * standard, front and bridge pieces, each in brown_B and grey. _Set matches the tile id to one
 * kind. That kind sizes the shared ts.temp work area with Same_Container and a slot layout, and
 * may set ts.temp.is_Same flags by looking at neighbouring tiles. Its _Set method then builds the
 * sprite names and applies Platform_Color. The neighbour checks index columns through
 * ts.temp.loop, so the callers run Check_Same_Horizontal_Loop(X) before them. The public _Slot
 * methods run the same setup and naming with no grid reads, and the public Term_ methods let
 * callers test which kind an id is.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Tile_Sprite__Home__Other : MyBehaviour
{
    /// <summary>
    /// Supplies the world bounds the neighbour checks rely on, through Inside_World_Y and
    /// world_Size.height.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// This class keeps no per-tile state of its own: every flag, sprite name and sprite it works
    /// on lives in ts.temp.
    /// </summary>
    public Tile_Sprite__Manager ts;
    public _Platform _platform = new _Platform();

    #region Master

    public void _Set(Tile__Manager.Tiles[ , , ] Tiles,
                     int Depth,
                     int X,
                     int Y,
                     int I,
                     int J,
                     int Id)
    {
        if (Term_Platform_Stair_Left(Id))
        {
            Platform_Stair_Left(Tiles , Depth , X , Y , I , J , Id);
        }
        else if (Term_Platform_Stair_Right(Id))
        {
            Platform_Stair_Right(Tiles , Depth , X , Y , I , J , Id);
        }
        else if (Term_Platform_Stair_Front(Id))
        {
            Platform_Stair_Front(Tiles , Depth , X , Y , I , J , Id);
        }
        else if (Term_Platform_Standard(Id))
        {
            Platform_Standard(Tiles , Depth , X , Y , I , J , Id);
        }
        else if (Term_Platform_Front(Id))
        {
            Platform_Front(Tiles , Depth , X , Y , I , J , Id);
        }
        else if (Term_Platform_Bridge(Id))
        {
            Platform_Bridge(Tiles , Depth , X , Y , I , J , Id);
        }
        else ts._Sprite_Refresh(0);
    }

    /// <summary>
    /// Tints through ts._Sprite_Color with two palette shades and 0 as the last argument: brown_B
    /// ids get brown b 1_5 and 0_5, and grey ids get grey 50 and 30. Any other id leaves the
    /// colours as they were.
    /// </summary>
    void Platform_Color(int Id)
    {
        if (Term_Platform_Color_Brown_B(Id))
        {
            ts._Sprite_Color(_Palette._brown.b._1_5 ,
                             _Palette._brown.b._0_5 ,
                             0);
        }
        else if (Term_Platform_Color_Grey(Id))
        {
            ts._Sprite_Color(_Palette._grey._50 , _Palette._grey._30 , 0);
        }
    }

    /// <summary>
    /// True for all six brown_B platform ids. It is read only here to pick the colour, never the
    /// sprite shape.
    /// </summary>
    bool Term_Platform_Color_Brown_B(int Id)
    {
        if (Id == _Tile.id.home.other.platform.brown_B.stair.left ||
            Id == _Tile.id.home.other.platform.brown_B.stair.right ||
            Id == _Tile.id.home.other.platform.brown_B.stair.front ||
            Id == _Tile.id.home.other.platform.brown_B.standard ||
            Id == _Tile.id.home.other.platform.brown_B.front ||
            Id == _Tile.id.home.other.platform.brown_B.bridge) return true;
        return false;
    }

    bool Term_Platform_Color_Grey(int Id)
    {
        if (Id == _Tile.id.home.other.platform.grey.stair.left ||
            Id == _Tile.id.home.other.platform.grey.stair.right ||
            Id == _Tile.id.home.other.platform.grey.stair.front ||
            Id == _Tile.id.home.other.platform.grey.standard ||
            Id == _Tile.id.home.other.platform.grey.front ||
            Id == _Tile.id.home.other.platform.grey.bridge) return true;
        return false;
    }

    /// <summary>
    /// Adds one slope suffix to every sprite name, chosen from the two vertical flags. The suffix
    /// names the tile's place in the run: a matching tile only below (y_Bottom) gives str_Top, one
    /// only above gives str_Bottom, both give str_Middle and neither gives str_Single. Example: a
    /// lone stair tile has both flags false and gets str_Single.
    /// </summary>
    void Platform_Stair_Slope_Set()
    {
        if (!ts.temp.is_Same[ts.temp.y_Top] && !ts.temp.is_Same[ts.temp.y_Bottom])
        {
            ts._String_Add_Array(str_Single);
        }
        else if (ts.temp.is_Same[ts.temp.y_Top] && ts.temp.is_Same[ts.temp.y_Bottom])
        {
            ts._String_Add_Array(str_Middle);

            // When there is a lower link, str_Joint is added unless the check also set the joint
            // flag, which it does only when the tile straight below is an accepted platform id.
            if (!ts.temp.is_Same[ts.temp.joint])
            {
                ts._String_Add_Array(str_Joint);
            }
        }
        else if (!ts.temp.is_Same[ts.temp.y_Top] && ts.temp.is_Same[ts.temp.y_Bottom])
        {
            ts._String_Add_Array(str_Top);

            if (!ts.temp.is_Same[ts.temp.joint])
            {
                ts._String_Add_Array(str_Joint);
            }
        }
        else if (ts.temp.is_Same[ts.temp.y_Top] && !ts.temp.is_Same[ts.temp.y_Bottom])
        {
            ts._String_Add_Array(str_Bottom);
        }
    }

    #endregion
    #region Platform

    /// <summary>
    /// Base sprite names. The stair name gets a direction suffix (str_Left, str_Right or str_Front)
    /// appended; the other three are used as they are.
    /// </summary>
    public class _Platform
    {
        public Sprite_Name sprite_Name = new Sprite_Name();

        public class Sprite_Name
        {
            public readonly string stair = "Tile_Stair";
            public readonly string standard = "Tile_Platform_Standard";
            public readonly string front = "Tile_Platform_Front";
            public readonly string bridge = "Tile_Platform_Bridge";
        }
    }

    // Stair - Left

    public bool Term_Platform_Stair_Left(int Id)
    {
        if (Id == _Tile.id.home.other.platform.brown_B.stair.left ||
            Id == _Tile.id.home.other.platform.grey.stair.left) return true;
        return false;
    }

    void Platform_Stair_Left(Tile__Manager.Tiles[ , , ] Tiles,
                             int Depth,
                             int X,
                             int Y,
                             int I,
                             int J,
                             int Id)
    {
        // Sets up three slots in a vertical layout and points ts.temp.joint at index 2. The check
        // and Platform_Stair_Slope_Set read that third is_Same entry as the joint flag, beside
        // y_Top and y_Bottom.
        ts.Same_Container(3);
        ts.Same_Slot_Vertical();
        Set(ref ts.temp.joint , 2);

        // Runs before the check, which indexes its neighbours through ts.temp.loop.x_Left._1 and
        // x_Right._1.
        ts.Check_Same_Horizontal_Loop(X);

        // Passes the right stair and standard ids of the same colour, so a brown_B stair links
        // only to brown_B pieces and a grey stair only to grey ones.
        if (Id == _Tile.id.home.other.platform.brown_B.stair.left)
        {
            Platform_Stair_Left_Check(Tiles , Depth , X , Y , Id , _Tile.id.home.other.platform.brown_B.stair.right , _Tile.id.home.other.platform.brown_B.standard);   
        }
        else if (Id == _Tile.id.home.other.platform.grey.stair.left)
        {
            Platform_Stair_Left_Check(Tiles , Depth , X , Y , Id , _Tile.id.home.other.platform.grey.stair.right , _Tile.id.home.other.platform.grey.standard);   
        }

        // Runs whether or not the id matched either colour branch above.
        Platform_Stair_Left_Set(Id);
    }
    
    /// <summary>
    /// Fills the vertical flags for a left stair, which links upward on its right side and downward
    /// on its left. The same stair above-right, or a right stair or standard beside it on the
    /// right, counts as a top link. The same stair or a standard below-left counts as a bottom
    /// link. Flags are only ever set to true here, never cleared.
    /// </summary>
    void Platform_Stair_Left_Check(Tile__Manager.Tiles[ , , ] Tiles,
                                   int Depth,
                                   int X,
                                   int Y,
                                   int Id,
                                   int Id_Stair_Right,
                                   int Id_Standard)
    {
        int Y_Temp = Y + 1 , Temp = 0;

        // The row above is read only when Inside_World_Y accepts Y + 1. The same-row read after it
        // has no row guard, because row Y is the tile's own row.
        if (mag.tile.Inside_World_Y(Y_Temp) && Tiles[ts.temp.loop.x_Right._1 , Y_Temp , Depth].id == Id)
        {
            Active(ref ts.temp.is_Same[ts.temp.y_Top] , true);
        }
        Set(ref Temp , Tiles[ts.temp.loop.x_Right._1 , Y , Depth].id);
        if (Temp == Id_Stair_Right || Temp == Id_Standard)
        {
            Active(ref ts.temp.is_Same[ts.temp.y_Top] , true);
        }
        
        Set(ref Y_Temp , Y - 1);
        // On the bottom row both lower reads are skipped, so y_Bottom and joint stay as the setup
        // left them.
        if (mag.tile.Inside_World_Y(Y_Temp))
        {
            Set(ref Temp , Tiles[ts.temp.loop.x_Left._1 , Y_Temp , Depth].id);
            if (Temp == Id || Temp == Id_Standard)
            {
                Active(ref ts.temp.is_Same[ts.temp.y_Bottom] , true);
            }
            
            Set(ref Temp , Tiles[X , Y_Temp , Depth].id);
            // The tile straight below counts when MyExtension.Inside_Equal places its id in the
            // range from the brown_B left stair to the grey bridge, and it is not itself a left
            // stair. In that case it sets both y_Bottom and joint, so no str_Joint is added.
            // Example: with this stair at (5,3) and the same id at (4,2), y_Bottom is set; if the
            // id at (5,2) falls outside that range, joint stays unset and str_Joint is appended.
            if (MyExtension.Inside_Equal(Temp , _Tile.id.home.other.platform.brown_B.stair.left , _Tile.id.home.other.platform.grey.bridge) &&
                Temp != _Tile.id.home.other.platform.brown_B.stair.left &&
                Temp != _Tile.id.home.other.platform.grey.stair.left)
            {
                Active(ref ts.temp.is_Same[ts.temp.y_Bottom] , true);
                Active(ref ts.temp.is_Same[ts.temp.joint] , true);
            }
        }
    }

    /// <summary>
    /// Builds the sprite from the id alone for slot display. No neighbour check runs, so the slope
    /// suffix follows whatever flags the setup calls leave.
    /// </summary>
    public void Platform_Stair_Left_Slot(int Id)
    {
        ts.Same_Container(3);
        ts.Same_Slot_Vertical();
        Set(ref ts.temp.joint , 2);
        Platform_Stair_Left_Set(Id);
    }

    /// <summary>
    /// Resets two sprites to the left stair base name (last argument true), appends the slope
    /// suffix, refreshes them at frame 0 and only then applies the colour.
    /// </summary>
    void Platform_Stair_Left_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id ,
                            2 ,
                            _platform.sprite_Name.stair + str_Left ,
                            true);
        Platform_Stair_Slope_Set();
        ts._Sprites_Refresh(0);
        Platform_Color(Id);
    }

    // Stair - Right

    public bool Term_Platform_Stair_Right(int Id)
    {
        if (Id == _Tile.id.home.other.platform.brown_B.stair.right ||
            Id == _Tile.id.home.other.platform.grey.stair.right) return true;
        return false;
    }

    void Platform_Stair_Right(Tile__Manager.Tiles[ , , ] Tiles,
                              int Depth,
                              int X,
                              int Y,
                              int I,
                              int J,
                              int Id)
    {
        ts.Same_Container(3);
        ts.Same_Slot_Vertical();
        Set(ref ts.temp.joint , 2);

        ts.Check_Same_Horizontal_Loop(X);

        if (Id == _Tile.id.home.other.platform.brown_B.stair.right)
        {
            Platform_Stair_Right_Check(Tiles , Depth , X , Y , Id , _Tile.id.home.other.platform.brown_B.stair.left , _Tile.id.home.other.platform.brown_B.standard);   
        }
        else if (Id == _Tile.id.home.other.platform.grey.stair.right)
        {
            Platform_Stair_Right_Check(Tiles , Depth , X , Y , Id , _Tile.id.home.other.platform.grey.stair.left , _Tile.id.home.other.platform.grey.standard);   
        }

        Platform_Stair_Right_Set(Id);
    }

    /// <summary>
    /// Mirror of Platform_Stair_Left_Check. Top links come from the left column: the same stair
    /// above-left, or a left stair or standard beside it. Bottom links come from the right column
    /// below. The tile straight below counts unless it is a right stair.
    /// </summary>
    void Platform_Stair_Right_Check(Tile__Manager.Tiles[ , , ] Tiles,
                                    int Depth,
                                    int X,
                                    int Y,
                                    int Id,
                                    int Id_Stair_Left,
                                    int Id_Standard)
    {
        int Y_Temp = Y + 1 , Temp = 0;

        if (mag.tile.Inside_World_Y(Y_Temp) && Tiles[ts.temp.loop.x_Left._1 , Y_Temp , Depth].id == Id)
        {
            Active(ref ts.temp.is_Same[ts.temp.y_Top] , true);
        }
        Set(ref Temp , Tiles[ts.temp.loop.x_Left._1 , Y , Depth].id);
        if (Temp == Id_Stair_Left || Temp == Id_Standard)
        {
            Active(ref ts.temp.is_Same[ts.temp.y_Top] , true);
        }
        
        Set(ref Y_Temp , Y - 1);
        if (mag.tile.Inside_World_Y(Y_Temp))
        {
            Set(ref Temp , Tiles[ts.temp.loop.x_Right._1 , Y_Temp , Depth].id);
            if (Temp == Id || Temp == Id_Standard)
            {
                Active(ref ts.temp.is_Same[ts.temp.y_Bottom] , true);
            }
            
            Set(ref Temp , Tiles[X , Y_Temp , Depth].id);
            if (MyExtension.Inside_Equal(Temp , _Tile.id.home.other.platform.brown_B.stair.left , _Tile.id.home.other.platform.grey.bridge) &&
                Temp != _Tile.id.home.other.platform.brown_B.stair.right &&
                Temp != _Tile.id.home.other.platform.grey.stair.right)
            {
                Active(ref ts.temp.is_Same[ts.temp.y_Bottom] , true);
                Active(ref ts.temp.is_Same[ts.temp.joint] , true);
            }
        }
    }

    public void Platform_Stair_Right_Slot(int Id)
    {
        ts.Same_Container(3);
        ts.Same_Slot_Vertical();
        Set(ref ts.temp.joint , 2);
        Platform_Stair_Right_Set(Id);
    }

    void Platform_Stair_Right_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id ,
                            2 ,
                            _platform.sprite_Name.stair + str_Right ,
                            true);
        Platform_Stair_Slope_Set();
        ts._Sprites_Refresh(0);
        Platform_Color(Id);
    }

    // Stair - Front

    public bool Term_Platform_Stair_Front(int Id)
    {
        if (Id == _Tile.id.home.other.platform.brown_B.stair.front ||
            Id == _Tile.id.home.other.platform.grey.stair.front) return true;
        return false;
    }

    void Platform_Stair_Front(Tile__Manager.Tiles[ , , ] Tiles,
                              int Depth,
                              int X,
                              int Y,
                              int I,
                              int J,
                              int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();
        ts.Check_Same_Horizontal(Tiles , Depth , X , Y , I , J , Id);
        Platform_Stair_Front_Set(Id);
    }

    public void Platform_Stair_Front_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();
        Platform_Stair_Front_Set(Id);
    }

    void Platform_Stair_Front_Set(int Id)
    {
        // Names both sprites from the stair base name plus str_Front and refreshes them at frame
        // 0. No slope suffix is involved.
        ts.Sprite_Multi_Horizontal(Id ,
                                   2 ,
                                   _platform.sprite_Name.stair + str_Front ,
                                   0);
        Platform_Color(Id);
    }

    // Standard

    public bool Term_Platform_Standard(int Id)
    {
        if (Id == _Tile.id.home.other.platform.brown_B.standard ||
            Id == _Tile.id.home.other.platform.grey.standard) return true;
        return false;
    }

    void Platform_Standard(Tile__Manager.Tiles[ , , ] Tiles,
                           int Depth,
                           int X,
                           int Y,
                           int I,
                           int J,
                           int Id)
    {
        // Two slots in a horizontal layout. The loop columns are set up before
        // Platform_Standard_Check reads them.
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();
        ts.Check_Same_Horizontal_Loop(X);

        if (Id == _Tile.id.home.other.platform.brown_B.standard)
        {
            Platform_Standard_Check(Tiles ,
                                    Depth ,
                                    X ,
                                    Y ,
                                    _Tile.id.home.other.platform.brown_B.standard ,
                                    _Tile.id.home.other.platform.brown_B.stair.left ,
                                    _Tile.id.home.other.platform.brown_B.stair.right ,
                                    _Tile.id.home.other.platform.brown_B.front ,
                                    _Tile.id.home.other.platform.brown_B.bridge);   
        }
        else if (Id == _Tile.id.home.other.platform.grey.standard)
        {
            Platform_Standard_Check(Tiles ,
                                    Depth ,
                                    X ,
                                    Y ,
                                    _Tile.id.home.other.platform.grey.standard ,
                                    _Tile.id.home.other.platform.grey.stair.left ,
                                    _Tile.id.home.other.platform.grey.stair.right ,
                                    _Tile.id.home.other.platform.grey.front ,
                                    _Tile.id.home.other.platform.grey.bridge);   
        }
        
        Platform_Standard_Set(Id);
    }
    
    /// <summary>
    /// Sets x_Left and x_Right for the three flat kinds (standard, front and bridge), each called
    /// with its own colour's five ids. A flat piece links sideways to any flat piece of the same
    /// colour, and to a stair facing it: a left stair on its left or a right stair on its right in
    /// the same row, and the reverse one row up. Like the stair checks, it only sets flags to true.
    /// </summary>
    void Platform_Standard_Check(Tile__Manager.Tiles[ , , ] Tiles ,
                                 int Depth ,
                                 int X ,
                                 int Y ,
                                 int Id_Standard ,
                                 int Id_Stair_Left ,
                                 int Id_Stair_Right , 
                                 int Id_Front , 
                                 int Id_Bridge)
    {
        int Temp = Tiles[ts.temp.loop.x_Left._1 , Y , Depth].id;
        if (Temp == Id_Stair_Left || Temp == Id_Standard || Temp == Id_Front || Temp == Id_Bridge)
        {
            Active(ref ts.temp.is_Same[ts.temp.x_Left] , true);
        }
        Set(ref Temp , Tiles[ts.temp.loop.x_Right._1 , Y , Depth].id);
        if (Temp == Id_Stair_Right || Temp == Id_Standard || Temp == Id_Front || Temp == Id_Bridge)
        {
            Active(ref ts.temp.is_Same[ts.temp.x_Right] , true);
        }
        
        int Y_Temp = Y + 1;
        // Only the upper bound is tested here, not Inside_World_Y. On the top row the upward reads
        // are skipped. Example: a grey standard at (3,2) with a grey right stair at (2,3) gets
        // x_Left.
        if (Y_Temp < mag.tile.world_Size.height)
        {
            if (Tiles[ts.temp.loop.x_Left._1 , Y_Temp , Depth].id == Id_Stair_Right)
            {
                Active(ref ts.temp.is_Same[ts.temp.x_Left] , true);
            }
            if (Tiles[ts.temp.loop.x_Right._1 , Y_Temp , Depth].id == Id_Stair_Left)
            {
                Active(ref ts.temp.is_Same[ts.temp.x_Right] , true);
            }
        }
    }

    /// <summary>
    /// Slot display uses the same two-slot horizontal setup with no grid reads, so the side flags
    /// come only from that setup.
    /// </summary>
    public void Platform_Standard_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();
        Platform_Standard_Set(Id);
    }

    void Platform_Standard_Set(int Id)
    {
        ts.Sprite_Multi_Horizontal(Id ,
                                   2 ,
                                   _platform.sprite_Name.standard ,
                                   0);
        Platform_Color(Id);
    }

    // Front

    public bool Term_Platform_Front(int Id)
    {
        if (Id == _Tile.id.home.other.platform.brown_B.front ||
            Id == _Tile.id.home.other.platform.grey.front) return true;
        return false;
    }

    void Platform_Front(Tile__Manager.Tiles[ , , ] Tiles,
                        int Depth,
                        int X,
                        int Y,
                        int I,
                        int J,
                        int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();
        ts.Check_Same_Horizontal_Loop(X);

        // Front pieces reuse Platform_Standard_Check with the same five ids. Front, standard and
        // bridge pieces of one colour therefore join each other; only the sprite base name
        // differs.
        if (Id == _Tile.id.home.other.platform.brown_B.front)
        {
            Platform_Standard_Check(Tiles ,
                                    Depth ,
                                    X ,
                                    Y ,
                                    _Tile.id.home.other.platform.brown_B.standard ,
                                    _Tile.id.home.other.platform.brown_B.stair.left ,
                                    _Tile.id.home.other.platform.brown_B.stair.right ,
                                    _Tile.id.home.other.platform.brown_B.front ,
                                    _Tile.id.home.other.platform.brown_B.bridge);   
        }
        else if (Id == _Tile.id.home.other.platform.grey.front)
        {
            Platform_Standard_Check(Tiles ,
                                    Depth ,
                                    X ,
                                    Y ,
                                    _Tile.id.home.other.platform.grey.standard ,
                                    _Tile.id.home.other.platform.grey.stair.left ,
                                    _Tile.id.home.other.platform.grey.stair.right ,
                                    _Tile.id.home.other.platform.grey.front ,
                                    _Tile.id.home.other.platform.grey.bridge);   
        }
        
        Platform_Front_Set(Id);
    }
    
    public void Platform_Front_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();
        Platform_Front_Set(Id);
    }

    void Platform_Front_Set(int Id)
    {
        ts.Sprite_Multi_Horizontal(Id ,
                                   2 ,
                                   _platform.sprite_Name.front ,
                                   0);
        Platform_Color(Id);
    }
    
    // Bridge

    public bool Term_Platform_Bridge(int Id)
    {
        if (Id == _Tile.id.home.other.platform.brown_B.bridge ||
            Id == _Tile.id.home.other.platform.grey.bridge) return true;
        return false;
    }

    void Platform_Bridge(Tile__Manager.Tiles[ , , ] Tiles,
                         int Depth,
                         int X,
                         int Y,
                         int I,
                         int J,
                         int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();
        ts.Check_Same_Horizontal_Loop(X);

        // Same check as standard and front. Only Platform_Bridge_Set's sprite name makes the
        // bridge look different.
        if (Id == _Tile.id.home.other.platform.brown_B.bridge)
        {
            Platform_Standard_Check(Tiles ,
                                    Depth , 
                                    X ,
                                    Y ,
                                    _Tile.id.home.other.platform.brown_B.standard ,
                                    _Tile.id.home.other.platform.brown_B.stair.left ,
                                    _Tile.id.home.other.platform.brown_B.stair.right ,
                                    _Tile.id.home.other.platform.brown_B.front ,
                                    _Tile.id.home.other.platform.brown_B.bridge);   
        }
        else if (Id == _Tile.id.home.other.platform.grey.bridge)
        {
            Platform_Standard_Check(Tiles ,
                                    Depth ,
                                    X ,
                                    Y ,
                                    _Tile.id.home.other.platform.grey.standard ,
                                    _Tile.id.home.other.platform.grey.stair.left ,
                                    _Tile.id.home.other.platform.grey.stair.right ,
                                    _Tile.id.home.other.platform.grey.front ,
                                    _Tile.id.home.other.platform.grey.bridge);   
        }
        
        Platform_Bridge_Set(Id);
    }

    public void Platform_Bridge_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();
        Platform_Bridge_Set(Id);
    }
    
    void Platform_Bridge_Set(int Id)
    {
        ts.Sprite_Multi_Horizontal(Id ,
                                   2 ,
                                   _platform.sprite_Name.bridge ,
                                   0);
        Platform_Color(Id);
    }
    #endregion
}
