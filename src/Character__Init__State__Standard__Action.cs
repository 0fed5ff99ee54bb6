/*
 * Configures the pose data for a character's standard action states, such as eating, kissing,
 * drinking, sneezing, umbrella use and slashing, one state id at a time. Init calls one helper per
 * state or state family. Each helper writes into the chr._states entry for its id: an image
 * through init.Image, a head pose through one of init's Head methods, and then optional face or
 * handheld fields through the inherited Set and False helpers. Ids come from state._id and image
 * indices from _Image.state, so chr, state and init must all be assigned before Init runs. Several
 * helpers take the id and image as parameters, so one setup serves related states.
 */
using UnityEngine;
using Object = UnityEngine.Object;

public class Character__Init__State__Standard__Action : MyBehaviour
{
    /// <summary>
    /// Character whose _states array receives every setting. Each state id used below is an index
    /// into this array, so it must hold an entry for every id.
    /// </summary>
    public Character__Manager chr;
    /// <summary>
    /// Source of the state ids and of the mouth, handheld pivot and handheld depth values written
    /// into the states.
    /// </summary>
    public Character__State state;
    /// <summary>
    /// Shared initializer that sets each state's image and head pose before this class adds its own
    /// face and handheld fields.
    /// </summary>
    public Character__Init__State init;

    /// <summary>
    /// Runs every action-state setup once. Many families call one shared helper several times with
    /// different ids, sometimes passing the same image for more than one id.
    /// </summary>
    public void Init()
    {
        Action__Standard();
        Action__Carry();
        Action__Up();
        // The eat helpers are public and take the id and image as parameters, so the same setup
        // can be applied to other state ids. Here the action state gets element 0 of the eat
        // action images.
        Eat__Ready(state._id.eat.ready, _Image.state.eat.ready);
        Eat__Action(state._id.eat.action, _Image.state.eat.action[0]);
        Kiss__Ready();
        Kiss__Action(state._id.kiss.action, _Image.state.kiss.action);
        Kiss__Action(state._id.kiss.end, _Image.state.kiss.end);
        // The combo state is given the end image, so kiss combo and kiss end share a picture while
        // keeping separate ids.
        Kiss__Action(state._id.kiss.combo, _Image.state.kiss.end);
        Clapping(state._id.clapping.action, _Image.state.clapping.standard[0]);
        // The end state takes the last clapping image. For example, with four images, Length - 1
        // gives index 3. An empty array would make both this index and index 0 on the line above
        // throw IndexOutOfRangeException.
        Clapping(state._id.clapping.end, _Image.state.clapping.standard[_Image.state.clapping.standard.Length - 1]);

        // The static and animated ready states read elements 0 and 1 of the same ready array, so
        // that array needs at least two images.
        Rock_Paper_Scissors(state._id.rock_Paper_Scissors.ready._static, _Image.state.rock_Paper_Scissors.standard.ready[0]);
        Rock_Paper_Scissors(state._id.rock_Paper_Scissors.ready.animation, _Image.state.rock_Paper_Scissors.standard.ready[1]);
        Rock_Paper_Scissors(state._id.rock_Paper_Scissors.rock, _Image.state.rock_Paper_Scissors.standard.rock);
        Rock_Paper_Scissors(state._id.rock_Paper_Scissors.paper, _Image.state.rock_Paper_Scissors.standard.paper);
        Rock_Paper_Scissors(state._id.rock_Paper_Scissors.scissors, _Image.state.rock_Paper_Scissors.standard.scissors);

        Give__Ready();
        Give__Action();
        Smell_Flower();

        Drink__Standard__Ready();
        Drink__Standard__Action();
        Drink__Clink__Ready();
        // The standard and combo clink actions go through one helper, so both get the first clink
        // action image and identical handheld settings.
        Drink__Clink__Action(state._id.drink.clink.action.standard);
        Drink__Clink__Action(state._id.drink.clink.action.combo);

        Sneeze__Ready();
        Sneeze__End(state._id.sneeze.action, _Image.state.sneeze.action);
        // The standard sneeze end reuses the middle image, so it matches the middle variant except
        // for its id.
        Sneeze__End(state._id.sneeze.end.standard, _Image.state.sneeze.end.middle);
        Sneeze__End(state._id.sneeze.end.middle, _Image.state.sneeze.end.middle);
        Sneeze__End(state._id.sneeze.end.left, _Image.state.sneeze.end.left);
        Sneeze__End(state._id.sneeze.end.right, _Image.state.sneeze.end.right);
        Sneeze__End(state._id.sneeze.end.up, _Image.state.sneeze.end.up);
        Sneeze__End(state._id.sneeze.end.down, _Image.state.sneeze.end.down);

        Broom_Sweep__Action();
        // Combo and idle both get the second broom image through the same helper, while the action
        // state gets the first.
        Broom_Sweep__Idle(state._id.broom_Sweep.combo);
        Broom_Sweep__Idle(state._id.broom_Sweep.idle);

        // All four close/open transition states share one image, one head pose and one handheld
        // state; only their ids differ.
        Umberlla__Up(state._id.umberlla.close.up);
        Umberlla__Up(state._id.umberlla.close.open);
        Umberlla__Up(state._id.umberlla.open.up);
        Umberlla__Up(state._id.umberlla.open.close);
        Umberlla__Shelter(state._id.umberlla.open.shelter);
        Umberlla__Together__Standard(state._id.umberlla.together.standard);
        Umberlla__Together__Standard__Shy(state._id.umberlla.together.standard_Shy);
        Umberlla__Together__Down(state._id.umberlla.together.down);
        Umberlla__Together__Down__Shy(state._id.umberlla.together.down_Shy);
        Umberlla__Together__Kiss(state._id.umberlla.together.kiss.action, _Image.state.umberlla.together.kiss.standard.action);
        Umberlla__Together__Kiss(state._id.umberlla.together.kiss.end, _Image.state.umberlla.together.kiss.standard.end);
        
        Watering();

        Blow_Bubble__Ready();
        Blow_Bubble__Action(state._id.blow_Bubble.action);
        Blow_Bubble__Action(state._id.blow_Bubble.end);

        Whistle__Ready();
        Whistle__Action();
        Whistle__End();

        Slash__Down__Ready();
        Slash__Down__Action(state._id.slash.down.action.standard, _Image.state.slash.down.action);
        // The standard and forward slash actions receive the same image; only the id tells them
        // apart.
        Slash__Down__Action(state._id.slash.down.action.forward, _Image.state.slash.down.action);
        Slash__Down__Action(state._id.slash.down.end, _Image.state.slash.down.end);

        Slash__Up__Ready();
        Slash__Up__Action(state._id.slash.up.action.standard, _Image.state.slash.up.action);
        Slash__Up__Action(state._id.slash.up.action.forward, _Image.state.slash.up.action);
        Slash__Up__Action(state._id.slash.up.end, _Image.state.slash.up.end);

        Gun_Shoot(state._id.gun_Shoot.shoot, _Image.state.gun_Shoot.shoot);
        Gun_Shoot(state._id.gun_Shoot.end, _Image.state.gun_Shoot.end);

        Throw__Charge();
        // Each throw action takes element 0 of its own image array.
        Throw__Action(state._id._throw.action.standard, _Image.state._throw.action.standard[0]);
        Throw__Action(state._id._throw.action.up, _Image.state._throw.action.up[0]);
    }

    /// <summary>
    /// Uses the first standard action image and a standard head, and sets the handheld state to the
    /// large action pose.
    /// </summary>
    void Action__Standard()
    {
        init.Image(state._id.action.standard, _Image.state.action.standard.standard[0]);
        init.Head__Standard(state._id.action.standard);
        Set(ref chr._states[state._id.action.standard].handheld.state, _Dressing._handheld.states.action.large);
    }
    /// <summary>
    /// Sets only the image and the head. The state's handheld fields are left as they were before
    /// this call.
    /// </summary>
    void Action__Carry()
    {
        init.Image(state._id.action.carry, _Image.state.action.carry.standard);
        init.Head__Standard(state._id.action.carry);
    }
    /// <summary>
    /// Pairs a back-facing raised head with a handheld pivoted on the right arm and the large
    /// action pose.
    /// </summary>
    void Action__Up()
    {
        init.Image(state._id.action.up, _Image.state.action.up[0]);
        init.Head__Back__Up(state._id.action.up);
        Set(ref chr._states[state._id.action.up].handheld.pivot, state._handheld.pivot.arm_Right);
        Set(ref chr._states[state._id.action.up].handheld.state, _Dressing._handheld.states.action.large);
    }
    public void Eat__Ready(int State, int Image_State)
    {
        init.Image(State, Image_State);
        // Head__Side takes a mouth value as its second argument. Eat ready passes open_3, while
        // eat action passes the eat mouth.
        init.Head__Side(State, state._mouth.open_3);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.stand);
    }
    /// <summary>
    /// Unlike the ready state, the action moves the handheld pivot to the right arm and slants the
    /// held item.
    /// </summary>
    public void Eat__Action(int State, int Image_State)
    {
        init.Image(State, Image_State);
        init.Head__Side(State, state._mouth.eat);
        Set(ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.slant);
    }
    /// <summary>
    /// Combines kiss eyes with the open_2 mouth on a side head, and keeps the held item standing.
    /// </summary>
    void Kiss__Ready()
    {
        init.Image(state._id.kiss.ready, _Image.state.kiss.ready);
        init.Head__Side(state._id.kiss.ready, state._mouth.open_2);
        Set(ref chr._states[state._id.kiss.ready].face.state.eyes, _Dressing._face.eyes.state.kiss);
        Set(ref chr._states[state._id.kiss.ready].handheld.state, _Dressing._handheld.states.stand);
    }
    /// <summary>
    /// Shared by the kiss action, end and combo states. All three get Head__Kiss, a right-arm pivot
    /// and a slanted held item.
    /// </summary>
    void Kiss__Action(int State, int Image)
    {
        init.Image(State, Image);
        init.Head__Kiss(State);
        Set(ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.slant);
    }
    /// <summary>
    /// Clapping and Rock_Paper_Scissors have identical bodies: an image, a standard head, and
    /// handheld.enable cleared through the inherited False helper.
    /// </summary>
    void Clapping(int State, int Image)
    {
        init.Image(State, Image);
        init.Head__Standard(State);
        False(ref chr._states[State].handheld.enable);
    }
    void Rock_Paper_Scissors(int State, int Image)
    {
        init.Image(State, Image);
        init.Head__Standard(State);
        False(ref chr._states[State].handheld.enable);
    }
    void Give__Ready()
    {
        init.Image(state._id.give.ready, _Image.state.give.ready);
        // Passes 0 as the mouth argument of Head__Side, as most side-head setups below do, instead
        // of a named state._mouth value.
        init.Head__Side(state._id.give.ready, 0);
        Set(ref chr._states[state._id.give.ready].handheld.state, _Dressing._handheld.states.stand);
    }
    void Give__Action()
    {
        init.Image(state._id.give.action, _Image.state.give.action[0]);
        init.Head__Side(state._id.give.action, 0);
        Set(ref chr._states[state._id.give.action].handheld.pivot, state._handheld.pivot.arm_Right);
        Set(ref chr._states[state._id.give.action].handheld.state, _Dressing._handheld.states.action.small);
    }
    /// <summary>
    /// Uses sleep eyes and the side variant of the smell-flower handheld state.
    /// </summary>
    void Smell_Flower()
    {
        init.Image(state._id.smell_Flower, _Image.state.smell_Flower.standard);
        init.Head__Side(state._id.smell_Flower, 0);
        Set(ref chr._states[state._id.smell_Flower].face.state.eyes, _Dressing._face.eyes.state.sleep);
        Set(ref chr._states[state._id.smell_Flower].handheld.state, _Dressing._handheld.states.smell_Flower.side);
    }
    /// <summary>
    /// Every drink state sets handheld depth to middle_Middle. Ready and action then differ only in
    /// eyes and in drink.ready versus drink.action.
    /// </summary>
    void Drink__Standard__Ready()
    {
        init.Image(state._id.drink.standard.ready, _Image.state.drink.standard.ready.standard);
        init.Head__Side(state._id.drink.standard.ready, 0);
        Set(ref chr._states[state._id.drink.standard.ready].handheld.depth, state._handheld.depth.middle_Middle);
        Set(ref chr._states[state._id.drink.standard.ready].handheld.state, _Dressing._handheld.states.drink.ready);
    }
    void Drink__Standard__Action()
    {
        init.Image(state._id.drink.standard.action, _Image.state.drink.standard.action.standard);
        init.Head__Side(state._id.drink.standard.action, 0);
        Set(ref chr._states[state._id.drink.standard.action].face.state.eyes, _Dressing._face.eyes.state.sleep);
        Set(ref chr._states[state._id.drink.standard.action].handheld.depth, state._handheld.depth.middle_Middle);
        Set(ref chr._states[state._id.drink.standard.action].handheld.state, _Dressing._handheld.states.drink.action);
    }
    void Drink__Clink__Ready()
    {
        init.Image(state._id.drink.clink.ready, _Image.state.drink.clink.ready.standard);
        init.Head__Side(state._id.drink.clink.ready, 0);
        Set(ref chr._states[state._id.drink.clink.ready].handheld.depth, state._handheld.depth.middle_Middle);
        Set(ref chr._states[state._id.drink.clink.ready].handheld.state, _Dressing._handheld.states.drink.ready);
    }
    /// <summary>
    /// The clink action writes drink.ready, not drink.action, as its handheld state, so the held
    /// item keeps the ready pose in both clink action states.
    /// </summary>
    void Drink__Clink__Action(int State)
    {
        init.Image(State, _Image.state.drink.clink.action.standard[0]);
        init.Head__Side(State, 0);
        Set(ref chr._states[State].handheld.depth, state._handheld.depth.middle_Middle);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.drink.ready);
    }
    void Sneeze__Ready()
    {
        init.Image(state._id.sneeze.ready, _Image.state.sneeze.ready);
        // Head__Standard__Long receives two zero arguments. This is the only setup in this class
        // that uses it.
        init.Head__Standard__Long(state._id.sneeze.ready, 0, 0);
        Set(ref chr._states[state._id.sneeze.ready].face.state.eyes, _Dressing._face.eyes.state.sneeze);
        // Sneeze ready is the only state here that sets the beard field; it also sets its own eyes
        // and mouth.
        Set(ref chr._states[state._id.sneeze.ready].face.state.beard, _Dressing._face.beard.state.horizontal);
        Set(ref chr._states[state._id.sneeze.ready].face.state.mouth, _Dressing._face.mouth.state.sneeze);
        Set(ref chr._states[state._id.sneeze.ready].handheld.depth, state._handheld.depth.middle_Middle);
        Set(ref chr._states[state._id.sneeze.ready].handheld.state, _Dressing._handheld.states.tissue.sneeze.standard.ready);
    }
    /// <summary>
    /// Shared by the sneeze action and every end direction. Each id gets its image from the caller,
    /// but all get defecate eyes, front depth and the tissue action state.
    /// </summary>
    void Sneeze__End(int State, int Image_State)
    {
        init.Image(State, Image_State);
        init.Head__Standard(State);
        Set(ref chr._states[State].face.state.eyes, _Dressing._face.eyes.state.defecate);
        Set(ref chr._states[State].handheld.depth, state._handheld.depth.front);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.tissue.sneeze.standard.action);
    }
    void Broom_Sweep__Action()
    {
        init.Image(state._id.broom_Sweep.action, _Image.state.broom_Sweep[0]);
        init.Head__Standard(state._id.broom_Sweep.action);
        Set(ref chr._states[state._id.broom_Sweep.action].handheld.state, _Dressing._handheld.states.broom.sweep);
    }
    /// <summary>
    /// Both ids passed here get image element 1, while Broom_Sweep__Action uses element 0. All
    /// broom states share the sweep handheld state.
    /// </summary>
    void Broom_Sweep__Idle(int State)
    {
        init.Image(State, _Image.state.broom_Sweep[1]);
        init.Head__Standard(State);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.broom.sweep);
    }
    void Umberlla__Up(int State)
    {
        // Every id passed here gets the same up image, the Head__Standard__Up pose and the
        // umbrella up handheld state.
        init.Image(State, _Image.state.umberlla.up.standard);
        init.Head__Standard__Up(State);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.umberlla.up);
    }
    /// <summary>
    /// Shelter sets the handheld state to action.small rather than to an umbrella state.
    /// </summary>
    void Umberlla__Shelter(int State)
    {
        init.Image(State, _Image.state.umberlla.shelter.standard);
        init.Head__Standard(State);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.action.small);
    }
    void Umberlla__Together__Standard(int State)
    {
        init.Image(State, _Image.state.umberlla.together.standard.standard);
        init.Head__Standard(State);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.umberlla.up);
    }
    /// <summary>
    /// Applies the plain together setup first and only then calls Face__Shy for the same id, so the
    /// shy face is written after the standard head setup.
    /// </summary>
    void Umberlla__Together__Standard__Shy(int State)
    {
        Umberlla__Together__Standard(State);
        init.Face__Shy(State);
    }
    void Umberlla__Together__Down(int State)
    {
        init.Image(State, _Image.state.umberlla.together.down.standard);
        init.Head__Standard(State);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.umberlla.up);
    }
    /// <summary>
    /// Same pattern as the standard shy variant: the down setup runs first and Face__Shy runs last
    /// on the same id.
    /// </summary>
    void Umberlla__Together__Down__Shy(int State)
    {
        Umberlla__Together__Down(State);
        init.Face__Shy(State);
    }
    /// <summary>
    /// Uses the kiss head with the umbrella still up. Action and end differ only in the image
    /// passed in.
    /// </summary>
    void Umberlla__Together__Kiss(int State, int Image_State)
    {
        init.Image(State, Image_State);
        init.Head__Kiss(State);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.umberlla.up);
    }
    void Watering()
    {
        init.Image(state._id.watering, _Image.state.watering);
        init.Head__Standard(state._id.watering);
        Set(ref chr._states[state._id.watering].handheld.state, _Dressing._handheld.states.watering);
    }
    /// <summary>
    /// The head setup is delegated to a public helper. Depth middle_Front, a right-arm pivot and
    /// the side-ready bubble state are then written for the ready id.
    /// </summary>
    void Blow_Bubble__Ready()
    {
        init.Image(state._id.blow_Bubble.ready, _Image.state.blow_Bubble.ready);
        Blow_Bubble__Ready__Head(state._id.blow_Bubble.ready);
        Set(ref chr._states[state._id.blow_Bubble.ready].handheld.depth, state._handheld.depth.middle_Front);
        Set(ref chr._states[state._id.blow_Bubble.ready].handheld.pivot, state._handheld.pivot.arm_Right);
        Set(ref chr._states[state._id.blow_Bubble.ready].handheld.state, _Dressing._handheld.states.blow_Bubble.side_Ready);
    }
    /// <summary>
    /// Public, so the head part of the ready pose can be applied to a state id without also setting
    /// its image and handheld fields.
    /// </summary>
    public void Blow_Bubble__Ready__Head(int State)
    {
        init.Head__Side(State, state._mouth.open_3);
    }
    /// <summary>
    /// The action and end states share this helper, so both get the same bubble action image, head
    /// and handheld settings.
    /// </summary>
    void Blow_Bubble__Action(int State)
    {
        init.Image(State, _Image.state.blow_Bubble.action);
        Blow_Bubble__Action__Head(State);
        Set(ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.action.small);
    }
    /// <summary>
    /// After the side head is set, the eyes are overwritten with sleep and the mouth with _null.
    /// The Set calls must come after Head__Side for those values to remain.
    /// </summary>
    public void Blow_Bubble__Action__Head(int State)
    {
        init.Head__Side(State, 0);
        Set(ref chr._states[State].face.state.eyes, _Dressing._face.eyes.state.sleep);
        Set(ref chr._states[State].face.state.mouth, _Dressing._face.mouth.state._null);
    }
    /// <summary>
    /// Sets the mouth to piss on a standard head, with middle_Middle depth and the standard-ready
    /// whistle state.
    /// </summary>
    void Whistle__Ready()
    {
        init.Image(state._id.whistle.ready, _Image.state.whistle.standard.ready);
        init.Head__Standard(state._id.whistle.ready);
        Set(ref chr._states[state._id.whistle.ready].face.state.mouth, _Dressing._face.mouth.state.piss);
        Set(ref chr._states[state._id.whistle.ready].handheld.depth, state._handheld.depth.middle_Middle);
        Set(ref chr._states[state._id.whistle.ready].handheld.state, _Dressing._handheld.states.whistle.standard.ready);
    }
    void Whistle__Action()
    {
        init.Image(state._id.whistle.action, _Image.state.whistle.standard.action);
        init.Head__Standard(state._id.whistle.action);
        Set(ref chr._states[state._id.whistle.action].face.state.eyes, _Dressing._face.eyes.state.defecate);
        Set(ref chr._states[state._id.whistle.action].handheld.depth, state._handheld.depth.front);
        Set(ref chr._states[state._id.whistle.action].handheld.state, _Dressing._handheld.states.whistle.standard.action);
    }
    /// <summary>
    /// Whistle end copies the action's image, depth and handheld state, but it doesn't set the
    /// defecate eyes that Whistle__Action does.
    /// </summary>
    void Whistle__End()
    {
        init.Image(state._id.whistle.end, _Image.state.whistle.standard.action);
        init.Head__Standard(state._id.whistle.end);
        Set(ref chr._states[state._id.whistle.end].handheld.depth, state._handheld.depth.front);
        Set(ref chr._states[state._id.whistle.end].handheld.state, _Dressing._handheld.states.whistle.standard.action);
    }
    /// <summary>
    /// Down ready uses a side head with mouth argument 0 and sets no depth; the down actions add
    /// middle_Back depth.
    /// </summary>
    void Slash__Down__Ready()
    {
        init.Image(state._id.slash.down.ready, _Image.state.slash.down.ready);
        init.Head__Side(state._id.slash.down.ready, 0);
        Set(ref chr._states[state._id.slash.down.ready].handheld.state, _Dressing._handheld.states.slash.down.ready);
    }
    void Slash__Down__Action(int State, int Image_State)
    {
        init.Image(State, Image_State);
        init.Head__Side(State, 0);
        Set(ref chr._states[State].handheld.depth, state._handheld.depth.middle_Back);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.slash.down.action);
    }
    /// <summary>
    /// Up ready uses a standard head and front depth, while the up actions switch to a side head
    /// and middle_Back depth.
    /// </summary>
    void Slash__Up__Ready()
    {
        init.Image(state._id.slash.up.ready, _Image.state.slash.up.ready);
        init.Head__Standard(state._id.slash.up.ready);
        Set(ref chr._states[state._id.slash.up.ready].handheld.depth, state._handheld.depth.front);
        Set(ref chr._states[state._id.slash.up.ready].handheld.state, _Dressing._handheld.states.slash.up.ready);
    }
    void Slash__Up__Action(int State, int Image_State)
    {
        init.Image(State, Image_State);
        init.Head__Side(State, 0);
        Set(ref chr._states[State].handheld.depth, state._handheld.depth.middle_Back);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.slash.up.action);
    }
    /// <summary>
    /// The shoot and end states share this setup and differ only in the image passed in.
    /// </summary>
    void Gun_Shoot(int State, int Image_State)
    {
        init.Image(State, Image_State);
        init.Head__Side(State, 0);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.gun_Shoot);
    }
    /// <summary>
    /// Sets only the image and a standard head. No face or handheld fields are written for the
    /// charge state.
    /// </summary>
    void Throw__Charge()
    {
        init.Image(state._id._throw.charge, _Image.state._throw.charge);
        init.Head__Standard(state._id._throw.charge);
    }
    /// <summary>
    /// Like the charge setup, this writes no handheld or face fields; only the image and a side
    /// head with mouth argument 0.
    /// </summary>
    void Throw__Action(int State, int Image_State)
    {
        init.Image(State, Image_State);
        init.Head__Side(State, 0);
    }
}
