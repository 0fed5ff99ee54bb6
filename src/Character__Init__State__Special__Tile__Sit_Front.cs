/*
 * Fills the per-state pose entries of chr._states for the front-facing sit poses. Init calls one
 * helper per state id, and each helper sets up the entry at that index in a fixed order. First
 * comes the body image through init.Image, then a head setup through one of init's Head__ methods.
 * After that come handheld fields (depth, state or enable) and sometimes face eyes, beard or
 * mouth, each field passed by ref to Set or False. Several helpers take the id and image as
 * parameters so one body serves many related states. chr, state and init must be assigned before
 * Init runs, since every helper dereferences them.
 */
using UnityEngine;

public class Character__Init__State__Special__Tile__Sit_Front : MyBehaviour {
    /// <summary>
    /// Owner of the _states array that every helper writes into, indexed by ids taken from
    /// state._id.
    /// </summary>
    public Character__Manager chr;
    [Space(9)]
        public Character__State         state;
    [Space(9)]
        public Character__Init__State   init;
    
    /// <summary>
    /// Sets up every front-sit state, one call per id. An id with no call here is not touched by
    /// this class, so adding a state id means adding a call.
    /// </summary>
    public void Init() {
        // The standard and shy states share Idle; shy gets its extra face step inside Idle__Shy.
        Idle                    (                                               state._id.sit.front.standard
        );
        Idle__Shy               (
        );
        Jump                    (                                               state._id.sit.front.jump
        );
        Action                  (                                               state._id.sit.front.action
        );
        // Three kiss states share two images: combo reuses the end image, so it differs from end
        // only by its state id.
        Kiss                    (                                               state._id.sit.front.kiss.action,        _Image.state.sit.front.kiss.action
        );
        Kiss                    (                                               state._id.sit.front.kiss.end,           _Image.state.sit.front.kiss.end
        );
        Kiss                    (                                               state._id.sit.front.kiss.combo,         _Image.state.sit.front.kiss.end
        );
        // Clapping action takes the first clapping frame and end the last; with a four-frame array
        // the end image is index 3.
        Clapping                (                                               state._id.sit.front.clapping.action,    _Image.state.sit.front.clapping[0]
        );
        Clapping                (                                               state._id.sit.front.clapping.end,       _Image.state.sit.front.clapping[_Image.state.sit.front.clapping.Length - 1]
        );
        // The static ready pose shows ready[0] and the animated ready state ready[1], so ready
        // must hold at least two entries; rock, paper and scissors each have their own image.
        Rock_Paper_Scissors     (                                               state._id.sit.front.rock_Paper_Scissors.ready._static,  _Image.state.sit.front.rock_Paper_Scissors.ready[0]
        );
        Rock_Paper_Scissors     (                                               state._id.sit.front.rock_Paper_Scissors.ready.animation,_Image.state.sit.front.rock_Paper_Scissors.ready[1]
        );
        Rock_Paper_Scissors     (                                               state._id.sit.front.rock_Paper_Scissors.rock,           _Image.state.sit.front.rock_Paper_Scissors.rock
        );
        Rock_Paper_Scissors     (                                               state._id.sit.front.rock_Paper_Scissors.paper,          _Image.state.sit.front.rock_Paper_Scissors.paper
        );
        Rock_Paper_Scissors     (                                               state._id.sit.front.rock_Paper_Scissors.scissors,       _Image.state.sit.front.rock_Paper_Scissors.scissors
        );
        Smell_Flower            (
        );
        // The drink, sneeze, bubble, whistle, slash and gun states follow; helpers called without
        // arguments fix their own ids and images inside.
        Drink__Standard__Ready__Front (
        );
        Drink__Standard__Ready__Side (
        );
        Drink__Standard__Action (
        );
        Drink__Clink__Ready     (
        );
        Drink__Clink__Action    (
        );
        Sneeze__Ready           (
        );
        // The sneeze action and every end direction share Sneeze__End; the standard end state
        // reuses the middle image, so it looks like middle and differs only in id.
        Sneeze__End             (                                               state._id.sit.front.sneeze.action,      _Image.state.sit.front.sneeze.action
        );
        Sneeze__End             (                                               state._id.sit.front.sneeze.end.standard,_Image.state.sit.front.sneeze.end.middle
        );
        Sneeze__End             (                                               state._id.sit.front.sneeze.end.middle,  _Image.state.sit.front.sneeze.end.middle
        );
        Sneeze__End             (                                               state._id.sit.front.sneeze.end.left,    _Image.state.sit.front.sneeze.end.left
        );
        Sneeze__End             (                                               state._id.sit.front.sneeze.end.right,   _Image.state.sit.front.sneeze.end.right
        );
        Sneeze__End             (                                               state._id.sit.front.sneeze.end.up,      _Image.state.sit.front.sneeze.end.up
        );
        Sneeze__End             (                                               state._id.sit.front.sneeze.end.down,    _Image.state.sit.front.sneeze.end.down
        );
        Blow_Bubble__Ready      (
        );
        // Action and end share one image and one setup through Blow_Bubble__Action.
        Blow_Bubble__Action     (                                               state._id.sit.front.blow_Bubble.action
        );
        Blow_Bubble__Action     (                                               state._id.sit.front.blow_Bubble.end
        );
        // The bool chooses whether the eyes are set: the action state gets the eye override, while
        // the end state leaves the eyes field untouched by Whistle.
        Whistle                 (                                               state._id.sit.front.whistle.action,     true
        );
        Whistle                 (                                               state._id.sit.front.whistle.end,        false
        );
        Slash__Ready            (
        );
        // Action and end differ only in image; both use the same slash holding state.
        Slash__Action           (                                               state._id.sit.front.slash.action,       _Image.state.sit.front.slash.action
        );
        Slash__Action           (                                               state._id.sit.front.slash.end,          _Image.state.sit.front.slash.end
        );
        // Shoot and end differ only in image.
        Gun_Shoot               (                                               state._id.sit.front.gun_Shoot.shoot,    _Image.state.sit.front.gun_Shoot.shoot
        );
        Gun_Shoot               (                                               state._id.sit.front.gun_Shoot.end,      _Image.state.sit.front.gun_Shoot.end
        );
    }
    
    /// <summary>
    /// Base sit pose: standard image, front head, handheld at front depth in the sit-front standard
    /// holding state. Idle__Shy builds on it.
    /// </summary>
    public void Idle(int State) {
        init.Image              (                                               State,  _Image.state.sit.front.standard
        );
        init.Head__Front        (                                               State
        );
        Set                     (ref chr._states[State].handheld.depth,         state._handheld.depth.front
        );
        Set                     (ref chr._states[State].handheld.state,         _Dressing._handheld.states.sit.front.standard
        );
    }
    /// <summary>
    /// Reuses Idle for the shy id, then adds the shy face.
    /// </summary>
    void Idle__Shy() {
        Idle                    (                                               state._id.sit.front.shy
        );
        // Runs after Idle so Face__Shy writes to the entry after its image and head steps;
        // swapping the order would put Idle's head step last.
        init.Face__Shy          (                                               state._id.sit.front.shy
        );
    }
    /// <summary>
    /// Same as Idle except for the jump image and the head setup, which is Head__Standard rather
    /// than Head__Front.
    /// </summary>
    void Jump(int State) {
        init.Image              (                                               State,  _Image.state.sit.front.jump
        );
        init.Head__Standard     (                                               State
        );
        Set                     (ref chr._states[State].handheld.depth,         state._handheld.depth.front
        );
        Set                     (ref chr._states[State].handheld.state,         _Dressing._handheld.states.sit.front.standard
        );
    }
    /// <summary>
    /// Shows only the first action frame, action[0], and moves the handheld to back depth with the
    /// large action holding state.
    /// </summary>
    public void Action(int State) {
        init.Image              (                                               State,  _Image.state.sit.front.action[0]
        );
        init.Head__Standard     (                                               State
        );
        Set                     (ref chr._states[State].handheld.depth,         state._handheld.depth.back
        );
        Set                     (ref chr._states[State].handheld.state,         _Dressing._handheld.states.action.large
        );
    }
    /// <summary>
    /// Image is passed in so the kiss action, end and combo states can share this setup.
    /// </summary>
    void Kiss(int State, int Image) {
        init.Image              (                                               State,  Image
        );
        init.Head__Kiss         (                                               State
        );
        Set                     (ref chr._states[State].handheld.depth,         state._handheld.depth.front
        );
        Set                     (ref chr._states[State].handheld.state,         _Dressing._handheld.states.sit.front.kiss
        );
    }
    /// <summary>
    /// Clapping and rock-paper-scissors call False on handheld.enable instead of setting a handheld
    /// depth and state.
    /// </summary>
    void Clapping(int State, int Image) {
        init.Image              (                                               State,      Image
        );
        init.Head__Front        (                                               State
        );
        False                   (ref chr._states[State].handheld.enable
        );
    }
    /// <summary>
    /// Differs from Clapping only in the head setup (Head__Standard).
    /// </summary>
    void Rock_Paper_Scissors(int State, int Image) {
        init.Image              (                                               State,      Image
        );
        init.Head__Standard     (                                               State
        );
        False                   (ref chr._states[State].handheld.enable
        );
    }
    /// <summary>
    /// Sets sleep eyes and the front flower holding state; handheld depth is not set here, so that
    /// field keeps whatever value the entry already had.
    /// </summary>
    void Smell_Flower() {
        init.Image              (                                               state._id.sit.front.smell_Flower,
                                                                                _Image.state.sit.front.smell_Flower
        );
        init.Head__Front        (                                               state._id.sit.front.smell_Flower
        );
        Set                     (ref chr._states[state._id.sit.front.smell_Flower].face.state.eyes,
                                                                                _Dressing._face.eyes.state.sleep
        );
        Set                     (ref chr._states[state._id.sit.front.smell_Flower].handheld.state,
                                                                                _Dressing._handheld.states.smell_Flower.front
        );
    }
    /// <summary>
    /// The two drink ready states share one image: front uses a front head and front handheld
    /// depth, side uses a side head and middle_Middle depth.
    /// </summary>
    void Drink__Standard__Ready__Front() {
        init.Image              (                                               state._id.sit.front.drink.standard.ready.front,
                                                                                _Image.state.sit.front.drink.standard.ready
        );
        init.Head__Front        (                                               state._id.sit.front.drink.standard.ready.front
        );
        Set                     (ref chr._states[state._id.sit.front.drink.standard.ready.front].handheld.depth,
                                                                                state._handheld.depth.front
        );
        Set                     (ref chr._states[state._id.sit.front.drink.standard.ready.front].handheld.state,
                                                                                _Dressing._handheld.states.drink.ready
        );
    }
    void Drink__Standard__Ready__Side() {
        init.Image              (                                               state._id.sit.front.drink.standard.ready.side,
                                                                                _Image.state.sit.front.drink.standard.ready
        );
        // 0 is passed as the second head argument here and in the other Head__Side calls of this
        // class.
        init.Head__Side         (                                               state._id.sit.front.drink.standard.ready.side,
                                                                                0
        );
        Set                     (ref chr._states[state._id.sit.front.drink.standard.ready.side].handheld.depth,
                                                                                state._handheld.depth.middle_Middle
        );
        Set                     (ref chr._states[state._id.sit.front.drink.standard.ready.side].handheld.state,
                                                                                _Dressing._handheld.states.drink.ready
        );
    }
    /// <summary>
    /// Adds sleep eyes to the side-head drink setup and switches the handheld to the drink action
    /// holding state.
    /// </summary>
    void Drink__Standard__Action() {
        init.Image              (                                               state._id.sit.front.drink.standard.action,
                                                                                _Image.state.sit.front.drink.standard.action
        );
        init.Head__Side         (                                               state._id.sit.front.drink.standard.action,
                                                                                0
        );
        Set                     (ref chr._states[state._id.sit.front.drink.standard.action].face.state.eyes,
                                                                                _Dressing._face.eyes.state.sleep
        );
        Set                     (ref chr._states[state._id.sit.front.drink.standard.action].handheld.depth,
                                                                                state._handheld.depth.middle_Middle
        );
        Set                     (ref chr._states[state._id.sit.front.drink.standard.action].handheld.state,
                                                                                _Dressing._handheld.states.drink.action
        );
    }
    /// <summary>
    /// Clink states use their own images but the same side head and middle_Middle depth as the
    /// standard drink.
    /// </summary>
    void Drink__Clink__Ready() {
        init.Image              (                                               state._id.sit.front.drink.clink.ready,
                                                                                _Image.state.sit.front.drink.clink.ready
        );
        init.Head__Side         (                                               state._id.sit.front.drink.clink.ready,
                                                                                0
        );
        Set                     (ref chr._states[state._id.sit.front.drink.clink.ready].handheld.depth,
                                                                                state._handheld.depth.middle_Middle
        );
        Set                     (ref chr._states[state._id.sit.front.drink.clink.ready].handheld.state,
                                                                                _Dressing._handheld.states.drink.ready
        );
    }

    /// <summary>
    /// The clink action keeps the drink.ready holding state, unlike Drink__Standard__Action, which
    /// uses drink.action.
    /// </summary>
    void Drink__Clink__Action() {
        init.Image              (                                               state._id.sit.front.drink.clink.action,
                                                                                _Image.state.sit.front.drink.clink.action
        );
        init.Head__Side         (                                               state._id.sit.front.drink.clink.action,
                                                                                0
        );
        Set                     (ref chr._states[state._id.sit.front.drink.clink.action].handheld.depth,
                                                                                state._handheld.depth.middle_Middle
        );
        Set                     (ref chr._states[state._id.sit.front.drink.clink.action].handheld.state,
                                                                                _Dressing._handheld.states.drink.ready
        );
    }
    /// <summary>
    /// The only state here that uses Head__Front__Long. It then sets sneeze eyes, vertical beard,
    /// sneeze mouth and the standard ready tissue state.
    /// </summary>
    void Sneeze__Ready() {
        init.Image              (                                               state._id.sit.front.sneeze.ready,
                                                                                _Image.state.sit.front.sneeze.ready
        );
        init.Head__Front__Long  (                                               state._id.sit.front.sneeze.ready
        );
        Set                     (ref chr._states[state._id.sit.front.sneeze.ready].face.state.eyes,
                                                                                _Dressing._face.eyes.state.sneeze
        );
        Set                     (ref chr._states[state._id.sit.front.sneeze.ready].face.state.beard,
                                                                                _Dressing._face.beard.state.vertical
        );
        Set                     (ref chr._states[state._id.sit.front.sneeze.ready].face.state.mouth,
                                                                                _Dressing._face.mouth.state.sneeze
        );
        Set                     (ref chr._states[state._id.sit.front.sneeze.ready].handheld.depth,
                                                                                state._handheld.depth.front
        );
        Set                     (ref chr._states[state._id.sit.front.sneeze.ready].handheld.state,
                                                                                _Dressing._handheld.states.tissue.sneeze.standard.ready
        );
    }
    /// <summary>
    /// Image_State is passed separately from State so several end directions can show one image, as
    /// the standard end does with the middle image.
    /// </summary>
    void Sneeze__End(int State, int Image_State) {
        init.Image              (                                               State,  Image_State
        );
        init.Head__Front        (                                               State
        );
        // Every sneeze action and end state gets the defecate eye state, front depth and the
        // sit-front tissue action holding state.
        Set                     (ref chr._states[State].face.state.eyes,
                                                                                _Dressing._face.eyes.state.defecate
        );
        Set                     (ref chr._states[State].handheld.depth,
                                                                                state._handheld.depth.front
        );
        Set                     (ref chr._states[State].handheld.state,
                                                                                _Dressing._handheld.states.tissue.sneeze.sit_Front.action
        );
    }
    /// <summary>
    /// Head setup comes from init.standard.action rather than init's Head__ methods; the handheld
    /// sits at middle_Front with the small action holding state.
    /// </summary>
    void Blow_Bubble__Ready() {
        init.Image              (                                               state._id.sit.front.blow_Bubble.ready,
                                                                                _Image.state.sit.front.blow_Bubble.ready
        );
        init.standard.action.Blow_Bubble__Ready__Head(                          state._id.sit.front.blow_Bubble.ready
        );
        Set                     (ref chr._states[state._id.sit.front.blow_Bubble.ready].handheld.depth,
                                                                                state._handheld.depth.middle_Front
        );
        Set                     (ref chr._states[state._id.sit.front.blow_Bubble.ready].handheld.state,
                                                                                _Dressing._handheld.states.action.small
        );
    }
    /// <summary>
    /// Used by both action and end; compared with ready, the handheld moves to back depth and the
    /// head comes from Blow_Bubble__Action__Head.
    /// </summary>
    void Blow_Bubble__Action(int State) {
        init.Image              (                                               State,  _Image.state.sit.front.blow_Bubble.action
        );
        init.standard.action.Blow_Bubble__Action__Head(                         State
        );
        Set                     (ref chr._states[State].handheld.depth,         state._handheld.depth.back
        );
        Set                     (ref chr._states[State].handheld.state,         _Dressing._handheld.states.action.small
        );
    }
    /// <summary>
    /// is_Eyes defaults to true, so a call without it sets the eyes.
    /// </summary>
    void Whistle(int State, bool is_Eyes = true) {
        init.Image              (                                               State,  _Image.state.sit.front.whistle
        );
        init.Head__Front        (                                               State
        );
        // Skipped when is_Eyes is false, which leaves the eyes field untouched by this method.
        if (is_Eyes) {
            Set                 (ref chr._states[State]
                                    .face.state
                                    .eyes,
                                                                                _Dressing._face.eyes.state.defecate
            );
        }
        Set                     (ref chr._states[State].handheld.depth,
                                                                                state._handheld.depth.front
        );
        Set                     (ref chr._states[State].handheld.state,
                                                                                _Dressing._handheld.states.whistle.front
        );
    }
    /// <summary>
    /// The only slash helper with a fixed id and image; the handheld goes to back depth in the
    /// sit-front ready slash state.
    /// </summary>
    void Slash__Ready() {
        init.Image              (                                               state._id.sit.front.slash.ready,
                                                                                _Image.state.sit.front.slash.ready
        );
        init.Head__Standard     (                                               state._id.sit.front.slash.ready
        );
        Set                     (ref chr._states[state._id.sit.front.slash.ready].handheld.depth,
                                                                                state._handheld.depth.back
        );
        Set                     (ref chr._states[state._id.sit.front.slash.ready].handheld.state,
                                                                                _Dressing._handheld.states.slash.sit_Front_Ready
        );
    }
    /// <summary>
    /// Action and end share the downward slash action holding state at back depth.
    /// </summary>
    void Slash__Action(int State, int Image_State) {
        init.Image              (                                               State,  Image_State
        );
        init.Head__Standard     (                                               State
        );
        Set                     (ref chr._states[State].handheld.depth,
                                                                                state._handheld.depth.back
        );
        Set                     (ref chr._states[State].handheld.state,
                                                                                _Dressing._handheld.states.slash.down.action
        );
    }
    /// <summary>
    /// Unlike slash, the handheld is drawn at front depth, with the gun_Shoot holding state for
    /// both shoot and end.
    /// </summary>
    void Gun_Shoot(int State, int Image_State) {
        init.Image              (                                               State,  Image_State
        );
        init.Head__Standard     (                                               State
        );
        Set                     (ref chr._states[State].handheld.depth,
                                                                                state._handheld.depth.front
        );
        Set                     (ref chr._states[State].handheld.state,
                                                                                _Dressing._handheld.states.gun_Shoot
        );
    }
}
