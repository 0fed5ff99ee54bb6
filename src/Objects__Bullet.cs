/*
 * Runs one fired shot hosted by an Objects__Main (om), and only laser script ids get a body size,
 * sprite and color here. Init must run first: it takes mag from om, assigns state ids, builds the
 * physics body and sprite, and enters the standard state. Each frame that om.Term_Update() allows,
 * _Update moves the shot through three timed states: standard, an alpha fade, then an invisible
 * countdown that ends in om.Remove(). Only the first two states move the shot. Movement is swept
 * from the previous to the checked position against tile borders, slopes and breakable or
 * explosive tiles, then against other objects, guests and the local player. Any hit sends the shot
 * to the countdown with a colored spark and a sound, while State_Bounce and State_Bounce_Send give
 * it a new owner, position and motion, the latter also forwarding the change through
 * mag.multi.passage.
 */
using System.Collections.Generic;
using UnityEngine;

public class Objects__Bullet : MyBehaviour {
    /// <summary>
    /// om must be assigned before Init is called, because Init reads om.mag as its first step; mag
    /// is only valid after that.
    /// </summary>
    public Manager mag;
    public Objects__Main om;

    /// <summary>
    /// Only read by Init_Display, which copies offset into om.display_Offset.
    /// </summary>
    public Display display = new Display();
    public class Display {
        public readonly int offset = 1;
    }


    public States states = new States();
    public class States {
        /// <summary>
        /// timer counts toward time. Each state entry resets timer to zero and loads time from
        /// _time, and Term_Timer compares the two.
        /// </summary>
        public float timer;
        public float time;
        
        /// <summary>
        /// Filled by Init_State and compared with om.state to pick which per-frame handler runs.
        /// </summary>
        public Id id = new Id();
        public class Id {
            public int standard;
            public int disappear;
            public int remove_Countdown;
        }
        public _Time _time = new _Time();
        public class _Time {
            /// <summary>
            /// Durations loaded into states.time. A shot that never hits or bounces passes through
            /// all three, 10 + 0.5 + 5 = 15.5 timer units in total.
            /// </summary>
            public readonly float standard = 10f;
            public readonly float disappear = 0.5f;
            public readonly float remove_Countdown = 5f;
        }
    }

    public _Sprite_Name _sprite_Name = new _Sprite_Name();
    public class _Sprite_Name {
        /// <summary>
        /// Sprite name given to the first sprite slot for laser ids.
        /// </summary>
        public string laser = "Objects_Bullet_Laser";
    }
    public Sprite sprite = new Sprite();
    public class Sprite {
        /// <summary>
        /// Built by State_Disappear from the alpha at that moment down to 0, and sampled with
        /// states.timer on every frame of the fade.
        /// </summary>
        public AnimationCurve alpha_Anim;

        /// <summary>
        /// Only the laser branch of Init_Sprite assigns size and scale, yet Init_Sprite applies
        /// them to the sprite arrays for every id, so other ids push the field defaults.
        /// </summary>
        public Vector2 size;
        public Vector2 scale;

        public Laser laser = new Laser();
        public class Laser {
            public readonly Vector2 size = new Vector2(8.0f, 2.0f);
            public readonly Vector2 scale = new Vector2(1.0f, 0.5f); 
        }
    }

    public _Physics _physics = new _Physics();
    public class _Physics {
        /// <summary>
        /// angle and speed are the live motion values. Init_Physics and State_Bounce set them, and
        /// Physics_Update turns them into a velocity every physics frame.
        /// </summary>
        public float angle;
        public float speed;
        /// <summary>
        /// Body size handed to mag.physics._New; only laser ids assign it.
        /// </summary>
        public Vector2 size;
        
        public Laser laser = new Laser();
        public class Laser {
            public readonly Vector2 size = new Vector2(8.0f, 2.0f);
            public readonly float speed = 100.0f;
        }
        public Bounce bounce = new Bounce();
        public class Bounce {
            /// <summary>
            /// Upper bound, inclusive, of the random deflection in Angle's first branch; the lower
            /// bound comes from the laser gun's angle_Offset.
            /// </summary>
            public int angle_Offset = 60;
        }
    }

    
    //Main
    public void Init(int Script_Id, int Angle, int Speed, string Parent = "", int Bullet_Id = 0) {
        // Every later step reads mag, so it must be taken from om before anything else.
        mag = om.mag;

        Init_Display();

        Init_State();

        // Physics is set up before State_Standard because State_Standard turns om.pivot to
        // _physics.angle, which must already hold the launch angle.
        Init_Physics(Script_Id, Angle, Speed);

        Init_Sprite(Script_Id);

        // Parent name and id default to empty and 0. Physics_After_Hit_Player compares the name
        // with the local player's network name, and State_Bounce rewrites both.
        Set(ref om._parent.name,Parent);
        Set(ref om._parent.id, Bullet_Id);

        State_Standard();

        Active(om.pivot, false);
    }
    void Init_Display() => 
        Set(ref om.display_Offset, display.offset);
    /// <summary>
    /// Only laser ids get a sprite setup. Every object in om.objs is switched off, slot 0 is
    /// switched back on and given the laser sprite, then it is tinted by color id. A laser id that
    /// matches none of the seven colors gets no _Sprite_Color call.
    /// </summary>
    void Init_Sprite(int Script_Id) {
        if(mag.objects.Term_Script_Id_Laser(Script_Id)) {
            Actives(om.objs, false);
            Active(om.objs[0], true);
            Set(ref om.sprite_Names[0], _sprite_Name.laser);
            Sprite_Refresh(ref om.sprites[0], om.sprite_Names[0], 0);

            Set(ref sprite.size, sprite.laser.size);
            Set(ref sprite.scale, sprite.laser.scale);

            if(Script_Id == _Objects.id.other.laser.red) {
                om._Sprite_Color(_Palette.red);
            }
            else if(Script_Id == _Objects.id.other.laser.yellow) {
                om._Sprite_Color(_Palette.yellow);
            }
            else if(Script_Id == _Objects.id.other.laser.green) {
                om._Sprite_Color(_Palette._green.light);
            }
            else if(Script_Id == _Objects.id.other.laser.blue) {
                om._Sprite_Color(_Palette._blue.light);
            }
            else if(Script_Id == _Objects.id.other.laser.purple) {
                om._Sprite_Color(_Palette._purple._light._1);
            }
            else if(Script_Id == _Objects.id.other.laser.pink) {
                om._Sprite_Color(_Palette._pink.a._0_5);
            }
            else if(Script_Id == _Objects.id.other.laser.white) {
                om._Sprite_Color(_Palette.white);
            }
        }

        // These three calls run for every id: depth places the shot in the back objects layer, and
        // size and scale go to the whole sprite array.
        om._Sprite_Depth_Array(_Sprite.depth.objects_Back);
        om._Sprite_Size_Array(sprite.size);
        om._Sprite_Scale_Array(sprite.scale);
    }

    /// <summary>
    /// The shot is shown through the generic display check (Term_Is_Display, as no parent), and
    /// speed is rebuilt from the angle each frame rather than accumulated.
    /// </summary>
    public void _Update() {
        if(om.Term_Update()) {
            om.Term_Is_Display(false);
            om.Speed_Add_Zero();

            // State_Update runs before the physics gate. A state change made this frame, such as
            // the fade ending, therefore already decides whether the shot moves on this same
            // frame.
            State_Update();

            if(Term_Physics_Update()) {
                Physics_Update();
            }
        }
    } 

    //State
    void Init_State() {
        // The counter starts at the shared standard id and is passed by ref through each Order
        // call, so the id each state receives depends on the order of these three lines.
        int order = mag.objects._states.id.standard;
        Order(ref order, ref states.id.standard);
        Order(ref order, ref states.id.disappear);
        Order(ref order, ref states.id.remove_Countdown);
    }
    /// <summary>
    /// Exactly one handler runs per frame. If om.state matches none of the three ids, nothing
    /// happens.
    /// </summary>
    void State_Update() {
        if(om.state == states.id.standard) {
            State_Standard_Update();
        }
        else if(om.state == states.id.disappear) {
            State_Disappear_Update();
        }
        else if(om.state == states.id.remove_Countdown) {
            State_Remove_Countdown_Update();
        }
    }

    /// <summary>
    /// Entered from Init and from every bounce. A bounce therefore restarts the full standard
    /// duration and restores alpha 1, even in the middle of a fade.
    /// </summary>
    void State_Standard() {
        Set(ref om.state, states.id.standard);
        
        Zero(ref states.timer);
        Set(ref states.time, states._time.standard);
        
        // The pivot is rotated to the motion angle only here. A later change to _physics.angle
        // does not turn the sprite until the next State_Standard.
        AngleSet(om.pivot, _physics.angle);

        Sprite_Alpha(ref om.sprites[0], 1.0f);
    }
    void State_Standard_Update() {
        // When the standard timer expires, the shot starts its fade.
        if(Term_Timer(ref states.timer, states.time))
            State_Disappear();
    }

    void State_Disappear() {
        Set(ref om.state, states.id.disappear);

        Set(ref states.timer, 0.0f);
        Set(ref states.time, states._time.disappear);

        // The fade starts from the current alpha, not from 1. Example: starting at alpha 1,
        // Evaluate(0.25) gives 0.5 and Evaluate(0.5) gives 0.
        sprite.alpha_Anim = AnimationCurve.Linear(
            0.0f, om.sprites[0].alpha,
            states._time.disappear, 0.0f
        );
    }
    void State_Disappear_Update() {
        // While fading, alpha follows the curve. On the frame the timer expires, the countdown
        // takes over and sets alpha to 0 directly.
        if(Term_Timer(ref states.timer, states.time))
            State_Remove_Countdown();
        else
            Sprite_Alpha(ref om.sprites[0], sprite.alpha_Anim.Evaluate(states.timer));
    }

    /// <summary>
    /// Public so other code can retire the shot. In this state the shot stops moving, because
    /// Term_Physics_Update excludes it, and its sprite is hidden, but the object stays until the
    /// countdown ends.
    /// </summary>
    public void State_Remove_Countdown() {
        Set(ref om.state, states.id.remove_Countdown);

        Zero(ref states.timer);
        Set(ref states.time, states._time.remove_Countdown);

        Sprite_Alpha(ref om.sprites[0], 0.0f);
    }
    void State_Remove_Countdown_Update() {
        // om.Remove() is reached only here, once the countdown timer expires.
        if(Term_Timer(ref states.timer, states.time))
            om.Remove();
    }

    /// <summary>
    /// Retires the shot from outside: a spark in the hit color at the current world position, then
    /// the countdown. Unlike a hit in Physics_After, no sound plays.
    /// </summary>
    public void State_Counteract() {
        Color color = Effect_Hit_Color();
        mag.effect._handheld.Hit_Spark_(
            om.phy.position.world,
            color
        );
        State_Remove_Countdown();
    }
    /// <summary>
    /// Applies a bounce locally. The new owner, position and motion are written directly, then
    /// State_Standard resets timer, alpha and pivot angle.
    /// </summary>
    public void State_Bounce(string Parent, int Id, Vector2 Position, int Angle, int Speed) {
        Set(ref om._parent.name, Parent);
        Set(ref om._parent.id, Id);

        Set(ref om.phy.position.world, Position);

        Set(ref _physics.angle, Angle);
        Set(ref _physics.speed, Speed);

        State_Standard();
    }

    public void State_Bounce_Send(string Parent, int Id, int Direction) {
        // The previous owner is read before State_Bounce overwrites om._parent, because the
        // passage message needs both the old and the new owner.
        int prev_Parent_Length = om._parent.name.Length;
        string prev_Parent = om._parent.name;
        int prev_Id = om._parent.id;
            // The position is rounded to whole units, and the same vector is applied locally and
            // sent. Example: (12.6, -3.4) becomes (13, -3).
            Vector2 position = new Vector2(
                Mathf.RoundToInt(om.phy.position.world.x),
                Mathf.RoundToInt(om.phy.position.world.y)
            );
            // Angle draws random numbers, so it is computed once here and that one value is used
            // both locally and in the message.
            int angle = Angle(Direction);
            int speed = Speed();
        State_Bounce(Parent, Id, position, angle, speed);

        // Name lengths are sent along with the names, next to the script id, position, angle and
        // speed.
        int next_Parent_Length = Parent.Length;
        mag.multi.passage.Objects_Bounce(
            om.script_Id,
            prev_Parent_Length, prev_Parent, prev_Id,
            next_Parent_Length, Parent,      Id,
            position,
            angle,
            speed
        );
    }

    //Physics
    void Init_Physics(int Script_Id, int Angle, int Speed) {
        // Angle and speed arrive as ints and are stored in float fields.
        Set(ref _physics.angle, Angle);
        Set(ref _physics.speed, Speed);

        // Only laser ids get a body size. The body is created at Vector2.zero with the pivot type
        // registered for om.script_Id.
        if(mag.objects.Term_Script_Id_Laser(Script_Id)) {
            Set(ref _physics.size, _physics.laser.size);
        }
        mag.physics._New(
            ref  om.phy,
            Vector2.zero,
            _physics.size.x,
            _physics.size.y,
                _Objects.objects[om.script_Id].position_Pivot_Type
        );
    }

    /// <summary>
    /// The shot moves in standard and disappear, so a fading shot can still travel and still hit.
    /// </summary>
    bool Term_Physics_Update() {
        if(om.state == states.id.standard || om.state == states.id.disappear) {
            return true;
        }
        return false;
    }
    void Physics_Update() {
        bool Is_Hit = false;

        // The stored speed is passed through MyExtension.TiMe, turned into a vector along the
        // angle by AngleMove, then capped by om.Physics_Speed_Limit.
        float speed_Time = MyExtension.TiMe(_physics.speed);
        Vector2 speed = AngleMove(speed_Time, AngleMoveAngle(_physics.angle));
        Set(ref om.phy.speed.add.x,speed.x);
        Set(ref om.phy.speed.add.y, speed.y);

        om.Physics_Speed_Limit();

        // Three positions are tested in turn, each converted to tile space and checked with
        // Inside_World_Y: the current one (prev timing), world_Check from Position_Check, and
        // world_New from Position_New. Margin tiles are gathered for each timing before the next
        // step reads them.
        Vector2 converted_World_Center_Position = mag.converter.Position__World__To__Tile_World(
            om.phy.position.world
        );
        if(mag.tile.Inside_World_Y(converted_World_Center_Position.y)) {
            mag.physics.Clear_Prev(ref om.phy);
            mag.physics.Margin_Tiles_Get(ref om.phy, mag.physics._timeing.prev, 
                om.phy.position.world
            );
            
            // A shot with zero velocity and no refresh request skips collision and hit tests for
            // this frame.
            if(om.phy.speed.add.x != 0.0f || om.phy.speed.add.y != 0.0f || om.phy.is_Refresh) {
                om.Physics_Prev_Liquid();

                mag.physics.Clear_Check(ref om.phy);
                mag.physics.Position_Check(ref om.phy);
                Vector2 converted_World_Center_Position_Check = mag.converter.Position__World__To__Tile_World(
                    om.phy.position.world_Check
                );
                if(mag.tile.Inside_World_Y(converted_World_Center_Position_Check.y)) {
                    mag.physics.Margin_Tiles_Get(ref om.phy, mag.physics._timeing.check, 
                        om.phy.position.world_Check
                    );
                    bool Is_Explosion = false;
                    // Border tests read the prev and check tile margins, so they must follow both
                    // Margin_Tiles_Get calls and precede Position_New.
                    Physics_Border(ref Is_Hit, ref Is_Explosion);
                    mag.physics.Position_New(ref om.phy);

                    Vector2 converted_World_Center_Position_New = mag.converter.Position__World__To__Tile_World(
                        om.phy.position.world_New
                    );
                    if(mag.tile.Inside_World_Y(converted_World_Center_Position_New.y)) {
                        mag.physics.Margin_Tiles_Get(ref om.phy, mag.physics._timeing._new, om.phy.position.world_New);
                        mag.physics.Liquid(ref om.phy, mag.physics._timeing._new);
                        // The position is committed to world_End, and is_Refresh cleared, only
                        // when the new position lies inside the world's rows. Otherwise the shot
                        // keeps its old position this frame.
                        Set(ref om.phy.position.world, om.phy.position.world_End);
                        False(ref om.phy.is_Refresh);
                    }
                }

                // Runs even when the check or new position fell outside the world's rows, using
                // the prev and new positions om.phy holds at that point.
                Physics_After(ref Is_Hit);
                    
                Physics_State_Renew();
            }
        }
        else if(om.state != states.id.remove_Countdown) {
            State_Remove_Countdown();
        }
    }

    /// <summary>
    /// Horizontal borders are tested first, and a horizontal hit returns at once, so the vertical
    /// tests run only when no side was hit. A zero velocity component skips its axis.
    /// </summary>
    void Physics_Border(ref bool Is_Hit, ref bool Is_Explosion) {
        if(om.phy.speed.add.x < 0.0f) {//left
            if(Physics_Border_Left()) {
                True(ref Is_Hit);
                return;
            }
        }
        else if(om.phy.speed.add.x > 0.0f) {//right
            if(Physics_Border_Right()) {
                True(ref Is_Hit); 
                return;
            }
        }

        if(om.phy.speed.add.y > 0.0f) {//top
            if(Physics_Border_Top())
                True(ref Is_Hit);
        }
        else if(om.phy.speed.add.y < 0.0f) {//bottom
            if(Physics_Border_Bottom())
                True(ref Is_Hit);
        }
    }
    /// <summary>
    /// Tests a leftward sweep from world_Prev.x to world_Check.x against four checks in order: a
    /// left-border collider on the prev tile at its x, a right-border collider on the check tile at
    /// x + 1, right-facing slopes at either timing, then the origin tile at each depth up to
    /// _Tile.depth.text. The first match records a left contact and returns true.
    /// </summary>
    bool Physics_Border_Left() {
        if(om.phy.tiles[mag.physics._timeing.prev][mag.physics.tile.middle.bottom.upper].list[0].collider[mag.tile._collider.border.left]) {
            float border_1 = MyExtension.TPS(om.phy.tiles[mag.physics._timeing.prev][mag.physics.tile.middle.bottom.upper].list[0].x);
            Value_Loop(ref border_1, MyExtension.TPS(mag.tile.world_Size.width));
            // The sweep crosses when it starts at or right of the border and ends at or left of
            // it. Example: border 32 with prev 35 and check 30 is a hit; prev 31 and check 33 is
            // not.
            if(om.phy.position.world_Prev.x >= border_1 && om.phy.position.world_Check.x <= border_1) {
                mag.physics.Collide_Set
                (
                    ref om.phy.contact.left, ref om.phy.offset.left, ref om.phy.border.left, 
                    border_1,
                    true
                );
                return true;
            }
        }
        if(om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].collider[mag.tile._collider.border.right]) {
            float border_2 = MyExtension.TPS(om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].x + 1);
            Value_Loop(ref border_2, MyExtension.TPS(mag.tile.world_Size.width));
            if(om.phy.position.world_Prev.x >= border_2 && om.phy.position.world_Check.x <= border_2) {
                mag.physics.Collide_Set
                (
                    ref om.phy.contact.left, ref om.phy.offset.left, ref om.phy.border.left, 
                    border_2,
                    true
                );
                return true;
            }
        }
        if(
            Term_Border_Slope_Right(mag.physics._timeing.prev) ||
            Term_Border_Slope_Right(mag.physics._timeing.check)
        ) {
            return true;
        }
        // At each depth, the tile under the check position is resolved to its origin, and the
        // border sits at origin x plus half the tile width (origin 4, width 2 gives TPS(5)). An
        // explosive tile is queued to explode, otherwise a tile breakable by shooting is removed
        // at that depth. A crossed tile that is neither lets the loop continue.
        for(int i = 0; i <= _Tile.depth.text; i++) {
            int x = om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].x_Loop;
            int y = om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].y;
            if(mag.tile.Inside_World_Y(y)) {
                Tile__Manager.Tile_Origin origin = mag.tile.Origin(x, y, i);
                int prev_Width = _Tile.tiles[origin.id].size.width;

                float border = MyExtension.TPS(origin.x + MyExtension.Half(prev_Width));
                Value_Loop(ref border, MyExtension.TPS(mag.tile.world_Size.width));
                if(om.phy.position.world_Prev.x >= border && om.phy.position.world_Check.x <= border) {
                    if(mag.tile.term.Interact__Explode(origin.id)) {
                        Physics_Border_Tile_Explode(origin.x, origin.y);
                        mag.physics.Collide_Set(ref om.phy.contact.left, ref om.phy.offset.left, ref om.phy.border.left, 
                            border,
                            true
                        );
                        return true;
                    }
                    else if(mag.tile.Term_Break_Type(origin.id, _Tile._break.hit.shoot)) {
                        Physics_Border_Tile_Remove(origin.x, origin.y, i);
                        mag.physics.Collide_Set(ref om.phy.contact.left, ref om.phy.offset.left, ref om.phy.border.left, 
                            border,
                            true
                        );
                        return true;
                    }
                }
            }
        }

        return false;
    }
    /// <summary>
    /// A slope blocks only when its tile is not also a platform. The test point is the tile
    /// position plus the margin remainders at that timing, and the contact is recorded at that X.
    /// </summary>
    bool Term_Border_Slope_Right(int Timeing) {
        if(
            om.phy.tiles[Timeing][mag.physics.tile.middle.bottom.upper].list[0].collider[mag.tile._collider.border.slope.right] &&
           !om.phy.tiles[Timeing][mag.physics.tile.middle.bottom.upper].list[0].collider[mag.tile._collider.platform]
        ) {
            float speed_X = MyExtension.TPS(om.phy.tiles[Timeing][mag.physics.tile.middle.bottom.upper].list[0].x) + om.phy.margin[Timeing].remain.middle_X;
            float speed_Y = MyExtension.TPS(om.phy.tiles[Timeing][mag.physics.tile.middle.bottom.upper].list[0].y) + om.phy.margin[Timeing].remain.middle_X_Opposite;
            if(Term_Border_Slope_Right_(speed_X, speed_Y)) {
                mag.physics.Collide_Set
                (
                    ref om.phy.contact.left, ref om.phy.offset.left, ref om.phy.border.left,
                    speed_X,
                    true
                );
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Hit when the leftward sweep crosses X and either end of the sweep is at or below Y.
    /// </summary>
    bool Term_Border_Slope_Right_(float X, float Y) {
        if(om.phy.position.world_Prev.x >= X && om.phy.position.world_Check.x <= X) {
            if(om.phy.position.world_Prev.y <= Y || om.phy.position.world_Check.y <= Y) {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Mirror of Physics_Border_Left for rightward motion: a right-border collider on the prev tile
    /// at x + 1, a left-border collider on the check tile at x, left-facing slopes, then the depth
    /// loop. Contacts go to the right side.
    /// </summary>
    bool Physics_Border_Right() {
        if(om.phy.tiles[mag.physics._timeing.prev][mag.physics.tile.middle.bottom.upper].list[0].collider[mag.tile._collider.border.right]) {
            float border_1 = MyExtension.TPS(om.phy.tiles[mag.physics._timeing.prev][mag.physics.tile.middle.bottom.upper].list[0].x + 1);
            Value_Loop(ref border_1, MyExtension.TPS(mag.tile.world_Size.width));
            // Rightward crossing, for example border 32 with prev 30 and check 33.
            if(om.phy.position.world_Prev.x <= border_1 && om.phy.position.world_Check.x >= border_1) {
                mag.physics.Collide_Set
                (
                    ref om.phy.contact.right, ref om.phy.offset.right, ref om.phy.border.right, 
                    border_1, 
                    true
                );
                return true;
            }
        }
        if(om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].collider[mag.tile._collider.border.left]) {
            float border_2 = MyExtension.TPS(om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].x);
            Value_Loop(ref border_2, MyExtension.TPS(mag.tile.world_Size.width));
            if(om.phy.position.world_Prev.x <= border_2 && om.phy.position.world_Check.x >= border_2) {
                mag.physics.Collide_Set
                (
                    ref om.phy.contact.right, ref om.phy.offset.right, ref om.phy.border.right, 
                    border_2,
                    true
                );
                return true;
            }
        }
        if(
            Term_Border_Slope_Left(mag.physics._timeing.prev) ||
            Term_Border_Slope_Left(mag.physics._timeing.check)
        ) {
            return true;
        }
        for(int i = 0; i <= _Tile.depth.text; i++) {
            int x = om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].x_Loop;
            int y = om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].y;
            if(mag.tile.Inside_World_Y(y)) {
                Tile__Manager.Tile_Origin origin = mag.tile.Origin(x, y, i);
                int prev_Width = _Tile.tiles[origin.id].size.width;

                float border = MyExtension.TPS(origin.x + MyExtension.Half(prev_Width));
                Value_Loop(ref border, MyExtension.TPS(mag.tile.world_Size.width));
                if(om.phy.position.world_Prev.x <= border && om.phy.position.world_Check.x >= border) {
                    if(mag.tile.term.Interact__Explode(origin.id)) {
                        Physics_Border_Tile_Explode(origin.x, origin.y);
                        mag.physics.Collide_Set(ref om.phy.contact.right, ref om.phy.offset.right, ref om.phy.border.right, 
                            border,
                            true
                        );
                        return true;
                    }
                    else if(mag.tile.Term_Break_Type(origin.id, _Tile._break.hit.shoot)) {
                        Physics_Border_Tile_Remove(origin.x, origin.y, i);
                        mag.physics.Collide_Set(ref om.phy.contact.right, ref om.phy.offset.right, ref om.phy.border.right, 
                            border,
                            true
                        );
                        return true;
                    }
                }
            }
        }
        return false;
    }
    bool Term_Border_Slope_Left(int Timeing) {
        if(
            om.phy.tiles[Timeing][mag.physics.tile.middle.bottom.upper].list[0].collider[mag.tile._collider.border.slope.left] &&
           !om.phy.tiles[Timeing][mag.physics.tile.middle.bottom.upper].list[0].collider[mag.tile._collider.platform]
        ) {
            float speed_X = MyExtension.TPS(om.phy.tiles[Timeing][mag.physics.tile.middle.bottom.upper].list[0].x) + om.phy.margin[Timeing].remain.middle_X;
            float speed_Y = MyExtension.TPS(om.phy.tiles[Timeing][mag.physics.tile.middle.bottom.upper].list[0].y) + om.phy.margin[Timeing].remain.middle_X;
            if(Term_Border_Slope_Left_(speed_X, speed_Y)) {
                mag.physics.Collide_Set
                (
                    ref om.phy.contact.right, ref om.phy.offset.right, ref om.phy.border.right,
                    speed_X,
                    true
                );
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Same as the right-slope test with the X crossing reversed; the Y condition is unchanged.
    /// </summary>
    bool Term_Border_Slope_Left_(float X, float Y) {
        if(om.phy.position.world_Prev.x <= X && om.phy.position.world_Check.x >= X) {
            if(om.phy.position.world_Prev.y <= Y || om.phy.position.world_Check.y <= Y) {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Upward sweep. Only the check tile's bottom-border collider is used, at the tile's own y,
    /// followed by the depth loop.
    /// </summary>
    bool Physics_Border_Top() {
        if(om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].collider[mag.tile._collider.border.bottom]) {
            float border_1 = MyExtension.TPS(om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].y);
            Value_Loop(ref border_1, MyExtension.TPS(mag.tile.world_Size.width));
            if(om.phy.position.world_Prev.y <= border_1 && om.phy.position.world_Check.y >= border_1) {
                mag.physics.Collide_Set(ref om.phy.contact.top, ref om.phy.offset.top, ref om.phy.border.top, 
                    border_1,
                    true
                );
                return true;
            }
        }
        for(int i = 0; i <= _Tile.depth.text; i++) {
            int x = om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].x_Loop;
            int y = om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].y;
            if(mag.tile.Inside_World_Y(y)) {
                Tile__Manager.Tile_Origin origin = mag.tile.Origin(x, y, i);
                int prev_Height = _Tile.tiles[origin.id].size.height;

                // The border sits half a tile below the origin: origin y 10 gives TPS(9.5).
                float border = MyExtension.TPS(origin.y - 0.5f);
                Value_Loop(ref border, MyExtension.TPS(mag.tile.world_Size.width));
                if(om.phy.position.world_Prev.y <= border && om.phy.position.world_Check.y >= border) {
                    if(mag.tile.term.Interact__Explode(origin.id)) {
                        Physics_Border_Tile_Explode(origin.x, origin.y);
                        mag.physics.Collide_Set(ref om.phy.contact.top, ref om.phy.offset.top, ref om.phy.border.top, 
                            border,
                            true
                        );
                        return true;
                    }
                    else if(mag.tile.Term_Break_Type(origin.id, _Tile._break.hit.shoot)) {
                        Physics_Border_Tile_Remove(origin.x, origin.y, i);
                        mag.physics.Collide_Set(ref om.phy.contact.top, ref om.phy.offset.top, ref om.phy.border.top, 
                            border,
                            true
                        );
                        return true;
                    }
                }
            }
        }

        return false;
    }
    /// <summary>
    /// Downward sweep. border_1, at the check tile's y + 0.5, comes from the check tile rather than
    /// the origin, so the depth loop compares against the same value at every depth. Example: y 7
    /// gives border_1 TPS(7.5).
    /// </summary>
    bool Physics_Border_Bottom() {
        float border_1 = MyExtension.TPS(om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].y + 0.5f);
        Value_Loop(ref border_1, MyExtension.TPS(mag.tile.world_Size.width));
        if(om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].collider[mag.tile._collider.border.top]) {
            // A top-border collider blocks at y + 1, so y 7 gives TPS(8).
            float border_2 = MyExtension.TPS(om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].y + 1);
            Value_Loop(ref border_2, MyExtension.TPS(mag.tile.world_Size.width));
            if(om.phy.position.world_Prev.y >= border_2 && om.phy.position.world_Check.y <= border_2) {
                mag.physics.Collide_Set(ref om.phy.contact.bottom, ref om.phy.offset.bottom, ref om.phy.border.bottom, 
                    border_2, 
                    true
                );
                return true;
            }
        }
        for(int i = 0; i <= _Tile.depth.text; i++) {
            int x = om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].x_Loop;
            int y = om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].y;
            if(mag.tile.Inside_World_Y(y)) {
                Tile__Manager.Tile_Origin origin = mag.tile.Origin(x, y, i);
                int prev_Height = _Tile.tiles[origin.id].size.height;

                if(om.phy.position.world_Prev.y >= border_1 && om.phy.position.world_Check.y <= border_1) {
                    if(mag.tile.term.Interact__Explode(origin.id)) {
                        Physics_Border_Tile_Explode(origin.x, origin.y);
                        mag.physics.Collide_Set(ref om.phy.contact.bottom, ref om.phy.offset.bottom, ref om.phy.border.bottom, 
                            border_1,
                            true
                        );
                        return true;
                    }
                    else if(mag.tile.Term_Break_Type(origin.id, _Tile._break.hit.shoot)) {
                        Physics_Border_Tile_Remove(origin.x, origin.y, i);
                        mag.physics.Collide_Set(ref om.phy.contact.bottom, ref om.phy.offset.bottom, ref om.phy.border.bottom, 
                            border_1,
                            true
                        );
                        return true;
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// The explosion is queued only when om.Term_Parent_Self() holds. Either way, the caller
    /// records the collision and the shot stops.
    /// </summary>
    void Physics_Border_Tile_Explode(int X, int Y) {
        if(om.Term_Parent_Self()) {
            Vector2 origin = new Vector2(X, Y);
            mag.tile.explode.Add(origin);
        }
    }
    /// <summary>
    /// Removal is requested at the given depth with the break effect, under the same owner check.
    /// The shot stops even when nothing is removed.
    /// </summary>
    void Physics_Border_Tile_Remove(int X, int Y, int Depth) {
        if(om.Term_Parent_Self()) {
            Vector2 origin = new Vector2(X, Y);
            mag.tile.change.Change_Check_Remove(origin, Depth,
                mag.tile.change._remove.effect_Type._break
            );
        }
    }
    /// <summary>
    /// Is_Hit arrives true after a border hit, which skips every object, guest and player test.
    /// Otherwise those tests run in order, and the first hit ends the chain. position is passed by
    /// ref, so a hit test can move the spark point, as the player test does.
    /// </summary>
    void Physics_After(ref bool Is_Hit) {
        Vector2 position = om.phy.position.world;
        Vector2 speed = new Vector2(om.phy.speed.add.x, om.phy.speed.add.y);
        if(!Is_Hit)
            Active(
                ref Is_Hit,
                mag.objects.Hit_Shoot(
                    ref position, 
                    om.script_Id,
                    om.object_Id,
                    speed,
                    om.phy.position.world_Prev,
                    om.phy.position.world_New  
                )
            );
        if(!Is_Hit)
            Active(
                ref Is_Hit,
                mag.guest.Hit_Shoot(
                    ref position,
                    om._parent.name,
                    speed,
                    om.phy.position.world_Prev,
                    om.phy.position.world_New
                )
            );
        if(!Is_Hit)
            Active(
                ref Is_Hit,
                Physics_After_Hit_Player
                (
                    ref position,
                    speed,
                    om.phy.position.world_Prev,
                    om.phy.position.world_New
                )
            );
        // With no hit at all, the sweep is still reported to Interact__Across.
        if(!Is_Hit)
            mag.effect.Interact__Across(
                position,
                speed,
                om.phy.position.world_Prev,
                om.phy.position.world_New  
            );
        // A hit of any kind retires the shot through the countdown, then spawns a spark in the hit
        // color and plays the hit sound at position.
        if(Is_Hit) {
            State_Remove_Countdown();

            Color color = Effect_Hit_Color();
            mag.effect._handheld.Hit_Spark_(
                position,
                color
            );
            mag.sound.Play(_Sound._id.se.light_Saber_Hit, position);
        }
    }

    /// <summary>
    /// The local player is skipped when it owns the shot, that is when the parent name equals its
    /// network name. On a hit, the spark point moves to the player's collider center and Stun is
    /// called on the player's standard ground state.
    /// </summary>
    bool Physics_After_Hit_Player(ref Vector2 Position,  Vector2 Speed, Vector2 Position_Prev, Vector2 Position_Next) {
        if(
            om._parent.name != mag.player.Network_Name() &&
            Term_Physics_After_Hit_Player(Speed, Position_Prev, Position_Next)
        ) {
            Set(ref Position,
                mag.player.phy.position.world + new Vector2(
                    mag.player.phy.collider.pivot.x,
                    mag.player.phy.collider.middle
                )
            );
            mag.player._state.standard.ground._static.Stun();
            return true;
        }
        return false;
    }
    /// <summary>
    /// No hit while the player's state counts as hidden. Each axis checks the sweep against the
    /// collider edges and needs the other axis to overlap at either end. Example: player x 10,
    /// collider left -4 and right 4, moving left from 20 to 12: 20 &gt;= 6 and 12 &lt;= 14, so a
    /// hit if Y overlaps. Unlike Physics_Border, a miss on X still lets the Y test run.
    /// </summary>
    bool Term_Physics_After_Hit_Player(Vector2 Speed,  Vector2 Position_Prev, Vector2 Position_Next) {
        if(!mag.character.state.term.special.Hide(mag.player.state)) {
            if(Speed.x < 0) {//left
                if(
                    Position_Prev.x >= mag.player.phy.position.world.x + mag.player.phy.collider.left &&
                    Position_Next.x <= mag.player.phy.position.world.x + mag.player.phy.collider.right &&
                    Hit_Shoot_Check_X_Inside_Y(Position_Prev, Position_Next)
                ) {
                    return true;
                }
            }
            else if(Speed.x > 0) {//right
                if(
                    Position_Prev.x <= mag.player.phy.position.world.x + mag.player.phy.collider.right &&
                    Position_Next.x >= mag.player.phy.position.world.x + mag.player.phy.collider.left &&
                    Hit_Shoot_Check_X_Inside_Y(Position_Prev, Position_Next)
                ) {
                    return true;
                }
            }

            if(Speed.y > 0) {//top
                if(
                    Position_Prev.y <= mag.player.phy.position.world.y + mag.player.phy.collider.top &&
                    Position_Next.y >= mag.player.phy.position.world.y + mag.player.phy.collider.bottom &&
                    Hit_Shoot_Check_Y_Inside_X(Position_Prev, Position_Next)
                ) {
                    return true;
                }
            }
            else if(Speed.y < 0) {//bottom
                if(
                    Position_Prev.y >= mag.player.phy.position.world.y + mag.player.phy.collider.bottom &&
                    Position_Next.y <= mag.player.phy.position.world.y + mag.player.phy.collider.top &&
                    Hit_Shoot_Check_Y_Inside_X(Position_Prev, Position_Next)
                ) {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// Y overlap holds when either endpoint's y lies within half the collider height of the
    /// collider's middle, as judged by Position_Inside_Range.
    /// </summary>
    bool Hit_Shoot_Check_X_Inside_Y(Vector2 Position_Prev, Vector2 Position_Next) {
        float player_Position_Y = mag.player.phy.position.world.y + mag.player.phy.collider.middle;
        float player_Height = MyExtension.Half(mag.player.phy.collider._size.height);
        if(
            Position_Inside_Range(Position_Prev.y, player_Position_Y, player_Height) ||
            Position_Inside_Range(Position_Next.y, player_Position_Y, player_Height)
        ) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// X overlap holds when either endpoint's x lies within half the collider width of the
    /// collider's pivot x.
    /// </summary>
    bool Hit_Shoot_Check_Y_Inside_X(Vector2 Position_Prev, Vector2 Position_Next) {
        float player_Position_X = mag.player.phy.position.world.x + mag.player.phy.collider.pivot.x;
        float player_Width = MyExtension.Half(mag.player.phy.collider._size.width);
        if(
            Position_Inside_Range(Position_Prev.x, player_Position_X, player_Width) ||
            Position_Inside_Range(Position_Next.x, player_Position_X, player_Width)
        ) {
            return true;
        }
        return false;
    }
  
    void Physics_State_Renew() {
        om.Objects_Liquid_Across();
    }
    /// <summary>
    /// Builds a bounce angle: base 0 for right and 180 for left, while any other Direction keeps 0.
    /// One of two random spreads is then chosen 50/50, multiplied by Direction, added to the base
    /// and normalized by AnglePositive.
    /// </summary>
    int Angle(int Direction) {
        int prev_Angle = 0;
        int output = 0;
        if(Direction == right) {
            Set(ref prev_Angle, 0);
        }
        else if(Direction == left) {
            Set(ref prev_Angle, 180);
        }
        // Random.Range with int arguments excludes the upper bound, so Range(0, 2) yields 0 or 1,
        // and the + 1 in the spreads below makes their upper ends inclusive.
        int random = Random.Range(0, 2);
        if(random == 0) {
            // First branch: from the Opposite of the laser gun's angle_Offset up to the bounce's
            // 60, inclusive. This branch reads the laser gun offset for every id.
            int _angle_Range = Random.Range(MyExtension.Opposite(mag.dressing.handheld._bullet._laser_Gun.angle_Offset), _physics.bounce.angle_Offset + 1) * Direction;
            Set(ref output, prev_Angle + _angle_Range);
        }
        else {
            // Second branch: a symmetric spread of the laser gun offset for laser ids, or no
            // spread at all (the exact base angle) for other ids.
            int angle_Offset = 0;
            if(mag.objects.Term_Script_Id_Laser(om.script_Id)) {
                Set(ref angle_Offset, mag.dressing.handheld._bullet._laser_Gun.angle_Offset);
            }
            Set(ref output, prev_Angle + Random.Range(MyExtension.Opposite(angle_Offset), angle_Offset + 1) * Direction);
        }
        AnglePositive(ref output);
        return output;
    }
    /// <summary>
    /// Bounce speed is the laser gun's speed for laser ids and 0 for any other id.
    /// </summary>
    int Speed() {
        int speed = 0;
        if(mag.objects.Term_Script_Id_Laser(om.script_Id)) {
            Set(ref speed, mag.dressing.handheld._bullet._laser_Gun.speed);
        }
        return speed;
    }

    /// <summary>
    /// Spark color per laser id. It matches the sprite tints except for yellow, which uses
    /// _yellow._3, and any unlisted id falls back to white.
    /// </summary>
    public Color Effect_Hit_Color() {
        if(om.script_Id == _Objects.id.other.laser.red)    return _Palette.red;
        if(om.script_Id == _Objects.id.other.laser.yellow) return _Palette._yellow._3;
        if(om.script_Id == _Objects.id.other.laser.green)  return _Palette._green.light;
        if(om.script_Id == _Objects.id.other.laser.blue)   return _Palette._blue.light;
        if(om.script_Id == _Objects.id.other.laser.purple) return _Palette._purple._light._1;
        if(om.script_Id == _Objects.id.other.laser.pink)   return _Palette._pink.a._0_5;
        if(om.script_Id == _Objects.id.other.laser.white)  return _Palette.white;
        return _Palette.white;
    }
}
