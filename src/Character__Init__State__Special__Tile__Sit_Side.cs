/*
 * Fills the per-state pose entries of chr._states for the side-facing sit poses, following the
 * same pattern as the front class. Init calls one helper per state id, and each helper sets the
 * image, a head setup (almost always Head__Side with 0) and then handheld and face fields, each
 * passed by ref to Set or False. Many side states place the handheld at tile depth or set its
 * pivot to the right arm rather than choosing a depth. Eating is delegated to
 * init.standard.action, and the four drink states share one head step through Drink. chr, state
 * and init must be assigned before Init runs.
 */
using UnityEngine;

public class Character__Init__State__Special__Tile__Sit_Side : MyBehaviour {
    /// <summary>
    /// Holds the _states array; each helper writes only the entry at the id it is given or fixes
    /// itself.
    /// </summary>
    public Character__Manager chr;
    [Space(9)]
        public Character__State         state;
    [Space(9)]
        public Character__Init__State   init;
    
    /// <summary>
    /// Sets up every side-sit state, one call per id. Jump fixes its own id here, while slash ready
    /// takes its id and image as arguments, the reverse of the front class.
    /// </summary>
    public void Init() {
        Idle                    (                                               state._id.sit.side.standard
        );
        Idle__Shy               (
        );
        Jump                    (
        );
        Action                  (                                               state._id.sit.side.action
        );
        // Eat ready and action come from shared helpers with side ids and images; the action shows
        // only the first eat frame, action[0].
        init.standard.action.Eat__Ready (                                       state._id.sit.side.eat.ready,
                                                                                _Image.state.sit.side.eat.ready
        );
        init.standard.action.Eat__Action(                                       state._id.sit.side.eat.action,
                                                                                _Image.state.sit.side.eat.action[0]
        );
        // Clapping end takes the last frame: a three-frame array gives index 2.
        Clapping                (                                               state._id.sit.side.clapping.action,     _Image.state.sit.side.clapping[0]
        );
        Clapping                (                                               state._id.sit.side.clapping.end,        _Image.state.sit.side.clapping[_Image.state.sit.side.clapping.Length - 1]
        );
        // ready needs at least two images: [0] for the static pose and [1] for the animated one.
        Rock_Paper_Scissors     (                                               state._id.sit.side.rock_Paper_Scissors.ready._static,   _Image.state.sit.side.rock_Paper_Scissors.ready[0]
        );
        Rock_Paper_Scissors     (                                               state._id.sit.side.rock_Paper_Scissors.ready.animation, _Image.state.sit.side.rock_Paper_Scissors.ready[1]
        );
        Rock_Paper_Scissors     (                                               state._id.sit.side.rock_Paper_Scissors.rock,            _Image.state.sit.side.rock_Paper_Scissors.rock
        );
        Rock_Paper_Scissors     (                                               state._id.sit.side.rock_Paper_Scissors.paper,           _Image.state.sit.side.rock_Paper_Scissors.paper
        );
        Rock_Paper_Scissors     (                                               state._id.sit.side.rock_Paper_Scissors.scissors,        _Image.state.sit.side.rock_Paper_Scissors.scissors
        );
        Smell_Flower            (
        );
        Drink__Standard__Ready  (
        );
        Drink__Standard__Action (
        );
        Drink__Clink__Ready     (
        );
        Drink__Clink__Action    (
        );
        Sneeze__Ready           (
        );
        // Four sneeze states share Sneeze__End; the standard end reuses the down image, where the
        // front class reuses middle.
        Sneeze__End             (                                               state._id.sit.side.sneeze.action,       _Image.state.sit.side.sneeze.action
        );
        Sneeze__End             (                                               state._id.sit.side.sneeze.end.standard, _Image.state.sit.side.sneeze.end.down
        );
        Sneeze__End             (                                               state._id.sit.side.sneeze.end.up,       _Image.state.sit.side.sneeze.end.up
        );
        Sneeze__End             (                                               state._id.sit.side.sneeze.end.down,     _Image.state.sit.side.sneeze.end.down
        );
        Blow_Bubble__Ready      (
        );
        Blow_Bubble__Action     (                                               state._id.sit.side.blow_Bubble.action
        );
        Blow_Bubble__Action     (                                               state._id.sit.side.blow_Bubble.end
        );
        // The end whistle passes false, so only the action state gets the eye override.
        Whistle                 (                                               state._id.sit.side.whistle.action,      true
        );
        Whistle                 (                                               state._id.sit.side.whistle.end,         false
        );
        // Slash ready takes id and image as arguments here, whereas the front class fixes them
        // inside the method.
        Slash__Ready            (                                               state._id.sit.side.slash.ready,         _Image.state.sit.side.slash.ready
        );
        Slash__Action           (                                               state._id.sit.side.slash.action,        _Image.state.sit.side.slash.action
        );
        Slash__Action           (                                               state._id.sit.side.slash.end,           _Image.state.sit.side.slash.end
        );
        Gun_Shoot               (                                               state._id.sit.side.gun_Shoot.shoot,     _Image.state.sit.side.gun_Shoot.shoot
        );
        Gun_Shoot               (                                               state._id.sit.side.gun_Shoot.end,       _Image.state.sit.side.gun_Shoot.end
        );
    }
    
    /// <summary>
    /// Side idle: side head with 0 as the second argument, handheld at tile depth in the sit-side
    /// standard holding state. Idle__Shy builds on it.
    /// </summary>
    public void Idle(int State) {
        init.Image              (                                               State,  _Image.state.sit.side.standard
        );
        init.Head__Side         (                                               State,
                                                                                0
        );
        Set                     (ref chr._states[State].handheld.depth,
                                                                                state._handheld.depth.tile
        );
        Set                     (ref chr._states[State].handheld.state,
                                                                                _Dressing._handheld.states.sit.side.standard
        );
    }
    /// <summary>
    /// Builds on Idle, then adds the shy face; Face__Shy runs last so its writes come after Idle's
    /// head step.
    /// </summary>
    void Idle__Shy() {
        Idle                    (                                               state._id.sit.side.shy
        );
        init.Face__Shy          (                                               state._id.sit.side.shy
        );
    }
    /// <summary>
    /// Sets the handheld pivot to the right arm instead of a depth, with the sit-side jump holding
    /// state.
    /// </summary>
    void Jump() {
        init.Image              (                                               state._id.sit.side.jump,
                                                                                _Image.state.sit.side.jump
        );
        init.Head__Side         (                                               state._id.sit.side.jump,
                                                                                0
        );
        Set                     (ref chr._states[state._id.sit.side.jump].handheld.pivot,
                                                                                state._handheld.pivot.arm_Right
        );
        Set                     (ref chr._states[state._id.sit.side.jump].handheld.state,
                                                                                _Dressing._handheld.states.sit.side.jump
        );
    }
    /// <summary>
    /// Shows the first action frame, with the pivot on the right arm and the large action holding
    /// state; no depth is set here.
    /// </summary>
    public void Action(int State) {
        init.Image              (                                               State,  _Image.state.sit.side.action[0]
        );
        init.Head__Side         (                                               State,
                                                                                0
        );
        Set                     (ref chr._states[State].handheld.pivot,
                                                                                state._handheld.pivot.arm_Right
        );
        Set                     (ref chr._states[State].handheld.state,
                                                                                _Dressing._handheld.states.action.large
        );
    }
    /// <summary>
    /// Clapping and rock-paper-scissors share the same body: image, side head, and handheld
    /// disabled through False.
    /// </summary>
    void Clapping(int State, int Image) {
        init.Image              (                                               State,      Image
        );
        init.Head__Side         (                                               State,
                                                                                0
        );
        False                   (ref chr._states[State].handheld.enable
        );
    }
    void Rock_Paper_Scissors(int State, int Image) {
        init.Image              (                                               State,      Image
        );
        init.Head__Side         (                                               State,
                                                                                0
        );
        False                   (ref chr._states[State].handheld.enable
        );
    }
    /// <summary>
    /// Sets sleep eyes and the side flower holding state; no depth or pivot is set.
    /// </summary>
    void Smell_Flower() {
        init.Image              (                                               state._id.sit.side.smell_Flower,
                                                                                _Image.state.sit.side.smell_Flower
        );
        init.Head__Side         (                                               state._id.sit.side.smell_Flower,
                                                                                0
        );
        Set                     (ref chr._states[state._id.sit.side.smell_Flower].face.state.eyes,
                                                                                _Dressing._face.eyes.state.sleep
        );
        Set                     (ref chr._states[state._id.sit.side.smell_Flower].handheld.state,
                                                                                _Dressing._handheld.states.smell_Flower.side
        );
    }
    /// <summary>
    /// Common head step for the four drink states, so changing it changes all of them.
    /// </summary>
    void Drink(int State) {
        init.Head__Side         (                                               State,  0
        );
    }
    /// <summary>
    /// Standard drink ready puts the handheld at tile depth in the drink ready holding state.
    /// </summary>
    void Drink__Standard__Ready() {
        init.Image              (                                               state._id.sit.side.drink.standard.ready,
                                                                                _Image.state.sit.side.drink.standard.ready
        );
        Drink                   (                                               state._id.sit.side.drink.standard.ready
        );
        Set                     (ref chr._states[state._id.sit.side.drink.standard.ready].handheld.depth,
                                                                                state._handheld.depth.tile
        );
        Set                     (ref chr._states[state._id.sit.side.drink.standard.ready].handheld.state,
                                                                                _Dressing._handheld.states.drink.ready
        );
    }
    /// <summary>
    /// Adds sleep eyes and moves the handheld to middle_Middle depth with the drink action holding
    /// state.
    /// </summary>
    void Drink__Standard__Action() {
        init.Image              (                                               state._id.sit.side.drink.standard.action,
                                                                                _Image.state.sit.side.drink.standard.action
        );
        Drink                   (                                               state._id.sit.side.drink.standard.action
        );
        Set                     (ref chr._states[state._id.sit.side.drink.standard.action].face.state.eyes,
                                                                                _Dressing._face.eyes.state.sleep
        );
        Set                     (ref chr._states[state._id.sit.side.drink.standard.action].handheld.depth,
                                                                                state._handheld.depth.middle_Middle
        );
        Set                     (ref chr._states[state._id.sit.side.drink.standard.action].handheld.state,
                                                                                _Dressing._handheld.states.drink.action
        );
    }
    /// <summary>
    /// Same depth and holding state as the standard ready, with the clink ready image.
    /// </summary>
    void Drink__Clink__Ready() {
        init.Image              (                                               state._id.sit.side.drink.clink.ready,
                                                                                _Image.state.sit.side.drink.clink.ready
        );
        Drink                   (                                               state._id.sit.side.drink.clink.ready
        );
        Set                     (ref chr._states[state._id.sit.side.drink.clink.ready].handheld.depth,
                                                                                state._handheld.depth.tile
        );
        Set                     (ref chr._states[state._id.sit.side.drink.clink.ready].handheld.state,
                                                                                _Dressing._handheld.states.drink.ready
        );
    }
    /// <summary>
    /// Shows the first clink action frame, [0], at middle_Middle depth while keeping the
    /// drink.ready holding state.
    /// </summary>
    void Drink__Clink__Action() {
        init.Image              (                                               state._id.sit.side.drink.clink.action,
                                                                                _Image.state.sit.side.drink.clink.action[0]
        );
        Drink                   (                                               state._id.sit.side.drink.clink.action
        );
        Set                     (ref chr._states[state._id.sit.side.drink.clink.action].handheld.depth,
                                                                                state._handheld.depth.middle_Middle
        );
        Set                     (ref chr._states[state._id.sit.side.drink.clink.action].handheld.state,
                                                                                _Dressing._handheld.states.drink.ready
        );
    }
    /// <summary>
    /// The only Head__Side call here whose second argument is state._mouth.open_2 instead of 0; the
    /// front class uses Head__Front__Long for the same state.
    /// </summary>
    void Sneeze__Ready() {
        init.Image              (                                               state._id.sit.side.sneeze.ready,
                                                                                _Image.state.sit.side.sneeze.ready
        );
        init.Head__Side         (                                               state._id.sit.side.sneeze.ready,
                                                                                state._mouth.open_2
        );
        Set                     (ref chr._states[state._id.sit.side.sneeze.ready].face.state.eyes,
                                                                                _Dressing._face.eyes.state.sneeze
        );
        Set                     (ref chr._states[state._id.sit.side.sneeze.ready].handheld.depth,
                                                                                state._handheld.depth.front
        );
        Set                     (ref chr._states[state._id.sit.side.sneeze.ready].handheld.state,
                                                                                _Dressing._handheld.states.tissue.sneeze.standard.ready
        );
    }
    /// <summary>
    /// Every sneeze action and end direction gets defecate eyes, front depth and the standard
    /// tissue action holding state; the front class uses a sit_Front tissue state instead.
    /// </summary>
    void Sneeze__End(int State, int Image_State) {
        init.Image              (                                               State,  Image_State
        );
        init.Head__Side         (                                               State,
                                                                                0
        );
        Set                     (ref chr._states[State].face.state.eyes,
                                                                                _Dressing._face.eyes.state.defecate
        );
        Set                     (ref chr._states[State].handheld.depth,
                                                                                state._handheld.depth.front
        );
        Set                     (ref chr._states[State].handheld.state,
                                                                                _Dressing._handheld.states.tissue.sneeze.standard.action
        );
    }
    /// <summary>
    /// Head setup comes from init.standard.action. Besides middle_Front depth, the ready state sets
    /// the right-arm pivot and the side-ready bubble holding state.
    /// </summary>
    void Blow_Bubble__Ready() {
        init.Image              (                                               state._id.sit.side.blow_Bubble.ready,   _Image.state.sit.side.blow_Bubble.ready
        );
        init.standard.action.Blow_Bubble__Ready__Head(                          state._id.sit.side.blow_Bubble.ready
        );
        Set                     (ref chr._states[state._id.sit.side.blow_Bubble.ready].handheld.depth,
                                                                                state._handheld.depth.middle_Front
        );
        Set                     (ref chr._states[state._id.sit.side.blow_Bubble.ready].handheld.pivot,
                                                                                state._handheld.pivot.arm_Right
        );
        Set                     (ref chr._states[state._id.sit.side.blow_Bubble.ready].handheld.state,
                                                                                _Dressing._handheld.states.blow_Bubble.side_Ready
        );
    }
    /// <summary>
    /// Same as the front version apart from the image: back depth and the small action holding
    /// state for both action and end.
    /// </summary>
    void Blow_Bubble__Action(int State) {
        init.Image              (                                               State,  _Image.state.sit.side.blow_Bubble.action
        );
        init.standard.action.Blow_Bubble__Action__Head(                         State
        );
        Set                     (ref chr._states[State].handheld.depth,         state._handheld.depth.back
        );
        Set                     (ref chr._states[State].handheld.state,         _Dressing._handheld.states.action.small
        );
    }
    /// <summary>
    /// is_Eyes defaults to true; the end state passes false and skips the eye override.
    /// </summary>
    void Whistle(int State, bool is_Eyes = true) {
        init.Image              (                                               State,  _Image.state.sit.side.whistle
        );
        init.Head__Side         (                                               State,
                                                                                0
        );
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
        // The pivot is set to the right arm here as well, as in Jump, Action and the bubble ready
        // state.
        Set                     (ref chr._states[State].handheld.pivot,
                                                                                state._handheld.pivot.arm_Right
        );
        Set                     (ref chr._states[State].handheld.state,
                                                                                _Dressing._handheld.states.whistle.side
        );
    }
    /// <summary>
    /// Ready uses the downward slash ready holding state at tile depth.
    /// </summary>
    void Slash__Ready(int State, int Image_State) {
        init.Image              (                                               State,      Image_State
        );
        init.Head__Side         (                                               State,
                                                                                0
        );
        Set                     (ref chr._states[State].handheld.depth,
                                                                                state._handheld.depth.tile
        );
        Set                     (ref chr._states[State].handheld.state,
                                                                                _Dressing._handheld.states.slash.down.ready
        );
    }
    /// <summary>
    /// Differs from Slash__Ready only in the holding state, which is the downward slash action.
    /// </summary>
    void Slash__Action(int State, int Image_State) {
        init.Image              (                                               State,      Image_State
        );
        init.Head__Side         (                                               State,
                                                                                0
        );
        Set                     (ref chr._states[State].handheld.depth,
                                                                                state._handheld.depth.tile
        );
        Set                     (ref chr._states[State].handheld.state,
                                                                                _Dressing._handheld.states.slash.down.action
        );
    }
    /// <summary>
    /// Gun states sit at tile depth here, where the front class draws them at front depth.
    /// </summary>
    void Gun_Shoot(int State, int Image_State) {
        init.Image              (                                               State,  Image_State
        );
        init.Head__Side         (                                               State,
                                                                                0
        );
        Set                     (ref chr._states[State].handheld.depth,
                                                                                state._handheld.depth.tile
        );
        Set                     (ref chr._states[State].handheld.state,
                                                                                _Dressing._handheld.states.gun_Shoot
        );
    }
}
