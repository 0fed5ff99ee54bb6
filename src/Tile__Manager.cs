using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The tile world: the grid of tiles in every depth, the collider flags that physics reads, and the
/// pool of display cells that Graphic__Manager draws into. Cells of a multi-cell tile all point at
/// their origin cell, which alone holds the id and the text.
/// </summary>
public class Tile__Manager : MyBehaviour
{
    // Others
    public Manager mag;

    // Parts
    public Tile__Standard standard;
    public Tile__Term term;
    public Tile__Record record;
    public Tile__Paint paint;
    public Tile__Change change;
    public Tile__Toggle toggle;
    public Tile__Explode explode;

    // Display cells
    public GameObject root;
    public GameObject prefab;
    [System.NonSerialized] public GameObject[,] objs;
    [System.NonSerialized] public Tile__Prefab[,] classes;

    // Tiles
    [System.NonSerialized] public Tiles[,,] tiles;
    [System.NonSerialized] public bool[,][] colliders;
    /// <summary>
    /// The collider each depth below _Tile.depth.collider gives a cell, in _Tile.collider values;
    /// colliders[x, y] is rebuilt from these.
    /// </summary>
    [System.NonSerialized] public int[,,] collider_Depths;

    /// <summary>
    /// Shared by every empty cell, so that interacts is never null. Never written: a placed tile
    /// gives its cells their own copy.
    /// </summary>
    bool[] interacts_Empty;

    public World_Size world_Size = new World_Size();
    public Display_Size display_Size = new Display_Size();
    public _Collider _collider = new _Collider();
    public _Tile_State _state = new _Tile_State();
    public _Init _init = new _Init();

    /// <summary>
    /// One grid cell. The id and text are kept in the origin cell only; exist and origin are set in
    /// every cell a tile covers. A struct, so that callers can pass its fields by ref.
    /// </summary>
    [System.Serializable]
    public struct Tiles
    {
        public int id;
        public bool exist;
        public Cell_Origin origin;
        public string _string;
        public bool[] interacts;
        public Cell_Toggle toggle;
        public Cell_State state;
        public bool effect;
        public bool _lock;
        public int shadow_Depth;

        [System.Serializable]
        public struct Cell_Origin
        {
            public int x, y;
        }
        [System.Serializable]
        public struct Cell_Toggle
        {
            public int state;
            public int direction;
        }
        [System.Serializable]
        public struct Cell_State
        {
            public int id;
            public int step;
            public int number;
            public float timer;
            public float speed;
        }
    }

    [System.Serializable]
    public class Tile_Origin
    {
        public int id;
        public int x, y;
        public Vector2 position;
    }

    [System.Serializable]
    public class Tile_Coord
    {
        public int x, y;
        public int depth;
    }

    [System.Serializable]
    public class World_Size
    {
        public int width, height;
        public int horizon;
        public float horizon_Height_Rate = 0.35f;

        /// <summary>
        /// The menu steps sizes by 100, so the limits are multiples of it.
        /// </summary>
        public int min = 100;
        public Max max = new Max();
        public Standard standard = new Standard();

        [System.Serializable]
        public class Max
        {
            public int width = 1000;
            public int height = 500;
        }
        [System.Serializable]
        public class Standard
        {
            public int width = 300;
            public int height = 200;
        }
    }

    /// <summary>
    /// The pool of display cells, wide enough for the widest zoom.
    /// </summary>
    [System.Serializable]
    public class Display_Size
    {
        public int width = 80;
        public int height = 48;
    }

    /// <summary>
    /// Indexes of a cell's collider flags. Physics copies 0 to border.slope.right, then platform,
    /// then smooth.left to smooth.right, so the order must stay.
    /// </summary>
    [System.Serializable]
    public class _Collider
    {
        public Border border = new Border();
        public int platform;
        public Smooth smooth = new Smooth();
        public int number;

        [System.Serializable]
        public class Border
        {
            public int top, bottom, left, right;
            public Slope slope = new Slope();

            [System.Serializable]
            public class Slope
            {
                public int left, right;
            }
        }
        [System.Serializable]
        public class Smooth
        {
            public int left, right;
        }
    }

    /// <summary>
    /// Ids of the running states a cell can hold (Tiles.state.id), played by Tile_Sprite__State.
    /// </summary>
    [System.Serializable]
    public class _Tile_State
    {
        public Id id = new Id();

        [System.Serializable]
        public class Id
        {
            public int _null;
            public int closestool;
            public int swing;
            public Drum_Kit drum_Kit = new Drum_Kit();

            [System.Serializable]
            public class Drum_Kit
            {
                public int hi_Hats, crash, snare, floor, ride;
            }
        }
    }

    /// <summary>
    /// Display cells are built one column per Init_Run call during loading.
    /// </summary>
    [System.Serializable]
    public class _Init
    {
        public int column;
    }

    /// <summary>
    /// Needs the world size (Data__Manager.Init) and the UI (record.Init refreshes the undo
    /// buttons).
    /// </summary>
    public void Init()
    {
        Init_Id();

        Init_Tiles();

        standard.Init();
        record.Init();
        paint.Init();
        change.Init();
        toggle.Init();
        explode.Init();

        objs = new GameObject[display_Size.width, display_Size.height];
        classes = new Tile__Prefab[display_Size.width, display_Size.height];
        Zero(ref _init.column);
    }

    void Init_Id()
    {
        int order = -1;

        // Collider
        Order(ref order, ref _collider.border.top);
        Order(ref order, ref _collider.border.bottom);
        Order(ref order, ref _collider.border.left);
        Order(ref order, ref _collider.border.right);
        Order(ref order, ref _collider.border.slope.left);
        Order(ref order, ref _collider.border.slope.right);
        Order(ref order, ref _collider.platform);
        Order(ref order, ref _collider.smooth.left);
        Order(ref order, ref _collider.smooth.right);
        Order(ref order, ref _collider.number);

        // State
        order = -1;
        Order(ref order, ref _state.id._null);
        Order(ref order, ref _state.id.closestool);
        Order(ref order, ref _state.id.swing);
        Order(ref order, ref _state.id.drum_Kit.hi_Hats);
        Order(ref order, ref _state.id.drum_Kit.crash);
        Order(ref order, ref _state.id.drum_Kit.snare);
        Order(ref order, ref _state.id.drum_Kit.floor);
        Order(ref order, ref _state.id.drum_Kit.ride);
    }

    void Init_Tiles()
    {
        int width = world_Size.width;
        int height = world_Size.height;

        interacts_Empty = new bool[_Tile.interact.number];

        tiles = new Tiles[width, height, _Tile.depth.number];
        colliders = new bool[width, height][];
        collider_Depths = new int[width, height, _Tile.depth.collider];

        for (int x = 0; x < width; x++)
        {
            for (int y = 0; y < height; y++)
            {
                colliders[x, y] = new bool[_collider.number];

                for (int d = 0; d < _Tile.depth.number; d++)
                {
                    Cell_Clear(x, y, d);
                }
                for (int d = 0; d < _Tile.depth.collider; d++)
                {
                    Set(ref collider_Depths[x, y, d], _Tile.collider.empty);
                }
            }
        }
    }

    /// <summary>
    /// Builds one column of display cells per call, one loading progress step each, and moves the
    /// loading on after the last column.
    /// </summary>
    public void Init_Run()
    {
        if (_init.column < display_Size.width)
        {
            int I = _init.column;

            for (int J = 0; J < display_Size.height; J++)
            {
                Tile_Instantiate_(root, ref objs[I, J], ref classes[I, J], _Sprite.depth.tiles, _Sprite.depth.tile_String);
                objs[I, J].name = "Tile";
                PosSet(objs[I, J], MyExtension.TPS(I), MyExtension.TPS(J));
                Active(objs[I, J], false);
            }

            if (mag.ui.loading.progress < mag.ui.loading.progress_Max)
            {
                mag.ui.loading.progress++;
            }
            mag.ui.loading.Progress_Refresh();

            _init.column++;

            if (_init.column == display_Size.width)
            {
                mag.init.step++;
            }
        }
    }

    /// <summary>
    /// Per frame, before graphic.Refresh: timed toggles, explosions and tile animation.
    /// </summary>
    public void _Update()
    {
        toggle._Update();
        explode._Update();
        mag.tile_Sprite.animation._Update();
    }

    // ------------------------------------------------------------------ Display cell

    /// <summary>
    /// A copy of the tile prefab under Parent, for menus and slots. Its sprites get Depth_Start plus
    /// the depth of their layer, and its label Depth_Start plus String_Depth.
    /// </summary>
    public void Tile_Instantiate(GameObject Parent, ref GameObject Obj, ref Tile__Prefab Cls, string Layer, int Depth_Start, int[][] Depths, int String_Depth)
    {
        Tile_Instantiate_(Parent, ref Obj, ref Cls, Depths, String_Depth, Depth_Start);

        int layer = LayerMask.NameToLayer(Layer);
        Obj.layer = layer;
        for (int d = 0; d < Cls.objs.Length; d++)
        {
            for (int n = 0; n < Cls.objs[d].Length; n++)
            {
                Cls.objs[d][n].layer = layer;
            }
        }
        Cls.string_Obj.layer = layer;
        Cls.color_Obj.layer = layer;
    }

    void Tile_Instantiate_(GameObject Parent, ref GameObject Obj, ref Tile__Prefab Cls, int[][] Depths, int String_Depth, int Depth_Start = 0)
    {
        Term__ObjInstantiate(ref Obj, prefab, Parent, "Tile");
        Cls = Obj.GetComponent<Tile__Prefab>();
        Cls.Init();

        for (int d = 0; d < Cls.sprites.Length; d++)
        {
            for (int n = 0; n < Cls.sprites[d].Length; n++)
            {
                // A layer with more sprites than depths gives the extra ones its last depth.
                int depth = Depths[d][System.Math.Min(n, Depths[d].Length - 1)];
                Sprite_Depth(ref Cls.sprites[d][n], Depth_Start + depth);
            }
        }
        Label_Depth(ref Cls.string_Label, Depth_Start + String_Depth);
    }

    // ------------------------------------------------------------------ Range

    public bool Inside_World_Y(float Y)
    {
        return Y >= 0 && Y < world_Size.height;
    }

    public bool Inside_World_X(int X)
    {
        return X >= 0 && X < world_Size.width;
    }

    public bool Inside_Display(int I, int J)
    {
        return I >= 0 && I < display_Size.width && J >= 0 && J < display_Size.height;
    }

    public bool Inside_Container(Tiles[,,] Tiles, int X, int Y)
    {
        return X >= 0 && X < Tiles.GetLength(0) && Y >= 0 && Y < Tiles.GetLength(1);
    }

    public bool Under_Horizon(float Y)
    {
        return Y < world_Size.horizon;
    }

    public bool Upper_Horizon(float Y)
    {
        return Y >= world_Size.horizon;
    }

    public void X_Loop(ref int X)
    {
        Value_Loop(ref X, world_Size.width);
    }

    // ------------------------------------------------------------------ Origin

    /// <summary>
    /// The tile covering a cell, read at its origin. X wraps; a row outside the world gives the
    /// empty id at the cell itself.
    /// </summary>
    public Tile_Origin Origin(int X, int Y, int Depth)
    {
        X_Loop(ref X);

        Tile_Origin origin = new Tile_Origin();
        Set(ref origin.id, _Tile.id.empty);
        Set(ref origin.x, X);
        Set(ref origin.y, Y);

        if (Inside_World_Y(Y))
        {
            Set(ref origin.x, tiles[X, Y, Depth].origin.x);
            Set(ref origin.y, tiles[X, Y, Depth].origin.y);
            Set(ref origin.id, tiles[origin.x, origin.y, Depth].id);
        }
        Set(ref origin.position, new Vector2(origin.x, origin.y));

        return origin;
    }

    public Tile_Origin Origin(Vector2 Position, int Depth)
    {
        return Origin((int)Position.x, (int)Position.y, Depth);
    }

    public int Origin_Id(Vector2 Position, int Depth)
    {
        return Origin(Position, Depth).id;
    }

    // ------------------------------------------------------------------ Cell

    /// <summary>
    /// Fills the footprint of Id from Position: Position is the top-left cell, the tile runs
    /// right (wrapping) and down. Colliders come from the tile's collider type; the drawing
    /// handlers may change them later through Collider_Set. Nothing is saved or redrawn here.
    /// </summary>
    public void Tile_Set(Vector2 Position, int Id, string String = "")
    {
        int X = (int)Position.x;
        int Y = (int)Position.y;
        X_Loop(ref X);
        int depth = _Tile.tiles[Id].depth;
        int collider = Collider_From_Type(_Tile.tiles[Id].collider_Type);

        for (int w = 0; w < _Tile.tiles[Id].size.width; w++)
        {
            for (int h = 0; h < _Tile.tiles[Id].size.height; h++)
            {
                int x = X + w;
                int y = Y - h;
                X_Loop(ref x);
                if (!Inside_World_Y(y)) { continue; }

                Cell_Clear(x, y, depth);
                True(ref tiles[x, y, depth].exist);
                Set(ref tiles[x, y, depth].origin.x, X);
                Set(ref tiles[x, y, depth].origin.y, Y);
                tiles[x, y, depth].interacts = (bool[])_Tile.tiles[Id].interacts.Clone();
                Set(ref tiles[x, y, depth].toggle.state, _Tile.tiles[Id].toggle.state.init);

                if (depth < _Tile.depth.collider)
                {
                    Collider_Set(x, y, depth, collider);
                }
            }
        }

        if (Inside_World_Y(Y))
        {
            Set(ref tiles[X, Y, depth].id, Id);
            Set(ref tiles[X, Y, depth]._string, String);
        }
    }

    /// <summary>
    /// Empties the footprint of the tile whose origin is Position at Depth.
    /// </summary>
    public void Tile_Clear(Vector2 Position, int Depth)
    {
        Tile_Origin origin = Origin(Position, Depth);
        int id = origin.id;

        for (int w = 0; w < _Tile.tiles[id].size.width; w++)
        {
            for (int h = 0; h < _Tile.tiles[id].size.height; h++)
            {
                int x = origin.x + w;
                int y = origin.y - h;
                X_Loop(ref x);
                if (!Inside_World_Y(y)) { continue; }

                // Only cells that still belong to this tile.
                if (tiles[x, y, Depth].origin.x == origin.x && tiles[x, y, Depth].origin.y == origin.y)
                {
                    Cell_Clear(x, y, Depth);

                    if (Depth < _Tile.depth.collider)
                    {
                        Collider_Set(x, y, Depth, _Tile.collider.empty);
                    }
                }
            }
        }
    }

    void Cell_Clear(int X, int Y, int Depth)
    {
        tiles[X, Y, Depth] = new Tiles();
        Set(ref tiles[X, Y, Depth].id, _Tile.id.empty);
        Set(ref tiles[X, Y, Depth].origin.x, X);
        Set(ref tiles[X, Y, Depth].origin.y, Y);
        tiles[X, Y, Depth]._string = string.Empty;
        tiles[X, Y, Depth].interacts = interacts_Empty;
        Set(ref tiles[X, Y, Depth].state.id, _state.id._null);
    }

    // ------------------------------------------------------------------ Collider

    /// <summary>
    /// Sets the collider one depth gives a cell (a _Tile.collider value) and rebuilds the cell's
    /// flags from all collider depths.
    /// </summary>
    public void Collider_Set(int X, int Y, int Depth, int Collider)
    {
        X_Loop(ref X);
        if (!Inside_World_Y(Y) || Depth >= _Tile.depth.collider) { return; }

        Set(ref collider_Depths[X, Y, Depth], Collider);
        Collider_Refresh(X, Y);
    }

    void Collider_Refresh(int X, int Y)
    {
        bool[] flags = colliders[X, Y];
        Falses(ref flags);

        for (int d = 0; d < _Tile.depth.collider; d++)
        {
            int c = collider_Depths[X, Y, d];

            if (c == _Tile.collider.solid)
            {
                True(ref flags[_collider.border.top]);
                True(ref flags[_collider.border.bottom]);
                True(ref flags[_collider.border.left]);
                True(ref flags[_collider.border.right]);
            }
            else if (c == _Tile.collider.platform)
            {
                // Physics lands on a top border (Border_Bottom_Plane); the platform flag then
                // lets the player drop through it.
                True(ref flags[_collider.border.top]);
                True(ref flags[_collider.platform]);
            }
            else if (c == _Tile.collider.slope.left.solid || c == _Tile.collider.slope.left.platform)
            {
                True(ref flags[_collider.border.slope.left]);
                True(ref flags[_collider.smooth.left]);
                if (c == _Tile.collider.slope.left.solid) { True(ref flags[_collider.border.bottom]); }
                if (c == _Tile.collider.slope.left.platform) { True(ref flags[_collider.platform]); }
            }
            else if (c == _Tile.collider.slope.right.solid || c == _Tile.collider.slope.right.platform)
            {
                True(ref flags[_collider.border.slope.right]);
                True(ref flags[_collider.smooth.right]);
                if (c == _Tile.collider.slope.right.solid) { True(ref flags[_collider.border.bottom]); }
                if (c == _Tile.collider.slope.right.platform) { True(ref flags[_collider.platform]); }
            }
            else if (c == _Tile.collider.stair.left.solid || c == _Tile.collider.stair.left.platform)
            {
                True(ref flags[_collider.border.slope.left]);
                if (c == _Tile.collider.stair.left.solid) { True(ref flags[_collider.border.bottom]); }
                if (c == _Tile.collider.stair.left.platform) { True(ref flags[_collider.platform]); }
            }
            else if (c == _Tile.collider.stair.right.solid || c == _Tile.collider.stair.right.platform)
            {
                True(ref flags[_collider.border.slope.right]);
                if (c == _Tile.collider.stair.right.solid) { True(ref flags[_collider.border.bottom]); }
                if (c == _Tile.collider.stair.right.platform) { True(ref flags[_collider.platform]); }
            }
        }
    }

    /// <summary>
    /// The catalogue's collider_Type numbering differs from _Tile.collider's by the two
    /// top_Platform entries, which collide as platforms.
    /// </summary>
    int Collider_From_Type(int Type)
    {
        if (Type == _Tile.collider_Type.solid) { return _Tile.collider.solid; }
        if (Type == _Tile.collider_Type.platform) { return _Tile.collider.platform; }
        if (Type == _Tile.collider_Type.top_Platform.single) { return _Tile.collider.platform; }
        if (Type == _Tile.collider_Type.top_Platform.chain) { return _Tile.collider.platform; }
        if (Type == _Tile.collider_Type.stair.left.solid) { return _Tile.collider.stair.left.solid; }
        if (Type == _Tile.collider_Type.stair.left.platform) { return _Tile.collider.stair.left.platform; }
        if (Type == _Tile.collider_Type.stair.right.solid) { return _Tile.collider.stair.right.solid; }
        if (Type == _Tile.collider_Type.stair.right.platform) { return _Tile.collider.stair.right.platform; }
        if (Type == _Tile.collider_Type.slope.left.solid) { return _Tile.collider.slope.left.solid; }
        if (Type == _Tile.collider_Type.slope.left.platform) { return _Tile.collider.slope.left.platform; }
        if (Type == _Tile.collider_Type.slope.right.solid) { return _Tile.collider.slope.right.solid; }
        if (Type == _Tile.collider_Type.slope.right.platform) { return _Tile.collider.slope.right.platform; }
        return _Tile.collider.empty;
    }

    // ------------------------------------------------------------------ Term

    /// <summary>
    /// True when the world point is in a liquid tile at any depth; Id gets that tile's id.
    /// </summary>
    public bool Term_Tile_Liquid(ref int Id, Vector2 Position_World)
    {
        Vector2 position = mag.converter.Position__World__To__Tile_World(Position_World);

        if (Inside_World_Y(position.y))
        {
            for (int d = 0; d < _Tile.depth.number; d++)
            {
                int id = Origin_Id(position, d);
                if (term.Interact__Liquid(id))
                {
                    Set(ref Id, id);
                    return true;
                }
            }
        }
        return false;
    }

    public bool Term_Break_Type(int Id, int Break_Type)
    {
        return _Tile.tiles[Id]._break.is_Break && _Tile.tiles[Id]._break.types[Break_Type];
    }

    public bool Term_Tile_In_List(List<Tile_Coord> List, int X, int Y, int Depth)
    {
        for (int i = 0; i < List.Count; i++)
        {
            if (List[i].x == X && List[i].y == Y && List[i].depth == Depth)
            {
                return true;
            }
        }
        return false;
    }

    public bool Term_Tile_Empty(int X, int Y, int Depth)
    {
        X_Loop(ref X);
        return term.Id__Empty(tiles[X, Y, Depth].id);
    }

    public bool Term_Position_Solid_Platform(int X, int Y)
    {
        X_Loop(ref X);
        return Inside_World_Y(Y) && (colliders[X, Y][_collider.border.top] || colliders[X, Y][_collider.platform]);
    }

    // ------------------------------------------------------------------ Other

    /// <summary>
    /// Marks a cell as in use by a character (a seat, an instrument), or frees it.
    /// </summary>
    public void Lock(int X, int Y, int Depth, bool Enable)
    {
        X_Loop(ref X);
        if (Inside_World_Y(Y))
        {
            Active(ref tiles[X, Y, Depth]._lock, Enable);
        }
    }

    public void Change_Refresh()
    {
        mag.graphic.Refresh_Now();
    }
}
