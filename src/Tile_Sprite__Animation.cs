/*
 * Runs a clock for each animated tile kind and redraws what is on screen as those clocks move.
 * Init numbers the kind ids, sizes types, and gives each kind its step range and period. _Update
 * then ticks every kind's timer each frame. During a full redraw the caller runs Clear and then
 * Check on each drawn tile, which fills cells and the sound flags. Until the next Clear, any frame
 * in which a step moved redraws those stored cells, and the handlers pick their sprite from
 * types[_id.kind].step.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shared animation steps of the tiles (mag.tile_Sprite.animation): every tile of one kind shows
/// the same step of types[_id.kind]. _Update advances the steps and redraws the animated cells
/// that the last full redraw found in view; Check also reports the looping sounds of the tiles in
/// view.
/// </summary>
public class Tile_Sprite__Animation : MyBehaviour
{
    // Others
    public Manager mag;
    public Tile_Sprite__Manager ts;

    /// <summary>
    /// Indexed by the ids in _id; it is built in Init, so it stays null until Init runs.
    /// </summary>
    public Type[] types;
    public _Id _id = new _Id();

    // Step ranges used by the handlers' sprite loops
    public Step_Max barber_Roller = new Step_Max(8);
    public Step_Max conveyor = new Step_Max(8);
    public Step_Max water = new Step_Max(16);

    /// <summary>
    /// Animated cells in view, gathered by Check since the last Clear.
    /// </summary>
    public List<Cell> cells = new List<Cell>();

    [System.Serializable]
    public class Type
    {
        /// <summary>
        /// step stays between step_Min and step_Max inclusive; time is the seconds per step, and
        /// timer is the running time Term_Timer keeps for this kind.
        /// </summary>
        public int step;
        public int step_Min, step_Max;
        public float time;
        public float timer;
    }

    [System.Serializable]
    public class Step_Max
    {
        public readonly int step_Max;
        public Step_Max(int Step_Max) { step_Max = Step_Max; }
    }

    [System.Serializable]
    public class Cell
    {
        /// <summary>
        /// x and y are the world cell and i and j the display cell passed to Check; depth is the
        /// layer, so the grid entry redrawn is tiles[x, y, depth].
        /// </summary>
        public int x, y, i, j, depth;
    }

    [System.Serializable]
    public class _Id
    {
        public int barber_Roller;
        public int clock_Pendulum;
        public Conveyor conveyor = new Conveyor();
        public int cup_Hot;
        public Fan fan = new Fan();
        public int fire;
        public int flower;
        public int gear;
        public int inertia_Ball;
        public int lantern;
        public int lava;
        public int maneki_Neko;
        public int pinwheel;
        public int portal_Door;
        public int sand_Clock;
        public int seagrass;
        public int traffic_Lights;
        public int washer;
        public int water;
        public int wheel;
        public int number;

        [System.Serializable]
        public class Conveyor
        {
            public int a, b;
        }
        [System.Serializable]
        public class Fan
        {
            public int blade, turn;
        }
    }

    public void Init()
    {
        int order = -1;

        // number is ordered last and becomes the length of types, so it must stay after every
        // kind. A new kind needs both an Order call here and an Init_Type call below.
        Order(ref order, ref _id.barber_Roller);
        Order(ref order, ref _id.clock_Pendulum);
        Order(ref order, ref _id.conveyor.a);
        Order(ref order, ref _id.conveyor.b);
        Order(ref order, ref _id.cup_Hot);
        Order(ref order, ref _id.fan.blade);
        Order(ref order, ref _id.fan.turn);
        Order(ref order, ref _id.fire);
        Order(ref order, ref _id.flower);
        Order(ref order, ref _id.gear);
        Order(ref order, ref _id.inertia_Ball);
        Order(ref order, ref _id.lantern);
        Order(ref order, ref _id.lava);
        Order(ref order, ref _id.maneki_Neko);
        Order(ref order, ref _id.pinwheel);
        Order(ref order, ref _id.portal_Door);
        Order(ref order, ref _id.sand_Clock);
        Order(ref order, ref _id.seagrass);
        Order(ref order, ref _id.traffic_Lights);
        Order(ref order, ref _id.washer);
        Order(ref order, ref _id.water);
        Order(ref order, ref _id.wheel);
        Order(ref order, ref _id.number);

        types = new Type[_id.number];
        for (int i = 0; i < types.Length; i++)
        {
            types[i] = new Type();
        }

        // First step, last step, seconds per step.
        Init_Type(_id.barber_Roller, 1, barber_Roller.step_Max, 0.1f);
        // With steps 1 to 4 at 0.25 s, the pendulum shows 1, 2, 3, 4 and is back at 1 after one
        // second.
        Init_Type(_id.clock_Pendulum, 1, 4, 0.25f);
        // Both conveyor kinds run over twice the conveyor step range, 1 to 16, at different
        // speeds.
        Init_Type(_id.conveyor.a, 1, conveyor.step_Max * 2, 0.05f);
        Init_Type(_id.conveyor.b, 1, conveyor.step_Max * 2, 0.1f);
        Init_Type(_id.cup_Hot, 1, 4, 0.25f);
        Init_Type(_id.fan.blade, 1, 3, 0.05f);
        Init_Type(_id.fan.turn, 1, 4, 0.5f);
        Init_Type(_id.fire, 1, 4, 0.1f);
        Init_Type(_id.flower, 1, 4, 0.5f);
        // The gear alone starts at step 0, which gives it six steps.
        Init_Type(_id.gear, 0, 5, 0.1f);
        Init_Type(_id.inertia_Ball, 1, 4, 0.2f);
        Init_Type(_id.lantern, 1, 4, 0.2f);
        Init_Type(_id.lava, 1, 4, 0.5f);
        Init_Type(_id.maneki_Neko, 1, 4, 0.25f);
        Init_Type(_id.pinwheel, 1, 12, 0.1f);
        Init_Type(_id.portal_Door, 1, 4, 0.1f);
        Init_Type(_id.sand_Clock, 1, 4, 0.5f);
        Init_Type(_id.seagrass, 1, 4, 0.3f);
        Init_Type(_id.traffic_Lights, 1, 3, 1f);
        Init_Type(_id.washer, 1, 4, 0.1f);
        Init_Type(_id.water, 1, water.step_Max, 0.1f);
        Init_Type(_id.wheel, 1, 4, 0.1f);
    }

    void Init_Type(int Id, int Step_Min, int Step_Max, float Time)
    {
        // Every kind starts at its minimum step with a zero timer, so all cycles begin together.
        Set(ref types[Id].step_Min, Step_Min);
        Set(ref types[Id].step_Max, Step_Max);
        Set(ref types[Id].step, Step_Min);
        Set(ref types[Id].time, Time);
        Zero(ref types[Id].timer);
    }

    /// <summary>
    /// Per frame: advances every step and, when one moved, redraws the animated cells in view.
    /// </summary>
    public void _Update()
    {
        bool is_Step = false;

        for (int i = 0; i < types.Length; i++)
        {
            // When a kind's period has elapsed, it moves one step and wraps past its maximum back
            // to its minimum. For fan.blade (1 to 3), step 3 goes to 4, which is over 3, so it
            // becomes 1.
            if (Term_Timer(ref types[i].timer, types[i].time, true))
            {
                types[i].step++;
                if (types[i].step > types[i].step_Max)
                {
                    Set(ref types[i].step, types[i].step_Min);
                }
                // is_Step only notes that some kind moved, so the stored cells are redrawn at most
                // once per frame however many kinds stepped.
                True(ref is_Step);
            }
        }

        if (is_Step && !mag.graphic.is_Refresh)
        {
            for (int n = 0; n < cells.Count; n++)
            {
                Cell cell = cells[n];
                // A cell whose tile has become empty since Check stored it is skipped rather than
                // redrawn.
                if (mag.tile.tiles[cell.x, cell.y, cell.depth].id != _Tile.id.empty)
                {
                    ts._Set(mag.tile.tiles, cell.depth, cell.x, cell.y, cell.i, cell.j, true);
                }
            }
        }
    }

    public void Clear()
    {
        cells.Clear();
    }

    /// <summary>
    /// Called for each drawn tile: keeps it for redrawing when it animates, and marks the looping
    /// sound it makes in animation_Sound (indexed by Graphic__Manager._sound._id).
    /// </summary>
    public void Check(Tile__Manager.Tiles[,,] tile_Getter, int mesh_Id, int world_X, int world_Y, int display_X, int display_Z, ref bool[] animation_Sound)
    {
        // The depth comes from the tile definition, so the toggle read next belongs to the tile at
        // that same layer in the grid.
        int depth = _Tile.tiles[mesh_Id].depth;
        bool is_On = tile_Getter[world_X, world_Y, depth].toggle.state != off;

        // Cells accumulate until Clear. Without a Clear before each gathering pass, cells from an
        // earlier view would stay and keep being redrawn.
        if (Term_Animation(mesh_Id))
        {
            cells.Add(new Cell());
            int n = cells.Count - 1;
            Set(ref cells[n].x, world_X);
            Set(ref cells[n].y, world_Y);
            Set(ref cells[n].i, display_X);
            Set(ref cells[n].j, display_Z);
            Set(ref cells[n].depth, depth);
        }

        Graphic__Manager._Sound._Id sound = mag.graphic._sound._id;

        // The clock and fire sounds ignore the toggle, while the kitchen, fan, washer and gear
        // sounds need the tile switched on. Conveyors, water and the other animated tiles set no
        // sound here. Flags are only ever set true, so resetting animation_Sound between passes is
        // up to the caller.
        if (ts._home_Object.Term_Clock_Old(mesh_Id)) { True(ref animation_Sound[sound.clock_Pendulum]); }
        if (ts._nature_Element.Term__Fire(mesh_Id)) { True(ref animation_Sound[sound.fire]); }
        if (is_On)
        {
            if (ts._home_Kitchen.Term_Cooker(mesh_Id)) { True(ref animation_Sound[sound.cooker]); }
            if (ts._home_Kitchen.Term_Microwave_Oven(mesh_Id)) { True(ref animation_Sound[sound.microwave]); }
            if (ts._home_Object.Term_Fan_Stand_Dynamic_Small(mesh_Id)) { True(ref animation_Sound[sound.fan]); }
            if (ts._home_Toilet.Term_Fan_Exhaust(mesh_Id)) { True(ref animation_Sound[sound.exhaust_Fan]); }
            if (ts._home_Toilet.Term_Washer(mesh_Id)) { True(ref animation_Sound[sound.washer]); }
            if (ts._factory.Term_Gear_Small(mesh_Id)) { True(ref animation_Sound[sound.gear]); }
        }
    }

    /// <summary>
    /// The tiles whose drawing reads an animation step.
    /// </summary>
    bool Term_Animation(int Id)
    {
        // Any single match is enough. A tile missing from this list never enters cells, so _Update
        // does not redraw it even if its handler reads a step.
        return ts._home_Object.Term_Clock_Old(Id)
            || ts._home_Object.Term_Fan_Stand_Dynamic_Small(Id)
            || ts._home_Kitchen.Term_Cooker(Id)
            || ts._home_Kitchen.Term_Microwave_Oven(Id)
            || ts._home_Toilet.Term_Washer(Id)
            || ts._home_Toilet.Term_Fan_Exhaust(Id)
            || ts._factory.Term_Gear_Small(Id)
            || ts._factory.Term_Conveyor(Id)
            || ts._factory.Term_Wheel(Id)
            || ts._factory.Term_Wheel_Tank(Id)
            || ts._nature_Element.Term__Fire(Id)
            || ts._nature_Element.Term__Water(Id)
            || ts._nature_Element.Term__Lava(Id)
            || ts._nature_Object.Term_Flower_Animation(Id)
            || ts._nature_Object.Term_Seagrass(Id)
            || ts._other.Term_Sand_Clock(Id)
            || ts._other.Term_Barber_Roller(Id)
            || ts._park.Term_Pinwheel(Id)
            || ts._drink.Term_Cup_Hot(Id)
            || ts._japanese_Object.Term_Maneki_Neko_Standard(Id)
            || ts._japanese_Object.Term_Lantern_Standard(Id)
            || ts._village.Term_Torch(Id);
    }
}
