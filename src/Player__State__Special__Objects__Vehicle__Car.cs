/*
 * Runs a player's ride in a car as a state machine. Start_ binds a car object to the player and
 * swaps in the car collider, root pose and idle engine sound; End__Idle or End__Moving hands the
 * car back at an offset position and restores the standard collider and sounds. While riding,
 * ply.state moves among idle (ground or air), brake, operate and jump states. Each has a Side
 * variant that also tracks forward or backward and a Standard variant that does not, and operate
 * and jump states come in Normal and Turbo forms. Each per-state Update method runs a chosen set
 * of the Update__ steps every frame: X and Y speed, state changes, body angle, shake, brake smoke
 * and horn release. The State__Car__ methods set the car's wheels, fire and shake interval from
 * the state, Sound switches the engine loop, and mag.multi.passage is sent rides, exits and horn
 * events.
 */
using UnityEngine;

public class Player__State__Special__Objects__Vehicle__Car : MyBehaviour
{
  /// <summary>
  /// References set from outside. ply carries the rider's physics body (phy), state id, root pose
  /// and car binding, and nearly every method reads or writes it. mag supplies tuning values,
  /// input, sound, effects and network passage.
  /// </summary>
  public Manager mag;
  public Player__Manager ply;
  public Player__Sprite sprite;
  public Player__State state;
  public Player__State__Special special;
  public Player__State__Special__Objects objects;
  public Player__State__Special__Objects__Vehicle vehicle;
  // Start.
  // -------------------------------------
  public void Start_(int Script_Id, int Object_Id)
  {
    // The whole setup runs only when Objects_Bind accepts the script and object ids for the
    // current ride id; if it refuses, nothing changes.
    if (ply.Objects_Bind(Script_Id, Object_Id, ply.states._ride.id) == true)
    {
      // Caches the bound car script. Calls into the car elsewhere are guarded by a check on this
      // reference, and End sets it back to null.
      ply.objects.car   = ply.objects.cls.car;
      ply.Objects_Bind_Position(mag.character.state.special.objects._car.objects.position.sprite);
      // Uses the ids that Objects_Bind just stored in ply.objects, so it has to come after the
      // bind.
      mag.objects.Ride(ply.objects.script_Id, ply.objects.object_Id);
      // Sprite Depth - Objects.
      ply.objects.car.Sprite_Depth_Ride(ply._sprite.depth_Id);
      // multi.
      mag.multi.passage.Objects_Ride(
        ply.objects.script_Id,
        ply.objects.object_Id,
        ply.objects.parent_Id
      );
      // Bumped only after a successful bind, so the next Objects_Bind call is given a different
      // ride id.
      ply.states._ride.id ++;
      // UI Enable - -
      special.UI_Enable(false);
      // player pos Y offset
      ply.Position_Y_offset(mag.character.state.special.objects._car.position_Y_Offset);
      // player collider
      mag.physics.Collider_Set(
        ref ply.phy,
                mag.character.collider.car.pivot,
        mag.character.collider.car.size.width,
        mag.character.collider.car.size.height,
        0
      );
      // position Y
      mag.physics.Position_Bottom_Offset(ref ply.phy);
      // state
      Side__Idle__Ground();
      // Side__Idle__Ground first sets the state and, through State__Car__Idle, the normal shake
      // interval. Start__Root then poses the body and resets the shake step and timer, so the
      // shake loop starts at step 1 with that interval.
      Start__Root();
      // Effect.
      mag.character.effect.State__New__and__Time(
        ref ply._effects,
        mag.character.state.standard.ground._brake.effect.time_Interval
      );
      // Sound.
      Start__Sound();
    }
  }
  /// <summary>
  /// Sets the starting body pose from the ground under the car. Flat ground gives a zero root
  /// offset and angle. A slope gives the car's Y offset plus the maximum body angle: positive going
  /// up, its opposite going down. The angle limits are read from the _bicycle settings. Shake is
  /// restarted last.
  /// </summary>
  private void Start__Root()
  {
    if (mag.physics.Term_Contact_Slope(ply.phy) == false)
    {
      ply.Root_Position_Angle(0f, 0f);
    }
    else
    {
      ply.Root_Position_Y(
        mag.character.state.special.objects._car.sprite.body.position_Y_Offset
      );
      if (objects.Term__Angle__Slope_Up() == true)
      {
        ply.Root_Angle(mag.character.state.special.objects._bicycle.sprite.body.angle.max);
      }
      else if (objects.Term__Angle__Slope_Down() == true)
      {
        ply.Root_Angle(MyExtension.Opposite(
          mag.character.state.special.objects._bicycle.sprite.body.angle.max));
      }
    }
    Shake__Start();
  }
  /// <summary>
  /// Plays the one-shot start sound, then records idle as the current engine sound before starting
  /// the idle loop, so later Sound(idle) calls see no change and do not restart it.
  /// </summary>
  private void Start__Sound()
  {
    // Car Start Sound.
    ply.sound.Play_Send(_Sound._id.se.car.start);
    // Car Idle Sound.
    MyBehaviour.Set(
      ref ply.states._car.sound,
      mag.character.state.special.objects._car.sound.idle
    );
    mag.sound.Car__Idle();
  }
  // End.
  // -------------------------------------
  private void End()
  {
    // Shared teardown for both exit paths. Callers must finish every call on ply.objects.car
    // before this point, since the reference is cleared here. It then restores the standard
    // collider and root, stops every car loop and the horn, and plays the end sound.
    ply.Objects_Clear();
    if (ply.objects.car != null)
    {
      ply.objects.car = null;
    }
    // UI Enable - +
    state.special.UI_Enable(true);
    mag.physics.Collider_Set(
      ref ply.phy,
      mag.character.collider.standard.pivot,
      mag.character.collider.standard.size.width,
      mag.character.collider.standard.size.height,
      0
    );
    // root.
    ply.Root_Zero();
    // Sound.
    mag.sound.Car__Idle__Stop();
    mag.sound.Car__Normal__Stop();
    mag.sound.Car__Turbo__Stop();
    mag.sound.Car__Horn__Stop(_Sound._id.se.car.horn.self);
    // Car End.
    ply.sound.Play_Send(_Sound._id.se.car.end);
  }
  /// <summary>
  /// Leaving a stopped car. When a car is bound, it is unbound and placed at the rider's world
  /// position plus the _out offset, facing the rider's direction, and the passage is told the same.
  /// Example: a rider at (10, 2) with _out (0.5, -1) leaves the car at (10.5, 1). End runs whether
  /// or not a car was bound.
  /// </summary>
  public void End__Idle()
  {
    // Unity's object truth test; when it fails, only End runs.
    if (ply.objects.cls)
    {
      // Bind Object.
      ply.Objects_Unbind();
      // Idle.
      Vector2 car_Position = ply.phy.position.world +
        mag.character.state.special.objects._car.objects.position._out;
      ply.objects.car.State_Ride_Out_Idle(
        car_Position,
        ply.phy.direction
      );
      mag.multi.passage.Objects_Ride_Out_Idle(
        ply.objects.script_Id,
        ply.objects.parent_Id,
        car_Position,
        ply.phy.direction
      );
    }
    End();
  }
  /// <summary>
  /// Same as End__Idle, except the car is released with the rider's current X and Y speed so it
  /// keeps moving, and the passage gets those speeds too.
  /// </summary>
  public void End__Moving()
  {
    if (ply.objects.cls)
    {
      // Bind Object.
      ply.Objects_Unbind();
      // Moving.
      Vector2 car_Position = ply.phy.position.world +
        mag.character.state.special.objects._car.objects.position._out;
      ply.objects.car.State_Ride_Out_Move(
        car_Position,
        ply.phy.direction,
        ply.phy.speed.x,
        ply.phy.speed.y
      );
      mag.multi.passage.Objects_Ride_Out_Move(
        ply.objects.script_Id,
        ply.objects.parent_Id,
        car_Position,
        ply.phy.direction,
        ply.phy.speed.x,
        ply.phy.speed.y
      );
    }
    End();
  }
  // Ground.
  // -----------------------------------
  public void Ground()
  {
    // Sets the body pose for the ground under the rider. On a slope it matches Start__Root's slope
    // pose. On flat ground the root drops to Y 0, and only in a jump state is the angle set to
    // half the maximum; otherwise the angle is left for Update__Angle to ease back.
    if (mag.physics.Term_Contact_Slope(ply.phy) == true)
    {
      ply.Root_Position_Y(
        mag.character.state.special.objects._car.sprite.body.position_Y_Offset
      );
      if (objects.Term__Angle__Slope_Up() == true)
      {
        ply.Root_Angle(mag.character.state.special.objects._bicycle.sprite.body.angle.max);
      }
      else if (objects.Term__Angle__Slope_Down() == true)
      {
        ply.Root_Angle(MyExtension.Opposite(
          mag.character.state.special.objects._bicycle.sprite.body.angle.max));
      }
    }
    else
    {
      ply.Root_Position_Y(0f);
      if (mag.character.state.term.special.Car__Jump(ply.state) == true)
      {
        ply.Root_Angle(MyExtension.Half(
          mag.character.state.special.objects._bicycle.sprite.body.angle.max));
      }
    }
  }
  // Sound.
  // -----------------------------------
  private void Sound(int Sound)
  {
    // Switches the engine loop only when the requested sound differs from the stored one, so
    // repeated calls with the same value do not restart a playing loop. Each branch starts one
    // loop and stops the other two. Example: going from normal to turbo stops idle and normal and
    // starts turbo. A value that matches none of the three is stored but changes no loop.
    if (ply.states._car.sound != Sound)
    {
      MyBehaviour.Set(ref ply.states._car.sound, Sound);
      if (ply.states._car.sound == mag.character.state.special.objects._car.sound.idle)
      {
        mag.sound.Car__Idle();
        mag.sound.Car__Normal__Stop();
        mag.sound.Car__Turbo__Stop();
      }
      else if (ply.states._car.sound == mag.character.state.special.objects._car.sound.normal)
      {
        mag.sound.Car__Idle__Stop();
        mag.sound.Car__Normal();
        mag.sound.Car__Turbo__Stop();
      }
      else if (ply.states._car.sound == mag.character.state.special.objects._car.sound.turbo)
      {
        mag.sound.Car__Idle__Stop();
        mag.sound.Car__Normal__Stop();
        mag.sound.Car__Turbo();
      }
    }
  }
  /// <summary>
  /// Starts the horn on the car object if one is bound, plays the rider's horn sound and tells the
  /// passage. Update__Sound stops the horn once the up input is released.
  /// </summary>
  public void Sound__Horn()
  { // Car Horn.
    if (ply.objects.car != null)
    {
      ply.objects.car.Horn();
    }
    mag.sound.Car__Horn(_Sound._id.se.car.horn.self);
    mag.multi.passage.Car_Horn_Play();
  }
  // Update.
  // -----------------------------------
  // - 1. Standard.
  private void Update__Standard()
  {
    // Order matters here. X speed is settled first, so the slope climb in Update__Speed_Y uses
    // this frame's X speed, and Update__State reads the new speed for its turn and stop checks.
    Update__Speed_X();
    Update__Speed_Y();
    Update__State();
    Update__Speed_Line();
  }
  /// <summary>
  /// Computes X speed each frame. Border bounce is handled first, then acceleration in Normal or
  /// Turbo, or deceleration in Brake. The result is always handed to Speed_Add_X.
  /// </summary>
  private void Update__Speed_X()
  {
    // Border_Bounce.
    if (mag.physics.Term_Border_Bounce_Horizontal(ply.phy) == true)
    {
      // A bounce reverses speed scaled by bounce_Ratio, but only when the car was grounded this
      // frame and the last and is not on a slope. Otherwise hitting the border just stops X
      // motion. Example: speed 6 with ratio 0.5 becomes -3.
      if (
           ply.phy.contact.bottom_Prev == true &&
           ply.phy.contact.bottom == true &&
           mag.physics.Term_Contact_Slope(ply.phy) == false
         )
      {
        MyBehaviour.Set(
          ref ply.phy.speed.x,
          MyExtension.Opposite(
            ply.phy.speed.x * mag.character.state.special.objects._car.speed.x.bounce_Ratio
          )
        );
      }
      else
      {
        MyBehaviour.Zero(ref ply.phy.speed.x);
      }
    }
    if (mag.character.state.term.special.Car__Normal(ply.state) == true ||
        mag.character.state.term.special.Car__Turbo (ply.state) == true)
    {
      // In Normal the car accelerates only while a horizontal direction is held. In Turbo it
      // accelerates even without input, along the facing direction.
      if (mag.character.state.term.special.Car__Turbo(ply.state) == true ||
          mag.input.direction.horizontal != mag.input.directions._null)
      {
        // Normal.
        float normal_Max = mag.character.state.special.objects._car.speed.x.max;
        // Turbo.
        float turbo_Max  = mag.character.state.special.objects._car.speed.x.max *
          mag.character.state.special.objects._car.speed.x.turbo_Ratio;
        // Determine Max.
        float speed_Max  = normal_Max;
        if (mag.character.state.term.special.Car__Turbo(ply.state) == true)
        {
          MyBehaviour.Set(ref speed_Max, turbo_Max);
        }
        // The state's cap decides whether to accelerate at all. The bounds passed to
        // Check_Target_Inside below are ±turbo_Max in both states.
        if (Mathf.Abs(ply.phy.speed.x) < speed_Max)
        {
          // Direction.
          int      direction = ply.phy.direction;
          float direction_Ratio = 1f;
          // Input against the facing direction pushes that way, scaled by opposite_Ratio, and the
          // ratio is halved while airborne. Example: max 8 with opposite_Ratio 0.5 in the air
          // gives TiMe(8) times the input direction times 0.25.
          if (mag.input.direction.horizontal != mag.input.directions._null &&
              mag.input.direction.horizontal != ply.phy.direction)
          {
            MyBehaviour.Set(ref direction, mag.input.direction.horizontal);
            MyBehaviour.Set(
              ref direction_Ratio,
              mag.character.state.special.objects._car.speed.x.opposite_Ratio
            );
          }
          if (ply.phy.contact.bottom == false)
          {
            MyBehaviour.Set(ref direction_Ratio, MyExtension.Half(direction_Ratio));
          }
          // Calcurate.
          float   speed_X = ply.phy.speed.x + MyExtension.TiMe(
            mag.character.state.special.objects._car.speed.x.max) *
            direction * direction_Ratio
          ;
          // Check Target.
          MyBehaviour.Check_Target_Inside(
            ref ply.phy.speed.x,
            speed_X,
            MyExtension.Opposite(turbo_Max),
            turbo_Max
          );
        }
      }
    }
    // Brake.
    else if (mag.character.state.term.special.Car__Brake(ply.state) == true)
    {
      // Brake slows the car only on the ground. Speed moves against its own sign by
      // TiMe(decelerate), with 0 as the target. Update__State leaves Brake only when speed.x is
      // exactly 0f, so reaching 0 here is what ends braking.
      if (
           ply.phy.contact.bottom == true &&
           ply.phy.speed.x != 0f
         )
      {
        // Horizontal Direction.
        int   speed_Direction = mag.physics.Speed_To_Direction(
          ply.phy.speed.x,
          ply.phy.direction
        );
        // Calcurate.
        float   speed_X = ply.phy.speed.x -
          MyExtension.TiMe(mag.character.state.special.objects._car.speed.x.decelerate) *
          speed_Direction;
        // Check Target.
        MyBehaviour.Check_Target_Across(
          ref ply.phy.speed.x,
          speed_X,
          0f
        );
      }
    }
    // Add.
    ply.Speed_Add_X();
  }
  /// <summary>
  /// On a slope, climbing (world Y above the previous physics Y) sets Y speed to |X speed| times
  /// x_To_Y_Rate; for example X 4 at rate 0.5 gives 2. Descending pins Y speed to the fall speed
  /// unless a jump starts this frame.
  /// </summary>
  private void Update__Speed_Y()
  {
    // Slope.
    if (mag.physics.Term_Contact_Slope(ply.phy) == true)
    {
      if (ply.prev.position.physics.y < ply.phy.position.world.y)
      {
        MyBehaviour.Set(
          ref ply.phy.speed.y,
          Mathf.Abs(ply.phy.speed.x) *
          mag.character.state.special.objects._car.speed.x_To_Y_Rate
        );
      }
      else
      {
        if (mag.input.jump.start == false)
        {
          MyBehaviour.Set(ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.fall);
        }
      }
    }
    // Gravity and Speed_Add_Y run while airborne or off a slope. On a grounded slope, Y is added
    // only on the frame a jump starts.
    if (
         ply.phy.contact.bottom == false ||
         mag.physics.Term_Contact_Slope(ply.phy) == false
       )
    {
      // Speed Y.
      if (ply.phy.speed.y > mag.character.speed.y.fall_limit)
      {
        // Gravity applies only while Y speed is above fall_limit, which is also the bound passed
        // to Check_Target_Bigger. Rising in a jump state uses full gravity; falling, or any
        // non-jump state, uses gravity scaled by decelerate_Rate.
        float speed_Y = 0f;
        // Gravity.
        if (
             mag.character.state.term.special.Car__Jump(ply.state) == true &&
             ply.phy.speed.y >= 0f
           )
        {
          MyBehaviour.Set(
            ref speed_Y,
            ply.phy.speed.y - MyExtension.TiMe(mag.character.speed.y.gravity)
          );
        }
        else
        {
          MyBehaviour.Set(
            ref speed_Y,
            ply.phy.speed.y - MyExtension.TiMe(mag.character.speed.y.gravity) *
            mag.character.state.special.objects._car.speed.y.decelerate_Rate
          );
        }
        MyBehaviour.Check_Target_Bigger(
          ref ply.phy.speed.y,
          speed_Y,
          mag.character.speed.y.fall_limit
        );
      }
      // Add.
      ply.Speed_Add_Y();
    }
    // Slope.
    else if (mag.input.jump.start == true)
    {
      // Add.
      ply.Speed_Add_Y();
    }
  }
  /// <summary>
  /// Handles turning first, then Normal, Turbo and Brake changes. Pressing against the facing
  /// direction turns the car through vehicle. A Side state then drops to Standard if |speed| is at
  /// most turn, or flips from forward to backward if faster. Pressing along the facing direction
  /// lifts Standard to Side once speed passes turn that way, or turns a Side backward state into
  /// forward.
  /// </summary>
  private void Update__State()
  {
    // Change Direction.
    if (ply.phy.direction == MyBehaviour.right)
    {
      // Left.
      if (mag.input.direction.horizontal == mag.input.directions.left)
      {
        vehicle.Update__State__Change_Direction_To__Left();
        if (mag.character.state.term.special.Car__Side(ply.state) == true)
        {
          // Turn.
          if (Mathf.Abs(ply.phy.speed.x) <= mag.character.state.special.objects._car.speed.x.turn)
          {
            State__Standard();
          }
          // Backward.
          else if (mag.character.state.term.special.Car__Side__Forward(ply.state) == true)
          {
            State__Backward();
          }
        }
      }
      // Right.
      else if (mag.input.direction.horizontal == mag.input.directions.right)
      {
        if (mag.character.state.term.special.Car__Standard(ply.state) == true)
        {
          // Side.
          if (ply.phy.speed.x > mag.character.state.special.objects._car.speed.x.turn)
          {
            State__Side();
          }
        }
        else if (mag.character.state.term.special.Car__Side__Backward(ply.state) == true)
        {
          // Forward.
          State__Forward();
        }
      }
    }
    // Left.
    else
    {
      // Right.
      if (mag.input.direction.horizontal == mag.input.directions.right)
      {
        vehicle.Update__State__Change_Direction_To__Right();
        if (mag.character.state.term.special.Car__Side(ply.state) == true)
        {
          // Turn.
          if (Mathf.Abs(ply.phy.speed.x) <= mag.character.state.special.objects._car.speed.x.turn)
          {
            State__Standard();
          }
          // Backward.
          else if (mag.character.state.term.special.Car__Side__Forward(ply.state) == true)
          {
            State__Backward();
          }
        }
      }
      // Left.
      else if (mag.input.direction.horizontal == mag.input.directions.left)
      {
        // Mirror of the right-facing case, so the speed test uses the negated threshold: with turn
        // 2, speed.x must be below -2.
        if (mag.character.state.term.special.Car__Standard(ply.state) == true)
        {
          // Side.
          if (ply.phy.speed.x < MyExtension.Opposite(
            mag.character.state.special.objects._car.speed.x.turn))
          {
            State__Side();
          }
        }
        else if (mag.character.state.term.special.Car__Side__Backward(ply.state) == true)
        {
          // Forward.
          State__Forward();
        }
      }
    }
    // Normal.
    if (mag.character.state.term.special.Car__Normal(ply.state) == true)
    {
      // Turbo.
      if (
           mag.input._up.keep == false &&
           mag.input.action.keep == true
         )
      {
        // Turbo engages while action is held and up is not.
        State__Turbo();
        return;
      }
      // Brake.
      else if (
                mag.input.direction.horizontal == mag.input.directions._null &&
                ply.phy.contact.bottom && mag.input.jump.start == false
              )
      {
        // Brake engages with no horizontal input while grounded and not starting a jump.
        Brake();
        return;
      }
    }
    // Turbo.
    else if (mag.character.state.term.special.Car__Turbo(ply.state) == true)
    {
      // Normal.
      if (mag.input.action.keep == false)
      {
        // Turbo falls back to Normal as soon as action is released, keeping the operate or jump
        // form and the direction.
        State__Normal();
        return;
      }
    }
    // Brake.
    else if (mag.character.state.term.special.Car__Brake(ply.state) == true)
    {
      if (ply.phy.speed.x == 0f)
      {
        // Idle__Ground also zeroes speed and switches the engine sound to idle.
        Idle__Ground();
        return;
      }
    }
  }
  /// <summary>
  /// In Turbo, spawns a horizontal car speed-line effect pointing opposite the facing direction
  /// whenever the effect manager allows a new one. State__Turbo starts that spawning.
  /// </summary>
  private void Update__Speed_Line()
  {
    if (mag.character.state.term.special.Car__Turbo(ply.state) == true)
    {
      if (mag.effect._movement.Term__Speed_Line__Instantiate() == true)
      {
        mag.effect.Set__Type(
          mag.effect._id.speed_Line.horizontal,
          Vector2.zero,
          mag.effect._movement._speed_Line.type.horizontal.car,
          MyExtension.Opposite(ply.phy.direction)
        );
      }
    }
  }
  /// <summary>
  /// Eases the body toward the pose for the current ground by TiMe(angle.max times speed) each
  /// frame. On flat ground the angle eases to 0 and the root Y returns to 0, gradually when a slope
  /// climb has just ended. On a slope the root takes the car's Y offset and the angle eases toward
  /// ±max. In the air the root Y rises toward 0 and only a positive angle is eased down.
  /// </summary>
  private void Update__Angle()
  {
    if (ply.phy.contact.bottom == true)
    {
      // Flat.
      if (mag.physics.Term_Contact_Slope(ply.phy) == false)
      {
        if (ply.phy.slope.up_End == true)
        {
          Update__Position_Y__Ground();
        }
        else
        {
          ply.Root_Position_Y(0f);
        }
        // The step moves against the angle's sign, and 0 is the target passed to
        // Check_Target_Across.
        if (ply.phy.root.angle != 0f)
        {
          float angle = 0f;
          if (ply.phy.root.angle > 0f)
          {
            MyBehaviour.Set(
              ref angle,
              ply.phy.root.angle - MyExtension.TiMe(
                mag.character.state.special.objects._bicycle.sprite.body.angle.max *
                mag.character.state.special.objects._bicycle.sprite.body.speed
              )
            );
          }
          else if (ply.phy.root.angle < 0f)
          {
            MyBehaviour.Set(
              ref angle,
              ply.phy.root.angle + MyExtension.TiMe(
                mag.character.state.special.objects._bicycle.sprite.body.angle.max *
                mag.character.state.special.objects._bicycle.sprite.body.speed
              )
            );
          }
          MyBehaviour.Check_Target_Across(
            ref ply.phy.root.angle,
            angle,
            0f
          );
          ply.Root_Angle(ply.phy.root.angle);
        }
      }
      // Slope.
      else
      {
        ply.Root_Position_Y(
          mag.character.state.special.objects._car.sprite.body.position_Y_Offset
        );
        // Up.
        if (objects.Term__Angle__Slope_Up() == true)
        {
          // Eases only while the angle is below max, with max as the target given to
          // Check_Target_Smaller. Example: angle 18, max 20 and a step of 3 give 21 before that
          // check.
          if (ply.phy.root.angle < mag.character.state.special.objects._bicycle.sprite.body.angle.max)
          {
            float angle = ply.phy.root.angle + MyExtension.TiMe(
              mag.character.state.special.objects._bicycle.sprite.body.angle.max *
              mag.character.state.special.objects._bicycle.sprite.body.speed
            );
            MyBehaviour.Check_Target_Smaller(
              ref ply.phy.root.angle,
              angle,
              mag.character.state.special.objects._bicycle.sprite.body.angle.max
            );
            ply.Root_Angle(ply.phy.root.angle);
          }
        }
        // Down.
        else if (objects.Term__Angle__Slope_Down() == true)
        {
          // Mirror for downhill: eases toward the negated max, with that as the target for
          // Check_Target_Bigger.
          if (ply.phy.root.angle > MyExtension.Opposite(
            mag.character.state.special.objects._bicycle.sprite.body.angle.max))
          {
            float angle = ply.phy.root.angle - MyExtension.TiMe(
              mag.character.state.special.objects._bicycle.sprite.body.angle.max *
              mag.character.state.special.objects._bicycle.sprite.body.speed
            );
            MyBehaviour.Check_Target_Bigger(
              ref ply.phy.root.angle,
              angle,
              MyExtension.Opposite(mag.character.state.special.objects._bicycle.sprite.body.angle.max)
            );
            ply.Root_Angle(ply.phy.root.angle);
          }
        }
      }
    }
    // Air.
    else
    {
      // In the air a positive angle is lowered toward 0 at speed times speed_Ratio_Air; a negative
      // angle is left as it is.
      Update__Position_Y__Ground();
      if (ply.phy.root.angle > 0f)
      {
        float angle = 0f;
        if (ply.phy.contact.bottom == true)
        {
          MyBehaviour.Set(
            ref angle,
            mag.character.state.special.objects._bicycle.sprite.body.speed
          );
        }
        else
        {
          MyBehaviour.Set(
            ref angle,
            mag.character.state.special.objects._bicycle.sprite.body.speed *
            mag.character.state.special.objects._bicycle.sprite.body.speed_Ratio_Air
          );
        }
        float root_Angle = ply.phy.root.angle - MyExtension.TiMe(
          mag.character.state.special.objects._bicycle.sprite.body.angle.max * angle);
        MyBehaviour.Check_Target_Bigger(
          ref ply.phy.root.angle,
          root_Angle,
          0f
        );
        ply.Root_Angle(ply.phy.root.angle);
      }
    }
  }
  /// <summary>
  /// Raises a negative root Y toward 0 by TiMe(|position_Y_Offset| times the body speed), with 0 as
  /// the target. Example: |offset| 0.3 and speed 2 give a step of TiMe(0.6).
  /// </summary>
  private void Update__Position_Y__Ground()
  {
    // Flat.
    if (ply.phy.root.position_Y < 0f)
    {
      float root_Position_Y = ply.phy.root.position_Y + MyExtension.TiMe(
        Mathf.Abs(
          mag.character.state.special.objects._car.sprite.body.position_Y_Offset) *
          mag.character.state.special.objects._bicycle.sprite.body.speed
      );
      MyBehaviour.Check_Target_Smaller(
        ref ply.phy.root.position_Y,
        root_Position_Y,
        0f
      );
      ply.Root_Position_Y(ply.phy.root.position_Y);
    }
  }
  /// <summary>
  /// Lowers a root Y that sits above the car's Y offset toward that offset, at the same rate as
  /// Update__Position_Y__Ground.
  /// </summary>
  private void Update__Position_Y__Slope()
  {
    // Slope.
    if (ply.phy.root.position_Y > mag.character.state.special.objects._car.sprite.body.position_Y_Offset)
    {
      float root_Position_Y = ply.phy.root.position_Y - MyExtension.TiMe(
        Mathf.Abs(
          mag.character.state.special.objects._car.sprite.body.position_Y_Offset) *
          mag.character.state.special.objects._bicycle.sprite.body.speed
      );
      MyBehaviour.Check_Target_Bigger(
        ref ply.phy.root.position_Y,
        root_Position_Y,
        mag.character.state.special.objects._car.sprite.body.position_Y_Offset
      );
      ply.Root_Position_Y(ply.phy.root.position_Y);
    }
  }
  /// <summary>
  /// Resets the shake loop to step 1 with a cleared timer and applies step 1 at once, so the pose
  /// starts unshaken.
  /// </summary>
  private void Shake__Start()
  {
    MyBehaviour.One(ref ply.states._car.step);
    MyBehaviour.Zero(ref ply.states._car.timer);
    Shake__Refresh();
  }
  /// <summary>
  /// Stores the interval that Update__Shake passes on. The State__Car__ methods set it: the normal
  /// interval for idle and normal, the turbo interval for turbo.
  /// </summary>
  private void Shake__Time(float Time_)
  {
    MyBehaviour.Set(ref ply.states._car.time, Time_);
  }
  /// <summary>
  /// Passes the step range 1 to step_Max, the timer and the stored interval to
  /// Term_Timer_Step_Loop, and refreshes the pose only when it returns true.
  /// </summary>
  private void Update__Shake()
  {
    if (MyBehaviour.Term_Timer_Step_Loop(
      ref ply.states._car.step,
      1,
      mag.character.state.special.objects._car.sprite.shake.step_Max,
      ref ply.states._car.timer,
      ply.states._car.time,
      true) == true)
    {
      Shake__Refresh();
    }
  }
  /// <summary>
  /// Step 1 is the rest pose, with the rider root offset and the car body pivot both at zero. Every
  /// other step moves both by the same shake offset, so rider and car bob together. With step_Max 2
  /// the body alternates between the two poses.
  /// </summary>
  private void Shake__Refresh()
  {
    // Step 01.
    if (ply.states._car.step == 1)
    {
      ply.Root_Offset_Zero();
      if (ply.objects.car)
      {
        MyBehaviour.PosSet(ply.objects.car.body_Pivot, Vector2.zero);
      }
    }
    // Step 02.
    else
    {
      ply.Root_Offset(mag.character.state.special.objects._car.sprite.shake.position_Offset);
      if (ply.objects.car)
      {
        MyBehaviour.PosSet(
          ply.objects.car.body_Pivot,
          mag.character.state.special.objects._car.sprite.shake.position_Offset
        );
      }
    }
  }
  /// <summary>
  /// Spawns brake smoke only while grounded, out of liquid, at or above the brake effect speed
  /// limit, and when the effect timer created in Start_ allows it. On slopes the smoke Y adds root
  /// Y times a slope-specific ratio to the base offset; for example base 0.2, root -0.4 and ratio
  /// 0.5 give 0. Flat ground uses the base offset as it is.
  /// </summary>
  private void Update__Effect__Brake()
  {
    if (ply.phy.contact.bottom == true &&
        mag.physics.Term_Contact_Liquid(ply.phy) == false &&
        Mathf.Abs(ply.phy.speed.x) >= mag.character.state.standard.ground._brake.effect.speed_Limit &&
        mag.character.effect.Term__State__Timer(ref ply._effects, 0) == true
        )
    {
      Vector2 effect_Position = Vector2.zero;
      // Up.
      if (mag.physics.Term_Contact_Slope_Up(ply.phy) == true)
      {
        float   position_Y = mag.character.state.special.objects._car.effect.position_Offset.y +
          ply.phy.root.position_Y *
          mag.character.state.special.objects._car.effect.position_Y_Ratio.slope_Up;
        MyBehaviour.Set(
          ref effect_Position,
          new Vector2(
            mag.character.state.special.objects._car.effect.position_Offset.x,
            position_Y
          )
        );
      }
      // Down.
      else if (mag.physics.Term_Contact_Slope_Down(ply.phy) == true)
      {
        float   position_Y = mag.character.state.special.objects._car.effect.position_Offset.y +
          ply.phy.root.position_Y *
          mag.character.state.special.objects._car.effect.position_Y_Ratio.slope_Down;
        MyBehaviour.Set(
          ref effect_Position,
          new Vector2(
            mag.character.state.special.objects._car.effect.position_Offset.x,
            position_Y
          )
        );
      }
      // Flat.
      else
      {
        MyBehaviour.Set(
          ref effect_Position,
          mag.character.state.special.objects._car.effect.position_Offset
        );
      }
      // Effect.
      Vector2 position = mag.physics.Position_Offset(
        ply.phy,
        effect_Position,
        1,
        1
      );
      // Position_Offset turned the offset into the spawn point from the rider's physics, and the
      // smoke faces the rider's direction.
      mag.effect._Set(
        mag.effect._id.brake_Smoke,
        position,
        ply.phy.direction
      );
    }
  }
  /// <summary>
  /// The horn lasts only while up is held. When the horn's first audio source is playing and up is
  /// released, the car's horn object is ended, the sound stopped and the passage told. The Count
  /// check keeps the index 0 access valid when no source exists.
  /// </summary>
  private void Update__Sound()
  {
    if (_Sound._audio[_Sound._id.se.car.horn.self].audios.Count > 0 &&
        _Sound._audio[_Sound._id.se.car.horn.self].audios[0].audio_Source.isPlaying == true &&
        mag.input._up.keep == false)
    {
      // Car Horn Destroy.
      if (ply.objects.car != null)
      {
        ply.objects.car.Horn_End();
      }
      // Car Horn Stop.
      mag.sound.Car__Horn__Stop(_Sound._id.se.car.horn.self);
      mag.multi.passage.Car_Horn_Stop();
    }
  }
  // State - Side.
  // -----------------------------------
  private void State__Side()
  {
    // Maps each Standard state to its Side twin, with operate and jump Normal or Turbo going to
    // the forward form. Only the state id changes here, so animation and engine sound stay as they
    // were. The car sprite is then set to its side frame and depth.
    if (ply.state == mag.character.state._id.car.standard.idle.ground)
    {
      Side__Idle__Ground();
    }
    else if (ply.state == mag.character.state._id.car.standard.idle.air)
    {
      Side__Idle__Air();
    }
    else if (ply.state == mag.character.state._id.car.standard.brake)
    {
      Side__Brake();
    }
    else if (ply.state == mag.character.state._id.car.standard.operate.normal)
    {
      Side__Operate__Forward__Normal();
    }
    else if (ply.state == mag.character.state._id.car.standard.operate.turbo)
    {
      Side__Operate__Forward__Turbo();
    }
    else if (ply.state == mag.character.state._id.car.standard.jump.idle)
    {
      Side__Jump__Idle();
    }
    else if (ply.state == mag.character.state._id.car.standard.jump.normal)
    {
      Side__Jump__Forward__Normal();
    }
    else if (ply.state == mag.character.state._id.car.standard.jump.turbo)
    {
      Side__Jump__Forward__Turbo();
    }
    if (ply.objects.car)
    {
      ply.objects.car.Sprite_Direction(ply.objects.car.__sprite._direction.side);
      // Sprite Depth - Objects.
      ply.objects.car.Sprite_Depth_Ride(ply._sprite.depth_Id);
    }
  }
  /// <summary>
  /// Inverse of State__Side. Side forward and backward states both collapse into one Standard
  /// state, which keeps only Normal or Turbo.
  /// </summary>
  private void State__Standard()
  {
    if (ply.state == mag.character.state._id.car.side.idle.ground)
    {
      Standard__Idle__Ground();
    }
    else if (ply.state == mag.character.state._id.car.side.idle.air)
    {
      Standard__Idle__Air();
    }
    else if (ply.state == mag.character.state._id.car.side.brake)
    {
      Standard__Brake();
    }
    else if (mag.character.state.term.special.Car__Side__Operate__Normal(ply.state) == true)
    {
      Standard__Operate__Normal();
    }
    else if (mag.character.state.term.special.Car__Side__Operate__Turbo(ply.state) == true)
    {
      Standard__Operate__Turbo();
    }
    else if (ply.state == mag.character.state._id.car.side.jump.idle)
    {
      Standard__Jump__Idle();
    }
    else if (mag.character.state.term.special.Car__Side__Jump__Normal(ply.state) == true)
    {
      Standard__Jump__Normal();
    }
    else if (mag.character.state.term.special.Car__Side__Jump__Turbo(ply.state) == true)
    {
      Standard__Jump__Turbo();
    }
    if (ply.objects.car)
    {
      ply.objects.car.Sprite_Direction(ply.objects.car.__sprite._direction.standard);
      // Sprite Depth - Objects.
      ply.objects.car.Sprite_Depth_Ride(ply._sprite.depth_Id);
    }
  }
  /// <summary>
  /// Swaps a backward operate or jump state for its forward twin through the full setters, which
  /// also re-apply the animation and sound for the same Normal or Turbo.
  /// </summary>
  private void State__Forward()
  {
    if (mag.character.state.term.special.Car__Operate__Backward__Normal(ply.state) == true)
    {
      Operate__Forward__Normal();
    }
    else if (mag.character.state.term.special.Car__Operate__Backward__Turbo(ply.state) == true)
    {
      Operate__Forward__Turbo();
    }
    else if (mag.character.state.term.special.Car__Jump__Backward__Normal(ply.state) == true)
    {
      Jump__Forward__Normal();
    }
    else if (mag.character.state.term.special.Car__Jump__Backward__Turbo(ply.state) == true)
    {
      Jump__Forward__Turbo();
    }
  }
  /// <summary>
  /// Mirror of State__Forward, turning forward states into backward ones.
  /// </summary>
  private void State__Backward()
  {
    if (mag.character.state.term.special.Car__Operate__Forward__Normal(ply.state) == true)
    {
      Operate__Backward__Normal();
    }
    else if (mag.character.state.term.special.Car__Operate__Forward__Turbo(ply.state) == true)
    {
      Operate__Backward__Turbo();
    }
    else if (mag.character.state.term.special.Car__Jump__Forward__Normal(ply.state) == true)
    {
      Jump__Backward__Normal();
    }
    else if (mag.character.state.term.special.Car__Jump__Forward__Turbo(ply.state) == true)
    {
      Jump__Backward__Turbo();
    }
  }
  // State - Normal.
  // -----------------------------------
  private void State__Normal()
  {
    // Drops Turbo to Normal while keeping operate or jump and the direction.
    if (mag.character.state.term.special.Car__Operate__Forward__Turbo(ply.state) == true)
    {
      Operate__Forward__Normal();
    }
    else if (mag.character.state.term.special.Car__Operate__Backward__Turbo(ply.state) == true)
    {
      Operate__Backward__Normal();
    }
    else if (mag.character.state.term.special.Car__Jump__Forward__Turbo(ply.state) == true)
    {
      Jump__Forward__Normal();
    }
    else if (mag.character.state.term.special.Car__Jump__Backward__Turbo(ply.state) == true)
    {
      Jump__Backward__Normal();
    }
  }
  // State - Turbo.
  // -----------------------------------
  private void State__Turbo()
  {
    // Raises Normal to Turbo in the same way State__Normal lowers it.
    if (mag.character.state.term.special.Car__Operate__Forward__Normal(ply.state) == true)
    {
      Operate__Forward__Turbo();
    }
    else if (mag.character.state.term.special.Car__Operate__Backward__Normal(ply.state) == true)
    {
      Operate__Backward__Turbo();
    }
    else if (mag.character.state.term.special.Car__Jump__Forward__Normal(ply.state) == true)
    {
      Jump__Forward__Turbo();
    }
    else if (mag.character.state.term.special.Car__Jump__Backward__Normal(ply.state) == true)
    {
      Jump__Backward__Turbo();
    }
    // Starts speed-line spawning, which Update__Speed_Line uses while in Turbo.
    mag.effect._movement.Speed_Line__Instantiate__Start();
  }
  // Car State.
  private void State__Car__Idle()
  {
    // Idle look: wheels and fire off, normal shake interval. Like the Normal and Turbo variants
    // below, it does nothing when no car is bound.
    if (ply.objects.car)
    {
      Shake__Time(mag.character.state.special.objects._car.sprite.shake._time.normal);
      ply.objects.car.Wheel_Enable(false);
      ply.objects.car.Fire_Enable (false);
    }
  }
  private void State__Car__Normal()
  {
    if (ply.objects.car)
    {
      Shake__Time(mag.character.state.special.objects._car.sprite.shake._time.normal);
      ply.objects.car.Wheel_Enable(true);
      ply.objects.car.Fire_Enable (false);
    }
  }
  /// <summary>
  /// Turbo is the only look with fire on, and it uses the turbo shake interval.
  /// </summary>
  private void State__Car__Turbo()
  {
    if (ply.objects.car)
    {
      Shake__Time(mag.character.state.special.objects._car.sprite.shake._time.turbo);
      ply.objects.car.Wheel_Enable(true);
      ply.objects.car.Fire_Enable (true);
    }
  }
  // Idle - Ground.
  // -----------------------------------
  public void Idle__Ground()
  {
    // Public entry to ground idle that picks the Side or Standard form from the current state. A
    // state that is neither leaves the id unchanged.
    if (mag.character.state.term.special.Car__Side(ply.state) == true)
    {
      Side__Idle__Ground();
    }
    else if (mag.character.state.term.special.Car__Standard(ply.state) == true)
    {
      Standard__Idle__Ground();
    }
  }
  /// <summary>
  /// Unlike air idle, ground idle zeroes speed.
  /// </summary>
  private void Idle__Ground_()
  {
    // speed zero.
    ply.Speed_Zero();
    // Animation.
    State__Car__Idle();
    // Sound.
    Sound(mag.character.state.special.objects._car.sound.idle);
  }
  // - Side.
  private void Side__Idle__Ground()
  {
    state._Set(mag.character.state._id.car.side.idle.ground);
    Idle__Ground_();
  }
  // - Standard.
  private void Standard__Idle__Ground()
  {
    state._Set(mag.character.state._id.car.standard.idle.ground);
    Idle__Ground_();
  }
  // - Idle - Ground - Update.
  public void Idle__Ground__Update()
  {
    // Update.
    Update__Angle();
    // Ground idle skips Update__Standard, so no speed, gravity or state changes run here; calls
    // such as Operate or Jump move the car out of this state.
    Update__Shake();
    Update__Sound();
  }
  // Idle - Air.
  // -----------------------------------
  public void Idle__Air()
  {
    // Air idle keeps the current speed and still runs the full Update__Standard each frame.
    if (mag.character.state.term.special.Car__Side(ply.state) == true)
    {
      Side__Idle__Air();
    }
    else if (mag.character.state.term.special.Car__Standard(ply.state) == true)
    {
      Standard__Idle__Air();
    }
    // Animation.
    State__Car__Idle();
    // Sound.
    Sound(mag.character.state.special.objects._car.sound.idle);
  }
  // - Side.
  private void Side__Idle__Air()
  {
    state._Set(mag.character.state._id.car.side.idle.air);
  }
  // - Standard.
  private void Standard__Idle__Air()
  {
    state._Set(mag.character.state._id.car.standard.idle.air);
  }
  // - Idle - Air - Update.
  public void Idle__Air__Update()
  {
    // Update.
    Update__Standard();
    Update__Angle();
    Update__Shake();
    Update__Sound();
  }
  // Brake.
  // -----------------------------------
  private void Brake()
  {
    // Braking shows the wheels on (the Normal look) but plays the idle engine sound.
    if (mag.character.state.term.special.Car__Side(ply.state) == true)
    {
      Side__Brake();
    }
    else if (mag.character.state.term.special.Car__Standard(ply.state) == true)
    {
      Standard__Brake();
    }
    // Animation.
    State__Car__Normal();
    // Sound.
    Sound(mag.character.state.special.objects._car.sound.idle);
  }
  // - Side.
  private void Side__Brake()
  {
    state._Set(mag.character.state._id.car.side.brake);
  }
  // - Standard.
  private void Standard__Brake()
  {
    state._Set(mag.character.state._id.car.standard.brake);
  }
  // - Brake - Update.
  public void Brake__Update()
  {
    // Update.
    Update__Standard();
    Update__Angle();
    Update__Shake();
    // Brake and operate states spawn brake smoke when fast enough; idle and jump states do not.
    Update__Effect__Brake();
    Update__Sound();
  }
  // Operate.
  // -----------------------------------
  public void Operate()
  {
    // From idle or brake the car starts forward; from jump idle it takes the forward jump form.
    // Holding action picks Turbo. Any other state is left alone.
    if (mag.character.state.term.special.Car__Idle(ply.state) == true ||
        mag.character.state.term.special.Car__Brake (ply.state) == true)
    {
      // Only from idle, and only when slower than start, is speed.x set to start times the
      // horizontal input value. From Brake the current speed is kept.
      if (
           mag.character.state.term.special.Car__Idle(ply.state) == true &&
           Mathf.Abs(ply.phy.speed.x) < mag.character.state.special.objects._car.speed.x.start
         )
      {
        MyBehaviour.Set(
          ref ply.phy.speed.x,
          mag.character.state.special.objects._car.speed.x.start *
          mag.input.direction.horizontal
        );
      }
      // Normal.
      if (mag.input.action.keep == false)
      {
        Operate__Forward__Normal();
      }
      // Turbo.
      else
      {
        Operate__Forward__Turbo();
      }
    }
    else if (mag.character.state.term.special.Car__Jump__Idle(ply.state) == true)
    {
      // Normal.
      if (mag.input.action.keep == false)
      {
        Jump__Forward__Normal();
      }
      // Turbo.
      else
      {
        Jump__Forward__Turbo();
      }
    }
  }
  public void Operate__Update()
  {
    // Update.
    Update__Standard();
    Update__Angle();
    Update__Shake();
    Update__Effect__Brake();
    Update__Sound();
  }
  /// <summary>
  /// Standard has no forward/backward split, so this and Operate__Backward__Normal both land on
  /// Standard operate normal.
  /// </summary>
  public void Operate__Forward__Normal()
  {
    if (mag.character.state.term.special.Car__Side(ply.state) == true)
    {
      Side__Operate__Forward__Normal();
    }
    else if (mag.character.state.term.special.Car__Standard(ply.state) == true)
    {
      Standard__Operate__Normal();
    }
    // Animation.
    State__Car__Normal();
    // Sound.
    Sound(mag.character.state.special.objects._car.sound.normal);
  }
  private void Side__Operate__Forward__Normal()
  {
    state._Set(mag.character.state._id.car.side.operate.forward.normal);
  }
  public void Operate__Forward__Turbo()
  {
    if (mag.character.state.term.special.Car__Side(ply.state) == true)
    {
      Side__Operate__Forward__Turbo();
    }
    else if (mag.character.state.term.special.Car__Standard(ply.state) == true)
    {
      Standard__Operate__Turbo();
    }
    // Animation.
    State__Car__Turbo();
    // Sound.
    Sound(mag.character.state.special.objects._car.sound.turbo);
  }
  private void Side__Operate__Forward__Turbo()
  {
    state._Set(mag.character.state._id.car.side.operate.forward.turbo);
  }
  public void Operate__Backward__Normal()
  {
    if (mag.character.state.term.special.Car__Side(ply.state) == true)
    {
      Side__Operate__Backward__Normal();
    }
    else if (mag.character.state.term.special.Car__Standard(ply.state) == true)
    {
      Standard__Operate__Normal();
    }
    // Animation.
    State__Car__Normal();
    // Sound.
    Sound(mag.character.state.special.objects._car.sound.normal);
  }
  private void Side__Operate__Backward__Normal()
  {
    state._Set(mag.character.state._id.car.side.operate.backward.normal);
  }
  public void Operate__Backward__Turbo()
  {
    if (mag.character.state.term.special.Car__Side(ply.state) == true)
    {
      Side__Operate__Backward__Turbo();
    }
    else if (mag.character.state.term.special.Car__Standard(ply.state) == true)
    {
      Standard__Operate__Turbo();
    }
    // Animation.
    State__Car__Turbo();
    // Sound.
    Sound(mag.character.state.special.objects._car.sound.turbo);
  }
  private void Side__Operate__Backward__Turbo()
  {
    state._Set(mag.character.state._id.car.side.operate.backward.turbo);
  }
  // - Standard.
  private void Standard__Operate__Normal()
  {
    state._Set(mag.character.state._id.car.standard.operate.normal);
  }
  private void Standard__Operate__Turbo()
  {
    state._Set(mag.character.state._id.car.standard.operate.turbo);
  }
  // Jump.
  // -----------------------------------
  public void Jump()
  {
    // Term__Jump gates the takeoff. X speed is scaled by jump_Ratio, Y speed is set to the jump
    // speed, and the root takes the jump angle. The jump sound plays whether or not the jump
    // happened.
    if (objects.Term__Jump() == true)
    {
      MyBehaviour.Set(
        ref ply.phy.speed.x,
        ply.phy.speed.x * mag.character.state.special.objects._car.speed.x.jump_Ratio
      );
      MyBehaviour.Set(
        ref ply.phy.speed.y,
        mag.character.state.standard.air._jump.speed.jump
      );
      // Ground idle becomes jump idle, brake or forward becomes jump forward, and backward becomes
      // jump backward, each keeping Normal or Turbo by the Car__Normal test.
      if (mag.character.state.term.special.Car__Idle__Ground(ply.state) == true)
      {
        Jump__Idle();
      }
      else if (mag.character.state.term.special.Car__Brake(ply.state) == true ||
               mag.character.state.term.special.Car__Forward(ply.state) == true)
      {
        // Normal.
        if (mag.character.state.term.special.Car__Normal(ply.state) == true)
        {
          Jump__Forward__Normal();
        }
        // Turbo.
        else
        {
          Jump__Forward__Turbo();
        }
      }
      else if (mag.character.state.term.special.Car__Backward(ply.state) == true)
      {
        // Normal.
        if (mag.character.state.term.special.Car__Normal(ply.state) == true)
        {
          Jump__Backward__Normal();
        }
        // Turbo.
        else
        {
          Jump__Backward__Turbo();
        }
      }
      // Set Root.
      ply.Root_Position_Angle(
        0f,
        mag.character.state.special.objects._car.sprite.body.angle.jump
      );
    }
    // Sound.
    mag.sound.Play(_Sound._id.se.jump);
  }
  /// <summary>
  /// Cuts upward speed to input_Out when it is higher: speed 10 with input_Out 4 leaves 4, while
  /// speed 2 stays 2. The state then leaves the jump forms for air idle or the matching operate
  /// state, and the angle is set to half the jump angle.
  /// </summary>
  public void Jump__Fall()
  {
    if (ply.phy.speed.y > mag.character.state.standard.air._jump.speed.input_Out)
    {
      MyBehaviour.Set(ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.input_Out);
    }
    // Change State.
    if (mag.character.state.term.special.Car__Jump__Idle(ply.state) == true)
    {
      Idle__Air();
    }
    else if (mag.character.state.term.special.Car__Forward(ply.state) == true)
    {
      // Normal.
      if (mag.character.state.term.special.Car__Normal(ply.state) == true)
      {
        Operate__Forward__Normal();
      }
      else
      {
        Operate__Forward__Turbo();
      }
    }
    else if (mag.character.state.term.special.Car__Backward(ply.state) == true)
    {
      // Normal.
      if (mag.character.state.term.special.Car__Normal(ply.state) == true)
      {
        Operate__Backward__Normal();
      }
      else
      {
        Operate__Backward__Turbo();
      }
    }
    // Root.
    ply.Root_Angle(
      MyExtension.Half(mag.character.state.special.objects._car.sprite.body.angle.jump)
    );
  }
  /// <summary>
  /// Jump states skip Update__Angle, so the body angle stays where Jump or Jump__Fall set it, and
  /// no brake smoke is spawned.
  /// </summary>
  public void Jump__Update()
  {
    // Update.
    Update__Standard();
    Update__Shake();
    Update__Sound();
  }
  /// <summary>
  /// Jump idle uses the idle look and the idle engine sound.
  /// </summary>
  private void Jump__Idle()
  {
    if (mag.character.state.term.special.Car__Side(ply.state) == true)
    {
      Side__Jump__Idle();
    }
    else if (mag.character.state.term.special.Car__Standard(ply.state) == true)
    {
      Standard__Jump__Idle();
    }
    // Animation.
    State__Car__Idle();
    // Sound.
    Sound(mag.character.state.special.objects._car.sound.idle);
  }
  // - Side.
  private void Side__Jump__Idle()
  {
    state._Set(mag.character.state._id.car.side.jump.idle);
  }
  // - Standard.
  private void Standard__Jump__Idle()
  {
    state._Set(mag.character.state._id.car.standard.jump.idle);
  }
  // - Jump - Forward - Normal.
  private void Jump__Forward__Normal()
  {
    if (mag.character.state.term.special.Car__Side(ply.state) == true)
    {
      Side__Jump__Forward__Normal();
    }
    else if (mag.character.state.term.special.Car__Standard(ply.state) == true)
    {
      Standard__Jump__Normal();
    }
    // Animation.
    State__Car__Normal();
    // Sound.
    Sound(mag.character.state.special.objects._car.sound.normal);
  }
  private void Side__Jump__Forward__Normal()
  {
    state._Set(mag.character.state._id.car.side.jump.forward.normal);
  }
  // - Jump - Forward - Turbo.
  private void Jump__Forward__Turbo()
  {
    if (mag.character.state.term.special.Car__Side(ply.state) == true)
    {
      Side__Jump__Forward__Turbo();
    }
    else if (mag.character.state.term.special.Car__Standard(ply.state) == true)
    {
      Standard__Jump__Turbo();
    }
    // Animation.
    State__Car__Turbo();
    // Sound.
    Sound(mag.character.state.special.objects._car.sound.turbo);
  }
  private void Side__Jump__Forward__Turbo()
  {
    state._Set(mag.character.state._id.car.side.jump.forward.turbo);
  }
  // - Jump - Backward - Normal.
  private void Jump__Backward__Normal()
  {
    // Standard has one jump normal state, shared by the forward and backward forms.
    if (mag.character.state.term.special.Car__Side(ply.state) == true)
    {
      Side__Jump__Backward__Normal();
    }
    else if (mag.character.state.term.special.Car__Standard(ply.state) == true)
    {
      Standard__Jump__Normal();
    }
    // Animation.
    State__Car__Normal();
    // Sound.
    Sound(mag.character.state.special.objects._car.sound.normal);
  }
  private void Side__Jump__Backward__Normal()
  {
    state._Set(mag.character.state._id.car.side.jump.backward.normal);
  }
  // - Jump - Backward - Turbo.
  private void Jump__Backward__Turbo()
  {
    if (mag.character.state.term.special.Car__Side(ply.state) == true)
    {
      Side__Jump__Backward__Turbo();
    }
    else if (mag.character.state.term.special.Car__Standard(ply.state) == true)
    {
      Standard__Jump__Turbo();
    }
    // Animation.
    State__Car__Turbo();
    // Sound.
    Sound(mag.character.state.special.objects._car.sound.turbo);
  }
  private void Side__Jump__Backward__Turbo()
  {
    state._Set(mag.character.state._id.car.side.jump.backward.turbo);
  }
  // - Standard.
  private void Standard__Jump__Normal()
  {
    state._Set(mag.character.state._id.car.standard.jump.normal);
  }
  private void Standard__Jump__Turbo()
  {
    state._Set(mag.character.state._id.car.standard.jump.turbo);
  }
}
