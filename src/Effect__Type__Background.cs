/*
 * Spawns and animates background weather particles: rain, thunderstorm rain, snow, leaves, sakura
 * petals and glows. Each particle is kept in a slot of eff.effects, chosen by Id. Each kind has a
 * setup method that fills the slot with a sprite, a random alpha, a random scale and speeds, and
 * an update method that moves it. The update fades the particle once its weather stops showing and
 * calls eff.End when it has fully faded or left a box around the player. Snow, leaf, sakura and
 * glow movement is computed by mag.bg.weather, which receives the slot's step and x speed by
 * reference, while rain moves along a fixed angle here. Init must run before any rain is set up.
 */
using UnityEngine;
public class Effect__Type__Background : MyBehaviour {//Background_Effect_Type
    //Class
    public Manager     mag;
    public Effect__Manager eff;
    /// <summary>
    /// This single offset is handed to eff as the slot offset by every setup method and also widens
    /// the horizontal exit box, so changing it affects both.
    /// </summary>
    Effect__Type__Background._Common     _common = new Effect__Type__Background._Common();
    /// <summary>
    /// Scratch bounds, rewritten by each Term__Margin__Outside__Top or Bottom call just before
    /// Term__Margin__Outside_ reads them; nothing depends on their values between calls.
    /// </summary>
    Effect__Type__Background._Margin     _margin = new Effect__Type__Background._Margin();
    Effect__Type__Background._Disappear _disappear = new Effect__Type__Background._Disappear();
    public Effect__Type__Background._Rain _rain    = new Effect__Type__Background._Rain();
    public Effect__Type__Background._Snow _snow    = new Effect__Type__Background._Snow();
    public Effect__Type__Background._Leaf _leaf    = new Effect__Type__Background._Leaf();
    public Effect__Type__Background._Sakura _sakura = new Effect__Type__Background._Sakura();
    public Effect__Type__Background._Glow _glow      = new Effect__Type__Background._Glow();
    public void Init() {
        // Only the rain type ids are prepared here. Rain compares each particle's type against
        // them, so Init has to run before Rain is used.
        Rain__Init();
    }
    //Sprite
    void Sprite__Direction(int Id,float Speed_X_Prev) {
        // Mirrors a leaf or petal only on the update where its x speed changes sign. Moving right
        // (speed.x >= 0) gives a positive X scale and sprite angle, and moving left negates both.
        // Taking the absolute value first keeps the result right whatever sign the scale had.
        // Example: previous speed 3 and new speed -1 turn scale 1.2 into -1.2 and angle 20 into
        // -20.
        if(Term__Sprite__Direction__Change(Id,Speed_X_Prev)) {
            if(eff.effects[Id].speed.x >= 0) {
                ScaleSetX(eff.effects[Id].obj,Mathf.Abs(eff.effects[Id].obj.ScaleX()));
                Set(ref eff.effects[Id]._sprite.angle,Mathf.Abs(eff.effects[Id]._sprite.angle));
            }else {
                ScaleSetX(eff.effects[Id].obj,Mathf.Abs(eff.effects[Id].obj.ScaleX()).Opposite());
                Set(ref eff.effects[Id]._sprite.angle,Mathf.Abs(eff.effects[Id]._sprite.angle).Opposite());
            }
        }
    }bool Term__Sprite__Direction__Change(int Id,float Speed_X_Prev) {
        // A change counts when the old speed was strictly positive or strictly negative and the
        // new one has reached zero or crossed it. An old speed of exactly zero never counts, so a
        // particle at rest is not flipped until it has moved one way and then turns.
        if(Speed_X_Prev      > 0 && eff.effects[Id].speed.x <= 0) return true;
        else if(Speed_X_Prev < 0 && eff.effects[Id].speed.x >= 0) return true;
        return false;
    }
    //Margin
    bool Term__Margin__Outside__Top(int Id) {
        // The exit box is centred on the player's world position and reaches the
        // half-screen-height term times the default camera's orthographic size above and below. It
        // is padded by one TPS unit on top and two below, so this variant is tight at the top
        // edge.
        float _camera_Size = mag.camera.cameras[mag.camera._id._default].orthographicSize;
        Margin__Outside__Horizontal(_camera_Size);
        Set(ref _margin.y.top,   mag.player.phy.position.world.y + _Screen.height.Half() * _camera_Size + 1.TPS());
        Set(ref _margin.y.bottom,mag.player.phy.position.world.y - _Screen.height.Half() * _camera_Size - 2.TPS());
        return Term__Margin__Outside_(Id);
    }
    bool Term__Margin__Outside__Bottom(int Id) {
        float _camera_Size = mag.camera.cameras[mag.camera._id._default].orthographicSize;
        Margin__Outside__Horizontal(_camera_Size);
        // Same box with the padding reversed, two TPS units above and one below, so it is tight at
        // the bottom edge; the falling kinds use this one.
        Set(ref _margin.y.top,   mag.player.phy.position.world.y + _Screen.height.Half() * _camera_Size + 2.TPS());
        Set(ref _margin.y.bottom,mag.player.phy.position.world.y - _Screen.height.Half() * _camera_Size - 1.TPS());
        return Term__Margin__Outside_(Id);
    }
    void Margin__Outside__Horizontal(float Camera_Size) {
        // The left and right edges sit the half-screen-width term times the camera size away from
        // the player, each padded by _common.offset converted with TPS.
        Set(ref _margin.x.left, mag.player.phy.position.world.x - _Screen.width.Half() * Camera_Size - _common.offset.TPS());
        Set(ref _margin.x.right,mag.player.phy.position.world.x + _Screen.width.Half() * Camera_Size + _common.offset.TPS());
    }
    bool Term__Margin__Outside_(int Id) {
        // All comparisons are strict, so a particle exactly on an edge still counts as inside;
        // crossing any one edge is enough to return true.
        if(eff.effects[Id].position.y > _margin.y.top)   return true;
        if(eff.effects[Id].position.y < _margin.y.bottom)return true;
        if(eff.effects[Id].position.x < _margin.x.left)  return true;
        if(eff.effects[Id].position.x > _margin.x.right) return true;
        return false;
    }
    //Disappear
    bool Term__Disappear(int Id,int State,float Alpha) {
        // Fading starts when weather effects are off or the current weather id is not State. Each
        // call subtracts Alpha * 2 scaled by TiMe(). Every setup sets the alpha speed equal to the
        // starting alpha, so the fade length does not depend on that alpha: at 0.5 a particle
        // loses 1.0 per unit, at 0.8 it loses 1.6, and both empty after half a unit. Alpha is
        // never restored here if the weather comes back.
        if(mag.bg.weather.Term__Effect() == false ||
          (mag.bg.weather.id != State)) {
            eff.effects[Id]._sprite.alpha -= (Alpha * _disappear.alpha_Speed).TiMe();
            if(eff.effects[Id]._sprite.alpha <= 0) return true;
        }
        return false;
    }
    //Rain
    void Rain__Init() {
        // Counter i starts at -1 and is passed by reference through both calls in this order,
        // filling _rain.type.rain and then _rain.type.thunderstorm.
        int i = -1;
        Order(ref i,ref _rain.type.rain);
        Order(ref i,ref _rain.type.thunderstorm);
    }
    public void Rain(int Id) {
        eff.Set__Offset(Id,_common.offset);
        eff.Set__Position__Standard(Id);
        eff.Set__Sprite_Name(Id,_rain.sprite_Name);
        eff.Set__Sprite_Size(Id,_rain.sprite.size);
        eff.Set__Sprite_Depth(Id,_Sprite.depth.effect_Front.front);
        eff.Set__Sprite_Step__Zero(Id);
        // The random starting alpha also becomes the alpha speed, so Term__Disappear fades every
        // drop over the same span whatever its opacity.
        float _sprite_alpha = UnityEngine.Random.Range(_rain.sprite.alpha.min,_rain.sprite.alpha.max);
        eff.Set__Sprite_Alpha(Id,      _sprite_alpha);
        eff.Set__Sprite_Alpha_Speed(Id,_sprite_alpha);
        float _scale = UnityEngine.Random.Range(_rain.scale.min,_rain.scale.max);
        // Only X is narrowed by 0.4: a random scale of 1.25 gives 0.5 wide by 1.25 tall, a thin
        // streak.
        ScaleSetXY(eff.effects[Id].obj,_scale * _rain.scale.x_Offset,_scale);
        // A type that matches neither id gets no angle or speed from here. If Init never ran, both
        // ids are 0 and a type of 0 always takes the rain branch.
        if(eff.effects[Id].type             == _rain.type.rain         )Rain_(Id,mag.bg.weather._rain.type.rain.angle,        _rain.move.speed.rain        );
        else if(eff.effects[Id].type        == _rain.type.thunderstorm )Rain_(Id,mag.bg.weather._rain.type.thunderstorm.angle,_rain.move.speed.thunderstorm);
    }
    void Rain_(int Id,float Angle,float Speed) {
        // The angle jitters within 5 either side of the weather's angle, and the move angle is 90
        // less than the sprite angle: a weather angle of 100 picked as 103 gives a move angle of
        // 13.
        float _angle = UnityEngine.Random.Range(Angle - _rain.angle.offset,Angle + _rain.angle.offset);
        eff.Set__Sprite_Angle(Id,_angle);
        eff.Set__Move_Angle(Id,_angle + _rain.move.angle_Offset);
        eff.Set__Move_Speed(Id,Speed);
    }
    public void Rain__Update(int Id) {
        // Rain moves in a straight line along move.angle at move.speed scaled by TiMe(), unlike
        // the other kinds, whose motion comes from the weather manager.
        Vector2 _move = AngleMove(eff.effects[Id].move.speed.TiMe(),AngleMoveAngle(eff.effects[Id].move.angle));
        eff.effects[Id].position += _move;
        // Under rain or thunderstorm only the matching check runs, so a drop keeps its alpha while
        // the effect shows; under any other weather both checks fade it. The first call that
        // reaches zero alpha ends the particle.
        if(mag.bg.weather.id != mag.bg.weather._id.thunderstorm && Term__Disappear(Id,mag.bg.weather._id.rain,        eff.effects[Id]._sprite.alpha_Speed)) {eff.End(Id);return;}
        if(mag.bg.weather.id != mag.bg.weather._id.rain         && Term__Disappear(Id,mag.bg.weather._id.thunderstorm,eff.effects[Id]._sprite.alpha_Speed)) {eff.End(Id);return;}
        // Drops are checked against the box that is tight at the bottom.
        if(Term__Margin__Outside__Bottom(Id)) {eff.End(Id);return;}
    }
    /// <summary>
    /// The nested classes below are configuration holders whose values are readonly and read by the
    /// setup and update methods.
    /// </summary>
    public class _Common {
        public readonly int offset = 20;
    }
    public class _Margin {
        public class X {
            public float left,right;
        }public class Y {
            public float top,bottom;
        }
        public X x = new X();
        public Y y = new Y();
    }
    public class _Disappear {
        /// <summary>
        /// This multiplies each particle's alpha speed in Term__Disappear, so raising it shortens
        /// every fade equally.
        /// </summary>
        public readonly float alpha_Speed = 2;
    }
    public class _Rain {
        public class Type {
            /// <summary>
            /// These type ids are the only writable values in _Rain; Rain__Init fills them.
            /// </summary>
            public int rain;
            public int thunderstorm;
        }
        public class Move {
            /// <summary>
            /// Added to the sprite angle in Rain_ to give the move angle.
            /// </summary>
            public readonly float angle_Offset = -90;
            public class Speed {
                public readonly float rain        = 500;
                public readonly float thunderstorm= 750;
            }
            public Speed speed = new Speed();
        }
        public class Scale {
            public readonly float min      = 0.75f;
            public readonly float max      = 1.50f;
            /// <summary>
            /// Applied to the X scale only, which narrows the drops.
            /// </summary>
            public readonly float x_Offset = 0.4f;
        }
        public class Angle {
            public readonly float offset = 5;
        }
        public class Sprite {
            /// <summary>
            /// Rain passes a Vector2 size, while snow and glow pass a single int; each goes to
            /// eff.Set__Sprite_Size as it is.
            /// </summary>
            public readonly Vector2 size = new Vector2(2,4);
            public class Alpha {
                public readonly float min = 0.4f;
                public readonly float max = 0.6f;
            }public Alpha alpha = new Alpha();
        }
        public readonly string sprite_Name = "Plane";
        public Type  type   = new Type ();
            public Move  move   = new Move();
            public Scale scale  = new Scale();
            public Angle angle  = new Angle();
            public Sprite sprite= new Sprite();
    }
    public class _Snow {
        public class Speed {
            public class X {
                /// <summary>
                /// One value drawn from this range serves as both the acceleration and the move
                /// speed in Snow.
                /// </summary>
                public readonly float min = 10;
                public readonly float max = 15;
            }public X x = new X();
            public class Y {
                public readonly float min = 5;
                public readonly float max = 10;
            }public Y y = new Y();
        }
        public class Scale {
            public readonly float min      = 0.75f;
            public readonly float max      = 1.50f;
        }
        public class Sprite {
            public readonly int size = 5;
            public class Alpha {
                public readonly float min = 0.5f;
                public readonly float max = 0.9f;
            }public Alpha alpha = new Alpha();
        }
        public readonly string sprite_Name = "Effect_Background_Snow";
        public Speed speed   = new Speed();
            public Scale scale   = new Scale();
            public Sprite sprite = new Sprite();
    }
    public class _Leaf {
        public class Speed {
            public class X {
                public class Limit {
                    public readonly float min        = 10f;
                    public readonly float max        = 20f;
                }public Limit limit  = new Limit();
                /// <summary>
                /// In Leaf the x acceleration is the move speed times this ratio: a speed of 16
                /// gives 12.
                /// </summary>
                public readonly float accelerate_Ratio   = 0.75f;
            }public X x = new X();
            public class Y {
                public readonly float min = 5;
                public readonly float max = 7.5f;
            }public Y y = new Y();
        }
        public class Scale {
            public readonly float min      = 0.5f;
            public readonly float max      = 1.50f;
        }
        public class Angle {
            public readonly float min      = 10f;
            public readonly float max      = 30f;
        }
        public class Sprite {
            public readonly Vector2 size = new Vector2(6,5);
            public class Alpha {
                public readonly float min = 0.5f;
                public readonly float max = 0.9f;
            }public Alpha alpha = new Alpha();
        }
        public readonly string sprite_Name = "Effect_Background_Leaf";
        public Speed speed   = new Speed();
            public Scale scale   = new Scale();
            public Angle angle   = new Angle();
            public Sprite sprite = new Sprite();
    }
    public class _Sakura {
        public class Speed {
            public class X {
                public class Limit {
                    public readonly float min        = 10f;
                    public readonly float max        = 20f;
                }public Limit limit  = new Limit();
                /// <summary>
                /// Same rule as for leaves: a move speed of 20 gives an acceleration of 15.
                /// </summary>
                public readonly float accelerate_Ratio   = 0.75f;
            }public X x = new X();
            public class Y {
                public readonly float min = 5;
                public readonly float max = 7.5f;
            }public Y y = new Y();
        }
        public class Scale {
            public readonly float min      = 0.5f;
            public readonly float max      = 1.25f;
        }
        public class Angle {
            public readonly float min      = 0;
            public readonly float max      = 30f;
        }
        public class Sprite {
            public readonly Vector2 size = new Vector2(6,5);
            public class Alpha {
                public readonly float min = 0.5f;
                public readonly float max = 0.9f;
            }public Alpha alpha = new Alpha();
        }
        public readonly string sprite_Name = "Effect_Background_Sakura";
        public Speed speed   = new Speed();
            public Scale scale   = new Scale();
            public Angle angle   = new Angle();
            public Sprite sprite = new Sprite();
    }
    public class _Glow {
        public class Speed {
            public class X {
                public class Accelerate {
                    public readonly float min = 15f;
                    public readonly float max = 30f;
                }public Accelerate accelerate = new Accelerate();
                /// <summary>
                /// Glow reverses the leaf rule: the move speed is the acceleration times this
                /// ratio, so 20 gives 15.
                /// </summary>
                public readonly float limit_Ratio   = 0.75f;
            }public X x = new X();
            public class Y {
                public readonly float min = 15;
                public readonly float max = 30f;
            }public Y y = new Y();
        }
        public class Scale {
            public readonly float min      = 0.75f;
            public readonly float max      = 1.50f;
        }
        public class Sprite {
            public readonly int size = 5;
            public class Alpha {
                public readonly float min = 0.5f;
                public readonly float max = 1;
            }public Alpha alpha = new Alpha();
        }
        public readonly string sprite_Name = "Effect_Background_Glow";
        public Speed speed   = new Speed();
            public Scale scale   = new Scale();
            public Sprite sprite = new Sprite();
    }
    //Snow
    public void Snow(int Id) {
        eff.Set__Offset(Id,_common.offset);
        eff.Set__Position__Standard(Id);
        eff.Set__Sprite_Name(Id,_snow.sprite_Name);
        eff.Set__Sprite_Size(Id,_snow.sprite.size);
        eff.Set__Sprite_Depth(Id,_Sprite.depth.effect_Front.front);
        eff.Set__Sprite_Step__Zero(Id);
        float _sprite_alpha = UnityEngine.Random.Range(_snow.sprite.alpha.min,_snow.sprite.alpha.max);
        eff.Set__Sprite_Alpha(Id,      _sprite_alpha);
        eff.Set__Sprite_Alpha_Speed(Id,_sprite_alpha);
        float _scale = UnityEngine.Random.Range(_snow.scale.min,_snow.scale.max);
        ScaleSet(eff.effects[Id].obj,_scale);
        // Range with int arguments excludes its maximum, so the step is 0 or 1; the weather
        // manager receives it by reference on every update.
        eff.Set__Step(Id,           UnityEngine.Random.Range(0,2));
        // One random draw feeds both the acceleration and the move speed, for example 12 for both.
        float _speed_X = UnityEngine.Random.Range(_snow.speed.x.min,_snow.speed.x.max);
        eff.Set__Speed_Accelerate_X(Id,_speed_X);
        eff.Set__Move_Speed(Id,                _speed_X);
        eff.Set__Speed_Y(Id,UnityEngine.Random.Range(_snow.speed.y.min,_snow.speed.y.max));
    }
    public void Snow__Update(int Id) {
        // The weather manager writes back the position, step and x speed; acceleration, move speed
        // and y speed stay as Snow set them.
        eff.effects[Id].position = mag.bg.weather.Snow__Update__Position(ref eff.effects[Id].step,
                                                                         ref eff.effects[Id].speed.x,
                                                                                   eff.effects[Id].speed.accelerate.x,
                                                                                   eff.effects[Id].move.speed,
                                                                                   eff.effects[Id].speed.y,
                                                                                   eff.effects[Id].position);
        // The fade check runs before the bounds check, and either one ending the slot returns at
        // once, so nothing reads the slot after eff.End.
        if(Term__Disappear(Id,mag.bg.weather._id.snow,eff.effects[Id]._sprite.alpha_Speed)) {eff.End(Id);return;}
        if(Term__Margin__Outside__Bottom(Id)) {eff.End(Id);return;}
    }
    //Leaf
    public void Leaf(int Id) {
        // Same sequence as the other setups: sprite fields, then a random alpha that also becomes
        // the fade rate, then facing, scale and speeds.
        eff.Set__Offset(Id,_common.offset);
        eff.Set__Position__Standard(Id);
        eff.Set__Sprite_Name(Id,_leaf.sprite_Name);
        eff.Set__Sprite_Size(Id,_leaf.sprite.size);
        eff.Set__Sprite_Depth(Id,_Sprite.depth.effect_Front.front);
        eff.Set__Sprite_Step__Zero(Id);
        float _sprite_alpha = UnityEngine.Random.Range(_leaf.sprite.alpha.min,_leaf.sprite.alpha.max);
        eff.Set__Sprite_Alpha(Id,      _sprite_alpha);
        eff.Set__Sprite_Alpha_Speed(Id,_sprite_alpha);
        // A step of 0 keeps the X scale and angle positive and a step of 1 negates both, so
        // roughly half the leaves start mirrored.
        eff.Set__Step(Id,UnityEngine.Random.Range(0,2));
        float _scale = UnityEngine.Random.Range(_leaf.scale.min,_leaf.scale.max);
        float _angle = UnityEngine.Random.Range(_leaf.angle.min,_leaf.angle.max);
        // The Y scale is always positive; only X carries the mirror sign, set by Leaf_ just below.
        ScaleSetY(eff.effects[Id].obj,_scale);
        if(eff.effects[Id].step == 0)Leaf_(Id,           _scale,            _angle);
        else                         Leaf_(Id,_scale.Opposite(),_angle.Opposite());
        float _speed = UnityEngine.Random.Range(_leaf.speed.x.limit.min,_leaf.speed.x.limit.max);
        eff.Set__Move_Speed(Id,_speed);
        // The acceleration comes from the move speed just stored: 16 gives 12.
        eff.Set__Speed_Accelerate_X(Id,eff.effects[Id].move.speed * _leaf.speed.x.accelerate_Ratio);
        eff.Set__Speed_Y(Id,UnityEngine.Random.Range(_leaf.speed.y.min,_leaf.speed.y.max));
    }
    void Leaf_(int Id,float Scale,float Angle) {
        ScaleSetX(eff.effects[Id].obj,Scale);
        Set(ref eff.effects[Id]._sprite.angle,Angle);
    }
    public void Leaf__Update(int Id) {        
        // The x speed is captured before the weather manager changes it, so Sprite__Direction can
        // spot a sign change on this update.
        float _speed_X_Prev = eff.effects[Id].speed.x;
        eff.effects[Id].position = mag.bg.weather.Leaf__Update__Position(ref eff.effects[Id].step,
                                                                         ref eff.effects[Id].speed.x,
                                                                                   eff.effects[Id].speed.accelerate.x,
                                                                                   eff.effects[Id].move.speed,
                                                                                   eff.effects[Id].speed.y,
                                                                                   eff.effects[Id].position);
        Sprite__Direction(Id,_speed_X_Prev);
        if(Term__Disappear(Id,mag.bg.weather._id.leaf,eff.effects[Id]._sprite.alpha_Speed)) {eff.End(Id);return;}
        if(Term__Margin__Outside__Bottom(Id)) {eff.End(Id);return;}
    }
    //Sakura
    public void Sakura(int Id) {
        // Follows Leaf with its own sprite, a scale range up to 1.25 and a tilt from 0 to 30, so a
        // petal can start with no tilt.
        eff.Set__Offset(Id,_common.offset);
        eff.Set__Position__Standard(Id);
        eff.Set__Sprite_Name(Id,_sakura.sprite_Name);
        eff.Set__Sprite_Size(Id,_sakura.sprite.size);
        eff.Set__Sprite_Depth(Id,_Sprite.depth.effect_Front.front);
        eff.Set__Sprite_Step__Zero(Id);
        float _sprite_alpha = UnityEngine.Random.Range(_sakura.sprite.alpha.min,_sakura.sprite.alpha.max);
        eff.Set__Sprite_Alpha(Id,      _sprite_alpha);
        eff.Set__Sprite_Alpha_Speed(Id,_sprite_alpha);
        eff.Set__Step(Id,UnityEngine.Random.Range(0,2));
        float _scale = UnityEngine.Random.Range(_sakura.scale.min,_sakura.scale.max);
        float _angle = UnityEngine.Random.Range(_sakura.angle.min,_sakura.angle.max);
        ScaleSetY(eff.effects[Id].obj,_scale);
        if(eff.effects[Id].step == 0)Sakura_(Id,           _scale,            _angle);
        else                   Sakura_(Id,_scale.Opposite(),_angle.Opposite());
        float _speed = UnityEngine.Random.Range(_sakura.speed.x.limit.min,_sakura.speed.x.limit.max);
        eff.Set__Move_Speed(Id,_speed);
        eff.Set__Speed_Accelerate_X(Id,eff.effects[Id].move.speed * _sakura.speed.x.accelerate_Ratio);
        eff.Set__Speed_Y(Id,UnityEngine.Random.Range(_sakura.speed.y.min,_sakura.speed.y.max));
    }
    void Sakura_(int Id,float Scale,float Angle) {
        ScaleSetX(eff.effects[Id].obj,Scale);
        Set(ref eff.effects[Id]._sprite.angle,Angle);
    }
    public void Sakura__Update(int Id) {        
        // The x speed is captured before the position update, as in Leaf__Update, so the petal
        // flips on the update where its drift reverses.
        float _speed_X_Prev = eff.effects[Id].speed.x;
        eff.effects[Id].position = mag.bg.weather.Sakura__Update__Position(ref eff.effects[Id].step,
                                                                           ref eff.effects[Id].speed.x,
                                                                                     eff.effects[Id].speed.accelerate.x,
                                                                                     eff.effects[Id].move.speed,
                                                                                     eff.effects[Id].speed.y,
                                                                                     eff.effects[Id].position);
        Sprite__Direction(Id,_speed_X_Prev);
        if(Term__Disappear(Id,mag.bg.weather._id.sakura,eff.effects[Id]._sprite.alpha_Speed)) {eff.End(Id);return;}
        if(Term__Margin__Outside__Bottom(Id)) {eff.End(Id);return;}
    }
    //Glow
    public void Glow(int Id) {
        eff.Set__Offset(Id,_common.offset);
        eff.Set__Position__Standard(Id);
        eff.Set__Sprite_Name(Id,_glow.sprite_Name);
        eff.Set__Sprite_Size(Id,_glow.sprite.size);
        eff.Set__Sprite_Depth(Id,_Sprite.depth.effect_Front.front);
        // Glow copies its frame interval from the weather manager and, unlike the other kinds,
        // does not reset its sprite step during setup.
        Set(ref eff.effects[Id]._sprite.time,mag.bg.weather._glow.sprite.time);
        float _sprite_alpha = UnityEngine.Random.Range(_glow.sprite.alpha.min,_glow.sprite.alpha.max);
        eff.Set__Sprite_Alpha(Id,      _sprite_alpha);
        eff.Set__Sprite_Alpha_Speed(Id,_sprite_alpha);
        float _scale = UnityEngine.Random.Range(_glow.scale.min,_glow.scale.max);
        ScaleSet(eff.effects[Id].obj,_scale);
        eff.Set__Step(Id,           UnityEngine.Random.Range(0,2));
        float _speed_Accelerate_X = UnityEngine.Random.Range(_glow.speed.x.accelerate.min,_glow.speed.x.accelerate.max);
        eff.Set__Speed_Accelerate_X(Id,_speed_Accelerate_X);
        // The move speed is read back from the acceleration just stored and scaled by 0.75: 20
        // gives 15.
        eff.Set__Move_Speed(Id,        eff.effects[Id].speed.accelerate.x * _glow.speed.x.limit_Ratio);
        eff.Set__Speed_Y(Id,UnityEngine.Random.Range(_glow.speed.y.min,_glow.speed.y.max));
    }
    public void Glow__Update(int Id) {
        eff.effects[Id].position = mag.bg.weather.Glow__Update__Position(ref eff.effects[Id].step,ref eff.effects[Id].speed.x,
                                                                                   eff.effects[Id].speed.accelerate.x,
                                                                                   eff.effects[Id].move.speed,
                                                                                   eff.effects[Id].speed.y,
                                                                                   eff.effects[Id].position);
        // The sprite step loops between 1 and 2, driven by the slot's timer and frame time; when
        // the helper returns true, the sprite is reloaded with its name and the new step.
        if(Term_Timer_Step_Loop(ref eff.effects[Id]._sprite.step,1,2,ref eff.effects[Id]._sprite.timer,eff.effects[Id]._sprite.time)) {
            Sprite_Refresh(ref eff.effects[Id].sprite,eff.effects[Id].sprite_Name,eff.effects[Id]._sprite.step);
        }
        if(Term__Disappear(Id,mag.bg.weather._id.glow,eff.effects[Id]._sprite.alpha_Speed)) {eff.End(Id);return;}
        // Glows are the only kind checked against the box that is tight at the top edge.
        if(Term__Margin__Outside__Top(Id)) {eff.End(Id);return;}
    }
}
