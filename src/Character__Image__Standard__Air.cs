/*
 * Assigns drawing depths to a character's arms, legs and feet for each airborne pose: jump, fly,
 * press-down, tumble, broom flight and umbrella float. Init is the entry point. It passes each air
 * image state ID to a pose helper, which writes into chr._images[state].depth. The helper does
 * this either through the shared image.Init__State__* calls or through direct Set calls. Depth
 * values come from the layer tables held by image (backs, middles, fronts), indexed by small
 * literals or by _Image._depth.front/back, and a few states reuse ground-pose helpers from
 * standard.ground.
 */
using UnityEngine;

public class Character__Image__Standard__Air : MyBehaviour
{
  public Manager mag;
  /// <summary>
  /// Holds the _images array, indexed by image state ID; each pose helper here writes only into the
  /// entry for the state it receives.
  /// </summary>
  public Character__Manager chr;
  /// <summary>
  /// Supplies the arm, leg and foot depth tables and the Init__State__Arm/Leg helpers that fill a
  /// state's limb depths from one of those tables.
  /// </summary>
  public Character__Image image;
  /// <summary>
  /// Used only for its ground helpers (Slide, Idle__Pocket__Arm_Right), so some air states share
  /// ground-state layouts.
  /// </summary>
  public Character__Image__Standard standard;

  /// <summary>
  /// Array-valued states (jump.action, fly.standard) go through wrappers that loop over them; every
  /// other state ID is passed to its helper one at a time.
  /// </summary>
  public void Init()
  {
    Jump__Standard                (_Image.state.jump.standard);
    Jump__Standard                (_Image.state.jump.carry);
    Jump__Standard                (_Image.state.jump.throw_Charge);
    // Covers every entry of jump.action, while blow_Bubble below calls the per-state variant
    // directly.
    Jump__Action();
    Jump__Action_                 (_Image.state.jump.blow_Bubble);
    Jump__Slash                   (_Image.state
    .jump
    .slash
    .action);
    Jump__Slash                   (_Image.state.jump.slash.end);
    Jump__Gun_Shoot               (_Image.state
    .jump
    .gun_Shoot
    .shoot);
    Jump__Gun_Shoot               (_Image.state.jump.gun_Shoot.end);

    // Loops over fly.standard; the carry and throw_Charge states below go straight to
    // Fly__Standard_, so all of them share one arm and leg layout.
    Fly__Standard                 ();
    // Pocket states get only a right arm, from the ground idle helper; umberlla.pocket below takes
    // the same path.
    Fly__Pocket                   (_Image.state.fly.pocket);
    Fly__Standard_                (_Image.state.fly.carry.standard);
    Fly__Standard_                (_Image.state.fly.carry.pocket);
    Fly__Standard_                (_Image.state.fly.throw_Charge.standard);
    Fly__Standard_                (_Image.state.fly.throw_Charge.pocket);
    Fly__Umberlla                 (_Image.state.fly.umberlla.standard);
    Fly__Pocket                   (_Image.state.fly.umberlla.pocket);
    Fly__Slash                    (_Image.state.fly.slash.action);
    Fly__Slash                    (_Image.state.fly.slash.end);
    Fly__Gun_Shoot                (_Image.state
    .fly
    .gun_Shoot
    .shoot);
    Fly__Gun_Shoot                (_Image.state.fly.gun_Shoot.end);

    Press_Down__Ready             (_Image.state
    .press_Down
    .ready);
    Press_Down__Down              (_Image.state.press_Down.down);

    Tumble                        (_Image.state.tumble);

    Broom_Fly__Standard           (_Image.state.broom_Fly. _float);
    Broom_Fly__Standard           (_Image.state.broom_Fly.move);
    Broom_Fly__Turn               (_Image.state.broom_Fly.turn);

    // The umbrella float state borrows the ground Slide layout rather than an air one.
    standard.ground.Slide         (_Image.state.umberlla_Float);
  }

  /// <summary>
  /// Right arm for most air poses, taken from the middle arm table with the index list 3, 0, 2, 1,
  /// 5, 4.
  /// </summary>
  void Air__Arm_Right(int Image_State)
  {
    image.Init__State__Arm_Right( Image_State
    , image._arm.depth.middles, 3, 0, 2, 1, 5, 4);
  }

  /// <summary>
  /// Left arm is taken from the back arm table with its own index list, 4, 2, 3, 1, 5, 0.
  /// </summary>
  void Air__Arm_Left(int Image_State)
  {
    image.Init__State__Arm_Left( Image_State
    , image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
  }

  /// <summary>
  /// The right leg is placed by hand: upper leg from the middle leg table at front depth, lower leg
  /// from the back table at back depth, and both foot parts from the middle-fronts foot table,
  /// upper at back depth and lower at front. The left leg goes through the shared helper with back
  /// tables.
  /// </summary>
  void Jump__Leg(int Image_State)
  {
    Set( ref chr._images[Image_State].depth.leg.right.upper
    , image._leg.depth.middles[_Image._depth.front]
    );
    Set( ref chr._images[Image_State].depth.leg.right.lower
    , image._leg.depth.backs  [_Image._depth.back]
    );
    Set( ref chr._images[Image_State].depth.foot.right.upper
    , image._foot.depth.middle.fronts  [_Image._depth.back]
    );
    Set( ref chr._images[Image_State].depth.foot.right.lower
    , image._foot.depth.middle.fronts  [_Image._depth.front]
    );

    image.Init__State__Leg_Left
    ( Image_State
    , image._leg .depth.backs, image._foot.depth.back.backs
    , _Image._depth.front, _Image._depth.back
    );
  }

  void Jump__Standard(int Image_State)
  {
    Air__Arm_Right(Image_State);
    Air__Arm_Left (Image_State);
    Jump__Leg     (Image_State);
  }

  void Jump__Action()
  {
    // Walks the whole jump.action array; an empty array writes nothing.
    for(int i = 0; i < _Image.state.jump.action.Length; i++)
      Jump__Action_(_Image.state.jump.action[i]);
  }

  void Jump__Action_(int Image_State)
  {
    Air__Arm_Right(Image_State);

    // Only the first action state ends its list with 4, 5. Every other action state uses 5, 4,
    // which is the list Jump__Gun_Shoot and the fly variants pass.
    if(Image_State == _Image.state.jump.action[0])
    image.Init__State__Arm_Left
    ( Image_State
    , image._arm.depth.backs, 3, 1, 2, 0, 4, 5);
    else
    image.Init__State__Arm_Left
    ( Image_State
    , image._arm.depth.backs, 3, 1, 2, 0, 5, 4);

    Jump__Leg     (Image_State);
  }

  void Jump__Slash(int Image_State)
  {
    Air__Arm_Right(Image_State);

    // The left arm is written entry by entry rather than through Init__State__Arm_Left. Upper and
    // lower front/back take backs[3], [1], [2] and [0], the same first four indices the helper
    // calls elsewhere receive, but the hand comes from the middle table at index 4.
    Set( ref chr._images[Image_State].depth.arm.left.upper.front
    , image._arm
    .depth.backs[3]);
    Set( ref chr._images[Image_State].depth.arm.left.upper.back
    , image._arm
    .depth.backs[1]);
    Set( ref chr._images[Image_State].depth.arm.left.lower.front
    , image._arm
    .depth.backs[2]);
    Set( ref chr._images[Image_State].depth.arm.left.lower.back
    , image._arm
    .depth.backs[0]);
    Set( ref chr._images[Image_State].depth.arm.left.hand
    , image._arm
    .depth.middles  [4]);

    Jump__Leg     (Image_State);
  }

  void Jump__Gun_Shoot(int Image_State)
  {
    Air__Arm_Right(Image_State);

    image.Init__State__Arm_Left
    ( Image_State
    , image._arm.depth.backs, 3, 1, 2, 0, 5, 4);

    Jump__Leg     (Image_State);
  }

  void Fly__Leg(int Image_State)
  {
    // Only the right leg is written here, using the back leg table and the middle-fronts foot
    // table; nothing in this class sets the left leg for fly states.
    image.Init__State__Leg_Right
    ( Image_State
    , image ._leg .depth.backs, image ._foot.depth.middle.fronts
    , _Image._depth.front, _Image._depth.back
    );
  }

  void Fly__Standard()
  {
    for(int i = 0; i < _Image.state.fly.standard.Length; i++)
      Fly__Standard_(_Image.state.fly.standard[i]);
  }

  void Fly__Standard_(int Image_State)
  {
    Air__Arm_Right(Image_State);
    Air__Arm_Left (Image_State);
    Fly__Leg      (Image_State);
  }

  void Fly__Pocket(int Image_State)
  {
    // Delegates entirely to the ground idle helper, so a flying pocket pose shares the ground
    // pocket right-arm depths.
    standard.ground.Idle__Pocket__Arm_Right(Image_State);
  }

  void Fly__Umberlla(int Image_State)
  {
    Air__Arm_Right(Image_State);

    image.Init__State__Arm_Left
    ( Image_State
    , image._arm.depth.backs, 3, 1, 2, 0, 5, 4);

    Fly__Leg      (Image_State);
  }

  void Fly__Slash(int Image_State)
  {
    Air__Arm_Right(Image_State);

    image.Init__State__Arm_Left
    ( Image_State
    , image._arm.depth.backs, 3, 1, 2, 0, 5, 4);

    Fly__Leg      (Image_State);
  }

  void Fly__Gun_Shoot(int Image_State)
  {
    Air__Arm_Right(Image_State);

    image.Init__State__Arm_Left
    ( Image_State
    , image._arm.depth.backs, 3, 1, 2, 0, 5, 4);

    Fly__Leg      (Image_State);
  }

  void Press_Down__Ready(int Image_State)
  {
    // Both arms take the back table with identical indices, and both legs take the middle leg
    // table with front then back depth.
    image.Init__State__Arm_Right( Image_State
    , image._arm.depth.backs, 3, 1, 2, 0, 5, 4);

    image.Init__State__Arm_Left ( Image_State
    , image._arm.depth.backs, 3, 1, 2, 0, 5, 4);

    image.Init__State__Leg_Right
    ( Image_State
    , image ._leg.depth.middles, image ._foot.depth.middle.fronts
    , _Image._depth.front, _Image._depth.back
    );
    image.Init__State__Leg_Left
    ( Image_State
    , image ._leg.depth.middles, image ._foot.depth.middle.fronts
    , _Image._depth.front, _Image._depth.back
    );
  }

  void Press_Down__Down(int Image_State)
  {
    // Only the sleeve and hand of each arm are set, with the sleeve from middles[5] and the hand
    // from fronts[0] on both sides.
    Set( ref chr._images[Image_State].depth.arm.right.sleeve
    , image._arm.depth.middles[5]);
    Set( ref chr._images[Image_State].depth.arm.right.hand
    , image._arm.depth.fronts [0]);
    Set( ref chr._images[Image_State].depth.arm.left .sleeve
    , image._arm.depth.middles[5]);
    Set( ref chr._images[Image_State].depth.arm.left .hand
    , image._arm.depth.fronts [0]);

    // Both legs pass back for both depth selectors, unlike the ready pose's front/back pair.
    image.Init__State__Leg_Right
    ( Image_State
    , image ._leg   .depth.middles
    , image ._foot  .depth.middle .fronts
    , _Image._depth .back
    , _Image._depth .back
    );
    image.Init__State__Leg_Left
    ( Image_State
    , image ._leg   .depth.middles
    , image ._foot  .depth.middle .fronts
    , _Image._depth .back
    , _Image._depth .back
    );
  }

  void Tumble(int Image_State)
  {
    // The right arm is written by hand: upper parts from backs[1] and [0], lower parts from
    // middles[1] and [0], and the hand from fronts[0].
    Set( ref chr._images[Image_State].depth.arm.right.upper.front
    , image._arm.depth.backs[1]);
    Set( ref chr._images[Image_State].depth.arm.right.upper.back
    , image._arm.depth.backs[0]);
    Set( ref chr._images[Image_State].depth.arm.right.lower.front
    , image._arm.depth.middles[1]);
    Set( ref chr._images[Image_State].depth.arm.right.lower.back
    , image._arm.depth.middles[0]);
    Set( ref chr._images[Image_State].depth.arm.right.hand
    , image._arm.depth.fronts[0]);

    image.Init__State__Arm_Left
    ( Image_State
    , image._arm.depth.backs, 3, 1, 2, 0, 5, 4);

    image.Init__State__Leg_Right
    ( Image_State
    , image ._leg .depth.backs, image ._foot.depth.middle.fronts
    , _Image._depth.front, _Image._depth.back
    );
    // The left leg passes front for both depth selectors, where the right leg passes front then
    // back.
    image.Init__State__Leg_Left
    ( Image_State
    , image ._leg .depth.backs, image ._foot.depth.back.backs
    , _Image._depth.front, _Image._depth.front
    );
  }

  void Broom_Fly__Standard(int Image_State)
  {
    // Used for both the float and move states. Only the right arm and right leg are set, with the
    // arm in the middle table and the hand in the front table.
    Set( ref chr._images[Image_State].depth.arm.right.upper.front
    , image._arm.depth.middles[3]);
    Set( ref chr._images[Image_State].depth.arm.right.upper.back
    , image._arm.depth.middles[1]);
    Set( ref chr._images[Image_State].depth.arm.right.lower.front
    , image._arm.depth.middles[2]);
    Set( ref chr._images[Image_State].depth.arm.right.lower.back
    , image._arm.depth.middles[0]);
    Set( ref chr._images[Image_State].depth.arm.right.hand
    , image._arm.depth.fronts[0]);

    Set( ref chr._images[Image_State].depth.leg.right.upper
    , image._leg.depth.backs [_Image._depth.front]);
    Set( ref chr._images[Image_State].depth.leg.right.lower
    , image._leg.depth.backs [_Image._depth.back]);
    Set( ref chr._images[Image_State].depth.foot.right.upper
    , image._foot.depth.back.fronts [_Image._depth.back]);
    Set( ref chr._images[Image_State].depth.foot.right.lower
    , image._foot.depth.back.backs [_Image._depth.back]);
  }

  void Broom_Fly__Turn(int Image_State)
  {
    // Same right side as Broom_Fly__Standard, plus a left arm matching the one in Jump__Slash.
    Set( ref chr._images[Image_State].depth.arm.right.upper.front
    , image._arm.depth.middles[3]);
    Set( ref chr._images[Image_State].depth.arm.right.upper.back
    , image._arm.depth.middles[1]);
    Set( ref chr._images[Image_State].depth.arm.right.lower.front
    , image._arm.depth.middles[2]);
    Set( ref chr._images[Image_State].depth.arm.right.lower.back
    , image._arm.depth.middles[0]);
    Set( ref chr._images[Image_State].depth.arm.right.hand
    , image._arm.depth.fronts[0]);

    Set( ref chr._images[Image_State].depth.arm.left.upper.front
    , image._arm.depth.backs[3]);
    Set( ref chr._images[Image_State].depth.arm.left.upper.back
    , image._arm.depth.backs[1]);
    Set( ref chr._images[Image_State].depth.arm.left.lower.front
    , image._arm.depth.backs[2]);
    Set( ref chr._images[Image_State].depth.arm.left.lower.back
    , image._arm.depth.backs[0]);
    Set( ref chr._images[Image_State].depth.arm.left.hand
    , image._arm.depth.middles[4]);

    Set( ref chr._images[Image_State].depth.leg.right.upper
    , image._leg.depth.backs [_Image._depth.front]);
    Set( ref chr._images[Image_State].depth.leg.right.lower
    , image._leg.depth.backs [_Image._depth.back]);
    Set( ref chr._images[Image_State].depth.foot.right.upper
    , image._foot.depth.back.fronts [_Image._depth.back]);
    Set( ref chr._images[Image_State].depth.foot.right.lower
    , image._foot.depth.back.backs [_Image._depth.back]);
    // The left leg and foot copy the right side's table entries exactly.
    Set( ref chr._images[Image_State].depth.leg.left.upper
    , image._leg.depth.backs [_Image._depth.front]);
    Set( ref chr._images[Image_State].depth.leg.left.lower
    , image._leg.depth.backs [_Image._depth.back]);
    Set( ref chr._images[Image_State].depth.foot.left.upper
    , image._foot.depth.back.fronts [_Image._depth.back]);
    Set( ref chr._images[Image_State].depth.foot.left.lower
    , image._foot.depth.back.backs [_Image._depth.back]);
  }
}
