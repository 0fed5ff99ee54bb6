/*
 * Numbers image states, depth layers, head and body parts, sprite columns and loading steps by
 * passing one counter through ordered calls. It then uses those numbers to lay out column index
 * tables and to fill sprite data from rows of a CSV-backed table. Init must run first.
 * Column_Sprites sizes each column array from _column_Sprite.number, and Column_Spritess takes its
 * default row count from _Image._depth.number, and Init sets both. Sprite_Set then picks cells
 * from a row of the table held by db, using those column indices. Progress_Start,
 * Progress_Database_Read and Progress_Check_Length step through db_Number databases, sharing id
 * and progress_Step with db's progress counters.
 */
using System;
using UnityEngine;

public class Init__Db__Image : MyBehaviour {
    /// <summary>
    /// Database holder shared by the sprite and progress methods. db.db is the table whose rows
    /// Sprite_Set indexes, and progress, _progress.length and step on it track how far loading has
    /// gone.
    /// </summary>
    public Init__Database db;

    /* ----- Sprite Property ----- */
    public Init__Db__Image__Head_Sprite _head_Sprite;
    public Init__Db__Image__Neck_Sprite _neck_Sprite;
    public Init__Db__Image__Body_Pivot _body_Pivot;
    public Init__Db__Image__Body_Upper_Sprite _body_Upper_Sprite;
    public Init__Db__Image__Body_Lower_Sprite _body_Lower_Sprite;
    public Init__Db__Image__Body_Back_Sprite _body_Back_Sprite;
    public Init__Db__Image__Arm_Pivot _arm_Pivot;
    public Init__Db__Image__Arm_Sprite _arm_Sprite;
    public Init__Db__Image__Hand_Sprite _hand_Sprite;
    public Init__Db__Image__Leg_Pivot _leg_Pivot;
    public Init__Db__Image__Leg_Sprite _leg_Sprite;
    public Init__Db__Image__Foot_Pivot _foot_Pivot;
    public Init__Db__Image__Foot_Sprite _foot_Sprite;
    public Init__Db__Image__Plus_Sprite _plus_Sprite;

    /// <summary>
    /// Number of state columns each head entry reads. Column_Head allocates the states array at
    /// this length and replaces the six-slot array the class starts with. NonSerialized keeps Unity
    /// from saving it, so the value 6 holds unless something changes it at runtime.
    /// </summary>
    [NonSerialized] public int column_Head_State_Number = 6;

    /// <summary>
    /// Column positions for one head entry. Column_Head fills name and states from a caller's
    /// counter, so these are indices into a row, not head data.
    /// </summary>
    public class _Column_Head {
        public int name;
        /// <summary>
        /// Column_Head replaces this initial array, so its length here only matters if Column_Head
        /// is never called.
        /// </summary>
        public int[] states = new int[6];
    }

    /// <summary>
    /// Holds column indices, not sprite values. After Init__Column__Sprite, each field is a
    /// position inside a per-sprite column array, and Sprite_Set reads Column[field] to find the
    /// table cell. Because every field starts at 0, calling this before Init would point all
    /// lookups at the same slot.
    /// </summary>
    public class _Column_Sprite {
        public int enable;
        public int name;
        public Size size = new Size();

        /// <summary>
        /// Size, Position and Scale pair up the two indices that Sprite_Set hands to db.Vector2_Set
        /// together.
        /// </summary>
        public class Size {
            public int w;
            public int h;
        }

        public Position position = new Position();

        public class Position {
            public int x;
            public int y;
        }

        public Scale scale = new Scale();

        public class Scale {
            public int x;
            public int y;
        }

        /// <summary>
        /// Index of the angle column, parsed as a float by Sprite_Set.
        /// </summary>
        public int angle;
        /// <summary>
        /// Not a cell index. It is the length Column_Sprites gives each column array, and it is set
        /// last in Init__Column__Sprite.
        /// </summary>
        public int number;
    }

    /// <summary>
    /// The single shared instance of the sprite column indices. Every Column_Sprites and Sprite_Set
    /// call reads it.
    /// </summary>
    public _Column_Sprite _column_Sprite = new _Column_Sprite();

    /// <summary>
    /// Numbered loading steps. progress_Step is set to read when a new database is due, and
    /// Progress_Database_Read moves it on after reading.
    /// </summary>
    public class _Progress_Step {
        public int read;
        public int set;
    }

    public _Progress_Step _progress_Step = new _Progress_Step();

    /// <summary>
    /// Current loading step. Progress_New_Database sets it to _progress_Step.read, and
    /// Progress_Database_Read increments it past that value once the file is loaded.
    /// </summary>
    [NonSerialized] public int progress_Step;
    /// <summary>
    /// Number of databases to load, compared against id in Progress_Check_Length. It is
    /// NonSerialized and starts at 0, so unless it is assigned at runtime, the first finished
    /// database already meets the limit and advances db.step.
    /// </summary>
    [NonSerialized] public int db_Number;
    /// <summary>
    /// Index of the database being processed. Progress_Start resets it, and Progress_Check_Length
    /// advances it each time the current database runs out of rows.
    /// </summary>
    [NonSerialized] public int id;

    /* ----- Init ----- */
    public void Init() {
        // Each Init__ step starts its own counter at -1, so the groups are numbered independently
        // and their call order here does not change any value. Init must still finish before any
        // Column or Sprite method, because those methods use these numbers as array lengths and
        // indices.
        Init__State();
        Init__Depth();
        Init__Head();
        Init__Body();
        Init__Column__Sprite();
        Init__Progress__Step();
    }

    /// <summary>
    /// Gives every image state its number. Single-frame states get one value and multi-frame states
    /// get an array of values, all drawn from one running counter.
    /// </summary>
    private void Init__State() {
        // The counter is passed by reference to every call below, so each call continues from
        // where the previous one left it. The position of each line therefore fixes its value, and
        // inserting, removing or reordering a line shifts every state after it.
        int i = -1;

        // Each Order call receives the shared counter and the target field by reference, so the
        // field's value depends only on how many positions the calls above it have used.
        Order(ref i, ref _Image.state.idle.standard.standard);
        Order(ref i, ref _Image.state.idle.standard.droop.standard);
        Order(ref i, ref _Image.state.idle.standard.droop.close);
        Order(ref i, ref _Image.state.idle.standard.pocket);
        Order(ref i, ref _Image.state.idle.standard.slim);
        Order(ref i, ref _Image.state.idle.standard.kimono);
        Order(ref i, ref _Image.state.idle.carry.standard);
        Order(ref i, ref _Image.state.idle.carry.droop.standard);
        Order(ref i, ref _Image.state.idle.carry.droop.close);
        Order(ref i, ref _Image.state.idle.carry.pocket);
        Order(ref i, ref _Image.state.idle.carry.slim);
        Order(ref i, ref _Image.state.idle.carry.kimono);
        Order(ref i, ref _Image.state.idle.umberlla.standard);
        Order(ref i, ref _Image.state.idle.umberlla.droop.standard);
        Order(ref i, ref _Image.state.idle.umberlla.droop.close);
        Order(ref i, ref _Image.state.idle.umberlla.pocket);
        Order(ref i, ref _Image.state.idle.umberlla.slim);
        Order(ref i, ref _Image.state.idle.umberlla.kimono);
        // A multi-frame state gets an array sized by the matching _Image.__state.step entry, and
        // each slot takes values from the same counter. One such line therefore uses as many
        // positions as its step count.
        Init__State__Array(ref i, ref _Image.state.stun, _Image.__state.step.stun);
        Order(ref i, ref _Image.state.pick);
        Order(ref i, ref _Image.state.squat.standard);
        // Many states share _Image.__state.step.action as their length. Changing that step resizes
        // all of them and moves the numbers of every state ordered after the first one.
        Init__State__Array(ref i, ref _Image.state.squat.action, _Image.__state.step.action);
        Order(ref i, ref _Image.state.squat.fart.ready);
        Order(ref i, ref _Image.state.squat.fart.action);
        Init__State__Array(ref i, ref _Image.state.squat.rock_Paper_Scissors.ready,
            _Image.__state.step.action);
        Order(ref i, ref _Image.state.squat.rock_Paper_Scissors.rock);
        Order(ref i, ref _Image.state.squat.rock_Paper_Scissors.paper);
        Order(ref i, ref _Image.state.squat.rock_Paper_Scissors.scissors);
        Order(ref i, ref _Image.state.squat.kneel_Give.ready);
        Init__State__Array(ref i, ref _Image.state.squat.kneel_Give.action, _Image.__state.step.action);
        Order(ref i, ref _Image.state.squat.sneeze.ready);
        Order(ref i, ref _Image.state.squat.sneeze.action);
        Order(ref i, ref _Image.state.squat.sneeze.end.middle);
        Order(ref i, ref _Image.state.squat.sneeze.end.left);
        Order(ref i, ref _Image.state.squat.sneeze.end.right);
        Order(ref i, ref _Image.state.squat.sneeze.end.up);
        Order(ref i, ref _Image.state.squat.sneeze.end.down);
        Order(ref i, ref _Image.state.squat.umberlla);
        Order(ref i, ref _Image.state.down);
        // The five run variants share _Image.__state.step.run. Each variant occupies its own block
        // of consecutive positions, in the order listed.
        Init__State__Array(ref i, ref _Image.state.run.standard, _Image.__state.step.run);
        Init__State__Array(ref i, ref _Image.state.run.carry, _Image.__state.step.run);
        Init__State__Array(ref i, ref _Image.state.run.throw_Charge, _Image.__state.step.run);
        Init__State__Array(ref i, ref _Image.state.run.umberlla, _Image.__state.step.run);
        Init__State__Array(ref i, ref _Image.state.run.blow_Bubble, _Image.__state.step.run);
        // Dash arrays, including both gun_Shoot phases, take their length from
        // _Image.__state.step.dash.
        Init__State__Array(ref i, ref _Image.state.dash.standard, _Image.__state.step.dash);
        Init__State__Array(ref i, ref _Image.state.dash.carry, _Image.__state.step.dash);
        Init__State__Array(ref i, ref _Image.state.dash.gun_Shoot.shoot, _Image.__state.step.dash);
        Init__State__Array(ref i, ref _Image.state.dash.gun_Shoot.end, _Image.__state.step.dash);
        Order(ref i, ref _Image.state.brake.standard);
        Order(ref i, ref _Image.state.brake.carry);
        Order(ref i, ref _Image.state.brake.slash);
        Order(ref i, ref _Image.state.brake.gun_Shoot.shoot);
        Order(ref i, ref _Image.state.brake.gun_Shoot.end);
        Order(ref i, ref _Image.state.slide.standard);
        Order(ref i, ref _Image.state.slide.umberlla);
        Init__State__Array(ref i, ref _Image.state.walk.back, _Image.__state.step.walk);
        Init__State__Array(ref i, ref _Image.state.walk.back_Umberlla, _Image.__state.step.walk);
        Init__State__Array(ref i, ref _Image.state.walk.front, _Image.__state.step.walk);
        Init__State__Array(ref i, ref _Image.state.walk.front_Umberlla, _Image.__state.step.walk);
        Init__State__Array(ref i, ref _Image.state.climb.move, _Image.__state.step.climb);
        Init__State__Array(ref i, ref _Image.state.climb.action, _Image.__state.step.action);
        Order(ref i, ref _Image.state.climb.blow_Bubble.ready);
        Init__State__Array(ref i, ref _Image.state.climb.blow_Bubble.move, _Image.__state.step.climb);
        Order(ref i, ref _Image.state.climb.slash.action);
        Order(ref i, ref _Image.state.climb.slash.end);
        Order(ref i, ref _Image.state.climb.gun_Shoot.shoot);
        Order(ref i, ref _Image.state.climb.gun_Shoot.end);
        Order(ref i, ref _Image.state.jump.standard);
        Order(ref i, ref _Image.state.jump.carry);
        Order(ref i, ref _Image.state.jump.throw_Charge);
        Init__State__Array(ref i, ref _Image.state.jump.action, _Image.__state.step.action);
        Order(ref i, ref _Image.state.jump.blow_Bubble);
        Order(ref i, ref _Image.state.jump.slash.action);
        Order(ref i, ref _Image.state.jump.slash.end);
        Order(ref i, ref _Image.state.jump.gun_Shoot.shoot);
        Order(ref i, ref _Image.state.jump.gun_Shoot.end);
        Init__State__Array(ref i, ref _Image.state.fly.standard, _Image.__state.step.fly);
        Order(ref i, ref _Image.state.fly.pocket);
        Order(ref i, ref _Image.state.fly.carry.standard);
        Order(ref i, ref _Image.state.fly.carry.pocket);
        Order(ref i, ref _Image.state.fly.throw_Charge.standard);
        Order(ref i, ref _Image.state.fly.throw_Charge.pocket);
        Order(ref i, ref _Image.state.fly.umberlla.standard);
        Order(ref i, ref _Image.state.fly.umberlla.pocket);
        Order(ref i, ref _Image.state.fly.slash.action);
        Order(ref i, ref _Image.state.fly.slash.end);
        Order(ref i, ref _Image.state.fly.gun_Shoot.shoot);
        Order(ref i, ref _Image.state.fly.gun_Shoot.end);
        Order(ref i, ref _Image.state.press_Down.ready);
        Order(ref i, ref _Image.state.press_Down.down);
        Order(ref i, ref _Image.state.tumble);
        Order(ref i, ref _Image.state.umberlla_Float);
        Order(ref i, ref _Image.state.broom_Fly._float);
        Order(ref i, ref _Image.state.broom_Fly.move);
        Order(ref i, ref _Image.state.broom_Fly.turn);
        // The three standard action arrays come before their single-value carry counterparts, so
        // the carry numbers depend on the action step length.
        Init__State__Array(ref i, ref _Image.state.action.standard.standard, _Image.__state.step.action);
        Init__State__Array(ref i, ref _Image.state.action.standard.pocket, _Image.__state.step.action);
        Init__State__Array(ref i, ref _Image.state.action.standard.kimono, _Image.__state.step.action);
        Order(ref i, ref _Image.state.action.carry.standard);
        Order(ref i, ref _Image.state.action.carry.pocket);
        Order(ref i, ref _Image.state.action.carry.kimono);
        Init__State__Array(ref i, ref _Image.state.action.up, _Image.__state.step.action);
        Order(ref i, ref _Image.state.eat.ready);
        Init__State__Array(ref i, ref _Image.state.eat.action, _Image.__state.step.action);
        Order(ref i, ref _Image.state.kiss.ready);
        Order(ref i, ref _Image.state.kiss.action);
        Order(ref i, ref _Image.state.kiss.end);
        Init__State__Array(ref i, ref _Image.state.clapping.standard, _Image.__state.step.clapping);
        Init__State__Array(ref i, ref _Image.state.clapping.close, _Image.__state.step.clapping);
        Init__State__Array(ref i, ref _Image.state.rock_Paper_Scissors.standard.ready,
            _Image.__state.step.action);
        Order(ref i, ref _Image.state.rock_Paper_Scissors.standard.rock);
        Order(ref i, ref _Image.state.rock_Paper_Scissors.standard.paper);
        Order(ref i, ref _Image.state.rock_Paper_Scissors.standard.scissors);
        Init__State__Array(ref i, ref _Image.state.rock_Paper_Scissors.pocket.ready,
            _Image.__state.step.action);
        Order(ref i, ref _Image.state.rock_Paper_Scissors.pocket.rock);
        Order(ref i, ref _Image.state.rock_Paper_Scissors.pocket.paper);
        Order(ref i, ref _Image.state.rock_Paper_Scissors.pocket.scissors);
        Init__State__Array(ref i, ref _Image.state.rock_Paper_Scissors.kimono.ready, _Image.__state.step.action);
        Order(ref i, ref _Image.state.rock_Paper_Scissors.kimono.rock);
        Order(ref i, ref _Image.state.rock_Paper_Scissors.kimono.paper);
        Order(ref i, ref _Image.state.rock_Paper_Scissors.kimono.scissors);
        Order(ref i, ref _Image.state.give.ready);
        Init__State__Array(ref i, ref _Image.state.give.action, _Image.__state.step.action);
        Order(ref i, ref _Image.state.smell_Flower.standard);
        Order(ref i, ref _Image.state.smell_Flower.close);
        Order(ref i, ref _Image.state.smell_Flower.pocket);
        Order(ref i, ref _Image.state.drink.standard.ready.standard);
        Order(ref i, ref _Image.state.drink.standard.ready.droop.standard);
        Order(ref i, ref _Image.state.drink.standard.ready.droop.close);
        Order(ref i, ref _Image.state.drink.standard.ready.pocket);
        Order(ref i, ref _Image.state.drink.standard.ready.slim);
        Order(ref i, ref _Image.state.drink.standard.ready.kimono);
        Order(ref i, ref _Image.state.drink.standard.action.standard);
        Order(ref i, ref _Image.state.drink.standard.action.droop.standard);
        Order(ref i, ref _Image.state.drink.standard.action.droop.close);
        Order(ref i, ref _Image.state.drink.standard.action.pocket);
        Order(ref i, ref _Image.state.drink.standard.action.slim);
        Order(ref i, ref _Image.state.drink.standard.action.kimono);
        Order(ref i, ref _Image.state.drink.clink.ready.standard);
        Order(ref i, ref _Image.state.drink.clink.ready.droop.standard);
        Order(ref i, ref _Image.state.drink.clink.ready.droop.close);
        Order(ref i, ref _Image.state.drink.clink.ready.pocket);
        Order(ref i, ref _Image.state.drink.clink.ready.slim);
        Order(ref i, ref _Image.state.drink.clink.ready.kimono);
        // Only the clink action variants are arrays. The ready variants above take one position
        // each, so the clink block grows with step.action times six.
        Init__State__Array(ref i, ref _Image.state.drink.clink.action.standard, _Image.__state.step.action);
        Init__State__Array(ref i, ref _Image.state.drink.clink.action.droop.standard,
            _Image.__state.step.action);
        Init__State__Array(ref i, ref _Image.state.drink.clink.action.droop.close, _Image.__state.step.action);
        Init__State__Array(ref i, ref _Image.state.drink.clink.action.pocket, _Image.__state.step.action);
        Init__State__Array(ref i, ref _Image.state.drink.clink.action.slim, _Image.__state.step.action);
        Init__State__Array(ref i, ref _Image.state.drink.clink.action.kimono, _Image.__state.step.action);
        Order(ref i, ref _Image.state.sneeze.ready);
        Order(ref i, ref _Image.state.sneeze.action);
        Order(ref i, ref _Image.state.sneeze.end.middle);
        Order(ref i, ref _Image.state.sneeze.end.left);
        Order(ref i, ref _Image.state.sneeze.end.right);
        Order(ref i, ref _Image.state.sneeze.end.up);
        Order(ref i, ref _Image.state.sneeze.end.down);
        Order(ref i, ref _Image.state.umberlla.up.standard);
        Order(ref i, ref _Image.state.umberlla.up.droop.standard);
        Order(ref i, ref _Image.state.umberlla.up.droop.close);
        Order(ref i, ref _Image.state.umberlla.up.pocket);
        Order(ref i, ref _Image.state.umberlla.up.slim);
        Order(ref i, ref _Image.state.umberlla.up.kimono);
        Order(ref i, ref _Image.state.umberlla.shelter.standard);
        Order(ref i, ref _Image.state.umberlla.shelter.pocket);
        Order(ref i, ref _Image.state.umberlla.shelter.kimono);
        Order(ref i, ref _Image.state.umberlla.together.standard.standard);
        Order(ref i, ref _Image.state.umberlla.together.standard.droop.standard);
        Order(ref i, ref _Image.state.umberlla.together.standard.droop.close);
        Order(ref i, ref _Image.state.umberlla.together.standard.pocket);
        Order(ref i, ref _Image.state.umberlla.together.standard.slim);
        Order(ref i, ref _Image.state.umberlla.together.standard.kimono);
        Order(ref i, ref _Image.state.umberlla.together.down.standard);
        Order(ref i, ref _Image.state.umberlla.together.down.droop.standard);
        Order(ref i, ref _Image.state.umberlla.together.down.droop.close);
        Order(ref i, ref _Image.state.umberlla.together.down.pocket);
        Order(ref i, ref _Image.state.umberlla.together.down.kimono);
        Order(ref i, ref _Image.state.umberlla.together.kiss.standard.action);
        Order(ref i, ref _Image.state.umberlla.together.kiss.standard.end);
        Order(ref i, ref _Image.state.umberlla.together.kiss.pocket.action);
        Order(ref i, ref _Image.state.umberlla.together.kiss.pocket.end);
        Order(ref i, ref _Image.state.umberlla.together.kiss.close.action);
        Order(ref i, ref _Image.state.umberlla.together.kiss.close.end);
        Order(ref i, ref _Image.state.umberlla.together.kiss.kimono.action);
        Order(ref i, ref _Image.state.umberlla.together.kiss.kimono.end);
        // Sweep, swing, piano, vibraphone, drum kit, temple block, taiko, bicycle and motorcycle
        // arrays each use their own step entry. Each of those entries affects the numbering of
        // every later state.
        Init__State__Array(ref i, ref _Image.state.broom_Sweep, _Image.__state.step.broom_Sweep);
        Order(ref i, ref _Image.state.watering);
        Order(ref i, ref _Image.state.blow_Bubble.ready);
        Order(ref i, ref _Image.state.blow_Bubble.action);
        Order(ref i, ref _Image.state.whistle.standard.ready);
        Order(ref i, ref _Image.state.whistle.standard.action);
        Order(ref i, ref _Image.state.whistle.close.ready);
        Order(ref i, ref _Image.state.whistle.close.action);
        Order(ref i, ref _Image.state.slash.down.ready);
        Order(ref i, ref _Image.state.slash.down.action);
        Order(ref i, ref _Image.state.slash.down.end);
        Order(ref i, ref _Image.state.slash.up.ready);
        Order(ref i, ref _Image.state.slash.up.action);
        Order(ref i, ref _Image.state.slash.up.end);
        Order(ref i, ref _Image.state.gun_Shoot.shoot);
        Order(ref i, ref _Image.state.gun_Shoot.end);
        Order(ref i, ref _Image.state._throw.charge);
        Init__State__Array(ref i, ref _Image.state._throw.action.standard, _Image.__state.step.action);
        Init__State__Array(ref i, ref _Image.state._throw.action.up, _Image.__state.step.action);
        Order(ref i, ref _Image.state.sit.side.standard);
        Order(ref i, ref _Image.state.sit.side.jump);
        Init__State__Array(ref i, ref _Image.state.sit.side.action, _Image.__state.step.action);
        Order(ref i, ref _Image.state.sit.side.eat.ready);
        Init__State__Array(ref i, ref _Image.state.sit.side.eat.action, _Image.__state.step.action);
        Init__State__Array(ref i, ref _Image.state.sit.side.clapping, _Image.__state.step.clapping);
        Init__State__Array(ref i, ref _Image.state.sit.side.rock_Paper_Scissors.ready,
            _Image.__state.step.action);
        Order(ref i, ref _Image.state.sit.side.rock_Paper_Scissors.rock);
        Order(ref i, ref _Image.state.sit.side.rock_Paper_Scissors.paper);
        Order(ref i, ref _Image.state.sit.side.rock_Paper_Scissors.scissors);
        Order(ref i, ref _Image.state.sit.side.smell_Flower);
        Order(ref i, ref _Image.state.sit.side.drink.standard.ready);
        Order(ref i, ref _Image.state.sit.side.drink.standard.action);
        Order(ref i, ref _Image.state.sit.side.drink.clink.ready);
        Init__State__Array(ref i, ref _Image.state.sit.side.drink.clink.action, _Image.__state.step.action);
        Order(ref i, ref _Image.state.sit.side.sneeze.ready);
        Order(ref i, ref _Image.state.sit.side.sneeze.action);
        Order(ref i, ref _Image.state.sit.side.sneeze.end.up);
        Order(ref i, ref _Image.state.sit.side.sneeze.end.down);
        Order(ref i, ref _Image.state.sit.side.umberlla);
        Order(ref i, ref _Image.state.sit.side.blow_Bubble.ready);
        Order(ref i, ref _Image.state.sit.side.blow_Bubble.action);
        Order(ref i, ref _Image.state.sit.side.whistle);
        Order(ref i, ref _Image.state.sit.side.slash.ready);
        Order(ref i, ref _Image.state.sit.side.slash.action);
        Order(ref i, ref _Image.state.sit.side.slash.end);
        Order(ref i, ref _Image.state.sit.side.gun_Shoot.shoot);
        Order(ref i, ref _Image.state.sit.side.gun_Shoot.end);
        Order(ref i, ref _Image.state.sit.front.standard);
        Order(ref i, ref _Image.state.sit.front.jump);
        Init__State__Array(ref i, ref _Image.state.sit.front.action, _Image.__state.step.action);
        Order(ref i, ref _Image.state.sit.front.kiss.action);
        Order(ref i, ref _Image.state.sit.front.kiss.end);
        Init__State__Array(ref i, ref _Image.state.sit.front.clapping, _Image.__state.step.clapping);
        Init__State__Array(ref i, ref _Image.state.sit.front.rock_Paper_Scissors.ready,
            _Image.__state.step.action);
        Order(ref i, ref _Image.state.sit.front.rock_Paper_Scissors.rock);
        Order(ref i, ref _Image.state.sit.front.rock_Paper_Scissors.paper);
        Order(ref i, ref _Image.state.sit.front.rock_Paper_Scissors.scissors);
        Order(ref i, ref _Image.state.sit.front.smell_Flower);
        Order(ref i, ref _Image.state.sit.front.drink.standard.ready);
        Order(ref i, ref _Image.state.sit.front.drink.standard.action);
        Order(ref i, ref _Image.state.sit.front.drink.clink.ready);
        Order(ref i, ref _Image.state.sit.front.drink.clink.action);
        Order(ref i, ref _Image.state.sit.front.sneeze.ready);
        Order(ref i, ref _Image.state.sit.front.sneeze.action);
        Order(ref i, ref _Image.state.sit.front.sneeze.end.middle);
        Order(ref i, ref _Image.state.sit.front.sneeze.end.left);
        Order(ref i, ref _Image.state.sit.front.sneeze.end.right);
        Order(ref i, ref _Image.state.sit.front.sneeze.end.up);
        Order(ref i, ref _Image.state.sit.front.sneeze.end.down);
        Order(ref i, ref _Image.state.sit.front.umberlla);
        Order(ref i, ref _Image.state.sit.front.blow_Bubble.ready);
        Order(ref i, ref _Image.state.sit.front.blow_Bubble.action);
        Order(ref i, ref _Image.state.sit.front.whistle);
        Order(ref i, ref _Image.state.sit.front.slash.ready);
        Order(ref i, ref _Image.state.sit.front.slash.action);
        Order(ref i, ref _Image.state.sit.front.slash.end);
        Order(ref i, ref _Image.state.sit.front.gun_Shoot.shoot);
        Order(ref i, ref _Image.state.sit.front.gun_Shoot.end);
        Order(ref i, ref _Image.state.sit.back.standard);
        Order(ref i, ref _Image.state.kneel.standard);
        // The kneel sleep animation has its own step length, separate from the shared action step
        // used by the kneel arrays that follow.
        Init__State__Array(ref i, ref _Image.state.kneel.sleep, _Image.__state.step.kneel_Sleep);
        Init__State__Array(ref i, ref _Image.state.kneel.action, _Image.__state.step.action);
        Init__State__Array(ref i, ref _Image.state.kneel.clapping, _Image.__state.step.clapping);
        Init__State__Array(ref i, ref _Image.state.kneel.rock_Paper_Scissors.ready, _Image.__state.step.action);
        Order(ref i, ref _Image.state.kneel.rock_Paper_Scissors.rock);
        Order(ref i, ref _Image.state.kneel.rock_Paper_Scissors.paper);
        Order(ref i, ref _Image.state.kneel.rock_Paper_Scissors.scissors);
        Order(ref i, ref _Image.state.kneel.smell_Flower);
        Order(ref i, ref _Image.state.kneel.drink.standard.ready);
        Order(ref i, ref _Image.state.kneel.drink.standard.action);
        Order(ref i, ref _Image.state.kneel.drink.clink.ready);
        Init__State__Array(ref i, ref _Image.state.kneel.drink.clink.action, _Image.__state.step.action);
        Order(ref i, ref _Image.state.kneel.sneeze.ready);
        Order(ref i, ref _Image.state.kneel.sneeze.action);
        Order(ref i, ref _Image.state.kneel.sneeze.end.up);
        Order(ref i, ref _Image.state.kneel.sneeze.end.down);
        Order(ref i, ref _Image.state.kneel.umberlla);
        Order(ref i, ref _Image.state.kneel.blow_Bubble.ready);
        Order(ref i, ref _Image.state.kneel.blow_Bubble.action);
        Order(ref i, ref _Image.state.kneel.whistle);
        Order(ref i, ref _Image.state.kneel.slash.ready);
        Order(ref i, ref _Image.state.kneel.slash.action);
        Order(ref i, ref _Image.state.kneel.slash.end);
        Order(ref i, ref _Image.state.kneel.gun_Shoot.shoot);
        Order(ref i, ref _Image.state.kneel.gun_Shoot.end);
        Order(ref i, ref _Image.state.kowtow.standard);
        Order(ref i, ref _Image.state.kowtow.action);
        Order(ref i, ref _Image.state.sleep.side.standard);
        Init__State__Array(ref i, ref _Image.state.sleep.side.action, _Image.__state.step.action);
        Order(ref i, ref _Image.state.sleep.front.standard);
        Order(ref i, ref _Image.state.sleep.front.action);
        Order(ref i, ref _Image.state.sleep.front.kiss.action);
        Order(ref i, ref _Image.state.sleep.front.kiss.end);
        Order(ref i, ref _Image.state.defecate.side.piss);
        Order(ref i, ref _Image.state.defecate.side.action);
        Order(ref i, ref _Image.state.defecate.side.end);
        Order(ref i, ref _Image.state.defecate.side.tissue.up);
        Order(ref i, ref _Image.state.defecate.side.tissue.down);
        Order(ref i, ref _Image.state.defecate.side.tissue.drop);
        Order(ref i, ref _Image.state.defecate.front.piss);
        Order(ref i, ref _Image.state.defecate.front.action);
        Order(ref i, ref _Image.state.defecate.front.end);
        Order(ref i, ref _Image.state.defecate.front.tissue.up);
        Order(ref i, ref _Image.state.defecate.front.tissue.down);
        Order(ref i, ref _Image.state.defecate.front.tissue.drop);
        Init__State__Array(ref i, ref _Image.state.swing, _Image.__state.step.swing);
        Order(ref i, ref _Image.state.hide.climb);
        Order(ref i, ref _Image.state.hide.ready);
        Order(ref i, ref _Image.state.hide.hidden);
        Order(ref i, ref _Image.state.tourist_Train.standard);
        Init__State__Array(ref i, ref _Image.state.tourist_Train.action, _Image.__state.step.action);
        Init__State__Array(ref i, ref _Image.state.piano.front, _Image.__state.step.piano);
        Init__State__Array(ref i, ref _Image.state.piano.side, _Image.__state.step.piano);
        Order(ref i, ref _Image.state.vibraphone.idle);
        Init__State__Array(ref i, ref _Image.state.vibraphone.right, _Image.__state.step.vibraphone);
        Init__State__Array(ref i, ref _Image.state.vibraphone.left, _Image.__state.step.vibraphone);
        Order(ref i, ref _Image.state.drum_Kit.idle);
        Init__State__Array(ref i, ref _Image.state.drum_Kit.crash, _Image.__state.step.drum_Kit);
        Init__State__Array(ref i, ref _Image.state.drum_Kit.ride, _Image.__state.step.drum_Kit);
        Init__State__Array(ref i, ref _Image.state.drum_Kit.hi_Hats, _Image.__state.step.drum_Kit);
        Init__State__Array(ref i, ref _Image.state.drum_Kit.snare, _Image.__state.step.drum_Kit);
        Init__State__Array(ref i, ref _Image.state.drum_Kit.floor, _Image.__state.step.drum_Kit);
        Order(ref i, ref _Image.state.temple_Block.idle);
        Init__State__Array(ref i, ref _Image.state.temple_Block.hit, _Image.__state.step.temple_Block);
        Order(ref i, ref _Image.state.taiko.idle);
        Init__State__Array(ref i, ref _Image.state.taiko.dong, _Image.__state.step.taiko);
        Init__State__Array(ref i, ref _Image.state.taiko.ka, _Image.__state.step.taiko);
        Init__State__Array(ref i, ref _Image.state.bicycle.side.normal, _Image.__state.step.bicycle);
        Init__State__Array(ref i, ref _Image.state.bicycle.side.lean, _Image.__state.step.bicycle);
        Order(ref i, ref _Image.state.bicycle.side.jump);
        Init__State__Array(ref i, ref _Image.state.bicycle.standard.normal, _Image.__state.step.bicycle);
        Init__State__Array(ref i, ref _Image.state.bicycle.standard.lean, _Image.__state.step.bicycle);
        Order(ref i, ref _Image.state.bicycle.standard.jump);
        Order(ref i, ref _Image.state.motorcycle.side.idle);
        Order(ref i, ref _Image.state.motorcycle.side.normal);
        Order(ref i, ref _Image.state.motorcycle.side.turbo);
        Order(ref i, ref _Image.state.motorcycle.side.jump);
        Init__State__Array(ref i, ref _Image.state.motorcycle.side.running, _Image.__state.step.motorcycle);
        Order(ref i, ref _Image.state.motorcycle.standard.idle);
        Order(ref i, ref _Image.state.motorcycle.standard.normal);
        Order(ref i, ref _Image.state.motorcycle.standard.jump);
        Init__State__Array(ref i, ref _Image.state.motorcycle.standard.running, _Image.__state.step.motorcycle);
        Order(ref i, ref _Image.state.car.side.idle);
        Order(ref i, ref _Image.state.car.side.forward.normal);
        Order(ref i, ref _Image.state.car.side.forward.turbo);
        Order(ref i, ref _Image.state.car.side.forward.jump);
        Order(ref i, ref _Image.state.car.side.backward.normal);
        Order(ref i, ref _Image.state.car.side.backward.turbo);
        Order(ref i, ref _Image.state.car.side.backward.jump);
        Order(ref i, ref _Image.state.car.standard.normal);
        Order(ref i, ref _Image.state.car.standard.turbo);
        Order(ref i, ref _Image.state.car.standard.jump);
        Order(ref i, ref _Image.state.trumpet.standard);
        Order(ref i, ref _Image.state.trumpet.close);
        // Kept as the final call so its value lies beyond every state listed above. Any new state
        // has to go above this line, or it would fall after this end value.
        Order(ref i, ref _Image.state.number);
    }

    /// <summary>
    /// Allocates a fresh array on each call, replacing whatever the field held, then lets Orders
    /// fill the slots from the caller's counter so the sequence continues across calls. A Step of 0
    /// gives an empty array.
    /// </summary>
    private void Init__State__Array(ref int I, ref int[] Value, int Step) {
        Value = new int[Step];
        Orders(ref I, ref Value);
    }

    private void Init__Depth() {
        // Depth layers get their own sequence, unrelated to the state numbers.
        int i = -1;

        Order(ref i, ref _Image._depth.back);
        Order(ref i, ref _Image._depth.front);
        // Ordered after back and front, so its value lies past both layers. Column_Spritess uses
        // it as the default number of column rows.
        Order(ref i, ref _Image._depth.number);
    }

    /// <summary>
    /// Head parts are numbered back, middle, front in their own sequence. No count entry is ordered
    /// after them here.
    /// </summary>
    private void Init__Head() {
        int i = -1;

        Order(ref i, ref _Image._head.back);
        Order(ref i, ref _Image._head.middle);
        Order(ref i, ref _Image._head.front);
    }

    /// <summary>
    /// Body parts are numbered middle then upper. Swapping the two lines swaps their values.
    /// </summary>
    private void Init__Body() {
        int i = -1;

        Order(ref i, ref _Image._body.middle);
        Order(ref i, ref _Image._body.upper);
    }

    /// <summary>
    /// The values set here become the indices Sprite_Set uses into each sprite's column array. They
    /// stay valid only while number remains the last call, because Column_Sprites allocates the
    /// array from it.
    /// </summary>
    private void Init__Column__Sprite() {
        int i = -1;

        // enable comes first. Sprite_Set reads this cell before any other and skips the rest when
        // it is false.
        Order(ref i, ref _column_Sprite.enable);
        Order(ref i, ref _column_Sprite.name);
        Order(ref i, ref _column_Sprite.size.w);
        Order(ref i, ref _column_Sprite.size.h);
        Order(ref i, ref _column_Sprite.position.x);
        Order(ref i, ref _column_Sprite.position.y);
        Order(ref i, ref _column_Sprite.scale.x);
        Order(ref i, ref _column_Sprite.scale.y);
        Order(ref i, ref _column_Sprite.angle);
        // Keep this last so the array Column_Sprites allocates from it covers every index above. A
        // column added below this line would fall outside that array.
        Order(ref i, ref _column_Sprite.number);
    }

    /// <summary>
    /// Its own sequence from -1, giving read and set the two values that progress_Step is compared
    /// against.
    /// </summary>
    private void Init__Progress__Step() {
        int i = -1;

        Order(ref i, ref _progress_Step.read);
        Order(ref i, ref _progress_Step.set);
    }

    /* ------------------------------------------------------------ */
    /* -----                    Column                        ----- */
    /* ------------------------------------------------------------ */
    public void Column_Head(ref int I, ref _Column_Head Column_Head) {
        // The name column comes from the caller's counter first, then states is allocated at
        // column_Head_State_Number and filled from the same counter. A head entry therefore
        // occupies one name position followed by that many state positions, and the counter stays
        // advanced for the caller's next entry.
        Order(ref I, ref Column_Head.name);
        Column_Head.states = new int[column_Head_State_Number];
        Orders(ref I, ref Column_Head.states);
    }

    /// <summary>
    /// Fills one sprite's column array from the caller's counter, so consecutive calls give
    /// consecutive blocks of positions.
    /// </summary>
    public void Column_Sprites(ref int I, ref int[] Column) {
        // Needs Init__Column__Sprite to have run. Before it, _column_Sprite.number is 0, the array
        // is empty, and Sprite_Set's Column[...] lookups would throw IndexOutOfRangeException.
        Column = new int[_column_Sprite.number];
        Orders(ref I, ref Column);
    }

    public void Column_Spritess(ref int I, ref int[][] Columns, int Number = 0) {
        // The row count defaults to the number of depth layers. Only a positive Number overrides
        // it: for example, Number 3 gives three rows whatever the depth count is, and 0 or a
        // negative value keeps the depth default.
        int number = _Image._depth.number;

        if (Number > 0) {
            Set(ref number, Number);
        }

        // Replaces any jagged array the caller passed in, so earlier rows are dropped, not
        // extended.
        Columns = new int[number][];

        // Each row calls Column_Sprites with the same counter, so row i's indices continue where
        // row i-1's ended. Sprite_Sets later builds one sprite per row.
        for (int i = 0; i < Columns.Length; i++) {
            Column_Sprites(ref I, ref Columns[i]);
        }
    }

    /* ------------------------------------------------------------ */
    /* -----                    Progress                      ----- */
    /* ------------------------------------------------------------ */
    public void Progress_Start() {
        // Resets id so loading restarts at the first database, and sets progress_Step to read.
        // Call it once before the first Progress_Database_Read.
        Zero(ref id);
        Progress_New_Database();
    }

    private void Progress_New_Database() {
        // Shared by Progress_Start and Progress_Check_Length, so every database, including the
        // first, begins at the read step.
        Set(ref progress_Step, _progress_Step.read);
    }

    /// <summary>
    /// Reads the CSV at Path through _Database.Read into db.db, with Head_Line passed through to
    /// that reader, and replaces the previous table. Progress__Start then receives the row count of
    /// the new table.
    /// </summary>
    public void Progress_Database_Read(string Path, int Head_Line) {
        _Database.Read(ref db.db, Path, Head_Line, _Database._split.csv);
        db.Progress__Start(db.db.Length);
        // Moves progress_Step off the read value once the table is loaded. Progress_Check_Length
        // resets it to read when this database is exhausted.
        progress_Step++;
    }

    /// <summary>
    /// Call once per processed row. It returns true when the current database's rows are used up
    /// and the next database is queued, and false otherwise.
    /// </summary>
    public bool Progress_Check_Length() {
        // Incremented before the comparison so this call counts the row just handled. If
        // Progress__Start left progress at 0 with length 10, the tenth call reaches 10 and returns
        // true.
        db.progress++;

        if (db.progress >= db._progress.length) {
            // Moves to the next database and sets progress_Step back to read, so the next read
            // loads the following file.
            id++;
            Progress_New_Database();

            // Only once id reaches db_Number does db.step advance. With db_Number 2, the first
            // finished database returns true without changing db.step, and the second returns true
            // and advances it.
            if (id >= db_Number) {
                db.step++;
            }

            return true;
        }

        return false;
    }

    /* ------------------------------------------------------------ */
    /* -----                    Sprite                        ----- */
    /* ------------------------------------------------------------ */
    public void Sprite_Set(ref _Image.__Sprite Sprite, int Line, int[] Column) {
        // The enable cell is read first. When it is false, the remaining cells are not read, so
        // name, size, position, scale and angle keep whatever values the sprite already had.
        db.Bool_Set(ref Sprite.enable, db.db[Line][Column[_column_Sprite.enable]]);

        if (Sprite.enable) {
            // The name comes straight from the cell text at the name column of this row.
            Set(ref Sprite.name, db.db[Line][Column[_column_Sprite.name]]);
            // Size, position and scale each take two column indices, w/h or x/y, which
            // db.Vector2_Set reads from the same row.
            db.Vector2_Set(ref Sprite.size, Line, Column[_column_Sprite.size.w], Column[_column_Sprite.size.h]);
            db.Vector2_Set(ref Sprite.position, Line, Column[_column_Sprite.position.x],
                Column[_column_Sprite.position.y]);
            db.Vector2_Set(ref Sprite.scale, Line, Column[_column_Sprite.scale.x], Column[_column_Sprite.scale.y]);
            // The angle cell is parsed as a float directly into Sprite.angle through the out
            // parameter.
            db.Float_Parse(db.db[Line][Column[_column_Sprite.angle]], out Sprite.angle);
        }
    }

    /// <summary>
    /// Replaces Sprites with a new array sized to Columns.Length. The length is the depth count or
    /// the override passed to Column_Spritess.
    /// </summary>
    public void Sprite_Sets(ref _Image.__Sprite[] Sprites, int Line, int[][] Columns) {
        Sprites = new _Image.__Sprite[Columns.Length];

        for (int i = 0; i < Sprites.Length; i++) {
            // Each element is a new __Sprite, so a row whose enable cell is false leaves that
            // sprite with default field values, not values left over from an earlier load.
            Sprites[i] = new _Image.__Sprite();
            // Every sprite reads the same table row but its own column block, which matches the
            // consecutive blocks Column_Spritess laid out.
            Sprite_Set(ref Sprites[i], Line, Columns[i]);
        }
    }
}
