/*
 * Builds the on-screen tile picture around the player and keeps looping machine sounds in step
 * with the tiles shown. Refresh always moves the player sprite within its tile and updates the
 * player's tile coordinate. Only when a flag, a tile change or a zoom condition asks for it does
 * it rebuild display cells: it maps each cell to a world tile, sets sprites per depth layer, hides
 * unused layers and collects sound flags, which Tile_Sound_Set then turns into start and stop
 * calls. Init must run first, since it sizes the sound and visibility arrays that Refresh fills.
 * Tile_Disable_Update separately walks the display window two cells per call, deactivating layer
 * objects that no tile at that cell uses.
 */
using System.Collections.Generic;

#region Library
#pragma warning disable 0219 // Value assigned is never used.
#endregion

public class Graphic__Manager : MyBehaviour
{
    public Manager mag; // Manager.

    ////////////////
    // References //
    ////////////////

    public UnityEngine.GameObject root;
    
    /////////////
    // Classes //
    /////////////
    
    public class Tile
    {
        ///////////
        // World //
        ///////////
        
        public class World
        {
            /// <summary>
            /// World tile that display cell (0, 0) maps to; Tile_Loop adds a display index to it,
            /// with Y shifted down by one.
            /// </summary>
            public UnityEngine.Vector2 bottom_Left;
        }
        
        public World world = new World();
        
        /////////////
        // Display //
        /////////////
        
        public class Display
        {
            /// <summary>
            /// Window of display grid cells that Refresh rebuilds, half-open: columns from
            /// bottom_Left.x up to but not including top_Right.x, and the same for rows.
            /// Tile_Disable_Update walks it with both ends included.
            /// </summary>
            public UnityEngine.Vector2 bottom_Left;
            public UnityEngine.Vector2 top_Right;
        }
        
        public Display display = new Display();
        
        ////////////
        // Offset //
        ////////////

        public readonly int offset = 4;
    }
    
    /// <summary>
    /// Holds one index per looping sound into two flag arrays, plus number as their count.
    /// is_Active is filled by tile animation checks during a rebuild, and is_Active_Prev keeps the
    /// flags of the previous rebuild so some sounds start and stop only on a change.
    /// </summary>
    public class _Sound
    {
        public class _Id
        {
            public int clock_Pendulum;
            public int cooker;
            public int microwave;
            public int fan;
            public int exhaust_Fan;
            public int washer;
            public int gear;
            public int fire;
            
            /// <summary>
            /// Count of sounds, set after the ids and used as the length of both flag arrays.
            /// </summary>
            public int number;
        }
        
        public _Id _id = new _Id();

        public bool[] is_Active_Prev;
        public bool[] is_Active;
    }
    
    /// <summary>
    /// Cursor and scratch state for Tile_Disable_Update, kept in fields so each call resumes the
    /// walk over display cells where the previous call stopped.
    /// </summary>
    public class _Disable
    {
        public readonly float time = 0.001f;
        public float timer;

        public int i;
        public int j;
        public int k;

        public int id;
        
        public int world_X;
        public int world_Y;

        public int display_X;
        public int display_Y;
        
        /// <summary>
        /// Depth values of the non-empty tiles at the current cell; a layer whose index is absent
        /// from this list gets its objects deactivated.
        /// </summary>
        public List<int> depth = new List<int>();
    }
    
    ///////////////////////////////////////////////////////////////////////////

    public Tile tile = new Tile();
    public _Sound _sound = new _Sound();
    public _Disable _disable = new _Disable();

    ///////////
    // Value //
    ///////////
    
    [System.NonSerialized]
    public bool is_Refresh = true;

    /// <summary>
    /// One flag per depth layer for the cell being rebuilt, reset before each cell; a layer still
    /// false after the cell's pass gets its sprite alpha set to zero.
    /// </summary>
    private bool[] is_Visible;

    ///////////
    // Start //
    ///////////
    
    public void Init()
    {
        // Sound ids and flag arrays must exist before Refresh, which clears and fills is_Active.
        Init_Sound();

        is_Visible = new bool[_Tile.depth.number];

        // Forcing is_Refresh makes this first Refresh do a full rebuild even though the player's
        // tile has not changed.
        Refresh_Now();
        Refresh();
    }
    
    private void Init_Sound()
    {
        // Order is called on each id in turn from a counter that starts at -1; the increment after
        // the last call turns that counter into the count used to size the arrays.
        int order = -1;
        Order(ref order, ref _sound._id.clock_Pendulum);
        Order(ref order, ref _sound._id.cooker);
        Order(ref order, ref _sound._id.microwave);
        Order(ref order, ref _sound._id.fan);
        Order(ref order, ref _sound._id.exhaust_Fan);
        Order(ref order, ref _sound._id.washer);
        Order(ref order, ref _sound._id.gear);
        Order(ref order, ref _sound._id.fire);
        order++;
        Set(ref _sound._id.number, order);
        
        // Both arrays start all false, so the first rebuild treats no sound as previously active.
        _sound.is_Active = new bool[_sound._id.number];
        _sound.is_Active_Prev = new bool[_sound._id.number];
        Falses(ref _sound.is_Active);
        Falses(ref _sound.is_Active_Prev);
    }
    
    public void Refresh()
    {
        // Runs on every call, unlike the rebuild below.
        Player_Display_Position_Refresh();

        mag.bg.background.Position__Refresh__X();
        
        // Old tile coordinate is kept so a change can be detected after recomputing it; moving to
        // another tile forces a rebuild and refreshes the coordinate display.
        UnityEngine.Vector2 tmp = mag.player.phy.position.tile;
        Player_Tile_Position_Refresh();
        bool b = false;
        if (tmp != mag.player.phy.position.tile)
        {
            True(ref b);
            mag.ui.gameplay.Coord_Refresh();
        }
        
        // Full rebuild happens only when forced, when the player changed tile, when the zoom asked
        // for a refresh, while the camera is zooming in, or right after a zoom-in ended; otherwise
        // only the player and background positions above are updated.
        if (is_Refresh || b || mag.camera.zoom.is_Refresh || mag.camera.Term_Is_Zoom_In() || mag.camera.zoom.is_Zoom_In_End)
        {
            // World.

            int _r = (int) (mag.player.phy.position.tile.x - mag.tile.display_Size.width /2);
            // Player tile minus half the display grid, so the player sits at the grid's centre;
            // e.g. player at tile (100, 50) with a 64 by 40 grid gives a world bottom-left of (68,
            // 30).
            int _c = (int) (mag.player.phy.position.tile.y - mag.tile.display_Size.height/2); // Yes! Represents array, _array[_r, _c]!
            // (_r = const: Row) AND (_c = const: Column).

            tile.world.bottom_Left = new UnityEngine.Vector2(_r, _c);

            // Display.
            
            float width  = 1;
            float height = 1;

            // While a zoom refresh is pending in a non-standard zoom state, the zoom size scales
            // the visible area; otherwise the default camera's orthographic size does.
            if (mag.camera.zoom.is_Refresh && mag.camera.zoom.state != _Camera._Default.standard)
            {
                width  = _Screen.width  * mag.camera.zoom.size;
                height = _Screen.height * mag.camera.zoom.size;
            }
            
            else
            {
                width  = _Screen.width  * mag.camera.cameras[mag.camera._id._default].orthographicSize;
                height = _Screen.height * mag.camera.cameras[mag.camera._id._default].orthographicSize;
            }
            
            // Negative count of tiles covering half the visible area, rounded up, plus the margin
            // in tile.offset; e.g. width 1280 with a pixel size of 32 gives -(20 + 4) = -24.
            UnityEngine.Vector2 display__Half_Screen = new UnityEngine.Vector2
            (
                Opposite(UnityEngine.Mathf.CeilToInt(Half(width ) / _Tile.pixel_Size) + tile.offset),
                Opposite(UnityEngine.Mathf.CeilToInt(Half(height) / _Tile.pixel_Size) + tile.offset)
            );

            UnityEngine.Vector2 display__Half__Grid_Size = new UnityEngine.Vector2(mag.tile.display_Size.width / 2, mag.tile.display_Size.height / 2);

            // Adding and subtracting that negative count centres the window on the grid centre:
            // with half grid width 32 and -24, columns 8 up to but not including 56 are rebuilt.
            tile.display.bottom_Left = display__Half__Grid_Size + display__Half_Screen;
            tile.display.top_Right   = display__Half__Grid_Size - display__Half_Screen;

            mag.tile.standard.Refresh();
            mag.bg.background.Position__Refresh__Y();
            mag.bg.weather.Position_Refresh();
            
            // Clear.
            mag.tile_Sprite.animation.Clear();
            // Clearing must come before the cell loop: Tile_Sound_Clear copies the last pass's
            // flags into is_Active_Prev and resets is_Active, which animation checks in the loop
            // then set again.
            Tile_Sound_Clear();
            mag.tile_Sprite.effect.Clear();
            mag.tile_Sprite.state.Clear();
            
            int i = (int) tile.display.bottom_Left.x;
            int j = (int) tile.display.top_Right.x;
            
            int k = (int) tile.display.bottom_Left.y;
            int l = (int) tile.display.top_Right.y;

            // When zoomed to the maximum, zooming in, or just after a zoom-in, every display cell
            // is visited, not just the window. Cells outside the window reach the two else
            // branches below; otherwise those branches are never reached, because the loop bounds
            // equal the window.
            if (mag.camera.Term_Is_Zoom_Max() || mag.camera.Term_Is_Zoom_In() || mag.camera.zoom.is_Zoom_In_End)
            {
                Set(ref i,                        0);
                Set(ref j, mag.tile.display_Size.width);
                Set(ref k,                        0);
                Set(ref l, mag.tile.display_Size.height);
            }
            
            for (int I = i; I < j; I++)
            {
                for (int J = k; J < l; J++)
                {
                    // Visibility is tracked per cell, so it is reset before each one.
                    Falses(ref is_Visible);
                    
                    int x = 0;
                    int y = 0;
                    Tile_Loop(ref x, ref y, I, J, (int) tile.world.bottom_Left.x, (int) tile.world.bottom_Left.y);

                    if (I >= (int) tile.display.bottom_Left.x && I < (int) tile.display.top_Right.x && J >= (int) tile.display.bottom_Left.y && J < (int) tile.display.top_Right.y)
                    {
                        // Rows above or below the world have no tile data; only cant_Add entries
                        // can appear there.
                        if (mag.tile.Inside_World_Y(y))
                        {
                            for (int k2 = 0; k2 < _Tile.depth.number; k2++)
                            {
                                int id = mag.tile.tiles[x, y, k2].id;
                                
                                if (id != _Tile.id.empty)
                                {
                                    mag.tile_Sprite._Set(mag.tile.tiles, k2, x, y, I, J, false);
                                    
                                    // Animation check may set entries of _sound.is_Active for
                                    // tiles that carry a looping sound.
                                    mag.tile_Sprite.animation.Check(mag.tile.tiles, id, x, y, I, J, ref _sound.is_Active);
                                    mag.tile_Sprite.effect   .Check(mag.tile.tiles, id, x, y);
                                    mag.tile_Sprite.state    .Check(mag.tile.tiles, k2, x, y, I, J);

                                    True(ref is_Visible[k2]);
                                }
                                
                                else
                                {
                                    Tile_Cant_Add(x, y, I, J, k2, ref is_Visible);
                                }
                            }
                            
                            // Layers still false after this pass have their sprite alpha zeroed.
                            Tile_Disable_Alpha(x, y, I, J, is_Visible);
                        }
                        
                        else
                        {
                            for (int k2 = 0; k2 < _Tile.depth.number; k2++)
                            {
                                Tile_Cant_Add(x, y, I, J, k2, ref is_Visible);
                            }
                            
                            Tile_Disable_Alpha(x, y, I, J, is_Visible);
                        }
                        
                        Tile_Toggle_Mode(x, y, I, J);
                    }

                    else if (mag.camera.Term_Is_Zoom_In() || mag.camera.zoom.is_Zoom_In_End)
                    {
                        // During a zoom-in, cells outside the window are deactivated outright.
                        Active(mag.tile.objs[I, J], false);
                    }
                    
                    else if (!mag.camera.zoom.is_Active)
                    {
                        // is_Visible was just reset for this cell, so every layer of it is made
                        // transparent.
                        Tile_Disable_Alpha(x, y, I, J, is_Visible);
                    }
                }
            }
            
            // Flags are cleared only after the rebuild, so the next call rebuilds again only on a
            // new trigger.
            False(ref mag.camera.zoom.is_Refresh);
            False(ref mag.camera.zoom.is_Zoom_In_End);
            False(ref is_Refresh);

            // Sounds are updated after all cells, since is_Active is only complete then.
            Tile_Sound_Set();
            
            mag.tile_Sprite.effect.Set();
        }
    }

    public void Refresh_Now()
    {
        True(ref is_Refresh);
    }
    
    private void Player_Display_Position_Refresh()
    {
        // Player sprite is placed at its world position modulo the tile pixel size, its offset
        // inside the current tile; e.g. world x 100 with pixel size 32 gives 4.
        PosSet(mag.player.root, mag.player.phy.position.world.x % _Tile.pixel_Size, mag.player.phy.position.world.y % _Tile.pixel_Size);
    }
    
    /// <summary>
    /// Tile coordinate is the world position divided by the tile pixel size and truncated toward
    /// zero; e.g. world x 100 with pixel size 32 gives tile 3. X then goes through Value_Loop with
    /// the world width.
    /// </summary>
    public void Player_Tile_Position_Refresh()
    {
        int x = (int) (mag.player.phy.position.world.x / _Tile.pixel_Size);
        int y = (int) (mag.player.phy.position.world.y / _Tile.pixel_Size);
        
        Value_Loop(ref x, mag.tile.world_Size.width);
        // Don't loop Y, because Player can touch the Boundary.
        
        Set(ref mag.player.phy.position.tile, new UnityEngine.Vector2(x, y));
    }
    
    /// <summary>
    /// Runs once per rebuild before the cell loop: each current flag becomes the previous one and
    /// is then cleared, ready to be set again by animation checks.
    /// </summary>
    private void Tile_Sound_Clear()
    {
        for (int i = 0; i < _sound.is_Active.Length; i++)
        {
            Active(ref _sound.is_Active_Prev[i], _sound.is_Active[i]);
            False(ref _sound.is_Active[i]);
        }
    }
    
    /// <summary>
    /// Uses two patterns. Clock pendulum, gear and fire use a playing flag kept on tile_Sprite:
    /// they start when flagged and not already playing, and stop when no longer flagged. Cooker,
    /// microwave, fan, exhaust fan and washer compare this rebuild with the previous one: they
    /// start on a false-to-true change and stop on true-to-false. Any start also needs
    /// Term_Instrument_Sound to be true.
    /// </summary>
    private void Tile_Sound_Set()
    {
        // Clock_Pendulum.
        if (_sound.is_Active[_sound._id.clock_Pendulum])
        {
            if (!mag.tile_Sprite._sound.clock_Pendulum.is_Active && mag.ui.gameplay.Term_Instrument_Sound())
            {
                True(ref mag.tile_Sprite._sound.clock_Pendulum.is_Active);
                mag.sound.Clock__Pendulum();
            }
        }
        
        else
        {
            if (mag.tile_Sprite._sound.clock_Pendulum.is_Active)
            {
                False(ref mag.tile_Sprite._sound.clock_Pendulum.is_Active);
                mag.sound.Clock__Pendulum__Stop();
            }
        }
        
        // Cooker.
        if (!_sound.is_Active_Prev[_sound._id.cooker])
        {
            // If the term is false at the change, later passes do not start the sound while the
            // tile stays shown, because is_Active_Prev is then true.
            if (_sound.is_Active[_sound._id.cooker] && mag.ui.gameplay.Term_Instrument_Sound())
            {
                 mag.sound.Cooker();
            }
        }
        
        else
        {
            if (!_sound.is_Active[_sound._id.cooker])
            {
                 mag.sound.Cooker__Stop();
            }
        }
        
        // Microwave.
        if (!_sound.is_Active_Prev[_sound._id.microwave])
        {
            if (_sound.is_Active[_sound._id.microwave] && mag.ui.gameplay.Term_Instrument_Sound())
            {
                 mag.sound.Microwave();
            }
        }
        
        else
        {
            if (!_sound.is_Active[_sound._id.microwave])
            {
                 mag.sound.Microwave__Stop();
            }
        }
        
        // Fan.
        if (!_sound.is_Active_Prev[_sound._id.fan])
        {
            if (_sound.is_Active[_sound._id.fan] && mag.ui.gameplay.Term_Instrument_Sound())
            {
                 mag.sound.Fan();
            }
        }
        
        else
        {
            if (!_sound.is_Active[_sound._id.fan])
            {
                 mag.sound.Fan__Stop();
            }
        }
        
        // Exhaust_Fan.
        if (!_sound.is_Active_Prev[_sound._id.exhaust_Fan])
        {
            if (_sound.is_Active[_sound._id.exhaust_Fan] && mag.ui.gameplay.Term_Instrument_Sound())
            {
                 mag.sound.Exhaust_Fan();
            }
        }
        
        else
        {
            if (!_sound.is_Active[_sound._id.exhaust_Fan])
            {
                 mag.sound.Exhaust_Fan__Stop();
            }
        }
        
        // Washer.
        if (!_sound.is_Active_Prev[_sound._id.washer])
        {
            if (_sound.is_Active[_sound._id.washer] && mag.ui.gameplay.Term_Instrument_Sound())
            {
                 mag.sound.Washer();
            }
        }
        
        else
        {
            if (!_sound.is_Active[_sound._id.washer])
            {
                 mag.sound.Washer__Stop();
            }
        }
        
        // Gear.
        if (_sound.is_Active[_sound._id.gear])
        {
            if (!mag.tile_Sprite._sound.gear.is_Active && mag.ui.gameplay.Term_Instrument_Sound())
            {
                True(ref mag.tile_Sprite._sound.gear.is_Active);
                mag.sound.Gear();
            }
        }
        
        else
        {
            if (mag.tile_Sprite._sound.gear.is_Active)
            {
                False(ref mag.tile_Sprite._sound.gear.is_Active);
                mag.sound.Gear__Stop();
            }
        }

        // Fire.
        if (_sound.is_Active[_sound._id.fire])
        {
            if (!mag.tile_Sprite._sound.fire.is_Active && mag.ui.gameplay.Term_Instrument_Sound())
            {
                True(ref mag.tile_Sprite._sound.fire.is_Active);
                mag.sound.Fire__Burn();
            }
        }
        
        else
        {
            if (mag.tile_Sprite._sound.fire.is_Active)
            {
                False(ref mag.tile_Sprite._sound.fire.is_Active);
                mag.sound.Fire__Burn__Stop();
            }
        }
    }

    /// <summary>
    /// Maps display cell (I, J) to world tile (X, Y) from the world bottom-left; e.g. cell (10, 5)
    /// with bottom-left (68, 30) gives (78, 34). Y is not wrapped, so callers check Inside_World_Y
    /// before indexing tiles.
    /// </summary>
    public void Tile_Loop
    (
        ref int X,
        ref int Y,
        int I,
        int J,
        int Bottom_Left_X,
        int Bottom_Left_Y
    )
    {
        X = I + Bottom_Left_X;
        Y = J + Bottom_Left_Y - 1;
        Value_Loop(ref X, mag.tile.world_Size.width);
    }
    
    /// <summary>
    /// Shows the cant_Add entry for this world position and depth when Check_Same finds one and
    /// writes its index. It also marks the layer visible, so Tile_Disable_Alpha leaves that layer
    /// alone.
    /// </summary>
    public void Tile_Cant_Add(int X, int Y, int I, int J, int Depth, ref bool[] Is_Visible)
    {
        int index = 0;

        if (mag.tile_Sprite.cant_Add.Check_Same(ref index, X, Y, Depth))
        {
            mag.tile_Sprite.cant_Add.Sprite_Set(index, Depth, I, J);
            
            int id = mag.tile_Sprite.cant_Add.tiles[index].id;

            True(ref Is_Visible[Depth]);
        }
    }
    
    /// <summary>
    /// Acts only on display cells that Inside_Display accepts. A hidden layer gets sprite alpha
    /// zero, and the text layer also gets its label zeroed. For a visible text layer, the tile's
    /// type decides which of its two renderings to hide: a tile type hides the label, and a string
    /// type hides the sprite.
    /// </summary>
    public void Tile_Disable_Alpha(int X, int Y, int I, int J, bool[] Is_Visible)
    {
        if (mag.tile.Inside_Display(I, J))
        {
            for (int k = 0; k < Is_Visible.Length; k++)
            {
                if (!Is_Visible[k])
                {
                    Sprite_Alphas(ref mag.tile.classes[I, J].sprites[k], 0F);
                    
                    if (k == _Tile.depth.text)
                    {
                        Label_Alpha(ref mag.tile.classes[I, J].string_Label, 0F);
                    }
                }
                
                else if (k == _Tile.depth.text && mag.tile.Inside_World_Y(Y))
                {
                    int id = mag.tile.tiles[X, Y, k].id;
                        
                    int type = _Tile.tiles[id].type;
                    
                    if (type == _Tile.type.tile)
                    {
                        Label_Alpha(ref mag.tile.classes[I, J].string_Label, 0F);
                    }
                    
                    else if (type == _Tile.type._string)
                    {
                        Sprite_Alphas(ref mag.tile.classes[I, J].sprites[k], 0F);
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// In toggle state, overlays color_Obj on the cell, sized to the largest toggle-marked tile
    /// there. TPS converts tile counts to size. The object is shifted right by half the width and
    /// down by half the height, and scaled slightly past 1 by scale_Offset divided by the tile
    /// count. Otherwise the overlay is turned off.
    /// </summary>
    private void Tile_Toggle_Mode(int X, int Y, int I, int J)
    {
        if (mag.tile.Inside_Display(I, J))
        {
            int width  = 0;
            int height = 0;
            
            if (Term_Tile_Toggle_Check(ref width, ref height, X, Y))
            {
                True(mag.tile.classes[I, J].color_Obj);
                
                int width__scale  = TPS(width);
                int height__scale = TPS(height);
                
                PosSet(mag.tile.classes[I, J].color_Obj, Half(width__scale), Opposite(Half(height__scale)));
                
                mag.tile.classes[I, J].color_Sprite.width  = width__scale;
                mag.tile.classes[I, J].color_Sprite.height = height__scale;
                
                float x = 1F + mag.tile_Sprite.sprite.scale_Offset / width;
                float y = 1F + mag.tile_Sprite.sprite.scale_Offset / height;
                
                ScaleSetXY(mag.tile.classes[I, J].color_Obj, x, y);

                Sprite_Color(ref mag.tile.classes[I, J].color_Sprite, mag.ui.gameplay.toggle_Mode.tile_Color);
            }
            
            else
            {
                False(mag.tile.classes[I, J].color_Obj);
            }
        }
    }
    
    /// <summary>
    /// True only in the gameplay toggle state, with Y inside the world so tiles can be indexed, and
    /// when some layer holds a toggle-marked tile.
    /// </summary>
    private bool Term_Tile_Toggle_Check(ref int Width, ref int Height, int X, int Y)
    {
        if (mag.main.Term__State(_State.gameplay.toggle) && mag.tile.Inside_World_Y(Y))
        {
            if (Term_Tile_Toggle_Set(ref Width, ref Height, X, Y))
            {
                return true;
            }
        }

        return false;
    }
    
    /// <summary>
    /// Scans the layers below the collider depth and, for each tile flagged toggle.editor, keeps
    /// the largest width and height seen. Width and Height are written even when nothing is found,
    /// as 0.
    /// </summary>
    private bool Term_Tile_Toggle_Set(ref int Width, ref int Height, int X, int Y)
    {
        bool result = false;
        
        int temp__width  = 0;
        int temp__height = 0;
        
        for (int k = 0; k < _Tile.depth.collider; k++)
        {
            int id = mag.tile.tiles[X, Y, k].id;

            if (_Tile.tiles[id].toggle.editor)
            {
                True(ref result);
                
                if (temp__width < _Tile.tiles[id].size.width)
                {
                    Set(ref temp__width, _Tile.tiles[id].size.width);
                }
                
                if (temp__height < _Tile.tiles[id].size.height)
                {
                    Set(ref temp__height, _Tile.tiles[id].size.height);
                }
            }
        }
                
        Set(ref Width,  temp__width);
        Set(ref Height, temp__height);

        return result;
    }

    /// <summary>
    /// Advances a cursor two display cells per call. For each cell inside the grid, it lists the
    /// depth values of the non-empty world tiles there, then deactivates every object of each layer
    /// whose index is not in that list, plus the string object for the text layer. A cell whose row
    /// lies outside the world gets an empty list, so all its layers are deactivated.
    /// </summary>
    public void Tile_Disable_Update()
    {
        // Loop: 2 per frame.
        // Loop: Depth.
        // Disable gameobject of every depth without a tile.
        
        for (int c = 0; c < 2; c++)
        {
            if (_disable.display_X >= 0 && _disable.display_X < mag.tile.display_Size.width && _disable.display_Y >= 0 && _disable.display_Y < mag.tile.display_Size.height)
            {
                mag.converter.Position__Tile_Display__To__Tile_World(ref _disable.world_X, ref _disable.world_Y, _disable.display_X, _disable.display_Y);

                _disable.depth.Clear();

                if (mag.tile.Inside_World_Y(_disable.world_Y))
                {
                    for (_disable.i = 0; _disable.i < _Tile.depth.number; _disable.i++)
                    {
                        _disable.id = mag.tile.tiles[_disable.world_X, _disable.world_Y, _disable.i].id;

                        if (_disable.id != _Tile.id.empty)
                        {
                            _disable.depth.Add(_Tile.tiles[_disable.id].depth);
                        }
                    }
                }
                
                for (_disable.i = 0; _disable.i < _Tile.depth.number; _disable.i++)
                {
                    if (Tile_Disable_Check_Sprite_Depth(_disable.i))
                    {
                        for (_disable.j = 0; _disable.j < mag.tile.classes[_disable.display_X, _disable.display_Y].objs[_disable.i].Length; _disable.j++)
                        {
                            Active(mag.tile.classes[_disable.display_X, _disable.display_Y].objs[_disable.i][_disable.j], false);
                        }
                        
                        if (_disable.i == _Tile.depth.text)
                        {
                            Active(mag.tile.classes[_disable.display_X, _disable.display_Y].string_Obj, false);   
                        }
                    }
                }
            }

            // Cursor moves right, wraps to the next row once past top_Right.x, and returns to the
            // bottom row once past top_Right.y. Both bounds are included, unlike in Refresh's
            // loop, and the bounds check above skips cells that fall off the grid.
            _disable.display_X++;

            if (_disable.display_X > tile.display.top_Right.x)
            {
                _disable.display_X =  (int) tile.display.bottom_Left.x;
                _disable.display_Y++;

                if (_disable.display_Y > tile.display.top_Right.y)
                {
                    _disable.display_Y = (int) tile.display.bottom_Left.y;
                }
            }
        }
    }
    
    /// <summary>
    /// True when no tile at the current cell uses this depth; an empty list makes every depth true.
    /// </summary>
    private bool Tile_Disable_Check_Sprite_Depth(int Sprite_Depth)
    {
        if (_disable.depth.Count > 0)
        {
            for (int i = 0; i < _disable.depth.Count; i++)
            {
                if (_disable.depth[i] == Sprite_Depth)
                {
                    return false;
                }
            }
        }

        return true;
    }
}
