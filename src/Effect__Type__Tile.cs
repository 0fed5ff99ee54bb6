/*
 * Plays tile-related visual effects: tile place and break flashes, falling debris pieces and
 * explosion sprites, all stored in slots of the shared effect array `eff.effects`. Breaking a tile
 * calls `Debris__Tile`, which queues coloured debris entries in `debris_Tiles`.
 * `Debris__Tile__Update` then turns up to `spawn_Per_Frame` of those entries into debris effects
 * on each call. Each piece runs on two counters: `step` controls its lifetime and fade-out, and
 * `step_Second` controls its motion. Motion is a small physics loop that moves the piece, applies
 * gravity, bounces off collider borders and spawns a splash when the piece crosses a liquid
 * surface. `Init` must run before any effect is set up, because it assigns the type ids and fills
 * the debris sprite-size table.
 */
using UnityEngine;
using System.Collections.Generic;

public class Effect__Type__Tile : MyBehaviour
{
    //--------------------------------管理人追加--------------------------------
    //--------マネージャー追加--------
    public Manager mag;
    //--------スクリプト追加--------
    public Effect__Manager eff;



    //--------------------------------タイル--------------------------------
    //--------パラメータ--------
    public class __Tile
    {
        //--------変数--------
        public readonly int offset = 1;
        /// <summary>
        /// Position given to the effect object when a tile flash is configured in `Tile_Set`.
        /// </summary>
        public readonly Vector2 position = new Vector2(0f, 0f);

        public Sprite sprite = new Sprite();
        public class Sprite
        {
            /// <summary>
            /// Sprite size and the animation settings copied into every tile flash: 4 frames at
            /// 0.05 intervals.
            /// </summary>
            public readonly int size = 18;

            //--------アニメーション再生系
            public readonly int step_Max = 4;
            public readonly float interval = 0.05f;
        }

        /// <summary>
        /// Base sprite name for tile flashes; `Tile_Set` uses it unchanged, with no suffix.
        /// </summary>
        public readonly string sprite_Name = "Effect_Tile";
    }
    public __Tile __tile = new __Tile();



    //--------瓦礫--------
    //--------パラメータ--------
    public class _Debris
    {
        //--------変数--------
        public readonly float alpha_Speed = 1f;

        /// <summary>
        /// Bounds of the random lifetime given to `eff.Set__Time` for each debris piece; the float
        /// overload of `Random.Range` can return either end.
        /// </summary>
        public _Time _time = new _Time();
        public class _Time
        {
            public readonly float min = 5f;
            public readonly float max = 10f;
        }

        public Speed speed = new Speed();
        public class Speed
        {
            /// <summary>
            /// The horizontal start speed is drawn between `Opposite` of this value and this value,
            /// so the piece can start moving either way.
            /// </summary>
            public readonly float x = 75f;

            public Y y = new Y();
            public class Y
            {
                /// <summary>
                /// Bounds of the upward start speed, drawn once per piece in `Debris`.
                /// </summary>
                public readonly float min = 50f;
                public readonly float max = 150f;
                /// <summary>
                /// Lowest vertical speed reachable through gravity; `Check_Target_Bigger` stops
                /// gravity from pushing `speed.y` below this value.
                /// </summary>
                public readonly float fall_limit = -300f;

                /// <summary>
                /// Amount subtracted from `speed.y`, after `TiMe` scaling, on each movement step
                /// while the piece is out of liquid.
                /// </summary>
                public readonly float gravity = 200f;
            }
        }

        public Type type = new Type();
        public class Type
        {
            /// <summary>
            /// Type ids, filled in by `Debris__Init__Type` and compared against `effects[Id].type`
            /// to pick a size and sprite range.
            /// </summary>
            public int small;
            public int middle;
            public int large;
        }

        public Size size = new Size();
        public class Size
        {
            /// <summary>
            /// Effect size for each debris type; half of `size.x` and of `size.y` gives the edge
            /// offsets used in the contact tests.
            /// </summary>
            public readonly float small = 2f;
            public readonly float middle = 3f;
            public readonly float large = 4f;
        }

        /// <summary>
        /// Bound for the random spin rate: the rate is drawn between `Opposite` of this value and
        /// this value.
        /// </summary>
        public readonly float rotate = 720f;


        /// <summary>
        /// Lookup of sprite sizes by index 0 to 11, filled from `Sprite.Size` during init; `Debris`
        /// picks an index and appends index+1 to the sprite name.
        /// </summary>
        public Sprites[] sprites = new Sprites[12];
        public class Sprites
        {
            public Vector2 size;
        }

        /// <summary>
        /// Source values for `sprites`; `Debris__Init__Sprite_Size` sets this to null after
        /// copying, so it must not be read after `Init`.
        /// </summary>
        public Sprite sprite = new Sprite();
        public class Sprite
        {
            public Size size = new Size();
            public class Size
            {
                public readonly Vector2 _1 = new Vector2(2f, 2f);
                public readonly Vector2 _2 = new Vector2(2f, 2f);
                public readonly Vector2 _3 = new Vector2(3f, 2f);
                public readonly Vector2 _4 = new Vector2(3f, 2f);
                public readonly Vector2 _5 = new Vector2(3f, 3f);
                public readonly Vector2 _6 = new Vector2(3f, 3f);
                public readonly Vector2 _7 = new Vector2(4f, 3f);
                public readonly Vector2 _8 = new Vector2(4f, 3f);
                public readonly Vector2 _9 = new Vector2(4f, 4f);
                public readonly Vector2 _10 = new Vector2(4f, 4f);
                public readonly Vector2 _11 = new Vector2(5f, 4f);
                public readonly Vector2 _12 = new Vector2(5f, 4f);
            }
        }

        /// <summary>
        /// Base sprite name; `Debris` appends an underscore string and a number from 1 upward.
        /// </summary>
        public readonly string sprite_Name = "Effect_Debris";
    }
    public _Debris _debris = new _Debris();



    //--------瓦礫タイル--------
    //--------パラメータ--------
    public class _Debris_Tile
    {
        //--------変数--------
        public Number number = new Number();
        public class Number
        {
            public Small small = new Small();
            public class Small
            {
                /// <summary>
                /// Inclusive count ranges of debris pieces per broken tile; `Debris__Tile` adds 1
                /// to max because the int overload of `Random.Range` excludes its upper bound.
                /// </summary>
                public readonly int min = 3;
                public readonly int max = 5;
            }

            public Middle middle = new Middle();
            public class Middle
            {
                public readonly int min = 7;
                public readonly int max = 10;
            }

            public Large large = new Large();
            public class Large
            {
                public readonly int min = 12;
                public readonly int max = 16;
            }
        }

        /// <summary>
        /// Number of queued debris entries turned into effects per `Debris__Tile__Update` call,
        /// which spreads a large burst over several frames.
        /// </summary>
        public int spawn_Per_Frame = 10;
    }
    public _Debris_Tile _debris_Tile = new _Debris_Tile();

    //------------------------------小ブロック------------------------------
    //--------構造体--------
    public class Debris_Tiles
    {
        //--------変数--------
        public Vector2 position;
        /// <summary>
        /// A debris type id from `_debris.type`, stored until the entry is spawned.
        /// </summary>
        public int type;

        public _Color _color = new _Color();
        public class _Color
        {
            public float r;
            public float g;
            public float b;
        }
    }
    /// <summary>
    /// FIFO queue of pending debris pieces; entries are always taken from index 0 and removed once
    /// spawned.
    /// </summary>
    public List<Debris_Tiles> debris_Tiles = new List<Debris_Tiles>();



    //--------爆発--------
    //--------パラメータ--------
    public class _Explode
    {
        //--------変数--------
        public Type type = new Type();
        public class Type
        {
            public int small;
            public int large;
            /// <summary>
            /// Assigned last by `Explode__Init`, after small and large.
            /// </summary>
            public int number;
        }

        public readonly Vector2 position = new Vector2(0f, 0f);

        public Small small = new Small();
        public class Small
        {
            //--------変数--------
            public readonly int offset = 1;
            public readonly int size = 20;
            /// <summary>
            /// Small explosions get a random uniform scale between 1 minus and 1 plus this value,
            /// 0.5 to 1.5 here; large ones are not scaled by `Explode`.
            /// </summary>
            public readonly float scale_Offset = 0.5f;
        }

        public Large large = new Large();
        public class Large
        {
            //--------変数--------
            public readonly int offset = 2;
            public readonly int size = 40;
        }

        //--------パラメータ--------
        public readonly int step_Max = 5;
        /// <summary>
        /// Frame count and frame interval for both explosion sizes.
        /// </summary>
        public readonly float interval = 0.1f;

        public readonly string sprite_Name = "Effect_Explode";
    }
    public _Explode _explode = new _Explode();



    //------------------------------初期化------------------------------
    //--------初期化--------
    public void Init()
    {
        // Both inits must run before `Debris` or `Explode` compare effect types, because the type
        // ids are only assigned here.
        Debris__Init();

        Explode__Init();
    }



    //------------------------------タイル------------------------------
    //--------タイル追加--------
    public void Tile(Tile__Manager.Tiles[,,] Tiles, int Effect_Id, Vector2 Position, int Depth, int Id)
    {
        //--------タイル追加--------
        if (Effect_Id == eff._id.tile.add)
        {
            // For a placed tile, the flash covers the full footprint of tile `Id`, starting at
            // `Position`; removal instead reads the footprint back from the tile grid.
            int width = _Tile.tiles[Id].size.width;
            int height = _Tile.tiles[Id].size.height;

            Tile_((int)Position.x, (int)Position.y, width, height);
        }
        //--------タイル破壊--------
        else if (Effect_Id == eff._id.tile.remove)
        {
            //--------全てのレイヤー上のタイル--------
            if (Depth == depth_All)
            {
                // Reuses a shared rect list, so it is cleared first; otherwise rects from an
                // earlier call would widen the box.
                eff.temp.rects.Clear();

                for (int depth = 0; depth < _Tile.depth.number; depth++)
                {
                    // Any cell of a multi-cell tile stores its tile's origin, so the id and size
                    // are read at the origin and not at the clicked cell.
                    int origin_X = Tiles[(int)Position.x, (int)Position.y, depth].origin.x;
                    int origin_Y = Tiles[(int)Position.x, (int)Position.y, depth].origin.y;

                    int tile_Id = Tiles[origin_X, origin_Y, depth].id;

                    // Empty layers add no rect, so only layers that actually hold a tile shape the
                    // flash area.
                    if (tile_Id != _Tile.id.empty)
                    {
                        eff.temp.rects.Add(new Rect());

                        int n = eff.temp.rects.Count - 1;

                        eff.temp.rects[n] = new Rect(
                            origin_X,
                            origin_Y,
                            _Tile.tiles[tile_Id].size.width,
                            _Tile.tiles[tile_Id].size.height);
                    }
                }

                // Continues only when `MyExtension.Inside` accepts the rect count against 0 and
                // 20; `rects[0]` is read right after.
                if (MyExtension.Inside(eff.temp.rects.Count, 0, 20))
                {
                    int first_X = (int)eff.temp.rects[0].x;
                    int first_Y = (int)eff.temp.rects[0].y;

                    int max_Y = first_Y;
                    int min_X = first_X;

                    // Each rect is anchored at its top row and extends downward and to the right.
                    // For example, a rect at (10,20) of width 2 and height 3 spans x 10–11 and y
                    // 18–20.
                    int min_Y = first_Y - (int)(eff.temp.rects[0].height - 1f);
                    int max_X = first_X + (int)(eff.temp.rects[0].width - 1f);

                    if (eff.temp.rects.Count > 1)
                    {
                        // Grows a bounding box over all layers. Example: adding a 1×1 rect at
                        // (9,21) to the one above gives min_X 9, max_X 11, min_Y 18 and max_Y 21.
                        for (int n = 1; n < eff.temp.rects.Count; n++)
                        {
                            if (eff.temp.rects[n].y > max_Y) { Set(ref max_Y, (int)eff.temp.rects[n].y); }
                            if (eff.temp.rects[n].x < min_X) { Set(ref min_X, (int)eff.temp.rects[n].x); }

                            int bottom_Y = (int)(eff.temp.rects[n].y - (eff.temp.rects[n].height - 1f));
                            if (bottom_Y < min_Y) { Set(ref min_Y, bottom_Y); }

                            int right_X = (int)(eff.temp.rects[n].x + (eff.temp.rects[n].width - 1f));
                            if (right_X > max_X) { Set(ref max_X, right_X); }
                        }
                    }

                    // Continuing the example, width is 11−9+1 = 3 and height is 21−18+1 = 4, so
                    // `Tile_(9, 21, 3, 4)` flashes every cell of the union box once.
                    int width = max_X - min_X + 1;
                    int height = max_Y - min_Y + 1;

                    Tile_(min_X, max_Y, width, height);
                }
            }
            //--------1つのレイヤー上のタイル--------
            else
            {
                // Single-layer removal uses the origin tile of the chosen depth only; other layers
                // at the same cell do not widen the flash.
                int origin_X = Tiles[(int)Position.x, (int)Position.y, Depth].origin.x;
                int origin_Y = Tiles[(int)Position.x, (int)Position.y, Depth].origin.y;

                int tile_Id = Tiles[origin_X, origin_Y, Depth].id;

                int width = _Tile.tiles[tile_Id].size.width;
                int height = _Tile.tiles[tile_Id].size.height;

                Tile_(origin_X, origin_Y, width, height);
            }
        }
    }

    //--------タイル表示--------
    private void Tile_(int X, int Y, int Width, int Height)
    {
        // Spawns one tile-add flash per cell, walking right from X and down from Y, which matches
        // the top-left anchoring used by `Tile`.
        for (int x = 0; x < Width; x++)
        {
            for (int y = 0; y < Height; y++)
            {
                int X_Effect = X + x;
                // The column goes through `Value_Loop` with the world width, so a footprint that
                // reaches past the last column is handled the same way as every other column index
                // in this file.
                Value_Loop(ref X_Effect, mag.tile.world_Size.width);

                int Y_Effect = Y - y;

                // Offsets the position by half of `_Tile.pixel_Size` on each axis, so the flash
                // sits on the cell's centre and not its corner.
                Vector2 Position_Effect = new Vector2(
                    MyExtension.TPS(X_Effect) + MyExtension.Half(_Tile.pixel_Size),
                    MyExtension.TPS(Y_Effect) + MyExtension.Half(_Tile.pixel_Size));

                // The tile-add id is used for both place and remove flashes, so both look the
                // same; the remove branch only changes which cells are covered.
                eff._Set(eff._id.tile.add, Position_Effect, 0);
            }
        }
    }

    //--------タイル設定--------
    public void Tile_Set(int Id)
    {
        //--------タイル画像--------
        PosSet(eff.effects[Id].obj, __tile.position);

        // Configures effect slot `Id` as a tile flash: position, offset, sprite name, size 18,
        // front effect depth and a 4-frame animation.
        eff.effects[Id].offset = __tile.offset;

        eff.effects[Id].sprite_Name = __tile.sprite_Name;

        Sprite_Size(ref eff.effects[Id].sprite, __tile.sprite.size);

        Sprite_Depth(ref eff.effects[Id].sprite, _Sprite.depth.effect_Front.front);

        //--------アニメーション再生系
        Set(ref eff.effects[Id]._sprite.step_Max, __tile.sprite.step_Max);
        Set(ref eff.effects[Id]._sprite.time, __tile.sprite.interval);
    }

    //--------決め事--------
    public bool Term__Tile(int Id)
    {
        // Tells the caller whether an effect id belongs to this tile flash handler.
        if (Id == eff._id.tile.add || Id == eff._id.tile.remove) { return true; }
        return false;
    }



    //------------------------------瓦礫------------------------------
    //--------初期化--------
    private void Debris__Init()
    {
        // Type ids must be assigned before `Debris` compares `effects[Id].type`, and the size
        // table must be filled before sprites are chosen.
        Debris__Init__Type();
        Debris__Init__Sprite_Size();
    }

    //--------タイプ--------
    //--------並び順--------
    private void Debris__Init__Type()
    {
        // `Order` is called on small, middle and large in turn, starting from -1, so the three ids
        // follow that sequence.
        int order = -1;

        Order(ref order, ref _debris.type.small);
        Order(ref order, ref _debris.type.middle);
        Order(ref order, ref _debris.type.large);
    }

    //--------画像サイズ--------
    private void Debris__Init__Sprite_Size()
    {
        // Creates the 12 entries first, because `Set(ref sprites[index].size, ...)` needs each
        // element to already exist.
        for (int n = 0; n < _debris.sprites.Length; n++) { _debris.sprites[n] = new _Debris.Sprites(); }

        int index = 0;
        Set(ref _debris.sprites[index].size, _debris.sprite.size._1);
        index++;
        Set(ref _debris.sprites[index].size, _debris.sprite.size._2);
        index++;
        Set(ref _debris.sprites[index].size, _debris.sprite.size._3);
        index++;
        Set(ref _debris.sprites[index].size, _debris.sprite.size._4);
        index++;
        Set(ref _debris.sprites[index].size, _debris.sprite.size._5);
        index++;
        Set(ref _debris.sprites[index].size, _debris.sprite.size._6);
        index++;
        Set(ref _debris.sprites[index].size, _debris.sprite.size._7);
        index++;
        Set(ref _debris.sprites[index].size, _debris.sprite.size._8);
        index++;
        Set(ref _debris.sprites[index].size, _debris.sprite.size._9);
        index++;
        Set(ref _debris.sprites[index].size, _debris.sprite.size._10);
        index++;
        Set(ref _debris.sprites[index].size, _debris.sprite.size._11);
        index++;
        Set(ref _debris.sprites[index].size, _debris.sprite.size._12);
        index++;

        // Frees the source sizes once copied; calling `Init` a second time would then dereference
        // null here.
        _debris.sprite = null;
    }

    //--------瓦礫表示--------
    public void Debris(int Id)
    {
        //--------位置--------
        eff.Set__Offset__Position(Id);

        //--------時間--------
        eff.Set__Time(Id, Random.Range(_debris._time.min, _debris._time.max));

        //--------移動--------
        //--------X--------
        Set(ref eff.effects[Id].speed.x,
            Random.Range(
                MyExtension.Opposite(_debris.speed.x),
                _debris.speed.x));

        // Sets up a newly spawned debris slot: random lifetime, random velocity, spin, size by
        // type, random flip and angle, a sprite and a depth. `direction` is `right` for a speed of
        // 0 or more, since the horizontal edge tests depend on it.
        if (eff.effects[Id].speed.x >= 0f) { Set(ref eff.effects[Id].direction, right); }
        else { Set(ref eff.effects[Id].direction, left); }

        // Vertical start speed is always positive, so each piece starts moving upward before
        // gravity pulls it down.
        Set(ref eff.effects[Id].speed.y,
            Random.Range(
                _debris.speed.y.min,
                _debris.speed.y.max));

        //--------回転--------
        Set(ref eff.effects[Id]._sprite.rotate,
            Random.Range(
                MyExtension.Opposite(_debris.rotate),
                _debris.rotate));

        //--------カテゴリー--------
        //--------サイズ--------
        if (eff.effects[Id].type == _debris.type.small) { Set(ref eff.effects[Id].size, _debris.size.small); }
        else if (eff.effects[Id].type == _debris.type.middle) { Set(ref eff.effects[Id].size, _debris.size.middle); }
        else if (eff.effects[Id].type == _debris.type.large) { Set(ref eff.effects[Id].size, _debris.size.large); }

        //--------画像--------
        //--------反転--------
        int th = Random.Range(0, 2);
        // A random horizontal mirror gives more visual variety without needing extra sprites.
        if (th == 0) { ScaleSetX(eff.effects[Id].obj, 1f); }
        else { ScaleSetX(eff.effects[Id].obj, -1f); }

        //--------向き--------
        Set(ref eff.effects[Id]._sprite.angle, (float)Random.Range(0, 360));

        // Picks a sprite index with the exclusive int `Random.Range`: small gives 0–3, middle
        // gives 4–6 and large gives 8–10. A type matching none of these keeps index 0.
        int sprites = 0;

        if (eff.effects[Id].type == _debris.type.small) { Set(ref sprites, Random.Range(0, 4)); }
        else if (eff.effects[Id].type == _debris.type.middle) { Set(ref sprites, Random.Range(4, 7)); }
        else if (eff.effects[Id].type == _debris.type.large) { Set(ref sprites, Random.Range(8, 11)); }

        // The sprite name is the base name, an underscore string and index+1. For example, index 5
        // gives suffix 6, and its size comes from `sprites[5]`.
        Set(ref eff.effects[Id].sprite_Name, _debris.sprite_Name + str_Underline + (sprites + 1));
        eff.Set__Sprite_Size(Id, _debris.sprites[sprites].size);

        // Resets the animation step, so a reused slot does not start partway through another
        // animation.
        eff.Set__Sprite_Step__Zero(Id);

        //--------配置--------
        th = Random.Range(0, 2);
        // A coin flip places the piece behind or in front of other effects.
        if (th == 0) { Sprite_Depth(ref eff.effects[Id].sprite, _Sprite.depth.effect_Back); }
        else { Sprite_Depth(ref eff.effects[Id].sprite, _Sprite.depth.effect_Front.back); }
    }

    //--------更新--------
    public void Debris__Update(int Id)
    {
        // The timer and fade run on every update whatever the motion state is, so a piece can fade
        // out while falling or resting. `step_Second` is the motion state: 0 moving, 1 resting, 2
        // stopped below the world.
        Debris__Update__Timer(Id);

        if (eff.effects[Id].step_Second == 0)
        {
            // The position before moving is kept so the contact tests can spot a border crossed
            // between the two positions.
            Vector2 positionPrev = eff.effects[Id].position;

            int tileId_Middle = 0;

            // Movement returns false when the piece's row is outside the world. The piece is then
            // stopped and treated as resting, and no contact test is run.
            if (Term__Debris__Update__Movement(ref tileId_Middle, Id))
            {
                Debris__Update__Contact__Horizontal(Id, positionPrev);

                Debris__Update__Contact__Vertical(Id, positionPrev, tileId_Middle);
            }
            else
            {
                One(ref eff.effects[Id].step_Second);

                Debris__Movement__Stop(Id);
            }
        }
        else if (eff.effects[Id].step_Second == 1)
        {
            // A resting piece starts falling again when its ground disappears, for example after
            // the tile below is broken. State 2 matches neither branch, so such a piece stays
            // where it is until it fades.
            if (!Term__Debris__Contact__Ground(Id))
            {
                Zero(ref eff.effects[Id].step_Second);
            }
        }
    }

    /// <summary>
    /// While `step` is 0, `Term_Timer_Step` counts the lifetime. After it advances, alpha drops by
    /// the `TiMe`-scaled `alpha_Speed` on each update until it reaches 0 or below, and then the
    /// slot ends. The return skips nothing further in this method, but the caller still continues
    /// with the movement code for this update.
    /// </summary>
    private void Debris__Update__Timer(int Id)
    {
        if (eff.effects[Id].step == 0)
        {
            Term_Timer_Step(ref eff.effects[Id].step, ref eff.effects[Id].timer, eff.effects[Id].time, true);
        }
        else
        {
            eff.effects[Id]._sprite.alpha -= MyExtension.TiMe(_debris.alpha_Speed);

            if (eff.effects[Id]._sprite.alpha <= 0f) { eff.End(Id); return; }
        }
    }

    /// <summary>
    /// Moves the piece one step and reports whether its row is inside the world. `Tile_Id_Middle`
    /// receives the liquid-layer tile under the piece's centre, for the vertical contact tests.
    /// </summary>
    private bool Term__Debris__Update__Movement(ref int Tile_Id_Middle, int Id)
    {
        float speedX = MyExtension.TiMe(eff.effects[Id].speed.x);
        float speedY = MyExtension.TiMe(eff.effects[Id].speed.y);

        int x = (int)(eff.effects[Id].position.x / _Tile.pixel_Size);
        Value_Loop(ref x, mag.tile.world_Size.width);

        int y = (int)(eff.effects[Id].position.y / _Tile.pixel_Size);

        // Liquid tiles are looked up in the layer that holds a water tile, so the water and lava
        // tests all read that same depth.
        int depth = _Tile.tiles[_Tile.id.nature.element.water.blue_A].depth;

        if (mag.tile.Inside_World_Y(y))
        {
            Set(ref Tile_Id_Middle, mag.tile.tiles[x, y, depth].id);

            // Movement is slowed by the liquid speed ratios only while the piece is not rising, so
            // a piece thrown upward out of liquid keeps its speed.
            if (eff.effects[Id].speed.y <= 0f && mag.tile.term.Interact__Liquid(Tile_Id_Middle))
            {
                Set(ref speedX, speedX * mag.physics._interact.liquid.speed_Ratio.x);
                Set(ref speedY, speedY * mag.physics._interact.liquid.speed_Ratio.y);
            }

            eff.effects[Id].position += new Vector2(speedX, speedY);
            eff.effects[Id]._sprite.angle += MyExtension.TiMe(eff.effects[Id]._sprite.rotate);

            // Gravity applies only outside liquid and only while the speed is above `fall_limit`,
            // so pieces sink at a steady rate in liquid and fall no faster than -300.
            if (!mag.tile.term.Interact__Liquid(Tile_Id_Middle) && eff.effects[Id].speed.y > _debris.speed.y.fall_limit)
            {
                float gravity = eff.effects[Id].speed.y - MyExtension.TiMe(_debris.speed.y.gravity);
                Check_Target_Bigger(ref eff.effects[Id].speed.y, gravity, _debris.speed.y.fall_limit);
            }

            return true;
        }
        else { return false; }
    }

    /// <summary>
    /// Zeroes both speeds and halves the spin rather than zeroing it, so a landed piece keeps
    /// rotating more slowly.
    /// </summary>
    private void Debris__Movement__Stop(int Id)
    {
        Zero(ref eff.effects[Id].speed.x);
        Zero(ref eff.effects[Id].speed.y);

        Set(ref eff.effects[Id]._sprite.rotate, MyExtension.Half(eff.effects[Id]._sprite.rotate));
    }

    /// <summary>
    /// On a side hit, the piece reverses `direction` and keeps 75% of its horizontal speed,
    /// reversed; its spin is halved and reversed.
    /// </summary>
    private void Debris__Update__Contact__Horizontal(int Id, Vector2 Position_Prev)
    {
        if (Term__Debris__Contact__Horizontal(Id, Position_Prev))
        {
            Set(ref eff.effects[Id].direction, MyExtension.Opposite(eff.effects[Id].direction));

            Set(ref eff.effects[Id].speed.x, MyExtension.Opposite(eff.effects[Id].speed.x) * 0.75f);

            Set(ref eff.effects[Id]._sprite.rotate, MyExtension.Opposite(MyExtension.Half(eff.effects[Id]._sprite.rotate)));
        }
    }

    /// <summary>
    /// Tests the leading side edge, the centre plus half the width in the direction of travel. A
    /// hit counts only if that edge crossed the cell's facing border during this step.
    /// </summary>
    private bool Term__Debris__Contact__Horizontal(int Id, Vector2 Position_Prev)
    {
        if (eff.effects[Id].speed.x != 0f)
        {
            float add = MyExtension.Half(eff.effects[Id].size.x) * eff.effects[Id].direction;

            float prevMargin = Position_Prev.x + add;
            float margin = eff.effects[Id].position.x + add;

            // Both edges go through `Value_Loop` with the world width in the units `TPS` gives,
            // which matches how the cell column is derived from `margin`.
            Value_Loop(ref prevMargin, MyExtension.TPS(mag.tile.world_Size.width));
            Value_Loop(ref margin, MyExtension.TPS(mag.tile.world_Size.width));

            int x = (int)(margin / _Tile.pixel_Size);
            int y = (int)(eff.effects[Id].position.y / _Tile.pixel_Size);

            if (mag.tile.Inside_World_Y(y))
            {
                if (eff.effects[Id].direction == right)
                {
                    // Moving right only collides with a cell's left border, found at `TPS(x)`;
                    // moving left only collides with a right border, at `TPS(x + 1)`.
                    if (mag.tile.colliders[x, y][mag.tile._collider.border.left])
                    {
                        float border = MyExtension.TPS(x);

                        if (prevMargin <= border && margin >= border) { return true; }
                    }
                }
                else if (eff.effects[Id].direction == left)
                {
                    if (mag.tile.colliders[x, y][mag.tile._collider.border.right])
                    {
                        float border = MyExtension.TPS(x + 1);

                        if (prevMargin >= border && margin <= border) { return true; }
                    }
                }
            }
            else { return true; }
        }

        return false;
    }

    /// <summary>
    /// Rising pieces test their top edge, and falling or still pieces test their bottom edge. A top
    /// hit reverses `speed.y` at a quarter of its size; a bottom hit makes the piece rest.
    /// </summary>
    private void Debris__Update__Contact__Vertical(int Id, Vector2 Position_Prev, int Tile_Id_Middle)
    {
        if (eff.effects[Id].speed.y > 0f)
        {
            if (Term__Debris__Contact__Top(Id, Position_Prev, mag.tile.term.Interact__Liquid(Tile_Id_Middle)))
            {
                Set(ref eff.effects[Id].speed.y, MyExtension.Opposite(eff.effects[Id].speed.y) * 0.25f);

                Set(ref eff.effects[Id]._sprite.rotate, MyExtension.Half(eff.effects[Id]._sprite.rotate));
            }
        }
        else
        {
            if (Term__Debris__Contact__Bottom(Id, Position_Prev, mag.tile.term.Interact__Liquid(Tile_Id_Middle)))
            {
                One(ref eff.effects[Id].step_Second);

                Debris__Movement__Stop(Id);
            }
        }
    }

    /// <summary>
    /// Tests whether the top edge crossed into a cell from below its bottom border, found at
    /// `TPS(y)`. On a hit, a piece that overshot is snapped back to the border.
    /// </summary>
    private bool Term__Debris__Contact__Top(int Id, Vector2 Position_Prev, bool Is_Liquid)
    {
        float add = MyExtension.Half(eff.effects[Id].size.y);

        float prevMargin = Position_Prev.y + add;
        float margin = eff.effects[Id].position.y + add;

        int x = (int)(eff.effects[Id].position.x / _Tile.pixel_Size);
        Value_Loop(ref x, mag.tile.world_Size.width);

        int y = (int)(margin / _Tile.pixel_Size);

        float border = MyExtension.TPS(y);

        if (mag.tile.Inside_World_Y(y))
        {
            if (mag.tile.colliders[x, y][mag.tile._collider.border.bottom])
            {
                if (prevMargin <= border && margin >= border)
                {
                    if (eff.effects[Id].position.y > border) { PosSetY(ref eff.effects[Id].position, border); }

                    return true;
                }
            }
            else if (Is_Liquid)
            {
                if (Term__Debris__Contact__Top__Across_Border(prevMargin, margin, border))
                {
                    int depth = _Tile.tiles[_Tile.id.nature.element.water.blue_A].depth;

                    int tileId = mag.tile.tiles[x, y, depth].id;

                    if (!mag.tile.term.Interact__Liquid(tileId))
                    {
                        Debris__Update__Across_Border__Effect(Id, tileId, border);
                    }
                }
            }
        }
        else
        {
            // Above the world, the piece is clamped just below the border and reported as a hit,
            // so it bounces back down.
            PosSetY(ref eff.effects[Id].position, border - 1);

            return true;
        }

        return false;
    }

    /// <summary>
    /// True when the edge moves upward across Border, with landing on it or starting on it both
    /// counting. A move that starts and ends exactly on Border returns false.
    /// </summary>
    private bool Term__Debris__Contact__Top__Across_Border(float Margin_Prev, float Margin_New, float Border)
    {
        if (Margin_Prev < Border && Margin_New >= Border) { return true; }
        if (Margin_Prev <= Border && Margin_New > Border) { return true; }

        return false;
    }

    /// <summary>
    /// Tests the bottom edge against a cell's top border at `TPS(y + 1)`. A landing snaps an
    /// overshooting piece back up, and the caller then makes the piece rest.
    /// </summary>
    private bool Term__Debris__Contact__Bottom(int Id, Vector2 Position_Prev, bool Is_Liquid)
    {
        float add = MyExtension.Half(eff.effects[Id].size.y);

        float prevMargin = Position_Prev.y - add;
        float margin = eff.effects[Id].position.y - add;

        int x = (int)(eff.effects[Id].position.x / _Tile.pixel_Size);
        Value_Loop(ref x, mag.tile.world_Size.width);

        int y = (int)(margin / _Tile.pixel_Size);

        float border = MyExtension.TPS(y + 1);

        if (mag.tile.Inside_World_Y(y))
        {
            if (mag.tile.colliders[x, y][mag.tile._collider.border.top])
            {
                if (prevMargin >= border && margin <= border)
                {
                    if (eff.effects[Id].position.y < border) { PosSetY(ref eff.effects[Id].position, border); }

                    return true;
                }
            }
            else if (!Is_Liquid)
            {
                if (Term__Debris__Contact__Bottom__Across_Border(prevMargin, margin, border))
                {
                    int depth = _Tile.tiles[_Tile.id.nature.element.water.blue_A].depth;

                    int tileId = mag.tile.tiles[x, y, depth].id;

                    if (mag.tile.term.Interact__Liquid(tileId))
                    {
                        Debris__Update__Across_Border__Effect(Id, tileId, border);
                    }
                }
            }
        }
        else
        {
            // Below the world, the piece is placed on the border and given state 2, which no
            // update branch handles, so it stays frozen until it fades. This case still returns
            // false, so the caller does not also set state 1.
            PosSetY(ref eff.effects[Id].position, border);

            Set(ref eff.effects[Id].step_Second, 2);

            Debris__Movement__Stop(Id);
        }

        return false;
    }

    /// <summary>
    /// The mirror of the top crossing test, for downward moves: touching Border at either end
    /// counts, but staying on it does not.
    /// </summary>
    private bool Term__Debris__Contact__Bottom__Across_Border(float Margin_Prev, float Margin_New, float Border)
    {
        if (Margin_Prev > Border && Margin_New <= Border) { return true; }
        if (Margin_Prev >= Border && Margin_New < Border) { return true; }

        return false;
    }

    /// <summary>
    /// The splash type is water or lava, depending on the tile; for any other tile, `liquid` stays
    /// 0. The splash sits at the piece's x position on the border, and one of two ripple sounds is
    /// picked at random.
    /// </summary>
    private void Debris__Update__Across_Border__Effect(int Id, int Tile_Id, float Border)
    {
        int liquid = 0;

        if (mag.tile.term.Interact__Water(Tile_Id)) { Set(ref liquid, mag.physics._interact.liquid.type.water); }
        else if (mag.tile.term.Interact__Lava(Tile_Id)) { Set(ref liquid, mag.physics._interact.liquid.type.lava); }

        Vector2 position = new Vector2(eff.effects[Id].position.x, Border);

        eff.Set__Type(mag.effect._id.liquid.splash_Small, position, liquid, 0);

        int se = Random.Range(0, 2);
        if (se == 0) { mag.sound.Play(_Sound._id.se.water_Ripple_1, position); }
        else { mag.sound.Play(_Sound._id.se.water_Ripple_2, position); }
    }

    /// <summary>
    /// Looks for a top collider in the cell under the bottom edge of a resting piece; rows outside
    /// the world count as ground.
    /// </summary>
    private bool Term__Debris__Contact__Ground(int Id)
    {
        float margin = eff.effects[Id].position.y - MyExtension.Half(eff.effects[Id].size.y);

        int x = (int)(eff.effects[Id].position.x / _Tile.pixel_Size);
        Value_Loop(ref x, mag.tile.world_Size.width);

        int y = (int)(margin / _Tile.pixel_Size);

        if (mag.tile.Inside_World_Y(y))
        {
            return mag.tile.colliders[x, y][mag.tile._collider.border.top];
        }
        else { return true; }
    }



    //------------------------------瓦礫タイル------------------------------
    //--------瓦礫配置--------
    public void Debris__Tile(Vector2 Position_Tile_World, int Tile_Id)
    {
        // Queues debris for a broken tile at its footprint's centre column and its vertical
        // position, with the count set by the tile's debris quantity class and colours drawn from
        // the tile's list.
        int width = _Tile.tiles[Tile_Id].size.width;
        int height = _Tile.tiles[Tile_Id].size.height;

        float positionX = MyExtension.TPS(Position_Tile_World.x + MyExtension.Half(width));
        // The x position goes through `Value_Loop` with the world width in `TPS` units, as the
        // movement code does.
        Value_Loop(ref positionX, MyExtension.TPS(mag.tile.world_Size.width));

        float positionY = MyExtension.TPS(Position_Tile_World.y + 0.5f - MyExtension.Half(height));

        Vector2 position = new Vector2(positionX, positionY);

        // If the tile's quantity matches none of the three classes, quantity stays 0 and no debris
        // is queued.
        int quantity = 0;
        if (_Tile.tiles[Tile_Id].debris.quantity == _Tile.debris.small)
        {
            Set(ref quantity, UnityEngine.Random.Range(
                _debris_Tile.number.small.min,
                _debris_Tile.number.small.max + 1));
        }
        else if (_Tile.tiles[Tile_Id].debris.quantity == _Tile.debris.middle)
        {
            Set(ref quantity, UnityEngine.Random.Range(
                _debris_Tile.number.middle.min,
                _debris_Tile.number.middle.max + 1));
        }
        else if (_Tile.tiles[Tile_Id].debris.quantity == _Tile.debris.large)
        {
            Set(ref quantity, UnityEngine.Random.Range(
                _debris_Tile.number.large.min,
                _debris_Tile.number.large.max + 1));
        }

        int numberLarge = 0;
        int numberMiddle = 0;

        // Splits pieces by index. Large class with 14 pieces: numberLarge is 4 and numberMiddle is
        // 2, so n 0–4 are large and 5–13 small. Other classes with 8 pieces: numberLarge is 0 and
        // numberMiddle is 3, so n 0 is large, 1–3 middle and 4–7 small.
        if (_Tile.tiles[Tile_Id].debris.quantity == _Tile.debris.large)
        {
            Set(ref numberLarge, (int)(quantity / 3.5f));
            Set(ref numberMiddle, quantity / 5);
        }
        else
        {
            Set(ref numberLarge, 0);
            Set(ref numberMiddle, (int)(quantity / 2.5f));
        }

        for (int n = 0; n < quantity; n++)
        {
            // Each piece draws its own colour, so one tile can scatter pieces of several colours;
            // the tile's colour list must not be empty.
            int colorNumber = Random.Range(0, _Tile.tiles[Tile_Id].debris.colors.Count);

            Color color = _Tile.tiles[Tile_Id].debris.colors[colorNumber];

            if (n <= numberLarge) { Debris__Tile__Add(position, _debris.type.large, color.r, color.g, color.b); }
            else if (n <= numberMiddle) { Debris__Tile__Add(position, _debris.type.middle, color.r, color.g, color.b); }
            else { Debris__Tile__Add(position, _debris.type.small, color.r, color.g, color.b); }
        }
    }

    /// <summary>
    /// Appends one pending piece to the queue; only the colour channels are kept, not alpha.
    /// </summary>
    private void Debris__Tile__Add(Vector2 Position, int Type, float Color_R, float Color_G, float Color_B)
    {
        debris_Tiles.Add(new Debris_Tiles());

        int n = debris_Tiles.Count - 1;

        Set(ref debris_Tiles[n].position, Position);
        Set(ref debris_Tiles[n].type, Type);

        Set(ref debris_Tiles[n]._color.r, Color_R);
        Set(ref debris_Tiles[n]._color.g, Color_G);
        Set(ref debris_Tiles[n]._color.b, Color_B);
    }

    //--------更新--------
    public void Debris__Tile__Update()
    {
        // Spawns at most `spawn_Per_Frame` queued pieces per call, always the oldest at index 0.
        // Taking the last entry clears the list and returns, so the loop never indexes an empty
        // list.
        if (debris_Tiles.Count > 0)
        {
            for (int n = 0; n < _debris_Tile.spawn_Per_Frame; n++)
            {
                int num = 0;

                //--------小ブロック生成--------
                eff.Set__Type__Color(
                    eff._id.debris,
                    new Vector2(
                        debris_Tiles[num].position.x,
                        debris_Tiles[num].position.y),
                    debris_Tiles[num].type,
                    debris_Tiles[num]._color.r,
                    debris_Tiles[num]._color.g,
                    debris_Tiles[num]._color.b,
                    0);

                //--------削除--------
                if (debris_Tiles.Count == 1) { debris_Tiles.Clear(); return; }
                else { debris_Tiles.RemoveAt(num); }
            }
        }
    }



    //------------------------------爆発------------------------------
    //--------初期化--------
    private void Explode__Init()
    {
        // Explosion type ids come from `Order`, starting at -1, in the order small, large, number.
        int order = -1;

        Order(ref order, ref _explode.type.small);
        Order(ref order, ref _explode.type.large);
        Order(ref order, ref _explode.type.number);
    }

    //--------爆発表示--------
    public void Explode(int Id)
    {
        //--------位置--------
        PosSet(eff.effects[Id].obj, _explode.position);

        // Small explosions get their own offset, sprite suffix, size 20 and a random scale; large
        // ones use size 40 and keep their current scale. Any other type skips both branches but
        // still gets the angle, depth and animation settings below.
        if (eff.effects[Id].type == _explode.type.small)
        {
            //--------爆発表示--------
            Set(ref eff.effects[Id].offset, _explode.small.offset);

            Set(ref eff.effects[Id].sprite_Name, _explode.sprite_Name + str_Small);

            //--------スプライト追加--------
            Sprite_Size(ref eff.effects[Id].sprite, _explode.small.size);

            //--------大きさ--------
            float scale = UnityEngine.Random.Range(
                1f - _explode.small.scale_Offset,
                1f + _explode.small.scale_Offset);

            ScaleSet(eff.effects[Id].obj, scale);
        }
        else if (eff.effects[Id].type == _explode.type.large)
        {
            //--------爆発表示--------
            Set(ref eff.effects[Id].offset, _explode.large.offset);

            Set(ref eff.effects[Id].sprite_Name, _explode.sprite_Name + str_Large);

            //--------スプライト追加--------
            Sprite_Size(ref eff.effects[Id].sprite, _explode.large.size);
        }

        //--------向き--------
        float angle = UnityEngine.Random.Range(0f, 360f);

        // A random rotation makes repeated explosions look different.
        Set(ref eff.effects[Id]._sprite.angle, angle);

        //--------深さ--------
        Sprite_Depth(ref eff.effects[Id].sprite, _Sprite.depth.effect_Front.front);

        //--------アニメーション再生系
        Set(ref eff.effects[Id]._sprite.step_Max, _explode.step_Max);
        // Both sizes play 5 frames at 0.1 intervals.
        Set(ref eff.effects[Id]._sprite.time, _explode.interval);
    }
}
