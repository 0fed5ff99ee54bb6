/*
 * Sets draw-depth values for a character's ground poses. Each method takes a pose index, finds
 * that pose's entry in chr._images, and assigns depth values to its arm, leg and foot slots. It
 * does this either one slot at a time, by passing the slot by ref to the inherited Set, or a whole
 * limb at once through the Init__State__ helpers on image. Init runs the pose groups in a fixed
 * order: idle, stun, pick, squat (handed to the squat component), down, run, dash, brake and
 * slide, with pose indices read from _Image.state. The chr, image and squat references must be
 * assigned before Init runs, and a pose written by several helpers keeps whatever the last write
 * put in each slot.
 */
using UnityEngine;





public class Character__Image__Standard__Ground : MyBehaviour
{
    public Manager mag;
    /// <summary>
    /// Methods that call Set index this object's _images array by pose number and write into the
    /// depth sub-fields of that entry.
    /// </summary>
    public Character__Manager chr;
    /// <summary>
    /// Holds the _arm, _leg and _foot depth tables that are read here as values, the Init__State__
    /// helpers that set a whole limb at once, and the _run type codes that the run methods compare
    /// against.
    /// </summary>
    public Character__Image image;

    /// <summary>
    /// Has its own Init, which Init calls between the pick pose and the down pose.
    /// </summary>
    public Character__Image__Standard__Ground__Squat squat;

    /// <summary>
    /// Must run after chr, image and squat are set. A pose that no call below names keeps whatever
    /// depths it already had.
    /// </summary>
    public void Init ()
    {
        // Standard idle: the droop-close and kimono poses only get closed legs, the pocket pose
        // only gets the pocket right arm, and slim gets both arms and legs.
        Idle__Leg_Close (_Image.state.idle.standard.droop.close);
        Idle__Pocket    (_Image.state.idle.standard.pocket);
        Idle__Slim      ();
        Idle__Leg_Close (_Image.state.idle.standard.kimono);

        // Carry idle: every variant below gets the carry left arm. Close, slim and kimono also get
        // closed legs, pocket also gets the pocket right arm, and slim also gets the slim right
        // arm.
        Idle__Carry__Arm_Left (_Image.state.idle.carry.standard);
        Idle__Carry__Arm_Left (_Image.state.idle.carry.droop.standard);
        Idle__Carry__Leg_Close(_Image.state.idle.carry.droop.close);
        Idle__Carry__Pocket   ();
        Idle__Carry__Slim     ();
        Idle__Carry__Leg_Close(_Image.state.idle.carry.kimono);

        // The umberlla idle poses reuse the standard helpers. Apart from the pocket right arm on
        // the pocket pose, their arms are left unchanged.
        Idle__Leg_Close(_Image.state.idle.umberlla.droop.close);
        Idle__Pocket   (_Image.state.idle.umberlla.pocket);
        Idle__Leg_Close(_Image.state.idle.umberlla.slim);
        Idle__Leg_Close(_Image.state.idle.umberlla.kimono);

        // a walks the stun array: stun[0] goes to Stun_1 and stun[1] to Stun_2. That array
        // therefore needs at least two entries.
        int a = 0;

        Stun_1(_Image.state.stun[a]); a ++;
        Stun_2(_Image.state.stun[a]); a ++;

        Pick(_Image.state.pick);

        squat.Init();

        Down(_Image.state.down);

        // Each run variant pairs its eight frame indices with a type code from image._run. The
        // type decides which arm, if any, Run__Type__Standard changes in every frame.
        Run(_Image.state.run.standard    , image._run.standard    );
        Run(_Image.state.run.carry       , image._run.carry       );
        Run(_Image.state.run.throw_Charge, image._run.throw_Charge);
        Run(_Image.state.run.umberlla    , image._run.umberlla    );
        Run(_Image.state.run.blow_Bubble , image._run.blow_Bubble );

        // Both dash loops write pairs of poses, so the second array in each pair must be at least
        // as long as the first.
        Dash__Standard();
        Dash__Gun_Shoot();

        Brake            (_Image.state.brake.standard        );
        Brake__Carry     (_Image.state.brake.carry           );
        Brake__Slash     (_Image.state.brake.slash           );
        // The gun_Shoot shoot and end brake poses reuse the plain Brake depths.
        Brake            (_Image.state.brake.gun_Shoot.shoot );
        Brake            (_Image.state.brake.gun_Shoot.end   );

        // Only the feet change, so the standard and umberlla slides keep their own arm and leg
        // depths.
        Slide(_Image.state.slide.standard);
        Slide(_Image.state.slide.umberlla);
    }

    //

    public void Idle__Leg_Close(int Image_State)
    {
        // Closed legs. Both sides get identical values: the lower leg takes backs[back], the upper
        // foot takes the back-foot fronts[back] and the lower foot takes fronts[front]. Upper legs
        // are not touched.
        Set ( ref chr._images [ Image_State ].depth.leg.right.lower, image._leg.depth.backs[_Image._depth.back] );

        Set ( ref chr._images [ Image_State ].depth.foot.right.upper, image._foot.depth.back.fronts[_Image._depth.back]  );
        Set ( ref chr._images [ Image_State ].depth.foot.right.lower, image._foot.depth.back.fronts[_Image._depth.front] );

        Set ( ref chr._images [ Image_State ].depth.leg.left.lower, image._leg.depth.backs[_Image._depth.back] );

        Set ( ref chr._images [ Image_State ].depth.foot.left.upper, image._foot.depth.back.fronts[_Image._depth.back] );
        Set ( ref chr._images [ Image_State ].depth.foot.left.lower, image._foot.depth.back.fronts[_Image._depth.front]);
    }

    public void Idle__Pocket__Arm_Right(int Image_State)
    {
        // The five right-arm slots are set one by one. Upper front and hand come from middles, the
        // other three from backs, and the left arm keeps its values.
        Set ( ref chr._images [ Image_State ].depth.arm.right.upper.front, image._arm.depth.middles[1] );
        Set ( ref chr._images [ Image_State ].depth.arm.right.upper.back , image._arm.depth.backs  [0] );
        Set ( ref chr._images [ Image_State ].depth.arm.right.lower.front, image._arm.depth.backs  [2] );
        Set ( ref chr._images [ Image_State ].depth.arm.right.lower.back , image._arm.depth.backs  [1] );
        Set ( ref chr._images [ Image_State ].depth.arm.right.hand       , image._arm.depth.middles[4] );
    }

    public void Idle__Slim__Arm_Right(int Image_State)
    {
        // Uses middles with arguments 1,0,3,2,5,4. Pick, the squat arm helpers here and
        // Run__Throw_Charge__Arm_Right pass the same set.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles,  1, 0, 3, 2,  5, 4);
    }

    public void Idle__Slim__Arm_Left(int Image_State)
    {
        // The slim left arm draws from backs, where the slim right arm draws from middles.
        image.Init__State__Arm_Left (Image_State, image._arm.depth.backs   ,  3, 1, 2, 0,  5, 4);
    }

    void Idle__Carry__Arm_Left(int Image_State)
    {
        // Passes the same backs arguments as Stun_2 and Run__Standard_8__Arm_Left.
        // Run__Carry__Arm_Left differs only in its middle values (4,3,2,1,5,0).
        image.Init__State__Arm_Left (Image_State, image._arm.depth.backs   ,  4, 1, 3, 2,  5, 0);
    }

    void Idle__Pocket(int Image_State)
    {
        // Only the right arm changes, so the legs keep whatever depths the pose already had.
        Idle__Pocket__Arm_Right(Image_State);
    }

    void Idle__Slim()
    {
        // Slim targets one fixed index, so it takes no parameter.
        Idle__Slim__Arm_Right (_Image.state.idle.standard.slim);
        Idle__Slim__Arm_Left  (_Image.state.idle.standard.slim);
        Idle__Leg_Close       (_Image.state.idle.standard.slim);
    }

    void Idle__Carry__Leg_Close(int Image_State)
    {
        // Left arm first, then closed legs, both for the same pose index.
        Idle__Carry__Arm_Left (Image_State);
        Idle__Leg_Close       (Image_State);
    }

    /// <summary>
    /// The right arm and the left arm are both written to the carry pocket state. Both calls
    /// target the same index.
    /// </summary>
    void Idle__Carry__Pocket()
    {
        Idle__Pocket__Arm_Right(_Image.state.idle.carry   .pocket);
        Idle__Carry__Arm_Left  (_Image.state.idle.carry   .pocket);
    }

    void Idle__Carry__Slim()
    {
        // The right arm is the slim one and the left arm the carry one, so this pose mixes both
        // idle families.
        Idle__Slim__Arm_Right (_Image.state.idle.carry.slim);
        Idle__Carry__Arm_Left (_Image.state.idle.carry.slim);
        Idle__Leg_Close       (_Image.state.idle.carry.slim);
    }

    // 기절

    void Stun_1(int Image_State)
    {
        // Both legs come from the leg middles. The right foot uses the back-foot fronts with
        // front/front, the left foot the middle-foot fronts with back/back, and the arms are
        // untouched.
        image.Init__State__Leg_Right(Image_State, image._leg.depth.  middles, image._foot.depth.back  .fronts, _Image._depth.front, _Image._depth.front);
        image.Init__State__Leg_Left (Image_State, image._leg.depth.  middles, image._foot.depth.middle.fronts, _Image._depth.back , _Image._depth.back );
    }

    void Stun_2(int Image_State)
    {
        // Only the right hand is set here, to fronts[0], the same value Down gives its right hand.
        Set(ref chr._images [ Image_State ].depth.arm.right.hand, image._arm.depth.fronts[0]);

        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 1, 3, 2, 5, 0);

        // Right upper leg takes middles[back] and lower takes middles[front]. The left leg and
        // both feet are left as they were.
        Set(ref chr._images [ Image_State ].depth.leg.right.upper, image._leg.depth.middles[_Image._depth.back]);
        Set(ref chr._images [ Image_State ].depth.leg.right.lower, image._leg.depth.middles[_Image._depth.front]);
    }

    // 줍기

    public void Pick(int Image_State)
    {
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 1, 0, 3, 2, 5, 4);
        // Sets only the right arm and right leg. The left side keeps its prior depths.
        image.Init__State__Leg_Right (Image_State, image._leg.depth.middles, image._foot.depth.back.fronts, _Image._depth.back, _Image._depth.back);
    }

    // 쭈구려 앉기

    void Squat__Leg__Standard(int Image_State)
    {
        // Shared leg layout: every per-pose squat method here except Squat__Kneel_Give_ ends with
        // this call. The right leg goes through the helper, and the left leg is set slot by slot,
        // with the upper from backs and the lower from middles.
        image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.back, _Image._depth.back);
        Set ( ref chr._images [ Image_State ].depth.leg.left.upper, image._leg.depth.backs[_Image._depth.back] );
        Set ( ref chr._images [ Image_State ].depth.leg.left.lower, image._leg.depth.middles[_Image._depth.back] );

        Set ( ref chr._images [ Image_State ].depth.foot.left.upper, image._foot.depth.back.fronts[_Image._depth.back]  );
        Set ( ref chr._images [ Image_State ].depth.foot.left.lower, image._foot.depth.back.fronts[_Image._depth.front] );
    }

    void Squat__Standard(int Image_State)
    {
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 1, 0, 3, 2,  5, 4);
        // The left arm ends with 4,5, the order Squat__Action_ uses only for the first action
        // frame.
        image.Init__State__Arm_Left (Image_State, image._arm.depth.backs,  3, 1, 2, 0,  4, 5);

        Squat__Leg__Standard(Image_State);
    }

    void Squat__Action()
    {
        // One call per entry of squat.action, passing the position as well so frame 0 can be
        // treated differently. An empty array sets nothing.
        for(int a = 0; a < _Image.state.squat.action.Length; a ++)
        {
            Squat__Action_(_Image.state.squat.action[a], a);
        }
    }

    void Squat__Action_(int Image_State, int I)
    {
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 1, 0, 3, 2,  5, 4);

        // Example: with three action frames, frame 0 gets the left-arm tail 4,5 and frames 1 and 2
        // get 5,4. All other arguments are the same.
        if(I == 0)
        {
            image.Init__State__Arm_Left (Image_State, image._arm.depth.backs,  3, 1, 2, 0,  4, 5);
        }
        else
        {
            image.Init__State__Arm_Left (Image_State, image._arm.depth.backs,  3, 1, 2, 0,  5, 4);
        }

        Squat__Leg__Standard(Image_State);
    }

    void Squat__Fart(int Image_State)
    {
        // Both arms are set slot by slot: the right from middles, the left from backs, and both
        // hands from fronts[4].
        Set(ref chr._images [ Image_State ].depth.arm.right.upper.front, image._arm.depth.middles[1]);
        Set(ref chr._images [ Image_State ].depth.arm.right.upper.back , image._arm.depth.middles[0]);
        Set(ref chr._images [ Image_State ].depth.arm.right.lower.front, image._arm.depth.middles[3]);
        Set(ref chr._images [ Image_State ].depth.arm.right.lower.back , image._arm.depth.middles[2]);
        Set(ref chr._images [ Image_State ].depth.arm.right.hand       , image._arm.depth.fronts [4]);

        Set(ref chr._images [ Image_State ].depth.arm.left.upper.front , image._arm.depth.backs[3]);
        Set(ref chr._images [ Image_State ].depth.arm.left.upper.back  , image._arm.depth.backs[1]);
        Set(ref chr._images [ Image_State ].depth.arm.left.lower.front , image._arm.depth.backs[2]);
        Set(ref chr._images [ Image_State ].depth.arm.left.lower.back  , image._arm.depth.backs[0]);
        Set(ref chr._images [ Image_State ].depth.arm.left.hand        , image._arm.depth.fronts[4]);

        Squat__Leg__Standard(Image_State);
    }

    void Squat__Rock_Paper_Scissors__Ready()
    {
        // Every ready pose gets the same layout. An empty ready array sets nothing.
        for(int a = 0; a < _Image.state.squat.rock_Paper_Scissors.ready.Length; a ++)
        {
            Squat__Rock_Paper_Scissors(_Image.state.squat.rock_Paper_Scissors.ready[a]);
        }
    }

    void Squat__Rock_Paper_Scissors(int Image_State)
    {
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 1, 0, 3, 2,  5, 4);

        // The left arm is set slot by slot, including the sleeve from backs[4], with the hand from
        // fronts[5]. Squat__Sneeze__Action writes these same values.
        Set(ref chr._images [ Image_State ].depth.arm.left.upper.front, image._arm.depth.backs[3]);
        Set(ref chr._images [ Image_State ].depth.arm.left.upper.back , image._arm.depth.backs[1]);
        Set(ref chr._images [ Image_State ].depth.arm.left.lower.front, image._arm.depth.backs[2]);
        Set(ref chr._images [ Image_State ].depth.arm.left.lower.back , image._arm.depth.backs[0]);
        Set(ref chr._images [ Image_State ].depth.arm.left.sleeve      , image._arm.depth.backs[4]);
        Set(ref chr._images [ Image_State ].depth.arm.left.hand        , image._arm.depth.fronts[5]);

        Squat__Leg__Standard(Image_State);
    }

    void Squat__Kneel_Give()
    {
        // Passes each index with its position, so the first kneel-give frame can get a different
        // right arm.
        for(int a = 0; a < _Image.state.squat.kneel_Give.action.Length; a ++)
        {
            Squat__Kneel_Give_(_Image.state.squat.kneel_Give.action[a], a);
        }
    }

    void Squat__Kneel_Give_(int Image_State, int I)
    {
        // Frame 0 takes middles 3,0,2,1,4,5 for the right arm, and every later frame takes
        // 4,1,3,2,5,0.
        if(I == 0)
        {
            image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 3, 0, 2, 1,  4, 5);
        }
        else
        {
            image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 4, 1, 3, 2,  5, 0);
        }

        // The right leg matches Stun_2. The left leg takes the leg backs with the back-foot backs
        // at front/front, and the shared squat leg layout is not applied.
        Set(ref chr._images [ Image_State ].depth.leg.right.upper, image._leg.depth.middles [_Image._depth.back ]);
        Set(ref chr._images [ Image_State ].depth.leg.right.lower, image._leg.depth.middles [_Image._depth.front]);

        image.Init__State__Leg_Left(Image_State, image._leg.depth.backs, image._foot.depth.back.backs, _Image._depth.front, _Image._depth.front);
    }

    void Squat__Sneeze__Action(int Image_State)
    {
        // Same arm and leg values as Squat__Rock_Paper_Scissors.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 1, 0, 3, 2,  5, 4);

        Set(ref chr._images [ Image_State ].depth.arm.left.upper.front, image._arm.depth.backs[3]);
        Set(ref chr._images [ Image_State ].depth.arm.left.upper.back , image._arm.depth.backs[1]);
        Set(ref chr._images [ Image_State ].depth.arm.left.lower.front, image._arm.depth.backs[2]);
        Set(ref chr._images [ Image_State ].depth.arm.left.lower.back , image._arm.depth.backs[0]);
        Set(ref chr._images [ Image_State ].depth.arm.left.sleeve      , image._arm.depth.backs[4]);
        Set(ref chr._images [ Image_State ].depth.arm.left.hand        , image._arm.depth.fronts[5]);

        Squat__Leg__Standard(Image_State);
    }

    void Squat__Umberlla(int Image_State)
    {
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 1, 0, 3, 2,  5, 4);

        // Same left arm as the rock-paper-scissors pose but without the sleeve, and with the hand
        // from middles[4] instead of fronts[5].
        Set(ref chr._images [ Image_State ].depth.arm.left.upper.front, image._arm.depth.backs[3]);
        Set(ref chr._images [ Image_State ].depth.arm.left.upper.back , image._arm.depth.backs[1]);
        Set(ref chr._images [ Image_State ].depth.arm.left.lower.front, image._arm.depth.backs[2]);
        Set(ref chr._images [ Image_State ].depth.arm.left.lower.back , image._arm.depth.backs[0]);
        Set(ref chr._images [ Image_State ].depth.arm.left.hand        , image._arm.depth.middles[4]);

        Squat__Leg__Standard(Image_State);
    }

    // 쓰러짐

    void Down(int Image_State)
    {
        // Only the right hand and right foot change. The right foot uses the same back-foot values
        // as the closed-leg idle.
        Set(ref chr._images [ Image_State ].depth.arm.right.hand, image._arm.depth.fronts[0]);

        Set ( ref chr._images [ Image_State ].depth.foot.right.upper, image._foot.depth.back.fronts[_Image._depth.back]  );
        Set ( ref chr._images [ Image_State ].depth.foot.right.lower, image._foot.depth.back.fronts[_Image._depth.front] );
    }

    // 달리기

    void Run(int[] Image_States, int Type)
    {
        // Image_States needs at least eight entries. With fewer, an IndexOutOfRangeException is
        // thrown partway through, after the earlier frames were already written, and entries past
        // the eighth are ignored. Each Run_n sets its frame's legs and feet, then
        // Run__Type__Standard applies the arm for the type.
        Run_1(Image_States[0], Type);
        Run_2(Image_States[1], Type);
        Run_3(Image_States[2], Type);
        Run_4(Image_States[3], Type);
        Run_5(Image_States[4], Type);
        Run_6(Image_States[5], Type);
        Run_7(Image_States[6], Type);
        Run_8(Image_States[7], Type);
    }

    void Run_1(int Image_State, int Type)
    {
        // Only the left leg changes in this frame, and the right leg keeps its prior depths.
        image.Init__State__Leg_Left(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.front, _Image._depth.back);

        Run__Type__Standard(Image_State, Type);
    }

    void Run_2(int Image_State, int Type)
    {
        // The right leg goes behind (leg backs with back-foot backs) while the left leg matches
        // Run_1.
        image.Init__State__Leg_Right(Image_State, image._leg.depth.backs, image._foot.depth.back.backs, _Image._depth.front, _Image._depth.front);
        image.Init__State__Leg_Left (Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.front, _Image._depth.back);

        Run__Type__Standard(Image_State, Type);
    }

    void Run_3(int Image_State, int Type)
    {
        // The upper foot takes front and the lower foot back, the reverse of the closed-leg idle
        // order.
        Set( ref chr._images [ Image_State ].depth.foot.right.upper, image._foot.depth.back.fronts [ _Image._depth.front ] );
        Set( ref chr._images [ Image_State ].depth.foot.right.lower, image._foot.depth.back.fronts [ _Image._depth.back  ] );

        Run__Type__Standard(Image_State, Type);
    }

    void Run_4(int Image_State, int Type)
    {
        // The right foot uses middle-foot backs and the left foot the closed-leg values.
        Set( ref chr._images [ Image_State ].depth.foot.right.upper, image._foot.depth.middle.backs[_Image._depth.front] );
        Set( ref chr._images [ Image_State ].depth.foot.right.lower, image._foot.depth.middle.backs[_Image._depth.back ] );
        Set( ref chr._images [ Image_State ].depth.foot.left.upper , image._foot.depth.back.fronts [_Image._depth.back ] );
        Set( ref chr._images [ Image_State ].depth.foot.left.lower , image._foot.depth.back.fronts [_Image._depth.front] );

        Run__Type__Standard(Image_State, Type);
    }

    void Run_5(int Image_State, int Type)
    {
        Set( ref chr._images [ Image_State ].depth.leg.left.upper     , image._leg.depth.middles [_Image._depth.front] );
        Set( ref chr._images [ Image_State ].depth.leg.left.lower     , image._leg.depth.backs   [_Image._depth.back ] );

        // The standard type has no branch in Run__Type__Standard, so its arms for frames 5 and 8
        // are set here. Other types skip this and get their arm from the call below.
        if(Type == image._run.standard)
        {
            Run__Standard_5__Arm_Right(Image_State);
        }

        Run__Type__Standard(Image_State, Type);
    }

    void Run_6(int Image_State, int Type)
    {
        Set( ref chr._images [ Image_State ].depth.foot.left.upper, image._foot.depth.back.backs[_Image._depth.front] );
        Set( ref chr._images [ Image_State ].depth.foot.left.lower, image._foot.depth.back.backs[_Image._depth.back ] );

        Run__Type__Standard(Image_State, Type);
    }

    void Run_7(int Image_State, int Type)
    {
        // The right leg mirrors the left-leg values of Run_5.
        Set( ref chr._images [ Image_State ].depth.leg.right.upper, image._leg.depth.middles [_Image._depth.front] );
        Set( ref chr._images [ Image_State ].depth.leg.right.lower, image._leg.depth.backs   [_Image._depth.back ] );

        Set( ref chr._images [ Image_State ].depth.foot.right.upper, image._foot.depth.middle.fronts[_Image._depth.back] );
        Set( ref chr._images [ Image_State ].depth.foot.right.lower, image._foot.depth.middle.fronts[_Image._depth.front] );
        Set( ref chr._images [ Image_State ].depth.foot.left.upper , image._foot.depth.back.backs   [_Image._depth.back] );
        Set( ref chr._images [ Image_State ].depth.foot.left.lower , image._foot.depth.back.backs   [_Image._depth.front] );

        Run__Type__Standard(Image_State, Type);
    }

    void Run_8(int Image_State, int Type)
    {
        // The right leg goes through the helper, while the left foot is set directly from the
        // back-foot backs.
        image.Init__State__Leg_Right(Image_State, image._leg.depth.backs, image._foot.depth.back.fronts, _Image._depth.front, _Image._depth.back);
        Set(ref chr._images [ Image_State ].depth.foot.left.upper, image._foot.depth.back.backs[_Image._depth.back]);
        Set(ref chr._images [ Image_State ].depth.foot.left.lower, image._foot.depth.back.backs[_Image._depth.front]);

        if(Type == image._run.standard)
        {
            Run__Standard_8__Arm_Left(Image_State);
        }

        Run__Type__Standard(Image_State, Type);
    }

    void Run__Type__Standard(int Image_State, int Type)
    {
        // Picks at most one arm change by comparing Type with the image._run codes. A code that
        // matches none of them, standard included, changes nothing, and blow_Bubble reuses the
        // umberlla left arm.
        if(Type == image._run.carry)
        {
            Run__Carry__Arm_Left(Image_State);
        }
        else if(Type == image._run.throw_Charge)
        {
            Run__Throw_Charge__Arm_Right(Image_State);
        }
        else if(Type == image._run.umberlla)
        {
            Run__Umberlla__Arm_Left(Image_State);
        }
        else if(Type == image._run.blow_Bubble)
        {
            Run__Umberlla__Arm_Left(Image_State);
        }
    }

    void Run__Carry__Arm_Left(int Image_State)
    {
        // Compared with the idle carry left arm, the middle values change to 3,2,1.
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 3, 2, 1,  5, 0);
    }

    void Run__Throw_Charge__Arm_Right(int Image_State)
    {
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 1, 0, 3, 2,  5, 4);
    }

    void Run__Umberlla__Arm_Left(int Image_State)
    {
        // The left arm is set slot by slot from backs 5,3,4,2, with the hand from middles[3]. The
        // sleeve is untouched.
        Set( ref chr._images [ Image_State ].depth.arm.left.upper.front, image._arm.depth.backs[5] );
        Set( ref chr._images [ Image_State ].depth.arm.left.upper.back , image._arm.depth.backs[3] );
        Set( ref chr._images [ Image_State ].depth.arm.left.lower.front, image._arm.depth.backs[4] );
        Set( ref chr._images [ Image_State ].depth.arm.left.lower.back , image._arm.depth.backs[2] );
        Set( ref chr._images [ Image_State ].depth.arm.left.hand       , image._arm.depth.middles[3] );
    }

    void Run__Standard_5__Arm_Right(int Image_State)
    {
        // Differs from the slim right arm in its first four values: 3,1,2,0 instead of 1,0,3,2.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 3, 1, 2, 0,  5, 4);
    }

    void Run__Standard_8__Arm_Left(int Image_State)
    {
        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 1, 3, 2, 5, 0);
    }

    // 대시

    void Dash__Standard()
    {
        // carry is indexed with the standard count, so dash.carry must be at least as long as
        // dash.standard. Carry entries past that length get nothing.
        for(int a = 0; a < _Image.state.dash.standard.Length; a ++)
        {
            Dash__Standard_(_Image.state.dash.standard[a]);
            Dash__Standard_(_Image.state.dash.carry   [a]);
        }
    }
    void Dash__Standard_(int Image_State)
    {
        // The only Init__State__ call in this class that passes the arm fronts.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.fronts, 3, 1, 2, 0,  5, 4);
    }

    void Dash__Gun_Shoot()
    {
        // end is indexed with the shoot count, so dash.gun_Shoot.end needs at least that many
        // entries.
        for(int a = 0; a < _Image.state.dash.gun_Shoot.shoot.Length; a ++)
        {
            Dash__Gun_Shoot_(_Image.state.dash.gun_Shoot.shoot[a]);
            Dash__Gun_Shoot_(_Image.state.dash.gun_Shoot.end  [a]);
        }
    }
    void Dash__Gun_Shoot_(int Image_State)
    {
        // Uses middles 4,2,3,1,5,0, which Brake__Slash also uses for the right arm and
        // Brake__Carry for the left.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 4, 2, 3, 1,  5, 0);
    }

    void Brake(int Image_State)
    {
        // Here the right arm draws from backs and the left from middles. The right leg uses leg
        // backs with back-foot fronts, and the left leg uses middles with middle-foot fronts.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.backs  , 3, 1, 2, 0,  5, 4);
        image.Init__State__Arm_Left (Image_State, image._arm.depth.middles, 3, 1, 2, 0,  5, 4);

        image.Init__State__Leg_Right(Image_State, image._leg.depth.backs, image._foot.depth.back.fronts, _Image._depth.front, _Image._depth.back);
        image.Init__State__Leg_Left (Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.front, _Image._depth.back);
    }

    void Brake__Carry(int Image_State)
    {
        image.Init__State__Arm_Right(Image_State, image._arm.depth.backs  , 3, 1, 2, 0,  5, 4);
        // Only the left arm differs from Brake, switching to middles 4,2,3,1,5,0.
        image.Init__State__Arm_Left (Image_State, image._arm.depth.middles, 4, 2, 3, 1,  5, 0);

        image.Init__State__Leg_Right(Image_State, image._leg.depth.backs, image._foot.depth.back.fronts, _Image._depth.front, _Image._depth.back);
        image.Init__State__Leg_Left (Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.front, _Image._depth.back);
    }

    void Brake__Slash(int Image_State)
    {
        // The sides swap relative to Brake: the right arm and leg come from middles, and the left
        // arm and leg from backs.
        image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 4, 2, 3, 1,  5, 0);
        image.Init__State__Arm_Left (Image_State, image._arm.depth.backs  , 3, 1, 4, 2,  5, 0);

        image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.front, _Image._depth.back);
        image.Init__State__Leg_Left (Image_State, image._leg.depth.backs, image._foot.depth.back.fronts, _Image._depth.front, _Image._depth.back);
    }

    // 미끄러짐

    public void Slide(int Image_State)
    {
        // The right foot takes the front-foot backs, the only use of _foot.depth.front here. The
        // left foot takes the middle-foot fronts.
        Set( ref chr._images [ Image_State ].depth.foot.right.upper, image._foot.depth.front.backs [ _Image._depth.back  ] );
        Set( ref chr._images [ Image_State ].depth.foot.right.lower, image._foot.depth.front.backs [ _Image._depth.front ] );

        Set( ref chr._images [ Image_State ].depth.foot.left.upper , image._foot.depth.middle.fronts [ _Image._depth.back  ] );
        Set( ref chr._images [ Image_State ].depth.foot.left.lower , image._foot.depth.middle.fronts [ _Image._depth.front ] );
    }
}
