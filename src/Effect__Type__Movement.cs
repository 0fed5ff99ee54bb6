/*
 * Builds and runs movement-related sprite effects: screen-crossing lines, liquid splashes, bubbles
 * and ripples, several smoke puffs, a hit flash, a mirrored puff behind a character and rising
 * lava particles. Every method works on one record in the shared eff.effects array, chosen by Id.
 * A setup method fills the record's sprite name, size, depth, frame count, frame interval, color
 * and speed from the readonly settings blocks declared below. Matching Update and Refresh methods
 * are then called with the same Id to move the effect, step or loop its frames, fade it and push
 * frame, color and angle to the sprite. Update methods hand the Id to eff.End and return at once
 * when the effect leaves the view, loses contact with its liquid tile or fades out. Init must run
 * before any line is spawned, and Speed_Line__Instantiate__Start must run before
 * Term__Speed_Line__Instantiate is polled.
 */
using UnityEngine ;
  using System.Collections.Generic ; // List<> などを使うのに必要。
  using System.Collections.Concurrent ; // ConcurrentDictionary<,> などを使うのに必要。
  using System.Runtime.CompilerServices ; // 属性を使うのに必要。
  using System ; // [Serializable] 属性を使うのに必要。

public class Effect__Type__Movement : MyBehaviour
{
  //================================================================================
  //================================================================================

  public Manager mag ;

  /// <summary>
  /// Owns the effects array. Each method here reads and writes only eff.effects[Id] and the
  /// settings below, so Update and Refresh must get the same Id that was passed to the matching
  /// setup method.
  /// </summary>
  public Effect__Manager eff ;

  //================================================================================

  public _Speed_Line _speed_Line = new _Speed_Line() ;

  /// <summary>
  /// Settings for the lines, plus the only mutable state in this class: the line type numbers and
  /// the spawn timer.
  /// </summary>
  public class _Speed_Line
  {
    /// <summary>
    /// Holds the type numbers assigned by Speed_Line__Init. A line's effects[Id].type is compared
    /// with these numbers to pick its fade rule, so they must be filled before any line updates.
    /// </summary>
    public Type type = new Type() ;
    public Speed speed = new Speed() ;
    public Scale scale = new Scale() ;
    public Sprite sprite = new Sprite() ;
    public readonly string sprite_Name = "Plane" ;
    public Instantiate instantiate = new Instantiate() ;
    public class Type
    {
      public Horizontal horizontal = new Horizontal() ;
      public Vertical vertical = new Vertical() ;
      public class Horizontal
      {
        public int dash ;
        public int bicycle ;
        public int motorcycle ;
        public int car ;
      }
      public class Vertical
      {
        public int fall ;
        public int press_Down ;
      }
    }
    public class Speed
    {
      /// <summary>
      /// A speed is drawn from this range for each line, then multiplied by the line's direction,
      /// so the sign gives the travel direction.
      /// </summary>
      public readonly float min = 300.0f ;
      public readonly float max = 400.0f ;
    }
    public class Scale
    {
      /// <summary>
      /// Scale applied to the line object on its thin axis: ScaleSetY for horizontal lines and
      /// ScaleSetX for vertical ones.
      /// </summary>
      public readonly float thick = 0.5f ;
    }
    public class Sprite
    {
      public Size size = new Size() ;
      public class Size
      {
        public readonly int thick = 2 ;
        public _Length _length = new _Length() ;
        public class _Length
        {
          /// <summary>
          /// Lengths come from the int overload of Random.Range, which excludes its upper bound, so
          /// a line is 20 to 79 long.
          /// </summary>
          public readonly int min = 20 ;
          public readonly int max = 80 ;
        }
      }
      public Alpha alpha = new Alpha() ;
      public class Alpha
      {
        /// <summary>
        /// The starting alpha is drawn from min..max. disappear_Speed multiplies the fade rate in
        /// Term__Speed_Line__Update__Disappear.
        /// </summary>
        public readonly float min = 0.1f ;
        public readonly float max = 0.15f ;
        public readonly float disappear_Speed = 2.0f ;
      }
    }
    public class Instantiate
    {
      /// <summary>
      /// time is the current random spawn interval and timer is the amount counted toward it. Both
      /// are rewritten by the instantiate methods.
      /// </summary>
      public float timer ;
      public float time ;
      public _Time _time = new _Time() ;
      public class _Time
      {
        /// <summary>
        /// Float Random.Range includes both ends, so spawn gaps fall anywhere from 0.05 to 0.1.
        /// </summary>
        public readonly float min = 0.05f ;
        public readonly float max = 0.1f ;
      }
    }
  }

  //================================================================================

  public _Liquid__Splash__Small _liquid__Splash__Small = new _Liquid__Splash__Small() ;

  public class _Liquid__Splash__Small
  {
    /// <summary>
    /// Local position given to the effect object with PosSet when a small splash is set up.
    /// </summary>
    public readonly UnityEngine.Vector2 position = new UnityEngine.Vector2( 0.0f, 2.0f ) ;
    public Sprite sprite = new Sprite() ;
    public readonly string sprite_Name = "Effect_Liquid_Splash_Small" ;
    public class Sprite
    {
      public readonly UnityEngine.Vector2 size = new UnityEngine.Vector2( 5.0f, 6.0f ) ;
      /// <summary>
      /// Copied into the record's _sprite.step_Max and _sprite.time, which set the frame count and
      /// the per-frame interval.
      /// </summary>
      public readonly int step_Max = 5 ;
      public readonly float interval = 0.05f ;
    }
  }

  //================================================================================

  public _Liquid__Splash__Middle _liquid__Splash__Middle = new _Liquid__Splash__Middle() ;

  public class _Liquid__Splash__Middle
  {
    public readonly UnityEngine.Vector2 position = new UnityEngine.Vector2( 0.0f, 3.0f ) ;
    public Sprite sprite = new Sprite() ;
    /// <summary>
    /// Holds one sprite name per liquid. Liquid__Splash__Middle picks one by the effect's liquid
    /// type.
    /// </summary>
    public Sprite_Name sprite_Name = new Sprite_Name() ;
    public class Sprite
    {
      public readonly UnityEngine.Vector2 size = new UnityEngine.Vector2( 21.0f, 8.0f ) ;
      public readonly int step_Max = 5 ;
      public readonly float interval = 0.05f ;
    }
    public class Sprite_Name
    {
      public readonly string white = "Effect_Liquid_Splash_Middle_White" ;
      public readonly string lava = "Effect_Liquid_Splash_Middle_Lava" ;
    }
  }

  //================================================================================

  public _Liquid__Bubble _liquid__Bubble = new _Liquid__Bubble() ;

  public class _Liquid__Bubble
  {
    /// <summary>
    /// Offset added to the bubble's position before it is turned into tile coordinates for the
    /// water or lava contact test.
    /// </summary>
    public readonly UnityEngine.Vector2 position_Check = new UnityEngine.Vector2( 0.0f, 1.5f ) ;
    /// <summary>
    /// Time a bubble lives at full alpha before it starts to fade.
    /// </summary>
    public readonly float time = 5.0f ;
    public readonly float alpha_Speed = 1.0f ;
    public Speed speed = new Speed() ;
    /// <summary>
    /// x swings between -max and +max, changing by accelerate per TiMe step. y is a constant rise.
    /// </summary>
    public class Speed
    {
      public X x = new X() ;
      public readonly int y = 10 ;
      public class X
      {
        public readonly int max = 5 ;
        public readonly int accelerate = 5 ;
      }
    }
    public Sprite sprite = new Sprite() ;
    public readonly string sprite_Name = "Effect_Liquid_Bubble" ;
    public class Sprite
    {
      public readonly int size = 3 ;
    }
  }

  //================================================================================

  public _Liquid__Ripple _liquid__Ripple = new _Liquid__Ripple() ;

  public class _Liquid__Ripple
  {
    public Sprite sprite = new Sprite() ;
    public readonly string sprite_Name = "Effect_Liquid_Ripple" ;
    public class Sprite
    {
      public readonly UnityEngine.Vector2 size = new UnityEngine.Vector2( 6.0f, 3.0f ) ;
      public readonly int step_Max = 5 ;
      public readonly float interval = 0.075f ;
    }
  }

  //================================================================================

  public _Move_Smoke _move_Smoke = new _Move_Smoke() ;

  public class _Move_Smoke
  {
    public Sprite sprite = new Sprite() ;
    public readonly string sprite_Name = "Effect_Move_Smoke" ;
    public class Sprite
    {
      public readonly int size = 5 ;
      public readonly int step_Max = 2 ;
      public readonly float interval = 0.1f ;
      /// <summary>
      /// Fade rate used once the last smoke frame has passed.
      /// </summary>
      public readonly float alpha_Speed = 4.0f ;
    }
  }

  //================================================================================

  public _Brake_Smoke _brake_Smoke = new _Brake_Smoke() ;

  public class _Brake_Smoke
  {
    /// <summary>
    /// Copied into effects[Id].offset at setup.
    /// </summary>
    public readonly int offset = 1 ;
    public readonly UnityEngine.Vector2 position = new UnityEngine.Vector2( 0.0f, 2.0f ) ;
    /// <summary>
    /// Starting alpha. Brake_Smoke__Update also multiplies the fade rate by this value.
    /// </summary>
    public readonly float alpha = 0.5f ;
    public readonly float alpha_Speed = 4.0f ;
    public Sprite sprite = new Sprite() ;
    public readonly string sprite_Name = "Effect_Brake_Smoke" ;
    public class Sprite
    {
      public readonly UnityEngine.Vector2 size = new UnityEngine.Vector2( 8.0f, 4.0f ) ;
      public readonly int step_Max = 4 ;
      public readonly float interval = 0.05f ;
    }
  }

  //================================================================================

  public _Press_Down__Hit _press_Down__Hit = new _Press_Down__Hit() ;

  public class _Press_Down__Hit
  {
    public readonly int offset = 1 ;
    public readonly UnityEngine.Vector2 position = new UnityEngine.Vector2( 0.0f, 0.5f ) ;
    public readonly float alpha = 0.75f ;
    public Sprite sprite = new Sprite() ;
    public readonly string sprite_Name = "Effect_Press_Down_Hit" ;
    public class Sprite
    {
      public readonly UnityEngine.Vector2 size = new UnityEngine.Vector2( 15.0f, 9.0f ) ;
      public readonly int step_Max = 2 ;
      public readonly float interval = 0.05f ;
    }
  }

  //================================================================================

  public _Press_Down__Smoke _press_Down__Smoke = new _Press_Down__Smoke() ;

  public class _Press_Down__Smoke
  {
    public readonly int offset = 1 ;
    public readonly UnityEngine.Vector2 position = new UnityEngine.Vector2( 0.0f, 2.0f ) ;
    public readonly float alpha = 1.0f ;
    public readonly float alpha_Speed = 2.0f ;
    public Sprite sprite = new Sprite() ;
    public readonly string sprite_Name = "Effect_Press_Down_Smoke" ;
    public class Sprite
    {
      public readonly UnityEngine.Vector2 size = new UnityEngine.Vector2( 12.0f, 4.0f ) ;
      public readonly int step_Max = 5 ;
      public readonly float interval = 0.05f ;
    }
  }

  //================================================================================

  public _Fart _fart = new _Fart() ;

  public class _Fart
  {
    /// <summary>
    /// x is multiplied by the effect's direction in Fart__Common, so the puff is mirrored to the
    /// side matching that direction.
    /// </summary>
    public readonly UnityEngine.Vector2 position = new UnityEngine.Vector2( -7.0f, 0.0f ) ;
    public Sprite sprite = new Sprite() ;
    public readonly string sprite_Name = "Effect_Fart" ;
    /// <summary>
    /// Hold time between the end of the frame animation and the start of the fade.
    /// </summary>
    public readonly float time = 0.5f ;
    public readonly float alpha_Speed = 2.0f ;
    public class Sprite
    {
      public readonly UnityEngine.Vector2 size = new UnityEngine.Vector2( 14.0f, 9.0f ) ;
      public Step_Max step_Max = new Step_Max() ;
      public readonly float interval = 0.05f ;
      /// <summary>
      /// Frame counts that separate Fart__Standard from Fart__Charge.
      /// </summary>
      public class Step_Max
      {
        public readonly int standard = 2 ;
        public readonly int charge = 3 ;
      }
    }
  }

  //================================================================================

  public _Lava _lava = new _Lava() ;

  public class _Lava
  {
    /// <summary>
    /// Offset added to the particle position for the lava tile test.
    /// </summary>
    public readonly UnityEngine.Vector2 position_Check = new UnityEngine.Vector2( 0.0f, 0.5f ) ;
    public Sprite sprite = new Sprite() ;
    public readonly string sprite_Name = "Plane" ;
    /// <summary>
    /// Life at full alpha before fading (time), starting alpha (alpha), and the fade rate that
    /// alpha scales (alpha_Speed).
    /// </summary>
    public readonly float time = 0.75f ;
    public readonly float alpha = 0.75f ;
    public readonly float alpha_Speed = 1.0f ;
    public Speed speed = new Speed() ;
    public class Sprite
    {
      public readonly int size = 1 ;
      public _Color _color = new _Color() ;
      public class _Color
      {
        /// <summary>
        /// Period of the orange/yellow color flip driven by Term_Timer_Step_Loop.
        /// </summary>
        public readonly float time = 0.1f ;
      }
    }
    public class Speed
    {
      /// <summary>
      /// Constant upward speed copied into speed.y.
      /// </summary>
      public readonly int y = 20 ;
    }
  }

  //================================================================================

  public Effect__Type__Movement
  (
  )
  {
  }

  //============================================================

  public void Init()
  {
    // Fills the line type numbers. It must run before any speed line is updated, because the fade
    // checks compare against them.
    Speed_Line__Init() ;
  }

  //============================================================

    //============================================================

  private void Speed_Line__Init()
  {
    // Horizontal and vertical types are numbered separately, so the two groups may share values.
    // Each group is only compared within its own update path.
    Speed_Line__Horizontal() ;
    Speed_Line__Vertical() ;
  }

      //============================================================

  private void Speed_Line__Horizontal()
  {
    // One counter, starting at -1, is passed by ref to every Order call, together with each type
    // field in turn. The four fields must end up distinct, because lines are told apart only by
    // equality.
    int _order = -1 ;
    Order 
    (
      ref _order,
      ref _speed_Line.type.horizontal.dash
    ) ;
    Order
    (
      ref _order,
      ref _speed_Line.type.horizontal.bicycle
    ) ;
    Order
    (
      ref _order,
      ref _speed_Line.type.horizontal.motorcycle
    ) ;
    Order
    (
      ref _order,
      ref _speed_Line.type.horizontal.car
    ) ;
  }

      //============================================================

  private void Speed_Line__Vertical()
  {
    // Separate counter for the vertical group, so this numbering does not depend on how many
    // horizontal types exist.
    int _order = -1 ;
    Order 
    (
      ref _order,
      ref _speed_Line.type.vertical.fall
    ) ;
    Order 
    (
      ref _order,
      ref _speed_Line.type.vertical.press_Down
    ) ;
  }

      //============================================================

  private void Speed_Line__Depth( int Id )
  {
    // The int Random.Range(0, 2) returns 0 or 1, giving an even chance of drawing the line behind
    // (effect_Back) or in front (effect_Front.front).
    int _depth = 0 ;
    int _random_Value = UnityEngine.Random.Range
    (
      0, 2
    ) ;
    if( _random_Value == 0 )
    {
      Set
      (
        ref _depth,
        _Sprite.depth.effect_Back
      ) ;
    }
    else
    {
      Set
      (
        ref _depth,
        _Sprite.depth.effect_Front.front
      ) ;
    }
    eff.Set__Sprite_Depth
    (
      Id,
      _depth
    ) ;
  }

      //============================================================

  private void Speed_Line__Alpha( int Id )
  {
    // The same random alpha is passed both as the alpha and as the alpha speed. If that speed is
    // the _sprite.alpha_Speed read while fading, a 0.15 line loses 0.3 per TiMe step and a 0.1
    // line loses 0.2, so both vanish in the same span.
    float _alpha = UnityEngine.Random.Range
    (
      _speed_Line.sprite.alpha.min,
      _speed_Line.sprite.alpha.max
    ) ;
    eff.Set__Sprite_Alpha
    (
      Id,
      _alpha
    ) ;
    eff.Set__Sprite_Alpha_Speed
    (
      Id,
      _alpha
    ) ;
  }

      //============================================================

  private bool Term__Speed_Line__Update__Disappear
  (
    int Id
  )
  {
    // Lowers alpha once per call. It returns true once alpha reaches zero or below, and the
    // callers then End the effect.
    eff.effects[Id]._sprite.alpha -= MyExtension.TiMe
    (
      eff.effects[Id]._sprite.alpha_Speed *
      _speed_Line.sprite.alpha.disappear_Speed
    ) ;
    if( eff.effects[Id]._sprite.alpha <= 0.0f )
    {
      return true ;
    }
    return false ;
  }

    //============================================================

    //============================================================

  public void Speed_Line__Instantiate__Start()
  {
    // Restarts the count and draws the first interval. Polling Term__Speed_Line__Instantiate
    // without this uses whatever time held before.
    Zero( ref _speed_Line.instantiate.timer ) ;
    Speed_Line__Instantiate__Time__Reset() ;
  }

      //============================================================

  private void Speed_Line__Instantiate__Time__Reset()
  {
    Set
    (
      ref _speed_Line.instantiate.time,
      UnityEngine.Random.Range
      (
        _speed_Line.instantiate._time.min,
        _speed_Line.instantiate._time.max
      )
    ) ;
  }

      //============================================================

  public bool Term__Speed_Line__Instantiate()
  {
    // When Term_Timer reports that timer has reached time, a new interval is drawn, so successive
    // lines spawn at irregular gaps. The caller spawns one line for each true.
    if
    (
      Term_Timer
      (
        ref _speed_Line.instantiate.timer,
        _speed_Line.instantiate.time,
        true
      )
    )
    {
      Speed_Line__Instantiate__Time__Reset() ;
      return true ;
    }
    return false ;
  }

    //============================================================

    //============================================================
    //============================================================

    //============================================================

  public void Speed_Line__Horizontal( int Id )
  {
    // Spawn setup for one horizontal line. The int parameter separates it from the parameterless
    // numbering method with the same name.
    eff.Set__Offset__Position
    (
      Id
    ) ;
    eff.Set__Sprite_Name
    (
      Id,
      _speed_Line.sprite_Name
    ) ;
    eff.Set__Sprite_Step__Zero
    (
      Id
    ) ;
    // The random length goes on x and the thickness on y, making the sprite long along its travel
    // axis.
    int _length = UnityEngine.Random.Range
    (
      _speed_Line.sprite.size._length.min,
      _speed_Line.sprite.size._length.max
    ) ;
    eff.Set__Sprite_Size
    (
      Id,
      new UnityEngine.Vector2
      (
        _length,
        _speed_Line.sprite.size.thick
      )
    ) ;
    ScaleSetY
    (
      eff.effects[Id].obj,
      _speed_Line.scale.thick
    ) ;
    Speed_Line__Depth
    (
      Id
    ) ;
    Speed_Line__Alpha
    (
      Id
    ) ;
    // The default camera's orthographicSize scales the half screen extents below.
    float _size = mag.camera.cameras[mag.camera._id._default].orthographicSize ;
    // The spawn point uses Opposite(direction), while the exit test uses direction itself, so a
    // line starts off one side and crosses to the other. For example, a half extent of 100 and a
    // 40-wide sprite put it 120 from the player on the side away from its travel.
    float _position__x = mag.player.phy.position.world.x +
    ( 
      MyExtension.Half( _Screen.width ) * _size +
      MyExtension.Half( eff.effects[Id].sprite.width )
    ) * MyExtension.Opposite( eff.effects[Id].direction ) ;
    // The line's y is random within plus or minus half the scaled screen height around the player,
    // so lines fill the visible band.
    float _position__y = MyExtension.Half( _Screen.height ) * _size ;
    float _position = UnityEngine.Random.Range
    (
      mag.player.phy.position.world.y - _position__y,
      mag.player.phy.position.world.y + _position__y
    ) ;
    eff.effects[Id].position = new UnityEngine.Vector2
    (
      _position__x,
      _position
    ) ;
    // The speed magnitude is multiplied by the direction sign, so travel is toward the far side
    // chosen by the spawn offset.
    float _speed_X = UnityEngine.Random.Range
    (
      _speed_Line.speed.min,
      _speed_Line.speed.max
    ) ;
    eff.Set__Speed_X
    (
      Id,
      _speed_X * eff.effects[Id].direction
    ) ;
  }

    //============================================================

  public void Speed_Line__Horizontal__Update
  (
    int Id
  )
  {
    // The line moves before the checks, so the exit test sees this frame's position.
    PosAddX
    (
      ref eff.effects[Id].position,
      MyExtension.TiMe( eff.effects[Id].speed.x )
    ) ;
    // Leaving the view ends the line at once. The return skips the fade so the ended Id is not
    // touched again.
    if( Term__Speed_Line__Horizontal__Update__Outside( Id ) )
    {
      eff.End( Id ) ;
      return ;
    }
    // Fading only happens on calls where the type's fade condition holds. If the player returns to
    // the triggering state, the fade pauses at the current alpha rather than resetting.
    if( Term__Speed_Line__Horizontal__Update__Disappear( Id ) )
    {
      if( Term__Speed_Line__Update__Disappear( Id ) )
      {
        eff.End( Id ) ;
        return ;
      }
    }
  }

    //============================================================

  private bool Term__Speed_Line__Horizontal__Update__Outside
  (
    int Id
  )
  {
    // Mirrors the spawn offset with direction instead of Opposite(direction), giving the edge
    // ahead of the line: player x plus half the scaled screen width plus half the sprite width.
    float _size = mag.camera.cameras[mag.camera._id._default].orthographicSize ;
    float _position = mag.player.phy.position.world.x +
    ( 
      MyExtension.Half( _Screen.width ) * _size +
      MyExtension.Half( eff.effects[Id].sprite.width )
    ) * eff.effects[Id].direction ;
    // Right-moving lines end once x reaches the edge or passes it. The other direction ends at the
    // edge or below it.
    if( eff.effects[Id].direction == right )
    {
      if( eff.effects[Id].position.x >= _position )
      {
        return true ;
      }
    }
    else
    {
      if( eff.effects[Id].position.x <= _position )
      {
        return true ;
      }
    }
    return false ;
  }

    //============================================================

  private bool Term__Speed_Line__Horizontal__Update__Disappear
  (
    int Id
  )
  {
    // Each type fades when the player's matching state test fails, or, while the state holds, when
    // its direction or speed test fails. A type that matches no branch returns false and never
    // fades early.
    if( eff.effects[Id].type == _speed_Line.type.horizontal.dash )
    {
      if( mag.character.state.term.standard.Dash( mag.player.state ) )
      {
        if( Term__Speed_Line__Horizontal__Update__Disappear__Direction( Id ) )
        {
          return true ;
        }
      }
      else
      {
        return true ;
      }
    }
    else if( eff.effects[Id].type == _speed_Line.type.horizontal.bicycle )
    {
      if( mag.character.state.term.special.Bicycle( mag.player.state ) )
      {
        // The fade threshold is the bicycle's max speed times its effect ratio. For example, a max
        // of 10 and a ratio of 0.5 give 5: a left-moving line fades once the player's x speed
        // drops below 5.
        float _speed = mag.character.state.special.objects._bicycle.speed.x.max *
        mag.character.state.special.objects._bicycle.speed.x.effect_Offset_Ratio ;
        if( eff.effects[Id].direction == left )
        {
          if( mag.player.phy.speed.x < _speed )
          {
            return true ;
          }
        }
        else
        {
          // For the other direction the threshold is negated, so the line fades once the player's
          // x speed rises above -5 in the same example.
          if( mag.player.phy.speed.x > MyExtension.Opposite( _speed ) )
          {
            return true ;
          }
        }
      }
      else
      {
        return true ;
      }
    }
    else if( eff.effects[Id].type == _speed_Line.type.horizontal.motorcycle )
    {
      if( mag.character.state.term.special.Motorcycle__Turbo( mag.player.state ) )
      {
        if( Term__Speed_Line__Horizontal__Update__Disappear__Direction( Id ) )
        {
          return true ;
        }
      }
      else
      {
        return true ;
      }
    }
    else if( eff.effects[Id].type == _speed_Line.type.horizontal.car )
    {
      if( mag.character.state.term.special.Car__Turbo( mag.player.state ) )
      {
        if( Term__Speed_Line__Horizontal__Update__Disappear__Direction( Id ) )
        {
          return true ;
        }
      }
      else
      {
        return true ;
      }
    }
    return false ;
  }

    //============================================================

  private bool Term__Speed_Line__Horizontal__Update__Disappear__Direction
  (
    int Id
  )
  {
    // A left-moving line survives only while the player faces right. Any other line survives only
    // while the player faces left. Otherwise this returns true and the caller fades the line.
    if( eff.effects[Id].direction == left )
    {
      if( mag.player.phy.direction != right )
      {
        return true ;
      }
    }
    else
    {
      if( mag.player.phy.direction != left )
      {
        return true ;
      }
    }
    return false ;
  }

    //============================================================

    //============================================================

  public void Speed_Line__Vertical( int Id )
  {
    eff.Set__Offset__Position
    (
      Id
    ) ;
    eff.Set__Sprite_Name
    (
      Id,
      _speed_Line.sprite_Name
    ) ;
    eff.Set__Sprite_Step__Zero
    (
      Id
    ) ;
    int _length = UnityEngine.Random.Range
    (
      _speed_Line.sprite.size._length.min,
      _speed_Line.sprite.size._length.max
    ) ;
    // For vertical lines the thickness goes on x and the random length on y.
    eff.Set__Sprite_Size
    (
      Id,
      new UnityEngine.Vector2
      (
        _speed_Line.sprite.size.thick,
        _length
      )
    ) ;
    // Thickness scale goes on x here, mirroring ScaleSetY for horizontal lines.
    ScaleSetX
    (
      eff.effects[Id].obj,
      _speed_Line.scale.thick
    ) ;
    Speed_Line__Depth
    (
      Id
    ) ;
    Speed_Line__Alpha
    (
      Id
    ) ;
    float _size = mag.camera.cameras[mag.camera._id._default].orthographicSize ;
    // x is random within plus or minus half the scaled screen width around the player.
    float _position__x = MyExtension.Half( _Screen.width ) * _size ;
    float _position = UnityEngine.Random.Range
    (
      mag.player.phy.position.world.x - _position__x,
      mag.player.phy.position.world.x + _position__x
    ) ;
    float _position__y = MyExtension.Half( _Screen.height ) * _size ;
    // y starts half the scaled screen height plus half the sprite height past the player, on the
    // side given by Opposite(direction), so the line enters from the edge behind its travel.
    eff.effects[Id].position = new UnityEngine.Vector2
    (
      _position,
      mag.player.phy.position.world.y +
      (
        _position__y +
        MyExtension.Half( eff.effects[Id].sprite.height )
      ) * MyExtension.Opposite( eff.effects[Id].direction )
    ) ;
    // The speed is drawn from the same 300..400 range as horizontal lines and signed by direction.
    float _speed_Y = UnityEngine.Random.Range
    (
      _speed_Line.speed.min,
      _speed_Line.speed.max
    ) ;
    eff.Set__Speed_Y
    (
      Id,
      _speed_Y * eff.effects[Id].direction
    ) ;
  }

    //============================================================

  public void Speed_Line__Vertical__Update
  (
    int Id
  )
  {
    // Same order as the horizontal update: move, then the exit test, then the conditional fade.
    PosAddY
    (
      ref eff.effects[Id].position,
      MyExtension.TiMe( eff.effects[Id].speed.y )
    ) ;
    if( Term__Speed_Line__Vertical__Update__Outside( Id ) )
    {
      eff.End( Id ) ;
      return ;
    }
    if( Term__Speed_Line__Vertical__Update__Disappear( Id ) )
    {
      if( Term__Speed_Line__Update__Disappear( Id ) )
      {
        eff.End( Id ) ;
        return ;
      }
    }
  }

    //============================================================

  private bool Term__Speed_Line__Vertical__Update__Outside
  (
    int Id
  )
  {
    float _size = mag.camera.cameras[mag.camera._id._default].orthographicSize ;
    // Edge ahead of the line: player y plus half the scaled screen height plus half the sprite
    // height, signed by direction.
    float _position = mag.player.phy.position.world.y + 
    (
      (
        MyExtension.Half( _Screen.height ) * _size +
        MyExtension.Half( eff.effects[Id].sprite.height )
      ) * eff.effects[Id].direction
    ) ;
    // Upward lines end at or above that edge. All others end at or below it.
    if( eff.effects[Id].direction == up )
    {
      if( eff.effects[Id].position.y >= _position )
      {
        return true ;
      }
    }
    else
    {
      if( eff.effects[Id].position.y <= _position )
      {
        return true ;
      }
    }
    return false ;
  }

    //============================================================

  private bool Term__Speed_Line__Vertical__Update__Disappear
  (
    int Id
  )
  {
    // Fall lines fade when the player is not in the jump state, or when the player's y speed is
    // above fall_limit.
    if( eff.effects[Id].type == _speed_Line.type.vertical.fall )
    {
      if( mag.character.state.term.standard.Jump( mag.player.state ) )
      {
        if( mag.player.phy.speed.y > mag.character.speed.y.fall_limit )
        {
          return true ;
        }
      }
      else
      {
        return true ;
      }
    }
    else if( eff.effects[Id].type == _speed_Line.type.vertical.press_Down )
    {
      // Press-down lines follow the same pattern, with the press-down state test and its own speed
      // limit.
      if( mag.character.state.term.standard.Press_Down__Down( mag.player.state ) )
      {
        if( mag.player.phy.speed.y > mag.character.state.standard.air._press_Down.down.effect.speed_Limit )
        {
          return true ;
        }
      }
      else
      {
        return true ;
      }
    }
    return false ;
  }

    //============================================================

  private bool Term__Speed_Line__Vertical__Update__Disappear__Direction
  (
    int Id
  )
  {
    // Same direction mapping as the horizontal direction helper: a left-moving line needs the
    // player facing right.
    if( eff.effects[Id].direction == left )
    {
      if( mag.player.phy.direction != right )
      {
        return true ;
      }
    }
    else
    {
      if( mag.player.phy.direction != left )
      {
        return true ;
      }
    }
    return false ;
  }

    //============================================================

    //============================================================

  public void Liquid__Splash__Small
  (
    int Id
  )
  {
    // The small splash is placed at a fixed local offset and drawn in front.
    eff.Set__Offset__Standard
    (
      Id
    ) ;
    PosSet
    (
      eff.effects[Id].obj,
      _liquid__Splash__Small.position
    ) ;
    eff.Set__Sprite_Name
    (
      Id,
      _liquid__Splash__Small.sprite_Name
    ) ;
    eff.Set__Sprite_Step__Zero
    (
      Id
    ) ;
    eff.Set__Sprite_Size
    (
      Id,
      _liquid__Splash__Small.sprite.size
    ) ;
    eff.Set__Sprite_Depth
    (
      Id,
      _Sprite.depth.effect_Front.front
    ) ;
    // The frame count and interval are copied into the record so a generic animator can step
    // through them.
    Set
    (
      ref eff.effects[Id]._sprite.step_Max,
      _liquid__Splash__Small.sprite.step_Max
    ) ;
    Set
    (
      ref eff.effects[Id]._sprite.time,
      _liquid__Splash__Small.sprite.interval
    ) ;
    // Water gets white and lava gets orange. Any other liquid type leaves _sprite.color as it
    // already was.
    if( eff.effects[Id].type == mag.physics._interact.liquid.type.water )
    {
      Set
      (
        ref eff.effects[Id]._sprite.color,
        _Palette.white
      ) ;
    }
    else if( eff.effects[Id].type == mag.physics._interact.liquid.type.lava )
    {
      Set
      (
        ref eff.effects[Id]._sprite.color,
        _Palette._orange.b._3
      ) ;
    }
  }

    //============================================================

    //============================================================

  public void Liquid__Splash__Middle
  (
    int Id
  )
  {
    // Sets the local position, then the standard offset.
    PosSet
    (
      eff.effects[Id].obj,
      _liquid__Splash__Middle.position
    ) ;
    eff.Set__Offset__Standard
    (
      Id
    ) ;
    // The middle splash picks a colored sprite by liquid type instead of tinting. Any other type
    // gets no sprite name here.
    if( eff.effects[Id].type == mag.physics._interact.liquid.type.water )
    {
      eff.Set__Sprite_Name
      (
        Id,
        _liquid__Splash__Middle.sprite_Name.white
      ) ;
    }
    else if( eff.effects[Id].type == mag.physics._interact.liquid.type.lava )
    {
      eff.Set__Sprite_Name
      (
        Id,
        _liquid__Splash__Middle.sprite_Name.lava
      ) ;
    }
    eff.Set__Sprite_Size
    (
      Id,
      _liquid__Splash__Middle.sprite.size
    ) ;
    eff.Set__Sprite_Depth
    (
      Id,
      _Sprite.depth.effect_Front.front
    ) ;
    Set
    (
      ref eff.effects[Id]._sprite.step_Max,
      _liquid__Splash__Middle.sprite.step_Max
    ) ;
    Set
    (
      ref eff.effects[Id]._sprite.time,
      _liquid__Splash__Middle.sprite.interval
    ) ;
  }

    //============================================================

    //============================================================

  public void Liquid__Bubble
  (
    int Id
  )
  {
    // Bubble setup: drawn in front, rising at a fixed speed.y, with a lifetime set through
    // Set__Time.
    eff.Set__Offset__Position
    (
      Id
    ) ;
    eff.Set__Sprite_Name
    (
      Id,
      _liquid__Bubble.sprite_Name
    ) ;
    eff.Set__Sprite_Step__Zero
    (
      Id
    ) ;
    eff.Set__Sprite_Size
    (
      Id,
      _liquid__Bubble.sprite.size
    ) ;
    eff.Set__Sprite_Depth
    (
      Id,
      _Sprite.depth.effect_Front.front
    ) ;
    Set
    (
      ref eff.effects[Id].speed.y,
      (float)_liquid__Bubble.speed.y
    ) ;
    eff.Set__Time( Id, _liquid__Bubble.time ) ;
    // The tint follows the same water/lava rule as the small splash.
    if( eff.effects[Id].type == mag.physics._interact.liquid.type.water )
    {
      Set
      (
        ref eff.effects[Id]._sprite.color,
        _Palette.white
      ) ;
    }
    else if( eff.effects[Id].type == mag.physics._interact.liquid.type.lava )
    {
      Set
      (
        ref eff.effects[Id]._sprite.color,
        _Palette._orange.b._3
      ) ;
    }
  }

    //============================================================

  public void Liquid__Bubble__Update
  (
    int Id
  )
  {
    // step_Second chooses the sway direction. From speed.x 0 it adds TiMe(5) each call until the
    // sum would reach 5, clamps to 5 and flips to 1. It then subtracts until -5, clamps and flips
    // back to 0, giving a back-and-forth drift.
    if( eff.effects[Id].step_Second == 0 )
    {
      float _speed__x = eff.effects[Id].speed.x +
      MyExtension.TiMe( _liquid__Bubble.speed.x.accelerate ) ;
      if( _speed__x < _liquid__Bubble.speed.x.max )
      {
        Set
        (
          ref eff.effects[Id].speed.x,
          _speed__x
        ) ;
      }
      else
      {
        eff.effects[Id].step_Second++ ;
        Set
        (
          ref eff.effects[Id].speed.x,
          (float)_liquid__Bubble.speed.x.max
        ) ;
      }
    }
    else
    {
      float _speed__x = eff.effects[Id].speed.x -
      MyExtension.TiMe( _liquid__Bubble.speed.x.accelerate ) ;
      if( _speed__x > MyExtension.Opposite( _liquid__Bubble.speed.x.max ) )
      {
        Set
        (
          ref eff.effects[Id].speed.x,
          _speed__x
        ) ;
      }
      else
      {
        eff.effects[Id].step_Second-- ;
        Set
        (
          ref eff.effects[Id].speed.x,
          (float)MyExtension.Opposite( _liquid__Bubble.speed.x.max )
        ) ;
      }
    }
    // Both axes move together: the sway on x and the constant rise on y.
    eff.effects[Id].position += new UnityEngine.Vector2
    (
      MyExtension.TiMe( eff.effects[Id].speed.x ),
      MyExtension.TiMe( eff.effects[Id].speed.y )
    ) ;
    // A bubble ends as soon as the tile at its check point holds no matching liquid, for example
    // when it rises past the surface.
    if( !Term__Liquid__Bubble__Update__Contact__Water( Id ) )
    {
      eff.End( Id ) ;
      return ;
    }
    // In phase 0 the bubble waits out its lifetime, and Term_Timer_Step moves step on. Any later
    // phase fades alpha until Term_Timer_Alpha_Down reports done.
    if( eff.effects[Id].step == 0 )
    {
      Term_Timer_Step
      (
        ref eff.effects[Id].step,
        ref eff.effects[Id].timer,
        eff.effects[Id].time,
        true
      ) ;
    }
    else
    {
      if
      (
        Term_Timer_Alpha_Down
        (
          ref eff.effects[Id]._sprite.alpha,
          MyExtension.TiMe( _liquid__Bubble.alpha_Speed )
        )
      )
      {
        eff.End( Id ) ;
        return ;
      }
    }
  }

    //============================================================

  private bool Term__Liquid__Bubble__Update__Contact__Water
  (
    int Id
  )
  {
    // The check point is the position plus position_Check, converted to tile coordinates. The
    // (int) casts truncate toward zero to index the tile array.
    UnityEngine.Vector2 _tile_World = mag.converter.Position__World__To__Tile_World( eff.effects[Id].position + _liquid__Bubble.position_Check ) ;
    // Every collider depth layer is scanned. A match on any layer counts as contact.
    for( int _1 = 0 ; _1 < _Tile.depth.collider ; _1++ )
    {
      int _tile_Id = mag.tile.tiles
      [
        (int)_tile_World.x,
        (int)_tile_World.y,
        _1
      ].id ;
      // Only water and lava types can report contact. Any other type falls through to false, and
      // the caller ends the bubble.
      if( eff.effects[Id].type == mag.physics._interact.liquid.type.water )
      {
        if( mag.tile.term.Interact__Water( _tile_Id ) )
        {
          return true ;
        }
      }
      else if( eff.effects[Id].type == mag.physics._interact.liquid.type.lava )
      {
        if( mag.tile.term.Interact__Lava( _tile_Id ) )
        {
          return true ;
        }
      }
    }
    return false ;
  }

    //============================================================

    //============================================================

  public void Liquid__Ripple
  (
    int Id
  )
  {
    // The ripple is drawn behind (effect_Back), unlike the splashes, and uses the same water/lava
    // tint rule.
    eff.Set__Offset__Position
    (
      Id
    ) ;
    eff.Set__Sprite_Name
    (
      Id,
      _liquid__Ripple.sprite_Name
    ) ;
    eff.Set__Sprite_Size
    (
      Id,
      _liquid__Ripple.sprite.size
    ) ;
    eff.Set__Sprite_Depth
    (
      Id,
      _Sprite.depth.effect_Back
    ) ;
    Set
    (
      ref eff.effects[Id]._sprite.step_Max,
      _liquid__Ripple.sprite.step_Max
    ) ;
    Set
    (
      ref eff.effects[Id]._sprite.time,
      _liquid__Ripple.sprite.interval
    ) ;
    if( eff.effects[Id].type == mag.physics._interact.liquid.type.water )
    {
      Set
      (
        ref eff.effects[Id]._sprite.color,
        _Palette.white
      ) ;
    }
    else if( eff.effects[Id].type == mag.physics._interact.liquid.type.lava )
    {
      Set
      (
        ref eff.effects[Id]._sprite.color,
        _Palette._orange.b._3
      ) ;
    }
  }

    //============================================================

    //============================================================

  public void Move_Smoke
  (
    int Id
  )
  {
    // Move smoke sets no alpha here, so it starts with whatever alpha the record already holds.
    eff.Set__Offset__Position
    (
      Id
    ) ;
    eff.Set__Sprite_Name
    (
      Id,
      _move_Smoke.sprite_Name
    ) ;
    eff.Set__Sprite_Size
    (
      Id,
      _move_Smoke.sprite.size
    ) ;
    eff.Set__Sprite_Depth
    (
      Id,
      _Sprite.depth.effect_Back
    ) ;
    Set
    (
      ref eff.effects[Id]._sprite.step_Max,
      _move_Smoke.sprite.step_Max
    ) ;
    Set
    (
      ref eff.effects[Id]._sprite.time,
      _move_Smoke.sprite.interval
    ) ;
  }

    //============================================================

  public void Move_Smoke__Update
  (
    int Id
  )
  {
    // Frames advance while step is at or below step_Max. Fading starts only once step has gone
    // past the last frame.
    if( eff.effects[Id]._sprite.step <= eff.effects[Id]._sprite.step_Max )
    {
      Term_Timer_Step
      (
        ref eff.effects[Id]._sprite.step,
        ref eff.effects[Id]._sprite.timer,
        eff.effects[Id]._sprite.time,
        true
      ) ;
    }
    else
    {
      if
      (
        Term_Timer_Alpha_Down
        (
          ref eff.effects[Id]._sprite.alpha,
          MyExtension.TiMe( _move_Smoke.sprite.alpha_Speed )
        )
      )
      {
        eff.End( Id ) ;
        return ;
      }
    }
  }

    //============================================================

  public void Move_Smoke__Refresh
  (
    int Id
  )
  {
    // The frame is refreshed only while step is in range, so the last frame stays on screen during
    // the fade. Alpha is applied on every call.
    if( eff.effects[Id]._sprite.step <= eff.effects[Id]._sprite.step_Max )
    {
      Sprite_Refresh
      (
        ref eff.effects[Id].sprite,
        eff.effects[Id].sprite_Name,
        eff.effects[Id]._sprite.step
      ) ;
    }
    Sprite_Alpha
    (
      ref eff.effects[Id].sprite,
      eff.effects[Id]._sprite.alpha
    ) ;
  }

    //============================================================

    //============================================================

  public void Brake_Smoke
  (
    int Id
  )
  {
    // Brake smoke sets position, offset, frames and its own starting alpha of 0.5.
    PosSet
    (
      eff.effects[Id].obj,
      _brake_Smoke.position
    ) ;
    Set
    (
      ref eff.effects[Id].offset,
      _brake_Smoke.offset
    ) ;
    eff.Set__Sprite_Name
    (
      Id,
      _brake_Smoke.sprite_Name
    ) ;
    eff.Set__Sprite_Size
    (
      Id,
      _brake_Smoke.sprite.size
    ) ;
    eff.Set__Sprite_Depth
    (
      Id,
      _Sprite.depth.effect_Front.front
    ) ;
    Set
    (
      ref eff.effects[Id]._sprite.step_Max,
      _brake_Smoke.sprite.step_Max
    ) ;
    Set
    (
      ref eff.effects[Id]._sprite.time,
      _brake_Smoke.sprite.interval
    ) ;
    Set
    (
      ref eff.effects[Id]._sprite.alpha,
      _brake_Smoke.alpha
    ) ;
  }

    //============================================================

  public void Brake_Smoke__Update
  (
    int Id
  )
  {
    if( eff.effects[Id]._sprite.step <= eff.effects[Id]._sprite.step_Max )
    {
      Term_Timer_Step
      (
        ref eff.effects[Id]._sprite.step,
        ref eff.effects[Id]._sprite.timer,
        eff.effects[Id]._sprite.time,
        true
      ) ;
    }
    else
    {
      // The fade rate is scaled by the starting alpha. 0.5 times 4 gives 2 per TiMe step, so the
      // 0.5 alpha is gone after a quarter step, as a full-alpha fade at 4 would be.
      if
      (
        Term_Timer_Alpha_Down
        (
          ref eff.effects[Id]._sprite.alpha,
          _brake_Smoke.alpha *
          MyExtension.TiMe( _brake_Smoke.alpha_Speed )
        )
      )
      {
        eff.End( Id ) ;
        return ;
      }
    }
  }

    //============================================================

  public void Brake_Smoke__Refresh
  (
    int Id
  )
  {
    if( eff.effects[Id]._sprite.step <= eff.effects[Id]._sprite.step_Max )
    {
      Sprite_Refresh
      (
        ref eff.effects[Id].sprite,
        eff.effects[Id].sprite_Name,
        eff.effects[Id]._sprite.step
      ) ;
    }
    // The stored color is rebuilt with the current alpha, so the fade shows without changing the
    // tint.
    Sprite_Color
    (
      ref eff.effects[Id].sprite,
      new UnityEngine.Color
      (
        eff.effects[Id]._sprite.color.r,
        eff.effects[Id]._sprite.color.g,
        eff.effects[Id]._sprite.color.b,
        eff.effects[Id]._sprite.alpha
      )
    ) ;
  }

    //============================================================

    //============================================================

  public void Press_Down__Hit
  (
    int Id
  )
  {
    // The hit flash is placed at a fixed local offset with alpha 0.75 and a two-frame animation.
    PosSet
    (
      eff.effects[Id].obj,
      _press_Down__Hit.position
    ) ;
    eff.effects[Id].offset = _press_Down__Hit.offset ;
    eff.Set__Sprite_Name
    (
      Id,
      _press_Down__Hit.sprite_Name
    ) ;
    eff.Set__Sprite_Size
    (
      Id,
      _press_Down__Hit.sprite.size
    ) ;
    eff.Set__Sprite_Depth
    (
      Id,
      _Sprite.depth.effect_Front.front
    ) ;
    Set
    (
      ref eff.effects[Id]._sprite.step_Max,
      _press_Down__Hit.sprite.step_Max
    ) ;
    Set
    (
      ref eff.effects[Id]._sprite.time,
      _press_Down__Hit.sprite.interval
    ) ;
    Set
    (
      ref eff.effects[Id]._sprite.alpha,
      _press_Down__Hit.alpha
    ) ;
  }

    //============================================================

    //============================================================

  public void Press_Down__Smoke
  (
    int Id
  )
  {
    PosSet
    (
      eff.effects[Id].obj,
      _press_Down__Smoke.position
    ) ;
    eff.effects[Id].offset = _press_Down__Smoke.offset ;
    // Set__Direction is applied to the record before the sprite is filled in.
    eff.Set__Direction( Id ) ;
    eff.Set__Sprite_Name
    (
      Id,
      _press_Down__Smoke.sprite_Name
    ) ;
    eff.Set__Sprite_Size
    (
      Id,
      _press_Down__Smoke.sprite.size
    ) ;
    eff.Set__Sprite_Depth
    (
      Id,
      _Sprite.depth.effect_Front.front
    ) ;
    Set
    (
      ref eff.effects[Id]._sprite.step_Max,
      _press_Down__Smoke.sprite.step_Max
    ) ;
    Set
    (
      ref eff.effects[Id]._sprite.time,
      _press_Down__Smoke.sprite.interval
    ) ;
    Set
    (
      ref eff.effects[Id]._sprite.alpha,
      _press_Down__Smoke.alpha
    ) ;
    // The color is applied once at setup with the starting alpha, so the first frame draws at full
    // strength before any Refresh.
    Sprite_Color
    (
      ref eff.effects[Id].sprite,
      new UnityEngine.Color
      (
        eff.effects[Id]._sprite.color.r,
        eff.effects[Id]._sprite.color.g,
        eff.effects[Id]._sprite.color.b,
        _press_Down__Smoke.alpha
      )
    ) ;
  }

    //============================================================

  public void Press_Down__Smoke__Update
  (
    int Id
  )
  {
    if( eff.effects[Id]._sprite.step <= eff.effects[Id]._sprite.step_Max )
    {
      Term_Timer_Step
      (
        ref eff.effects[Id]._sprite.step,
        ref eff.effects[Id]._sprite.timer,
        eff.effects[Id]._sprite.time,
        true
      ) ;
    }
    else
    {
      // The rate is alpha 1.0 times TiMe(2), so a full fade takes half a TiMe step.
      if
      (
        Term_Timer_Alpha_Down
        (
          ref eff.effects[Id]._sprite.alpha,
          _press_Down__Smoke.alpha *
          MyExtension.TiMe( _press_Down__Smoke.alpha_Speed )
        )
      )
      {
        eff.End( Id ) ;
        return ;
      }
    }
  }

    //============================================================

  public void Press_Down__Smoke__Refresh
  (
    int Id
  )
  {
    if( eff.effects[Id]._sprite.step <= eff.effects[Id]._sprite.step_Max )
    {
      Sprite_Refresh
      (
        ref eff.effects[Id].sprite,
        eff.effects[Id].sprite_Name,
        eff.effects[Id]._sprite.step
      ) ;
    }
    Sprite_Color
    (
      ref eff.effects[Id].sprite,
      new UnityEngine.Color
      (
        eff.effects[Id]._sprite.color.r,
        eff.effects[Id]._sprite.color.g,
        eff.effects[Id]._sprite.color.b,
        eff.effects[Id]._sprite.alpha
      )
    ) ;
  }

    //============================================================

    //============================================================

  public void Fart__Standard
  (
    int Id
  )
  {
    Fart__Common
    (
      Id
    ) ;
    // Runs the common setup first, then sets the only value that differs: two frames.
    Set
    (
      ref eff.effects[Id]._sprite.step_Max,
      _fart.sprite.step_Max.standard
    ) ;
  }

    //============================================================

  public void Fart__Charge
  (
    int Id
  )
  {
    Fart__Common
    (
      Id
    ) ;
    // Same as the standard version, but with three frames.
    Set
    (
      ref eff.effects[Id]._sprite.step_Max,
      _fart.sprite.step_Max.charge
    ) ;
  }

    //============================================================

  private void Fart__Common
  (
    int Id
  )
  {
    // The x offset is multiplied by direction: with direction 1 the puff sits at x = -7, and with
    // -1 at +7.
    float _position__x = _fart.position.x * eff.effects[Id].direction ;
    PosSet
    (
      eff.effects[Id].obj,
      new UnityEngine.Vector2
      (
        _position__x,
        _fart.position.y
      )
    ) ;
    eff.effects[Id].offset = eff._common.offset ;
    eff.Set__Direction( Id ) ;
    eff.Set__Sprite_Name
    (
      Id,
      _fart.sprite_Name
    ) ;
    eff.Set__Sprite_Size
    (
      Id,
      _fart.sprite.size
    ) ;
    eff.Set__Sprite_Depth
    (
      Id,
      _Sprite.depth.effect_Front.front
    ) ;
    Set
    (
      ref eff.effects[Id]._sprite.time,
      _fart.sprite.interval
    ) ;
  }

    //============================================================

  public void Fart__Update
  (
    int Id
  )
  {
    // Three phases. In phase 0 frames step until the sprite reaches step_Max, then step moves to
    // 1. Phase 1 holds for _fart.time until Term_Timer_Step moves step on. Phase 2 fades alpha and
    // ends the effect.
    if( eff.effects[Id].step == 0 )
    {
      if
      (
        Term_Timer_Step
        (
          ref eff.effects[Id]._sprite.step,
          ref eff.effects[Id]._sprite.timer,
          eff.effects[Id]._sprite.time,
          true
        )
      )
      {
        // Checked only when a frame advance is reported, using >= so that reaching the last frame
        // ends the animation.
        if( eff.effects[Id]._sprite.step >= eff.effects[Id]._sprite.step_Max )
        {
          eff.effects[Id].step++ ;
        }
      }
    }
    else if( eff.effects[Id].step == 1 )
    {
      Term_Timer_Step
      (
        ref eff.effects[Id].step,
        ref eff.effects[Id].timer,
        _fart.time,
        true
      ) ;
    }
    else if( eff.effects[Id].step == 2 )
    {
      if
      (
        Term_Timer_Alpha_Down
        (
          ref eff.effects[Id]._sprite.alpha,
          MyExtension.TiMe( _fart.alpha_Speed )
        )
      )
      {
        eff.End( Id ) ;
        return ;
      }
    }
  }

    //============================================================

  public bool Term__Fart
  (
    int Id
  )
  {
    // True when the Id is one of the two fart slots kept in eff._id.fart.
    if( Id == eff._id.fart.standard || Id == eff._id.fart.charge )
    {
      return true ;
    }
    return false ;
  }

    //============================================================

    //============================================================

  public void Lava
  (
    int Id
  )
  {
    // The lava particle rises at speed.y, waits its lifetime at alpha 0.75, and flickers its
    // color.
    eff.Set__Offset__Position
    (
      Id
    ) ;
    eff.Set__Sprite_Name
    (
      Id,
      _lava.sprite_Name
    ) ;
    eff.Set__Sprite_Size
    (
      Id,
      _lava.sprite.size
    ) ;
    eff.Set__Sprite_Depth
    (
      Id,
      _Sprite.depth.effect_Front.front
    ) ;
    Set
    (
      ref eff.effects[Id].speed.y,
      (float)_lava.speed.y
    ) ;
    eff.Set__Time( Id, _lava.time ) ;
    Set
    (
      ref eff.effects[Id]._sprite.alpha,
      _lava.alpha
    ) ;
    // The frame step restarts at 0, with step_Max 1 and a zeroed timer, giving a two-state loop
    // with a 0.1 period that drives the color flip, not sprite frames.
    eff.Set__Sprite_Step__Zero( Id ) ;
    One( ref eff.effects[Id]._sprite.step_Max ) ;
    Zero( ref eff.effects[Id]._sprite.timer ) ;
    Set
    (
      ref eff.effects[Id]._sprite.time,
      _lava.sprite._color.time
    ) ;
    Set
    (
      ref eff.effects[Id]._sprite.color,
      _Palette._orange.b._3
    ) ;
  }

    //============================================================

  public void Lava__Update
  (
    int Id
  )
  {
    // Moves first, then ends the particle if the tile at its check point is no longer lava.
    PosAddY
    (
      ref eff.effects[Id].position,
      MyExtension.TiMe( eff.effects[Id].speed.y )
    ) ;
    if( !Term__Lava__Update__Contact__Lava( Id ) )
    {
      eff.End( Id ) ;
      return ;
    }
    if( eff.effects[Id].step == 0 )
    {
      Term_Timer_Step
      (
        ref eff.effects[Id].step,
        ref eff.effects[Id].timer,
        eff.effects[Id].time,
        true
      ) ;
    }
    else
    {
      // The fade rate is 0.75 times TiMe(1), so the 0.75 alpha empties in one TiMe step.
      if
      (
        Term_Timer_Alpha_Down
        (
          ref eff.effects[Id]._sprite.alpha,
          _lava.alpha *
          MyExtension.TiMe( _lava.alpha_Speed )
        )
      )
      {
        eff.End( Id ) ;
        return ;
      }
    }
    // On each loop tick, step 0 gives orange and any other step gives yellow. The current alpha is
    // written into the color so fade and flicker stay in step.
    if
    (
      Term_Timer_Step_Loop
      (
        ref eff.effects[Id]._sprite.step,
        0,
        eff.effects[Id]._sprite.step_Max,
        ref eff.effects[Id]._sprite.timer,
        eff.effects[Id]._sprite.time,
        true
      )
    )
    {
      if( eff.effects[Id]._sprite.step == 0 )
      {
        Set
        (
          ref eff.effects[Id]._sprite.color,
          new UnityEngine.Color
          (
            _Palette._orange.b._3.r,
            _Palette._orange.b._3.g,
            _Palette._orange.b._3.b,
            eff.effects[Id]._sprite.alpha
          )
        ) ;
      }
      else
      {
        Set
        (
          ref eff.effects[Id]._sprite.color,
          new UnityEngine.Color
          (
            _Palette._yellow._3.r,
            _Palette._yellow._3.g,
            _Palette._yellow._3.b,
            eff.effects[Id]._sprite.alpha
          )
        ) ;
      }
    }
  }

    //============================================================

  private bool Term__Lava__Update__Contact__Lava
  (
    int Id
  )
  {
    // Same tile scan as the bubble contact test, but it always tests for lava, whatever the effect
    // type.
    UnityEngine.Vector2 _tile_World = mag.converter.Position__World__To__Tile_World( eff.effects[Id].position + _lava.position_Check ) ;
    for( int _1 = 0 ; _1 < _Tile.depth.collider ; _1++ )
    {
      int _tile_World__id = mag.tile.tiles
      [
        (int)_tile_World.x,
        (int)_tile_World.y,
        _1
      ].id ;
      if( mag.tile.term.Interact__Lava( _tile_World__id ) )
      {
        return true ;
      }
    }
    return false ;
  }

      //============================================================

      //============================================================

  public void Lava__Update__Refresh
  (
    int Id
  )
  {
    // Always frame 0, because the loop step only selects a color. The color and the stored angle
    // are pushed on every call.
    Sprite_Refresh
    (
      ref eff.effects[Id].sprite,
      eff.effects[Id].sprite_Name,
      0
    ) ;
    Sprite_Color
    (
      ref eff.effects[Id].sprite,
      new UnityEngine.Color
      (
        eff.effects[Id]._sprite.color.r,
        eff.effects[Id]._sprite.color.g,
        eff.effects[Id]._sprite.color.b,
        eff.effects[Id]._sprite.alpha
      )
    ) ;
    AngleSet( eff.effects[Id].obj, eff.effects[Id]._sprite.angle ) ;
  }

    //============================================================

    //============================================================
    //============================================================
    //============================================================
}
