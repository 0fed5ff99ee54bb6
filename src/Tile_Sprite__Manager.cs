/*
 * Draws one tile cell. The cell's tile id is looked up in the static _Tile table, which supplies
 * the sprite layer, type, size, colour, position, angle and scale. _Set is the entry point: it
 * clears any cant-add entry for the world cell, points the shared temp object at the display
 * cell's prefab through Set_Sprite and Tile_Reset, and applies size and colour. It then hands the
 * cell to the first category helper whose slot type matches, or refreshes a single sprite if none
 * does. The helpers and this class share temp, which holds the current sprite and object arrays,
 * the sprite-name array and the neighbour-match flags. For that reason the name, colour, neighbour
 * and refresh methods only give meaningful results after Set_Sprite or Tile_Reset_Multi has filled
 * it for the current cell. Term_Sprite_Set_Type is a separate classifier that runs a helper's slot
 * setup for tiles with a recognised shape and reports whether one matched.
 */
using UnityEngine;

public class Tile_Sprite__Manager : MyBehaviour
{
    /// <summary>
    /// mag supplies the display bounds test for _Set, the per-display-cell object and prefab grids,
    /// the vertical world bounds test for top and bottom neighbours, and the world width passed to
    /// Value_Loop for left and right neighbours.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Every caller here invokes name's methods after temp has been filled (by the neighbour checks
    /// or by Tile_Reset_Multi) and before the refresh calls that read temp.sprite_Names. That order
    /// matters for anything name writes into temp.
    /// </summary>
    public Tile_Sprite__Name name;
    /// <summary>
    /// cant_Add.tiles is searched by world X and Y in Set_Check_Cant_Add. Each time a cell is
    /// drawn, the first entry at that cell is disabled by its index.
    /// </summary>
    public Tile_Sprite__Cant_Add cant_Add;
    public Tile_Sprite__Animation animation;
    public Tile_Sprite__Effect effect;
    public Tile_Sprite__State state;
    public Tile_Sprite__Term term;
    /// <summary>
    /// Category helpers, one per slot type. _Set and Term_Sprite_Set_Type test tile ids against
    /// their slot types in a fixed order of their own, not in the order the fields are listed here.
    /// </summary>
    public Tile_Sprite__Combine _combine;
    public Tile_Sprite__Nature__Element _nature_Element;
    public Tile_Sprite__Nature__Object _nature_Object;
    public Tile_Sprite__Nature__Animal _nature_Animal;
    public Tile_Sprite__Village _village;
    public Tile_Sprite__Home__Frame _home_Frame;
    public Tile_Sprite__Home__Wallpaper _home_Wallpaper;
    public Tile_Sprite__Home__Door _home_Door;
    public Tile_Sprite__Home__Window _home_Window;
    public Tile_Sprite__Home__Curtain _home_Curtain;
    public Tile_Sprite__Home__Furniture _home_Furniture;
    public Tile_Sprite__Home__Object _home_Object;
    public Tile_Sprite__Home__Kitchen _home_Kitchen;
    public Tile_Sprite__Home__Toilet _home_Toilet;
    public Tile_Sprite__Home__Entrance _home_Entrance;
    public Tile_Sprite__Home__Garden _home_Garden;
    public Tile_Sprite__Home__Other _home_Other;
    public Tile_Sprite__Park _park;
    public Tile_Sprite__Street _street;
    public Tile_Sprite__Vehicle _vehicle;
    public Tile_Sprite__School _school;
    public Tile_Sprite__Restaurant _restaurant;
    public Tile_Sprite__Food _food;
    public Tile_Sprite__Drink _drink;
    public Tile_Sprite__Shop__Toy _shop_Toy;
    public Tile_Sprite__Office _office;
    public Tile_Sprite__Workshop _workshop;
    public Tile_Sprite__Factory _factory;
    public Tile_Sprite__Stage _stage;
    public Tile_Sprite__Japanese__Frame _japanese_Frame;
    public Tile_Sprite__Japanese__Object _japanese_Object;
    public Tile_Sprite__Candy_Land _candy_Land;
    public Tile_Sprite__Fantasy _fantasy;
    public Tile_Sprite__Digital _digital;
    public Tile_Sprite__Other _other;
    public Tile_Sprite__Tourist_Train _tourist_Train;
    public Tile_Sprite__Special _special;
    public Tile_Sprite__Block _block;
    public Tile_Sprite__Color color;
    public Tile_Sprite__Text__String _text_String;

    public GameObject[] init_Objs;
    public UISprite[] init_Sprites;
    public GameObject init_Object;
    public UILabel init_Label;

    /// <summary>
    /// Scratch state shared by this class and the category helpers. Set_Sprite, Tile_Reset_Multi,
    /// the neighbour checks and Sprite_Loop overwrite it on every call, so nothing in it belongs to
    /// a particular tile once the next cell is drawn.
    /// </summary>
    public class Temp
    {
        /// <summary>
        /// Set_Sprite assigns these two arrays from the prefab, so they hold the same array objects
        /// as the prefab, not copies. Element writes through temp.sprites therefore reach the
        /// prefab's own sprite list.
        /// </summary>
        public GameObject[] _objects;
        public UISprite[] sprites;
        /// <summary>
        /// For string tiles, Set_Sprite sets _object and label to the prefab's string object and
        /// label. It leaves the tile arrays above as they were.
        /// </summary>
        public GameObject _object;
        public UILabel label;
        public Color _color;
        public int step;
        public int step_2;
        public int step_Max;
        /// <summary>
        /// y_Top and y_Bottom are slot indices into is_Same or is_Same_2, not world coordinates.
        /// The Same_Slot_* methods assign them before any neighbour check writes through them.
        /// </summary>
        public int id, id_1, id_2, x, y, y_Top, y_Bottom, joint, base_Top, base_Bottom, slope_Left, slope_Right;

        /// <summary>
        /// _Set replaces this with a fresh one-element array for every cell. Tile_Reset_Multi
        /// replaces it with one sized to its Number. In both cases the elements start as null until
        /// a name is set or a suffix is appended.
        /// </summary>
        public string[] sprite_Names = new string[1];
        /// <summary>
        /// x_Left and x_Right are slot indices, like y_Top and y_Bottom, and are set by
        /// Same_Slot_Horizontal, Same_Slot_Omni or Same_Slot_Ninebox.
        /// </summary>
        public int x_Left, x_Right;
        /// <summary>
        /// Neighbour-match flags indexed by the slot fields. Same_Container sizes it and clears it,
        /// and the Check_Same_* methods only ever set entries to true.
        /// </summary>
        public bool[] is_Same;
        /// <summary>
        /// Holds the neighbour column indices that Check_Same_Left_Loop and Check_Same_Right_Loop
        /// compute. The _1 members receive X minus one and X plus one after Value_Loop has run on
        /// them.
        /// </summary>
        public class Loop
        {
            public int x;
            public class X_Left
            {
                public int _1, _2;
            }
            public X_Left x_Left = new X_Left();

            public class X_Right
            {
                public int _1, _2;
            }
            public X_Right x_Right = new X_Right();
        }
        public Loop loop = new Loop();

        public bool is_Joint;
        /// <summary>
        /// x_Middle and y_Middle are the centre slot indices that Same_Slot_Ninebox assigns for the
        /// three-by-three grid.
        /// </summary>
        public int x_Middle, y_Middle;
        public int remain;
        /// <summary>
        /// Ninebox match grid indexed [x slot, y slot]. Check_Same_Ninebox sets the eight
        /// surrounding entries and never the centre [x_Middle, y_Middle].
        /// </summary>
        public bool[,] is_Same_2;
        /// <summary>
        /// Sprite_Loop writes ratio and size each time it runs. size is the first sprite's width or
        /// height, and ratio is the fill split between the two looping sprites.
        /// </summary>
        public float angle, ratio, size;
        public int i, j;
        /// <summary>
        /// Tile_Reset recomputes these for each sprite it resets. They are the base scale before
        /// the tile table's own scale.x and scale.y multiply in.
        /// </summary>
        public float scale_X, scale_Y;
        public int shadow_Depth;
        public float shadow_Float;
    }
    /// <summary>
    /// One Temp instance serves every cell drawn by this manager.
    /// </summary>
    public Temp temp = new Temp();

    public class Sprite
    {
        /// <summary>
        /// Tile_Reset divides scale_Offset by the tile's width and by its height. Every tile sprite
        /// therefore grows by the same absolute amount whatever its size, as a worked example there
        /// shows.
        /// </summary>
        public float scale_Offset;

        public class _Scale_Offset
        {
            public float standard;
            public readonly float zoom = 0.015f;
        }
        public _Scale_Offset _scale_Offset = new _Scale_Offset();

        public int string_Position_Y_Offset = -1;
    }
    public Sprite sprite = new Sprite();

    public class _Sound
    {
        public class Clock_Pendulum
        {
            public bool is_Active;
        }
        public Clock_Pendulum clock_Pendulum = new Clock_Pendulum();

        public class Gear
        {
            public bool is_Active;
        }
        public Gear gear = new Gear();

        public class Fire
        {
            public bool is_Active;
        }
        public Fire fire = new Fire();
    }
    public _Sound _sound = new _Sound();

    /// <summary>
    /// Of the helpers, only these five get an init call from this class. The tourist train helper
    /// uses its own Init_Tourist_Train entry instead of Init.
    /// </summary>
    public void Init()
    {
        animation.Init();
        effect.Init();

        _nature_Element.Init();
        _home_Entrance.Init();

        _tourist_Train.Init_Tourist_Train();
    }

    public void _Set(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, bool Is_Animation = false)
    {
        if (mag.tile.Inside_Display(I, J))
        {
            // The cant-add entry for this world cell is disabled whatever tile the cell now holds,
            // and only when the cell is on screen.
            Set_Check_Cant_Add(X, Y);

            // The tile id indexes _Tile.tiles for every later lookup in this call.
            int tile_Id = Tiles[X, Y, Depth].id;

            // A fresh one-element array drops any names left by the previous cell, including a
            // multi-sprite array from Tile_Reset_Multi. Element 0 then holds the tile's base
            // sprite name, which the fallback refresh at the end draws.
            temp.sprite_Names = new string[1];
            _Set_Sprite_Name(_Tile.tiles[tile_Id].sprite_Name);

            Is_Animation = false;

            // The display cell's root object is switched on before its prefab layer is chosen and
            // reset.
            True(mag.tile.objs[I, J]);
            // Set_Sprite must come before the size and colour steps. It is what points
            // temp.sprites, or temp.label for strings, at this cell's prefab layer. Without it
            // those steps would act on the previous cell's sprites.
            Set_Sprite(tile_Id, mag.tile.classes[I, J]);

            int type = _Tile.tiles[tile_Id].type;

            // Plain tiles get the table size, converted by TPS, applied across temp.sprites. Their
            // table colour is then applied to sprites[0] only; any further sprites keep whatever
            // colour they had.
            if (type == _Tile.type.tile)
            {
                Sprite_Sizes(ref temp.sprites, _Tile.tiles[tile_Id].sprite.size.width.TPS(), _Tile.tiles[tile_Id].sprite.size.height.TPS());
                _Sprite_Color(_Tile.tiles[tile_Id].sprite.color);
            }
            else if (type == _Tile.type._string)
            {
                // String tiles colour the prefab's label and put it on the shared tile-string
                // depth. The sprite array is not touched in this branch.
                Label_Color(ref temp.label, _Tile.tiles[tile_Id].sprite.color);
                Label_Depth(ref temp.label, _Sprite.depth.tile_String);
            }

            // The branches are tried top to bottom and only the first whose Term_Slot_Type_All is
            // true runs. Moving a branch can change which helper handles an id that matches more
            // than one slot type. The nature element helper is the only one given the animation
            // flag.
            if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.nature.element))
            {
                _nature_Element._Set(Tiles, Depth, X, Y, I, J, tile_Id, Is_Animation);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.nature._object))
            {
                _nature_Object._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.village))
            {
                _village._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.home.frame))
            {
                _home_Frame._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.home.wallpaper))
            {
                _home_Wallpaper._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.home.door))
            {
                _home_Door._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.home.window))
            {
                _home_Window._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.home.curtain))
            {
                _home_Curtain._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.home.furniture))
            {
                _home_Furniture._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.home._object))
            {
                _home_Object._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.home.kitchen))
            {
                _home_Kitchen._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.home.toilet))
            {
                _home_Toilet._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.home.entrance))
            {
                _home_Entrance._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.home.garden))
            {
                _home_Garden._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.home.other))
            {
                _home_Other._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.park))
            {
                _park._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.street))
            {
                _street._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.school))
            {
                _school._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.restaurant))
            {
                _restaurant._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.food))
            {
                _food._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.drink))
            {
                _drink._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.shop.toy))
            {
                _shop_Toy._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.office))
            {
                _office._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.workshop))
            {
                _workshop._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.factory))
            {
                _factory._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.stage))
            {
                _stage._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.japanese.frame))
            {
                _japanese_Frame._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.japanese._object))
            {
                _japanese_Object._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.candy_Land))
            {
                _candy_Land._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.fantasy))
            {
                _fantasy._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.digital))
            {
                _digital._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.other))
            {
                _other._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.tourist_Train))
            {
                _tourist_Train._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.special))
            {
                _special._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.block))
            {
                _block._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else if (_Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.text._string))
            {
                _text_String._Set(Tiles, Depth, X, Y, I, J, tile_Id);
            }
            else
            {
                // No helper claimed the id, so sprites[0] is refreshed with the base sprite name
                // from the table at step 0.
                _Sprite_Refresh();
            }
        }
    }

    /// <summary>
    /// Linear search through the cant-add list. It disables only the first entry whose coordinates
    /// equal X and Y and stops there, so any later duplicates at the same cell stay as they are.
    /// </summary>
    private void Set_Check_Cant_Add(int X, int Y)
    {
        if (cant_Add.tiles.Count > 0)
        {
            for (int i = 0; i < cant_Add.tiles.Count; i++)
            {
                if (X == cant_Add.tiles[i].x && Y == cant_Add.tiles[i].y)
                {
                    cant_Add.Disable(i);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Picks the prefab layer for the tile's depth and prepares it. For plain tiles that means
    /// temp.sprites and temp._objects, with an atlas, depth order and a reset first sprite. For
    /// strings it means temp.label and temp._object, positioned and rotated.
    /// </summary>
    public void Set_Sprite(int Id, Tile__Prefab Class)
    {
        int depth = _Tile.tiles[Id].depth;
        // A negative depth in the table means there is no layer to draw. The method then returns
        // without touching temp, so temp still refers to whatever the last call set.
        if (depth >= 0)
        {
            // Only the iteration where i equals depth does anything, so this acts as a lookup. A
            // depth of _Tile.depth.number or more matches no iteration and leaves temp unchanged.
            for (int i = 0; i < _Tile.depth.number; i++)
            {
                if (i == depth)
                {
                    int type = _Tile.tiles[Id].type;

                    if (type == _Tile.type.tile)
                    {
                        temp._objects = Class.objs[i];
                        temp.sprites = Class.sprites[i];

                        // Atlases are assigned only for layers below the collider depth. An atlas
                        // index beyond the end of _Tile.altas leaves the sprites on their current
                        // atlas instead of throwing.
                        if (i < _Tile.depth.collider)
                        {
                            int altas = _Tile.tiles[Id].altas;
                            if (_Tile.altas.Length > altas)
                            {
                                Sprite_Atlass(ref temp.sprites, _Tile.altas[altas]);
                            }
                        }

                        // For front-layer tiles the shared front depths are reapplied to the
                        // prefab's front sprites. The check compares only the first sprite with
                        // the first expected depth, so a mismatch there triggers a rewrite of the
                        // whole front array.
                        if (_Tile.tiles[Id].depth == _Tile.depth.front)
                        {
                            if (Class.sprites[_Tile.depth.front][0].depth != _Sprite.depth.tiles[_Tile.depth.front][0])
                            {
                                Sprite_Depths(ref Class.sprites[_Tile.depth.front], _Sprite.depth.tiles[_Tile.depth.front]);
                            }
                        }

                        // Only the first sprite gets a full reset here. Multi-sprite tiles reset
                        // the rest through Tile_Reset_Multi.
                        Tile_Reset(temp._objects[0], temp.sprites[0], Id);

                        // Extra sprites that are already active are made transparent with alpha 0
                        // rather than deactivated. Inactive ones are left alone, so a prefab only
                        // ever hides the extras it has shown before.
                        for (int j = 1; j < temp._objects.Length; j++)
                        {
                            if (temp._objects[j].active)
                            {
                                Sprite_Alpha(ref temp.sprites[j], 0);
                            }
                        }
                    }
                    else if (type == _Tile.type._string)
                    {
                        temp._object = Class.string_Obj;
                        temp.label = Class.string_Label;

                        Active(temp._object, true);
                        // The string object is positioned with the same TPS-converted table
                        // position that Tile_Reset uses for tile sprites, then rotated to the
                        // table angle.
                        PosSet(temp._object, _Tile.tiles[Id].sprite.position.x.TPS(), _Tile.tiles[Id].sprite.position.y.TPS());
                        AngleSet(temp._object, _Tile.tiles[Id].sprite.angle);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Resets one sprite and its object to the table's defaults for the tile id: active, fill type,
    /// no flip, position, z rotation and scale. Tile_Reset_Multi calls it once for each sprite it
    /// resets.
    /// </summary>
    private void Tile_Reset(GameObject Object, UISprite Sprite, int Id)
    {
        Active(Object, true);

        // Only the filled sprite type maps to NGUI's Filled. Every other table sprite type falls
        // back to Simple.
        if (_Tile.tiles[Id].sprite.type == _Tile.sprite_Type.filled)
        {
            Sprite_Type(ref Sprite, UISprite.Type.Filled);
        }
        else
        {
            Sprite_Type(ref Sprite, UISprite.Type.Simple);
        }

        // Flip.Nothing clears any mirroring a previous tile left on this reused sprite.
        Sprite_Fill(ref Sprite, UISprite.Flip.Nothing);

        // Position is set absolutely, which gives Sprite_Loop's additive offsets a fresh base for
        // each cell.
        PosSet(Object, _Tile.tiles[Id].sprite.position.x.TPS(), _Tile.tiles[Id].sprite.position.y.TPS());

        // Rotation is rewritten only when the z angle differs. x and y are kept from the current
        // transform, and the sprite is refreshed only after an actual change.
        if (Object.transform.localEulerAngles.z != _Tile.tiles[Id].sprite.angle)
        {
            Vector3 angles = new Vector3(Object.AngleX(), Object.AngleY(), (float)_Tile.tiles[Id].sprite.angle);
            Object.transform.localEulerAngles = angles;

            Sprite_Refresh(ref Sprite);
        }

        // Example: with scale_Offset 2 and a table width of 64, scale_X is 1 + 2 / 64 = 1.03125. A
        // table scale.x of 2 then gives a final x scale of 2.0625. Because this is float division,
        // a zero width or height gives an infinite or NaN scale rather than an exception.
        Set(ref temp.scale_X, 1.0f + sprite.scale_Offset / _Tile.tiles[Id].sprite.size.width);
        Set(ref temp.scale_Y, 1.0f + sprite.scale_Offset / _Tile.tiles[Id].sprite.size.height);

        ScaleSetXY(Object,
            temp.scale_X * _Tile.tiles[Id].sprite.scale.x,
            temp.scale_Y * _Tile.tiles[Id].sprite.scale.y);
    }

    /// <summary>
    /// Sets up Number sprites of one tile. It makes a Number-sized name array, fills it with
    /// Sprite_Name when that is not empty, optionally appends the back, middle or front suffixes,
    /// then resets up to Number sprites of the current layer.
    /// </summary>
    public void Tile_Reset_Multi(int Id, int Number = 2, string Sprite_Name = "", bool Is_Sprite_Name_Depth = false)
    {
        temp.sprite_Names = new string[Number];

        // With an empty Sprite_Name the entries stay null. Appending a suffix to null in C# yields
        // just the suffix, so the names become bare suffixes.
        if (Sprite_Name != string.Empty)
        {
            Sets(ref temp.sprite_Names, Sprite_Name);
        }

        if (Is_Sprite_Name_Depth)
        {
            // Suffixes are appended after the base name is copied in, so each name ends up as the
            // base name followed by its depth suffix.
            Sprite_Multi_Depth(Number);
        }

        for (int i = 0; i < Number; i++)
        {
            // When the prefab has fewer objects than Number, the reset stops at the last object.
            // The name array still has Number entries in that case.
            if (i < temp._objects.Length)
            {
                Tile_Reset(temp._objects[i], temp.sprites[i], Id);
            }
            else
            {
                return;
            }
        }
    }

    /// <summary>
    /// The order here is required. Same_Container sizes and clears two flags, and
    /// Same_Slot_Horizontal picks their indices. Only then can Check_Same_Horizontal set the flags
    /// for matching left and right neighbours, before name and the refresh use the result.
    /// </summary>
    public void Sprite_Set_Horizontal(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id, int Step = 0)
    {
        Same_Container(2);

        Same_Slot_Horizontal();

        Check_Same_Horizontal(Tiles, Depth, X, Y, I, J, Id);

        name.Direction_Horizontal();

        _Sprite_Refresh(Step);
    }

    /// <summary>
    /// Same sequence as Sprite_Set_Horizontal, but it compares the tiles above (Y + 1) and below (Y
    /// - 1) in the same depth layer. A cell at a world edge simply gets no match on that side.
    /// </summary>
    public void Sprite_Set_Vertical(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id, int Step = 0)
    {
        Same_Container(2);

        Same_Slot_Vertical();

        Check_Same_Vertical(Tiles, Depth, X, Y, I, J, Id);

        name.Direction_Vertical();

        _Sprite_Refresh(Step);
    }

    /// <summary>
    /// Despite its name, Depth here is the number of sprites. It is passed as Tile_Reset_Multi's
    /// Number with suffixing switched on, and then every sprite is refreshed with its own name at
    /// the given step.
    /// </summary>
    public void Sprite_Multi(int Id, int Depth, string Sprite_Name, int Step = 0)
    {
        Tile_Reset_Multi(Id, Depth, Sprite_Name, true);
        _Sprites_Refresh(Step);
    }

    /// <summary>
    /// Appends one suffix per sprite for two, three or four sprites. Any other count leaves the
    /// names as they are. The name array needs at least Depth entries, which Tile_Reset_Multi
    /// guarantees by sizing it to the same number.
    /// </summary>
    public void Sprite_Multi_Depth(int Depth)
    {
        int i = 0;

        if (Depth == 2)
        {
            // Two sprites: index 0 gets the back suffix and index 1 the front suffix.
            temp.sprite_Names[i] += str_Back; i++;
            temp.sprite_Names[i] += str_Front; i++;
        }
        else if (Depth == 3)
        {
            temp.sprite_Names[i] += str_Back; i++;
            temp.sprite_Names[i] += str_Middle; i++;
            temp.sprite_Names[i] += str_Front; i++;
        }
        else if (Depth == 4)
        {
            // Four sprites are a two-by-two set of suffix pairs, in the order back-back,
            // back-front, front-back, front-front.
            temp.sprite_Names[i] += str_Back + str_Back; i++;
            temp.sprite_Names[i] += str_Back + str_Front; i++;
            temp.sprite_Names[i] += str_Front + str_Back; i++;
            temp.sprite_Names[i] += str_Front + str_Front; i++;
        }
    }

    /// <summary>
    /// Same sequence as Sprite_Multi, with name's Joint_Array step between the reset and the
    /// refresh.
    /// </summary>
    public void Sprite_Multi_Joint(int Id, int Depth, string Sprite_Name, int Step = 0)
    {
        Tile_Reset_Multi(Id, Depth, Sprite_Name, true);
        name.Joint_Array();
        _Sprites_Refresh(Step);
    }

    /// <summary>
    /// Same sequence as Sprite_Multi, with name's Direction_Horizontal_Array between the reset and
    /// the refresh.
    /// </summary>
    public void Sprite_Multi_Horizontal(int Id, int Depth, string Sprite_Name, int Step = 0)
    {
        Tile_Reset_Multi(Id, Depth, Sprite_Name, true);
        name.Direction_Horizontal_Array();
        _Sprites_Refresh(Step);
    }

    /// <summary>
    /// Same sequence as Sprite_Multi, with name's Direction_Vertical_Array between the reset and
    /// the refresh.
    /// </summary>
    public void Sprite_Multi_Vertical(int Id, int Depth, string Sprite_Name, int Step = 0)
    {
        Tile_Reset_Multi(Id, Depth, Sprite_Name, true);
        name.Direction_Vertical_Array();
        _Sprites_Refresh(Step);
    }

    /// <summary>
    /// Same sequence as Sprite_Multi, with name's Ninebox_Array, called with false, between the
    /// reset and the refresh.
    /// </summary>
    public void Sprite_Multi_Ninebox(int Id, int Depth, string Sprite_Name, int Step = 0)
    {
        Tile_Reset_Multi(Id, Depth, Sprite_Name, true);
        name.Ninebox_Array(false);
        _Sprites_Refresh(Step);
    }

    /// <summary>
    /// Each overload colours consecutive sprites from Start onward, one colour per sprite. Start
    /// plus the number of colours must not exceed temp.sprites.Length, or the indexing throws.
    /// </summary>
    public void _Sprite_Color(Color Color_1, int Start = 0)
    {
        Sprite_Color(ref temp.sprites[Start], Color_1);
    }

    /// <summary>
    /// Example: with Start 1, Color_1 goes to sprites[1] and Color_2 to sprites[2].
    /// </summary>
    public void _Sprite_Color(Color Color_1, Color Color_2, int Start = 0)
    {
        int i = 0;
        Sprite_Color(ref temp.sprites[Start + i], Color_1); i++;
        Sprite_Color(ref temp.sprites[Start + i], Color_2); i++;
    }

    public void _Sprite_Color(Color Color_1, Color Color_2, Color Color_3, int Start = 0)
    {
        int i = 0;
        Sprite_Color(ref temp.sprites[Start + i], Color_1); i++;
        Sprite_Color(ref temp.sprites[Start + i], Color_2); i++;
        Sprite_Color(ref temp.sprites[Start + i], Color_3); i++;
    }

    public void _Sprite_Color(Color Color_1, Color Color_2, Color Color_3, Color Color_4, int Start = 0)
    {
        int i = 0;
        Sprite_Color(ref temp.sprites[Start + i], Color_1); i++;
        Sprite_Color(ref temp.sprites[Start + i], Color_2); i++;
        Sprite_Color(ref temp.sprites[Start + i], Color_3); i++;
        Sprite_Color(ref temp.sprites[Start + i], Color_4); i++;
    }

    /// <summary>
    /// The float overloads pass each value to Sprite_Color together with a fixed second argument of
    /// 1.0f, one sprite per value, starting at Start.
    /// </summary>
    public void _Sprite_Color(float Color_1, int Start = 0)
    {
        Sprite_Color(ref temp.sprites[Start], Color_1, 1.0f);
    }

    public void _Sprite_Color(float Color_1, float Color_2, int Start = 0)
    {
        int i = 0;
        Sprite_Color(ref temp.sprites[Start + i], Color_1, 1.0f); i++;
        Sprite_Color(ref temp.sprites[Start + i], Color_2, 1.0f); i++;
    }

    public void _Sprite_Color(float Color_1, float Color_2, float Color_3, int Start = 0)
    {
        int i = 0;
        Sprite_Color(ref temp.sprites[Start + i], Color_1, 1.0f); i++;
        Sprite_Color(ref temp.sprites[Start + i], Color_2, 1.0f); i++;
        Sprite_Color(ref temp.sprites[Start + i], Color_3, 1.0f); i++;
    }

    public void _Sprite_Color(float Color_1, float Color_2, float Color_3, float Color_4, int Start = 0)
    {
        int i = 0;
        Sprite_Color(ref temp.sprites[Start + i], Color_1, 1.0f); i++;
        Sprite_Color(ref temp.sprites[Start + i], Color_2, 1.0f); i++;
        Sprite_Color(ref temp.sprites[Start + i], Color_3, 1.0f); i++;
        Sprite_Color(ref temp.sprites[Start + i], Color_4, 1.0f); i++;
    }

    /// <summary>
    /// Colours a run of sprites, End inclusive. An End of 0 means up to the last name. Indices past
    /// either array are skipped, not thrown on.
    /// </summary>
    public void _Sprite_Color_Array(Color Color_, int Start = 0, int End = 0)
    {
        int end = _Sprite_Color_Array_End(End);

        for (int i = Start; i < end; i++)
        {
            if (Term_Sprite_Color_Array(i))
            {
                Sprite_Color(ref temp.sprites[i], Color_);
            }
        }
    }

    public void _Sprite_Color_Array(float Color_, int Start = 0, int End = 0)
    {
        int end = _Sprite_Color_Array_End(End);

        for (int i = Start; i < end; i++)
        {
            if (Term_Sprite_Color_Array(i))
            {
                Sprite_Color(ref temp.sprites[i], Color_, 1.0f);
            }
        }
    }

    /// <summary>
    /// Example: End 0 with three names gives 3, so the loop covers 0 to 2. End 2 gives 3 as well.
    /// Because 0 stands for everything, a range ending at index 0 alone can only be reached through
    /// the single-sprite overloads.
    /// </summary>
    private int _Sprite_Color_Array_End(int End)
    {
        int _End = 0;

        if (End == 0)
        {
            _End = temp.sprite_Names.Length;
        }
        else
        {
            _End = End + 1;
        }

        return _End;
    }

    /// <summary>
    /// An index counts only when it exists in both the name array and the sprite array. The shorter
    /// of the two therefore limits _Sprite_Color_Array.
    /// </summary>
    private bool Term_Sprite_Color_Array(int Id)
    {
        if (temp.sprite_Names.Length > Id &&
            temp.sprites.Length > Id)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Makes a new flag array of the given size with every entry false. Its size must cover every
    /// slot index that the following Same_Slot_* call assigns.
    /// </summary>
    public void Same_Container(int Number = 2)
    {
        temp.is_Same = new bool[Number];
        Falses(ref temp.is_Same);
    }

    /// <summary>
    /// Three-by-three grid for Check_Same_Ninebox. Every entry, including the centre, starts false.
    /// </summary>
    public void Same_Container_Ninebox()
    {
        temp.is_Same_2 = new bool[3, 3];

        for (int i = 0; i < temp.is_Same_2.GetLength(0); i++)
        {
            for (int j = 0; j < temp.is_Same_2.GetLength(1); j++)
            {
                False(ref temp.is_Same_2[i, j]);
            }
        }
    }

    /// <summary>
    /// Assigns four slot indices with one shared counter starting at -1. Each Order call passes the
    /// counter on, so call order decides which slot each side gets. Check_Same_Omni then needs
    /// is_Same sized for four entries.
    /// </summary>
    public void Same_Slot_Omni()
    {
        int i = -1;
        Order(ref i, ref temp.y_Top);
        Order(ref i, ref temp.y_Bottom);
        Order(ref i, ref temp.x_Left);
        Order(ref i, ref temp.x_Right);
    }

    /// <summary>
    /// Two slots for left and right, assigned by the same counter pattern. This matches the
    /// two-entry container in Sprite_Set_Horizontal.
    /// </summary>
    public void Same_Slot_Horizontal()
    {
        int i = -1;
        Order(ref i, ref temp.x_Left);
        Order(ref i, ref temp.x_Right);
    }

    public void Same_Slot_Vertical()
    {
        int i = -1;
        Order(ref i, ref temp.y_Top);
        Order(ref i, ref temp.y_Bottom);
    }

    /// <summary>
    /// The counter restarts for the y axis, so the x slots and the y slots each cover the same
    /// three positions of the 3 by 3 grid.
    /// </summary>
    public void Same_Slot_Ninebox()
    {
        int i = -1;
        Order(ref i, ref temp.x_Left);
        Order(ref i, ref temp.x_Middle);
        Order(ref i, ref temp.x_Right);

        i = -1;
        Order(ref i, ref temp.y_Top);
        Order(ref i, ref temp.y_Middle);
        Order(ref i, ref temp.y_Bottom);
    }

    /// <summary>
    /// Runs all four side checks. Top and bottom respect the world's vertical limits, while left
    /// and right use columns computed through Value_Loop.
    /// </summary>
    public void Check_Same_Omni(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        Check_Same_Top(Tiles, Depth, X, Y, I, J, Id);
        Check_Same_Bottom(Tiles, Depth, X, Y, I, J, Id);

        Check_Same_Left(Tiles, Depth, X, Y, I, J, Id);
        Check_Same_Right(Tiles, Depth, X, Y, I, J, Id);
    }

    public void Check_Same_Horizontal(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        Check_Same_Left(Tiles, Depth, X, Y, I, J, Id);
        Check_Same_Right(Tiles, Depth, X, Y, I, J, Id);
    }

    /// <summary>
    /// Computes both neighbour columns without comparing anything. Check_Same_Ninebox calls it once
    /// and then reuses the two columns for all three rows.
    /// </summary>
    public void Check_Same_Horizontal_Loop(int X)
    {
        Check_Same_Left_Loop(X);
        Check_Same_Right_Loop(X);
    }

    public void Check_Same_Vertical(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        Check_Same_Top(Tiles, Depth, X, Y, I, J, Id);
        Check_Same_Bottom(Tiles, Depth, X, Y, I, J, Id);
    }

    public void Check_Same_Left(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        Check_Same_Left_Loop(X);

        // No bounds check is made before indexing, so the column left by Value_Loop must be a
        // valid index within the world width.
        if (Tiles[temp.loop.x_Left._1, Y, Depth].id == Id)
        {
            True(ref temp.is_Same[temp.x_Left]);
        }
    }

    public void Check_Same_Left_Loop(int X)
    {
        // Example: for X of 5 the left neighbour column starts as 4. Value_Loop is then applied
        // against mag.tile.world_Size.width, which matters at the X of 0 edge where X - 1 is -1.
        Set(ref temp.loop.x_Left._1, X - 1);
        Value_Loop(ref temp.loop.x_Left._1, mag.tile.world_Size.width);
    }

    public void Check_Same_Right(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        Check_Same_Right_Loop(X);

        if (Tiles[temp.loop.x_Right._1, Y, Depth].id == Id)
        {
            True(ref temp.is_Same[temp.x_Right]);
        }
    }

    public void Check_Same_Right_Loop(int X)
    {
        // The right neighbour starts as X + 1, which at the last column is one past the width
        // until Value_Loop adjusts it.
        Set(ref temp.loop.x_Right._1, X + 1);
        Value_Loop(ref temp.loop.x_Right._1, mag.tile.world_Size.width);
    }

    public void Check_Same_Top(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Y + 1 is treated as the row above. A row outside the world leaves the flag false, and
        // the && skips the array access entirely.
        int y = Y + 1;

        if (mag.tile.Inside_World_Y(y) && Tiles[X, y, Depth].id == Id)
        {
            True(ref temp.is_Same[temp.y_Top]);
        }
    }

    public void Check_Same_Bottom(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        int y = Y - 1;

        // Mirror of Check_Same_Top for Y - 1. The bottom row of the world never matches downward.
        if (mag.tile.Inside_World_Y(y) && Tiles[X, y, Depth].id == Id)
        {
            True(ref temp.is_Same[temp.y_Bottom]);
        }
    }

    /// <summary>
    /// Fills the eight surrounding entries of is_Same_2 for neighbours whose id equals Id.
    /// Same_Container_Ninebox and Same_Slot_Ninebox must run first so the grid exists and the slot
    /// indices are assigned.
    /// </summary>
    public void Check_Same_Ninebox(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        Check_Same_Horizontal_Loop(X);

        // Rows above and below are checked only when they lie inside the world. At an edge the
        // whole out-of-world row stays false, corners included.
        if (mag.tile.Inside_World_Y(Y + 1))
        {
            if (Tiles[temp.loop.x_Left._1, Y + 1, Depth].id == Id)
            {
                True(ref temp.is_Same_2[temp.x_Left, temp.y_Top]);
            }
            if (Tiles[X, Y + 1, Depth].id == Id)
            {
                True(ref temp.is_Same_2[temp.x_Middle, temp.y_Top]);
            }
            if (Tiles[temp.loop.x_Right._1, Y + 1, Depth].id == Id)
            {
                True(ref temp.is_Same_2[temp.x_Right, temp.y_Top]);
            }
        }

        if (mag.tile.Inside_World_Y(Y - 1))
        {
            if (Tiles[temp.loop.x_Left._1, Y - 1, Depth].id == Id)
            {
                True(ref temp.is_Same_2[temp.x_Left, temp.y_Bottom]);
            }
            if (Tiles[X, Y - 1, Depth].id == Id)
            {
                True(ref temp.is_Same_2[temp.x_Middle, temp.y_Bottom]);
            }
            if (Tiles[temp.loop.x_Right._1, Y - 1, Depth].id == Id)
            {
                True(ref temp.is_Same_2[temp.x_Right, temp.y_Bottom]);
            }
        }

        // The middle row is the cell's own row and is always inside the world, so only the wrapped
        // columns are compared.
        if (Tiles[temp.loop.x_Left._1, Y, Depth].id == Id)
        {
            True(ref temp.is_Same_2[temp.x_Left, temp.y_Middle]);
        }
        if (Tiles[temp.loop.x_Right._1, Y, Depth].id == Id)
        {
            True(ref temp.is_Same_2[temp.x_Right, temp.y_Middle]);
        }
    }

    /// <summary>
    /// Convenience overload for callers that only need the match result. Whatever the classifier
    /// writes to the array flag is dropped.
    /// </summary>
    public bool Term_Sprite_Set_Type(int Id)
    {
        bool Is_Array = true;
        return Term_Sprite_Set_Type(ref Is_Array, Id);
    }

    /// <summary>
    /// Runs the first matching helper predicate and its slot setup for Id and returns true. It sets
    /// Is_Array to false only for the coat hanger line and empty coat hanger. An id whose slot-type
    /// branch is entered but whose predicates all fail returns false without trying the later
    /// groups.
    /// </summary>
    public bool Term_Sprite_Set_Type(ref bool Is_Array, int Id)
    {
        // Nature element ids only get the five element predicates. An element id that is none of
        // those returns false here.
        if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.nature.element))
        {
            if (_nature_Element.Term__Tree(Id))
            {
                _nature_Element.Tree__Slot(Id);
                return true;
            }
            else if (_nature_Element.Term__Wood_A__Single(Id))
            {
                _nature_Element.Wood_A__Single__Slot(Id);
                return true;
            }
            else if (_nature_Element.Term__Wood_A__Double(Id))
            {
                _nature_Element.Wood_A__Double__Slot(Id);
                return true;
            }
            else if (_nature_Element.Term__Grass(Id))
            {
                _nature_Element.Grass(Id);
                return true;
            }
            else if (_nature_Element.Term__Fire(Id))
            {
                _nature_Element.Fire__Slot(Id);
                return true;
            }
        }
        else
        {
            // Every non-element id is tested against the feces combine predicate before any slot
            // type is checked, so that predicate takes precedence over the animal and later
            // groups.
            if (_nature_Object.Term_Feces_Combine(Id))
            {
                _nature_Object.Feces_Combine_Slot(Id);
                return true;
            }
            else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.nature.animal))
            {
                if (_nature_Animal.Term_Sparrow(Id))
                {
                    _nature_Animal.Sparrow(Id);
                    return true;
                }
                else if (_nature_Animal.Term_Fish(Id))
                {
                    _nature_Animal.Fish(Id);
                    return true;
                }
                else if (_nature_Animal.Term_Turtle(Id))
                {
                    _nature_Animal.Turtle(Id);
                    return true;
                }
                else if (_nature_Animal.Term_Crab(Id))
                {
                    _nature_Animal.Crab(Id);
                    return true;
                }
            }
            else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.village))
            {
                if (_village.Term__Straw_Block(Id))
                {
                    _village.Straw_Block_Slot(Id);
                    return true;
                }
                else if (_village.Term_Campfire(Id))
                {
                    _village.Campfire_Slot(Id);
                    return true;
                }
                else if (_village.Term_Torch(Id))
                {
                    _village.Torch_Slot(Id);
                    return true;
                }
            }
            else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.frame))
            {
                if (_home_Frame.Term_Tile_Floor_Top(Id))
                {
                    _home_Frame.Tile_Floor_Top_Slot(Id);
                    return true;
                }
                else if (_home_Frame.Term_Tile_Floor_Bottom(Id))
                {
                    _home_Frame.Tile_Floor_Bottom_Slot(Id);
                    return true;
                }
                else if (_home_Frame.Term_Tile_Floor_Slope_Left(Id))
                {
                    _home_Frame.Tile_Floor_Slope_Left_Slot(Id);
                    return true;
                }
                else if (_home_Frame.Term_Tile_Floor_Slope_Right(Id))
                {
                    _home_Frame.Tile_Floor_Slope_Right_Slot(Id);
                    return true;
                }
                else if (_home_Frame.Term_Tile_Horizontal_Plane(Id))
                {
                    _home_Frame.Tile_Horizontal_Plane_Slot(Id);
                    return true;
                }
                else if (_home_Frame.Term_Tile_Horizontal_Slope_Left(Id))
                {
                    _home_Frame.Tile_Horizontal_Slope_Left_Slot(Id);
                    return true;
                }
                else if (_home_Frame.Term_Tile_Horizontal_Slope_Right(Id))
                {
                    _home_Frame.Tile_Horizontal_Slope_Right_Slot(Id);
                    return true;
                }
                else if (_home_Frame.Term_Tile_Vertical(Id))
                {
                    _home_Frame.Tile_Vertical_Slot(Id);
                    return true;
                }
                else if (_home_Frame.Term_Tile_Two_Horizontal(Id))
                {
                    _home_Frame.Tile_Two_Horizontal_Slot(Id);
                    return true;
                }
                else if (_home_Frame.Term_Tile_Two_Vertical(Id))
                {
                    _home_Frame.Tile_Two_Vertical_Slot(Id);
                    return true;
                }
                else if (_home_Frame.Term_Tile_Four(Id))
                {
                    _home_Frame.Tile_Four(Id);
                    return true;
                }
                else if (_home_Frame.Term_Tile_Square(Id))
                {
                    _home_Frame.Tile_Square(Id);
                    return true;
                }
            }
            else
            {
                // Ids that are not home frames reach the wallpaper and batten predicates without
                // any slot-type test. Those predicates alone decide whether they match.
                if (_home_Wallpaper.Term_Wallpaper(Id))
                {
                    _home_Wallpaper.Wallpaper(Id);
                    return true;
                }
                else if (_home_Wallpaper.Term_Batten(Id))
                {
                    _home_Wallpaper.Batten_Slot(Id);
                    return true;
                }
                else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.door))
                {
                    if (_home_Door.Term_Door_Bell(Id))
                    {
                        _home_Door.Door_Bell(Id);
                        return true;
                    }
                    else if (_home_Door.Term_Door_Standard(Id))
                    {
                        _home_Door.Door_Standard_Slot(Id);
                        return true;
                    }
                    else if (_home_Door.Term_Door_Small(Id))
                    {
                        _home_Door.Door_Small_Slot(Id);
                        return true;
                    }
                }
                else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.window))
                {
                    if (_home_Window.Term__Glass__Border__Plane(Id))
                    {
                        _home_Window.Glass__Border__Plane__Slot(Id);
                        return true;
                    }
                    else if (_home_Window.Term__Glass__Border__Slope__Top_Left(Id))
                    {
                        _home_Window.Glass__Border__Slope__Top_Left__Slot(Id);
                        return true;
                    }
                    else if (_home_Window.Term__Glass__Border__Slope__Top_Right(Id))
                    {
                        _home_Window.Glass__Border__Slope__Top_Right__Slot(Id);
                        return true;
                    }
                    else if (_home_Window.Term__Glass__Border__Slope__Bottom_Left(Id))
                    {
                        _home_Window.Glass__Border__Slope__Bottom_Left__Slot(Id);
                        return true;
                    }
                    else if (_home_Window.Term__Glass__Border__Slope__Bottom_Right(Id))
                    {
                        _home_Window.Glass__Border__Slope__Bottom_Right__Slot(Id);
                        return true;
                    }
                }
                else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.curtain))
                {
                    if (_home_Curtain.Term_Curtain_Open(Id))
                    {
                        _home_Curtain.Curtain_Open_Slot(Id);
                        return true;
                    }
                    else if (_home_Curtain.Term_Curtain_Close(Id))
                    {
                        _home_Curtain.Curtain_Close_Slot(Id);
                        return true;
                    }
                }
                else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.furniture))
                {
                    if (_home_Furniture.Term_Table_Standard_One(Id))
                    {
                        _home_Furniture.Table_Standard_One_Slot(Id);
                        return true;
                    }
                    else if (_home_Furniture.Term_Table_Standard_Two(Id))
                    {
                        _home_Furniture.Table_Standard_Two_Slot(Id);
                        return true;
                    }
                    else if (_home_Furniture.Term_Table_Circle_Wood(Id))
                    {
                        _home_Furniture.Table_Circle_Wood(Id);
                        return true;
                    }
                    else if (_home_Furniture.Term_Chair_Standard_One(Id))
                    {
                        _home_Furniture.Chair_Standard_One(Id);
                        return true;
                    }
                    else if (_home_Furniture.Term_Chair_Standard_Two(Id))
                    {
                        _home_Furniture.Chair_Standard_Two(Id);
                        return true;
                    }
                    else if (_home_Furniture.Term_Chair_Circle(Id))
                    {
                        _home_Furniture.Chair_Circle(Id);
                        return true;
                    }
                    else if (_home_Furniture.Term_Sofa_Leather(Id))
                    {
                        _home_Furniture.Sofa_Leather_Slot(Id);
                        return true;
                    }
                    else if (_home_Furniture.Term_Sofa_Fabric(Id))
                    {
                        _home_Furniture.Sofa_Fabric_Slot(Id);
                        return true;
                    }
                    else if (_home_Furniture.Term_Bed_Side(Id))
                    {
                        _home_Furniture.Bed_Side_Slot(Id);
                        return true;
                    }
                    else if (_home_Furniture.Term_Bed_Front(Id))
                    {
                        _home_Furniture.Bed_Front_Slot(Id);
                        return true;
                    }
                    else if (_home_Furniture.Term_Cabinet(Id))
                    {
                        _home_Furniture.Cabinet(Id);
                        return true;
                    }
                    else if (_home_Furniture.Term_Bookcase(Id))
                    {
                        _home_Furniture.Bookcase(Id);
                        return true;
                    }
                    else if (_home_Furniture.Term_Armoire_Dressing(Id))
                    {
                        _home_Furniture.Armoire_Dressing(Id);
                        return true;
                    }
                    else if (_home_Furniture.Term_Armoire_Hide(Id))
                    {
                        _home_Furniture.Armoire_Hide_Slot(Id);
                        return true;
                    }
                    else if (_home_Furniture.Term_Mirror(Id))
                    {
                        _home_Furniture.Mirror(Id);
                        return true;
                    }
                }
                else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home._object))
                {
                    if (_home_Object.Term_Button_Switch(Id))
                    {
                        _home_Object.Button_Switch_Slot(Id);
                        return true;
                    }
                    else if (_home_Object.Term_Clock_Standard(Id))
                    {
                        _home_Object.Clock_Standard_Slot(Id);
                        return true;
                    }
                    else if (_home_Object.Term_Clock_Old(Id))
                    {
                        _home_Object.Clock_Old_Slot(Id);
                        return true;
                    }
                    else if (_home_Object.Term_Calendar_Day(Id))
                    {
                        _home_Object.Calendar_Day(Id);
                        return true;
                    }
                    else if (_home_Object.Term_Calendar_Month(Id))
                    {
                        _home_Object.Calendar_Month(Id);
                        return true;
                    }
                    else if (_home_Object.Term_Tissue_Box(Id))
                    {
                        _home_Object.Tissue_Box(Id);
                        return true;
                    }
                    else if (_home_Object.Term_Bed_Lamp(Id))
                    {
                        _home_Object.Bed_Lamp_Slot(Id);
                        return true;
                    }
                    else if (_home_Object.Term_Fan_Stand_Dynamic_Small(Id))
                    {
                        _home_Object.Fan_Stand_Dynamic_Small_Slot(Id);
                        return true;
                    }
                }
                else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.kitchen))
                {
                    if (_home_Kitchen.Term_Cooker(Id))
                    {
                        _home_Kitchen.Cooker_Slot(Id);
                        return true;
                    }
                    else if (_home_Kitchen.Term_Cupboard_Bottom_Single(Id))
                    {
                        _home_Kitchen.Cupboard_Bottom_Single_Slot(Id);
                        return true;
                    }
                    else if (_home_Kitchen.Term_Cupboard_Bottom_Double(Id))
                    {
                        _home_Kitchen.Cupboard_Bottom_Double_Slot(Id);
                        return true;
                    }
                    else if (_home_Kitchen.Term_Refrigerator(Id))
                    {
                        _home_Kitchen.Refrigerator(Id);
                        return true;
                    }
                    else if (_home_Kitchen.Term_Broom_Sprite(Id))
                    {
                        _home_Kitchen.Broom(Id);
                        return true;
                    }
                    else if (_home_Kitchen.Term_Bin(Id))
                    {
                        _home_Kitchen.Bin(Id);
                        return true;
                    }
                    else if (_home_Kitchen.Term_Cupboard_Top(Id))
                    {
                        _home_Kitchen.Cupboard_Top(Id);
                        return true;
                    }
                }
                else
                {
                    // The toilet cupboard and washer predicates likewise run before, and without,
                    // a slot-type test for every id that reaches this point.
                    if (_home_Toilet.Term_Cupboard(Id))
                    {
                        _home_Toilet.Cupboard(Id);
                        return true;
                    }
                    else if (_home_Toilet.Term_Washer(Id))
                    {
                        _home_Toilet.Washer_Slot(Id);
                        return true;
                    }
                    else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.entrance))
                    {
                        if (_home_Entrance.Term_Shoe_Rack(Id))
                        {
                            _home_Entrance.Shoe_Rack_Slot(Id);
                            return true;
                        }
                        else if (_home_Entrance.Term_Umberlla_Close(Id))
                        {
                            _home_Entrance.Umberlla_Close(Id);
                            return true;
                        }
                        else if (_home_Entrance.Term_Umberlla_Open(Id))
                        {
                            _home_Entrance.Umberlla_Open(Id);
                            return true;
                        }
                        else if (_home_Entrance.Term_Umberlla_Rack_Combine(Id))
                        {
                            _home_Entrance.Umberlla_Rack_Combine(Id);
                            return true;
                        }
                    }
                    else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.garden))
                    {
                        if (_home_Garden.Term_Mailbox(Id))
                        {
                            _home_Garden.Mailbox(Id);
                            return true;
                        }
                        else if (_home_Garden.Term_Potting(Id))
                        {
                            _home_Garden.Potting_Slot(Id);
                            return true;
                        }
                        else if (_home_Garden.Term_Coat_Hanger_Pole(Id))
                        {
                            _home_Garden.Coat_Hanger_Pole_Slot(Id);
                            return true;
                        }
                        else if (_home_Garden.Term_Coat_Hanger_Line(Id))
                        {
                            _home_Garden.Coat_Hanger_Line(Id);
                            // The only two cases that report a non-array layout. Every other true
                            // result leaves Is_Array as the caller passed it.
                            Is_Array = false;
                            return true;
                        }
                        else if (_home_Garden.Term_Coat_Hanger_Empty(Id))
                        {
                            _home_Garden.Coat_Hanger_Empty_Slot(Id);
                            Is_Array = false;
                            return true;
                        }
                        else if (_home_Garden.Term_Coat_Hanger_Shirt(Id))
                        {
                            _home_Garden.Coat_Hanger_Shirt_Slot(Id);
                            return true;
                        }
                        else if (_home_Garden.Term_Coat_Hanger_Trousers(Id))
                        {
                            _home_Garden.Coat_Hanger_Trousers_Slot(Id);
                            return true;
                        }
                        else if (_home_Garden.Term_Coat_Hanger_Shorts(Id))
                        {
                            _home_Garden.Coat_Hanger_Shorts_Slot(Id);
                            return true;
                        }
                        else if (_home_Garden.Term_Coat_Hanger_Dress(Id))
                        {
                            _home_Garden.Coat_Hanger_Dress_Slot(Id);
                            return true;
                        }
                        else if (_home_Garden.Term_Coat_Hanger_Overalls(Id))
                        {
                            _home_Garden.Coat_Hanger_Overalls_Slot(Id);
                            return true;
                        }
                        else if (_home_Garden.Term_Coat_Hanger_Waistcoat(Id))
                        {
                            _home_Garden.Coat_Hanger_Waistcoat_Slot(Id);
                            return true;
                        }
                        else if (_home_Garden.Term_Coat_Hanger_Panties(Id))
                        {
                            _home_Garden.Coat_Hanger_Panties_Slot(Id);
                            return true;
                        }
                        else if (_home_Garden.Term_Coat_Hanger_Bra(Id))
                        {
                            _home_Garden.Coat_Hanger_Bra_Slot(Id);
                            return true;
                        }
                        else if (_home_Garden.Term_Coat_Hanger_Socks(Id))
                        {
                            _home_Garden.Coat_Hanger_Socks_Slot(Id);
                            return true;
                        }
                        else if (_home_Garden.Term_Coat_Hanger_Towel(Id))
                        {
                            _home_Garden.Coat_Hanger_Towel_Slot(Id);
                            return true;
                        }
                        else if (_home_Garden.Term_Coat_Hanger_Quilt(Id))
                        {
                            _home_Garden.Coat_Hanger_Quilt_Slot(Id);
                            return true;
                        }
                    }
                    else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.other))
                    {
                        if (_home_Other.Term_Platform_Stair_Left(Id))
                        {
                            _home_Other.Platform_Stair_Left_Slot(Id);
                            return true;
                        }
                        else if (_home_Other.Term_Platform_Stair_Right(Id))
                        {
                            _home_Other.Platform_Stair_Right_Slot(Id);
                            return true;
                        }
                        else if (_home_Other.Term_Platform_Stair_Front(Id))
                        {
                            _home_Other.Platform_Stair_Front_Slot(Id);
                            return true;
                        }
                        else if (_home_Other.Term_Platform_Standard(Id))
                        {
                            _home_Other.Platform_Standard_Slot(Id);
                            return true;
                        }
                        else if (_home_Other.Term_Platform_Front(Id))
                        {
                            _home_Other.Platform_Front_Slot(Id);
                            return true;
                        }
                        else if (_home_Other.Term_Platform_Bridge(Id))
                        {
                            _home_Other.Platform_Bridge_Slot(Id);
                            return true;
                        }
                    }
                    else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.park))
                    {
                        if (_park.Term_Bench(Id))
                        {
                            _park.Bench_Slot(Id);
                            return true;
                        }
                        else if (_park.Term_Bin(Id))
                        {
                            _park.Bin(Id);
                            return true;
                        }
                        else if (_park.Term_Lamp(Id))
                        {
                            _park.Lamp_Slot(Id);
                            return true;
                        }
                        else if (_park.Term_Playground_Block(Id))
                        {
                            _park.Playground_Block(Id);
                            return true;
                        }
                        else if (_park.Term_Playground_Slope(Id))
                        {
                            _park.Playground_Slope_Slot(Id);
                            return true;
                        }
                        else if (_park.Term_Playground_Ladder(Id))
                        {
                            _park.Playground_Ladder_Slot(Id);
                            return true;
                        }
                        else if (_park.Term_Playground_Railing(Id))
                        {
                            _park.Playground_Railing_Slot(Id);
                            return true;
                        }
                        else if (_park.Term_Playground_Frame(Id))
                        {
                            _park.Playground_Frame_Slot(Id);
                            return true;
                        }
                        else if (_park.Term_Swing(Id))
                        {
                            _park.Swing_Slot(Id);
                            return true;
                        }
                        else if (_park.Term_Column_Vertical(Id))
                        {
                            _park.Column_Vertical_Slot(Id);
                            return true;
                        }
                        else if (_park.Term_Column_Horizontal(Id))
                        {
                            _park.Column_Horizontal_Slot(Id);
                            return true;
                        }
                    }
                    else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.street))
                    {
                        if (_street.Term_Light(Id))
                        {
                            _street.Light_Slot(Id);
                            return true;
                        }
                        else if (_street.Term_Telephone_Booth(Id))
                        {
                            _street.Telephone_Booth(Id);
                            return true;
                        }
                        else if (_street.Term_Hydrant(Id))
                        {
                            _street.Hydrant(Id);
                            return true;
                        }
                        else if (_street.Term_Bin(Id))
                        {
                            _street.Bin(Id);
                            return true;
                        }
                    }
                    else
                    {
                        // Vehicle predicates are tested without a slot-type check on every id that
                        // reaches this branch, before the school group.
                        if (_vehicle.Term_Bicycle(Id))
                        {
                            _vehicle.Bicycle(Id);
                            return true;
                        }
                        else if (_vehicle.Term_Motorcycle(Id))
                        {
                            _vehicle.Motorcycle(Id);
                            return true;
                        }
                        else if (_vehicle.Term_Car(Id))
                        {
                            _vehicle.Car(Id);
                            return true;
                        }
                        else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.school))
                        {
                            if (_school.Term_Table(Id))
                            {
                                _school.Table_Slot(Id);
                                return true;
                            }
                            else if (_school.Term_Chair(Id))
                            {
                                _school.Chair(Id);
                                return true;
                            }
                            else if (_school.Term_Compass(Id))
                            {
                                _school.Compass(Id);
                                return true;
                            }
                            else if (_school.Term_Inertia_Ball(Id))
                            {
                                _school.Inertia_Ball_Slot(Id);
                                return true;
                            }
                        }
                        else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.restaurant))
                        {
                            if (_restaurant.Term_Menu_Outdoor(Id))
                            {
                                _restaurant.Menu_Outdoor(Id);
                                return true;
                            }
                            else if (_restaurant.Term_Table(Id))
                            {
                                _restaurant.Table_Slot(Id);
                                return true;
                            }
                            else if (_restaurant.Term_Sofa_Side(Id))
                            {
                                _restaurant.Sofa_Side(Id);
                                return true;
                            }
                            else if (_restaurant.Term_Sofa_Front(Id))
                            {
                                _restaurant.Sofa_Front_Slot(Id);
                                return true;
                            }
                            else if (_restaurant.Term_Beer_Case_Beer(Id))
                            {
                                _restaurant.Beer_Case_Beer(Id);
                                return true;
                            }
                        }
                        else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.drink))
                        {
                            if (_drink.Term_Cup_Mug_Hot(Id))
                            {
                                _drink.Cup_Mug_Hot_Slot(Id);
                                return true;
                            }
                            else if (_drink.Term_Cup_Mug_Combine(Id))
                            {
                                _drink.Cup_Mug_Combine_Slot(Id);
                                return true;
                            }
                            else if (_drink.Term_Cup_Tea_Hot(Id))
                            {
                                _drink.Cup_Tea_Hot_Slot(Id);
                                return true;
                            }
                            else if (_drink.Term_Cup_Tea_Combine(Id))
                            {
                                _drink.Cup_Tea_Combine_Slot(Id);
                                return true;
                            }
                            else if (_drink.Term_Cup_Eastern_Hot(Id))
                            {
                                _drink.Cup_Eastern_Hot_Slot(Id);
                                return true;
                            }
                            else if (_drink.Term_Cup_Eastern_Combine(Id))
                            {
                                _drink.Cup_Eastern_Combine_Slot(Id);
                                return true;
                            }
                            else if (_drink.Term_Cup_Glass_Long_Combine(Id))
                            {
                                _drink.Cup_Glass_Long_Combine_Slot(Id);
                                return true;
                            }
                            else if (_drink.Term_Cup_Beer_Combine(Id))
                            {
                                _drink.Cup_Beer_Combine_Slot(Id);
                                return true;
                            }
                            else if (_drink.Term_Cup_Glass_Wine_Combine(Id))
                            {
                                _drink.Cup_Glass_Wine_Combine_Slot(Id);
                                return true;
                            }
                            else if (_drink.Term_Cup_Glass_Juice_Combine(Id))
                            {
                                _drink.Cup_Glass_Juice_Combine_Slot(Id);
                                return true;
                            }
                            else if (_drink.Term_Bottle_Combine(Id))
                            {
                                _drink.Bottle_Combine_Slot(Id);
                                return true;
                            }
                        }
                        else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.shop.toy))
                        {
                            if (_shop_Toy.Term__Whistle(Id))
                            {
                                _shop_Toy.Whistle(Id);
                                return true;
                            }
                            else if (_shop_Toy.Term_Gacha_Ball(Id))
                            {
                                _shop_Toy.Gacha_Ball(Id);
                                return true;
                            }
                        }
                        else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.office))
                        {
                            if (_office.Term_Chair(Id))
                            {
                                _office.Chair(Id);
                                return true;
                            }
                            else if (_office.Term_Light_Tube(Id))
                            {
                                _office.Light_Tube_Slot(Id);
                                return true;
                            }
                            else if (_office.Term_Blinds_Close(Id))
                            {
                                _office.Blinds_Close_Slot(Id);
                                return true;
                            }
                            else if (_office.Term_Blinds_Open(Id))
                            {
                                _office.Blinds_Open_Slot(Id);
                                return true;
                            }
                        }
                        else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.workshop))
                        {
                            if (_workshop.Term_Ladder_A(Id))
                            {
                                _workshop.Ladder_A_Slot(Id);
                                return true;
                            }
                            else if (_workshop.Term_Ladder_B(Id))
                            {
                                _workshop.Ladder_B_Slot(Id);
                                return true;
                            }
                            else if (_workshop.Term_Ladder_C(Id))
                            {
                                _workshop.Ladder_C_Slot(Id);
                                return true;
                            }
                            else if (_workshop.Term_Ladder_Broken(Id))
                            {
                                _workshop.Ladder_Broken(Id);
                                return true;
                            }
                            else if (_workshop.Term_Case(Id))
                            {
                                _workshop.Case(Id);
                                return true;
                            }
                            else if (_workshop.Term_Hogshead(Id))
                            {
                                _workshop.Hogshead(Id);
                                return true;
                            }
                            else if (_workshop.Term_Gasoline_Drum(Id))
                            {
                                _workshop.Gasoline_Drum(Id);
                                return true;
                            }
                            else if (_workshop.Term_Pot(Id))
                            {
                                _workshop.Pot(Id);
                                return true;
                            }
                            else if (_workshop.Term__Light_Fire(Id))
                            {
                                _workshop.Light_Fire__Slot(Id);
                                return true;
                            }
                        }
                        else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.factory))
                        {
                            if (_factory.Term_Tnt_Explosive(Id))
                            {
                                _factory.Tnt_Explosive(Id);
                                return true;
                            }
                            else if (_factory.Term_Button_Standard(Id))
                            {
                                _factory.Button_Standard_Slot(Id);
                                return true;
                            }
                            else if (_factory.Term_Button_Switch(Id))
                            {
                                _factory.Button_Switch_Slot(Id);
                                return true;
                            }
                            else if (_factory.Term_Switch_Pull(Id))
                            {
                                _factory.Switch_Pull_Slot(Id);
                                return true;
                            }
                            else if (_factory.Term_Gear_Small(Id))
                            {
                                _factory.Gear_Small_Slot(Id);
                                return true;
                            }
                            else if (_factory.Term_Wheel_Tank(Id))
                            {
                                _factory.Wheel_Tank_Slot(Id);
                                return true;
                            }
                            else if (_factory.Term_Ball(Id))
                            {
                                _factory.Ball(Id);
                                return true;
                            }
                            else if (_factory.Term_Square(Id))
                            {
                                _factory.Square(Id);
                                return true;
                            }
                        }
                        else
                        {
                            // Stage predicates are tried before the japanese frame slot type is
                            // checked.
                            if (_stage.Term_Vibraphone(Id))
                            {
                                _stage.Vibraphone(Id);
                                return true;
                            }
                            else if (_stage.Term_Drum_Kit(Id))
                            {
                                _stage.Drum_Kit_Slot(Id);
                                return true;
                            }
                            else if (_stage.Term_Trumpet_Stand_Joint(Id))
                            {
                                _stage.Trumpet_Stand_Joint(Id);
                                return true;
                            }
                            else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.japanese.frame))
                            {
                                if (_japanese_Frame.Term_Dojo_Bottom_Standard(Id))
                                {
                                    _japanese_Frame.Dojo_Bottom_Standard_Slot(Id);
                                    return true;
                                }
                                else if (_japanese_Frame.Term_Dojo_Bottom_Left(Id))
                                {
                                    _japanese_Frame.Dojo_Bottom_Left_Slot(Id);
                                    return true;
                                }
                                else if (_japanese_Frame.Term_Dojo_Bottom_Right(Id))
                                {
                                    _japanese_Frame.Dojo_Bottom_Right_Slot(Id);
                                    return true;
                                }
                                else if (_japanese_Frame.Term_Dojo_Middle_Standard(Id))
                                {
                                    _japanese_Frame.Dojo_Middle_Standard_Slot(Id);
                                    return true;
                                }
                                else if (_japanese_Frame.Term_Dojo_Middle_Left(Id))
                                {
                                    _japanese_Frame.Dojo_Middle_Left_Slot(Id);
                                    return true;
                                }
                                else if (_japanese_Frame.Term_Dojo_Middle_Right(Id))
                                {
                                    _japanese_Frame.Dojo_Middle_Right_Slot(Id);
                                    return true;
                                }
                                else if (_japanese_Frame.Term_Dojo_Top_Standard(Id))
                                {
                                    _japanese_Frame.Dojo_Top_Standard_Slot(Id);
                                    return true;
                                }
                                else if (_japanese_Frame.Term_Dojo_Top_Left(Id))
                                {
                                    _japanese_Frame.Dojo_Top_Left_Slot(Id);
                                    return true;
                                }
                                else if (_japanese_Frame.Term_Dojo_Top_Right(Id))
                                {
                                    _japanese_Frame.Dojo_Top_Right_Slot(Id);
                                    return true;
                                }
                                else if (_japanese_Frame.Term_Roof_Bamboo_Plane(Id))
                                {
                                    _japanese_Frame.Roof_Bamboo_Plane_Slot(Id);
                                    return true;
                                }
                                else if (_japanese_Frame.Term_Roof_Bamboo_Slope_Left(Id))
                                {
                                    _japanese_Frame.Roof_Bamboo_Slope_Left_Slot(Id);
                                    return true;
                                }
                                else if (_japanese_Frame.Term_Roof_Bamboo_Slope_Right(Id))
                                {
                                    _japanese_Frame.Roof_Bamboo_Slope_Right_Slot(Id);
                                    return true;
                                }
                                else if (_japanese_Frame.Term_Roof_Tile_Standard_Plane(Id))
                                {
                                    _japanese_Frame.Roof_Tile_Standard_Plane_Slot(Id);
                                    return true;
                                }
                                else if (_japanese_Frame.Term_Roof_Tile_Standard_Slope(Id))
                                {
                                    _japanese_Frame.Roof_Tile_Standard_Slope_Slot(Id);
                                    return true;
                                }
                                else if (_japanese_Frame.Term_Jinja_Card(Id))
                                {
                                    _japanese_Frame.Jinja_Card(Id);
                                    return true;
                                }
                                else if (_japanese_Frame.Term_Stone_Light(Id))
                                {
                                    _japanese_Frame.Jinja_Stone_Light_Slot(Id);
                                    return true;
                                }
                                else if (_japanese_Frame.Term_Jinja_Hurdle(Id))
                                {
                                    _japanese_Frame.Jinja_Hurdle(Id);
                                    return true;
                                }
                                else if (_japanese_Frame.Term_Jinja_Hemp_Rope_Standard(Id))
                                {
                                    _japanese_Frame.Jinja_Hemp_Rope_Standard_Slot(Id);
                                    return true;
                                }
                                else if (_japanese_Frame.Term_Jinja_Hemp_Rope_Paper(Id))
                                {
                                    _japanese_Frame.Jinja_Hemp_Rope_Paper_Slot(Id);
                                    return true;
                                }
                                else if (_japanese_Frame.Term_Jinja_Hemp_Rope_Hemp_Scatter(Id))
                                {
                                    _japanese_Frame.Jinja_Hemp_Rope_Hemp_Scatter_Slot(Id);
                                    return true;
                                }
                                else if (_japanese_Frame.Term_Jinja_Hemp_Rope_Rope_Droop(Id))
                                {
                                    _japanese_Frame.Jinja_Hemp_Rope_Rope_Droop_Slot(Id);
                                    return true;
                                }
                                else if (_japanese_Frame.Term_Candle(Id))
                                {
                                    _japanese_Frame.Candle_Slot(Id);
                                    return true;
                                }
                            }
                            else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.japanese._object))
                            {
                                if (_japanese_Object.Term_Cushion_Kneel_Single(Id))
                                {
                                    _japanese_Object.Cushion_Kneel_Single_Slot(Id);
                                    return true;
                                }
                                else if (_japanese_Object.Term_Cushion_Kneel_Stack_Up(Id))
                                {
                                    _japanese_Object.Cushion_Kneel_Stack_Up(Id);
                                    return true;
                                }
                                else if (_japanese_Object.Term_Lantern_Standard(Id))
                                {
                                    _japanese_Object.Lantern_Standard_Slot(Id);
                                    return true;
                                }
                                else if (_japanese_Object.Term_Taiko(Id))
                                {
                                    _japanese_Object.Taiko(Id);
                                    return true;
                                }
                            }
                            else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.candy_Land))
                            {
                                if (_candy_Land.Term_Ice_Cream(Id))
                                {
                                    _candy_Land.Ice_Cream(Id);
                                    return true;
                                }
                                else if (_candy_Land.Term_Cake_Bread(Id))
                                {
                                    _candy_Land.Cake_Bread_Slot(Id);
                                    return true;
                                }
                                else if (_candy_Land.Term_Candle(Id))
                                {
                                    _candy_Land.Candle_Slot(Id);
                                    return true;
                                }
                            }
                            else
                            {
                                // The final fallback group tests fantasy, digital, other, special
                                // and block predicates in order, each without a slot-type check.
                                // The first one true wins.
                                if (_fantasy.Term_Treasure_Box(Id))
                                {
                                    _fantasy.Treasure_Box_Slot(Id);
                                    return true;
                                }
                                else if (_digital.Term_Flappy_Disk_35(Id))
                                {
                                    _digital.Flappy_Disk_35_Slot(Id);
                                    return true;
                                }
                                else if (_digital.Term_Flappy_Disk_525(Id))
                                {
                                    _digital.Flappy_Disk_525(Id);
                                    return true;
                                }
                                else if (_other.Term_Cross(Id))
                                {
                                    _other.Cross(Id);
                                    return true;
                                }
                                else if (_other.Term_Barber_Roller(Id))
                                {
                                    _other.Barber_Roller_Slot(Id);
                                    return true;
                                }
                                else if (_special.Term_Portal_Door(Id))
                                {
                                    _special.Portal_Door_Slot(Id);
                                    return true;
                                }
                                else if (_block.Term_Block_Solid(Id))
                                {
                                    _block.Block_Solid(Id);
                                    return true;
                                }
                                else if (_block.Term_Block_Platform(Id))
                                {
                                    _block.Block_Platform_Slot(Id);
                                    return true;
                                }
                                else if (_block.Term_Cube(Id))
                                {
                                    _block.Cube_Slot(Id);
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
        }

        // Reached when no predicate along the taken path matched.
        return false;
    }

    /// <summary>
    /// Writes one name slot, index 0 by default, through Set. The array must already have an
    /// element at Start.
    /// </summary>
    public void _Set_Sprite_Name(string Sprite_Name, int Start = 0)
    {
        Set(ref temp.sprite_Names[Start], Sprite_Name);
    }

    public void _Set_Sprite_Name_Array(string Sprite_Name)
    {
        Sets(ref temp.sprite_Names, Sprite_Name);
    }

    /// <summary>
    /// Passes one name slot, index 0 by default, together with Sprite_Name to String_Add. The other
    /// slots are untouched.
    /// </summary>
    public void _String_Add(string Sprite_Name, int Start = 0)
    {
        String_Add(ref temp.sprite_Names[Start], Sprite_Name);
    }

    public void _String_Add_Array(string Sprite_Name)
    {
        String_Add_Array(ref temp.sprite_Names, Sprite_Name);
    }

    /// <summary>
    /// Hands the given depths to Sprite_Depths for the current temp.sprites, that is, the layer
    /// Set_Sprite last selected.
    /// </summary>
    public void _Sprite_Depth_Array(int[] Depths)
    {
        Sprite_Depths(ref temp.sprites, Depths);
    }

    /// <summary>
    /// Draws sprites[0] with name 0 at the given step. This is the single-sprite counterpart of
    /// _Sprites_Refresh, which pairs the whole sprite array with the whole name array.
    /// </summary>
    public void _Sprite_Refresh(int Step = 0)
    {
        Sprite_Refresh(ref temp.sprites[0], temp.sprite_Names[0], Step);
    }

    /// <summary>
    /// Same as the step-only overload, but takes the sprite name as an argument instead of reading
    /// name 0 from temp.
    /// </summary>
    public void _Sprite_Refresh(string Sprite_Name, int Step = 0)
    {
        Sprite_Refresh(ref temp.sprites[0], Sprite_Name, Step);
    }

    public void _Sprites_Refresh(int Step = 0)
    {
        Sprites_Refresh(ref temp.sprites, temp.sprite_Names, Step);
    }

    /// <summary>
    /// Splits one loop between two filled sprites so that together they cover the tile. Sprite_1
    /// fills 1 - ratio and Sprite_2 fills ratio, with the fill direction matched to the axis. Both
    /// are then shifted along Axis in proportion to the split.
    /// </summary>
    public void Sprite_Loop(int Sprite_1, int Sprite_2, UISprite.FillDirection Fill_Direction, int Step, int Step_Max, int Axis, int Direction)
    {
        // Both sprites become Filled, and only Sprite_2 has invert set, which in NGUI makes it
        // fill from the opposite end. The two fills then meet at the split point instead of
        // overlapping.
        Sprite_Type(ref temp.sprites[Sprite_1], UISprite.Type.Filled);
        Sprite_Type(ref temp.sprites[Sprite_2], UISprite.Type.Filled);
        Sprite_Invert(ref temp.sprites[Sprite_1], false);
        Sprite_Invert(ref temp.sprites[Sprite_2], true);

        if (Fill_Direction == UISprite.FillDirection.Horizontal)
        {
            Sprite_Fill_Direction(ref temp.sprites[Sprite_1], UISprite.FillDirection.Horizontal);
            Sprite_Fill_Direction(ref temp.sprites[Sprite_2], UISprite.FillDirection.Horizontal);
            // size is taken from Sprite_1's current width or height and used as the length of the
            // offsets below. Both sprites are assumed to be the same size.
            Set(ref temp.size, (float)temp.sprites[Sprite_1].width);
        }
        else
        {
            Sprite_Fill_Direction(ref temp.sprites[Sprite_1], UISprite.FillDirection.Vertical);
            Sprite_Fill_Direction(ref temp.sprites[Sprite_2], UISprite.FillDirection.Vertical);
            Set(ref temp.size, (float)temp.sprites[Sprite_1].height);
        }

        // step_2 is Step minus one. Example: Step 3 and Step_Max 4 give ratio 2 / 4 = 0.5, so each
        // sprite fills half. Step 1 gives ratio 0, leaving Sprite_1 full and Sprite_2 empty. A
        // Step_Max of 0 gives a non-finite ratio instead of an exception, because both operands
        // are floats.
        Set(ref temp.step_2, Step);
        temp.step_2--;

        // Dividing int by int in C# is integer division, so cast both to float first.
        Set(ref temp.ratio, (float)temp.step_2 / (float)Step_Max);

        // The two fill amounts always add up to 1, so the covered length stays constant as the
        // step advances.
        Sprite_Fill_Amount(ref temp.sprites[Sprite_1], 1.0f - temp.ratio);
        Sprite_Fill_Amount(ref temp.sprites[Sprite_2], temp.ratio);

        // axis_Multi starts at 1 and is replaced by right for the x axis or left for the y axis,
        // cast to float, before it scales the offsets.
        float axis_Multi = 1.0f;

        if (Axis == axis_X)
        {
            Set(ref axis_Multi, (float)right);
            // The offsets are added to the current positions rather than set, so the sprites must
            // be repositioned first, for example by Tile_Reset, each time. Otherwise repeated
            // calls would pile their shifts on top of each other.
            PosAddX(temp._objects[Sprite_1], temp.ratio * temp.size.Opposite() * Direction * axis_Multi);
            PosAddX(temp._objects[Sprite_2], (1.0f - temp.ratio) * temp.size * Direction * axis_Multi);
        }
        else
        {
            Set(ref axis_Multi, (float)left);
            PosAddY(temp._objects[Sprite_1], temp.ratio * temp.size.Opposite() * Direction * axis_Multi);
            PosAddY(temp._objects[Sprite_2], (1.0f - temp.ratio) * temp.size * Direction * axis_Multi);
        }
    }
}
