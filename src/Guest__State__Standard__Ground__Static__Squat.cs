/*
 * Handles a guest's squatting states: plain and shy squat, squat action, a fart charge-and-shake
 * sequence, rock-paper-scissors, kneeling give and sneeze. Most entries set a state id through
 * `state` and hand effects, interaction and sound work to `Guest__State__Common`. The fart and
 * rock-paper-scissors states keep a small step counter in `guest.states.step`, which their
 * `__Update` methods advance each frame on timers. Entry methods must run before their updates,
 * since they set the starting step and timers.
 */
using UnityEngine;
using UnityEngine.UI;

public class Guest__State__Standard__Ground__Static__Squat : MyBehaviour {
    new public Manager mag;
    new public Guest__Main guest;
    new public Guest__State state;
    new public Guest__Sprite sprite;
    new public Guest__State__Common common;


    #region Squat
    public void Idle() {
        state.Set__Speed_Zero(mag.character.state._id.squat.standard);
    }
    public void Idle__Shy() {
        state.Set__Speed_Zero(mag.character.state._id.squat.shy);
    }
    public void Action() {
        // Uses the action variant of the state setter, then interacts at the squat offset of the
        // action toggle position.
        state.Set__Action__Speed_Zero(mag.character.state._id.squat.action);
        common.Action__Interact(mag.character.state.standard.action._action.position.toggle.squat);
    }

    #region Fart
    public void Fart__Ready() {
        // Enters the ready state with step 0 and time 0f, then switches the step counter to the
        // charge phase.
        state.Set__Speed_Zero(mag.character.state._id.squat.fart.ready, 0, 0f);
        Set(ref guest.states.step, mag.character.state.standard.ground._fart._step.charge);
    }

    public void Fart__Ready__Update() {
        // Runs in two phases. During charge it waits for the sprite timer to reach the charge
        // time, then switches to shake and shakes once at once. During shake, each time the shake
        // timer reaches `shake.time`, it shakes again.
        if (guest.states.step == mag.character.state.standard.ground._fart._step.charge) {
            if (Term_Timer(ref guest._sprite.timer, mag.character.state.standard.ground._fart._time.charge, true)) {
                Fart__Ready__Shake__Start();
                Fart__Ready__Shake();
            }
        } else if (guest.states.step == mag.character.state.standard.ground._fart._step.shake) {
            if (Term_Timer(ref guest.states._fart.shake.timer, mag.character.state.standard.ground._fart.shake.time, true)) {
                Fart__Ready__Shake();
            }
        }
    }
    void Fart__Ready__Shake__Start() {
        Set(ref guest.states.step, mag.character.state.standard.ground._fart._step.shake);
        // Resets the shake step to 1 and the shake timer to 0, so every shake phase starts from
        // the same point.
        One(ref guest.states._fart.shake.step); Zero(ref guest.states._fart.shake.timer);
    }
    void Fart__Ready__Shake() {
        // The step is cycled within 0 to 1. Step 0 puts the pivot at the negated offset and any
        // other value at the offset itself, so the image shifts from side to side.
        Add_Loop(ref guest.states._fart.shake.step, 0, 1);

        if (guest.states._fart.shake.step == 0) PosSetX(guest.image_Pivot, mag.character.state.standard.ground._fart.shake.position_Offset.Opposite());
        else PosSetX(guest.image_Pivot, mag.character.state.standard.ground._fart.shake.position_Offset);
    }


    public void Fart__Action() {
        state.Set__Speed_Zero(mag.character.state._id.squat.fart.action);
        // The fart effect is placed using the guest's world position and facing direction.
        mag.character.state.standard.ground.Squat__Fart__Action__Effect__Position(guest.phy.position.world, guest.phy.direction);
    }
    #endregion

    #region Rock_Paper_Scissors
    void Rock_Paper_Scissors__Ready__Sprite_Refresh() {
        // The sprite frame is picked from the squat ready images using `guest.states.step`, so the
        // step must be set before this call.
        mag.character.state.common.Rock_Paper_Scissors__Ready_Sprite(ref guest.image, _Image.state.squat.rock_Paper_Scissors.ready, guest.states.step, guest.dressing_Id, guest._sprite.depth_Id);
    }

    public void Rock_Paper_Scissors__Ready__Static(int State_Prev) {
        state._Set(mag.character.state._id.squat.rock_Paper_Scissors.ready._static);
        // Common code sets the step according to the previous state and the animation id. The
        // sprite is redrawn only afterwards, so it shows that step.
        common.Rock_Paper_Scissors__Ready__Step(State_Prev, mag.character.state._id.squat.rock_Paper_Scissors.ready.animation);

        Rock_Paper_Scissors__Ready__Sprite_Refresh();
    }

    public void Rock_Paper_Scissors__Ready__Animation() {
        // Starts with step 0 and time 0f. The first refresh then advances the step before drawing.
        state._Set(mag.character.state._id.squat.rock_Paper_Scissors.ready.animation, 0, 0f);
        Rock_Paper_Scissors__Ready__Animation__Add_Refresh();
    }
    public void Rock_Paper_Scissors__Ready__Animation__Update() {
        // Each time the sprite timer reaches the ready animation interval, the step cycles within
        // 0 to 1 and the sprite is redrawn.
        if (Term_Timer(ref guest._sprite.timer, mag.character.state.standard.action._rock_Paper_Scissors._time.ready_Animation, true)) {
            Rock_Paper_Scissors__Ready__Animation__Add_Refresh();
        }
    }
    void Rock_Paper_Scissors__Ready__Animation__Add_Refresh() {
        Add_Loop(ref guest.states.step, 0, 1);  Rock_Paper_Scissors__Ready__Sprite_Refresh();
    }

    public void Rock_Paper_Scissors__Rock() {
        Rock_Paper_Scissors__Action(mag.character.state._id.squat.rock_Paper_Scissors.rock);
    }

    public void Rock_Paper_Scissors__Paper() {
        Rock_Paper_Scissors__Action(mag.character.state._id.squat.rock_Paper_Scissors.paper);
    }

    public void Rock_Paper_Scissors__Scissors() {
        Rock_Paper_Scissors__Action(mag.character.state._id.squat.rock_Paper_Scissors.scissors);
    }


    void Rock_Paper_Scissors__Action(int State) {
        // Shared by rock, paper and scissors: it sets the state, then shows the hand effect at its
        // squat position.
        state._Set(State); common.Rock_Paper_Scissors__Effect(mag.character.state.standard.action._rock_Paper_Scissors.effect.position.squat);
    }
    #endregion

    #region Give
    public void Kneel_Give__Ready() {
        state.Set__Speed_Zero(mag.character.state._id.squat.kneel_Give.ready);
    }

    public void Kneel_Give__Action() {
        state.Set__Speed_Zero(mag.character.state._id.squat.kneel_Give.action, 0, 0f);
    }
    public void Kneel_Give__Action__Update() {
        // Each frame passes the second image of the kneel-give action set to the common give
        // update.
        common.Give__Action__Update(_Image.state.squat.kneel_Give.action[1]);
    }
    #endregion

    #region Sneeze
    public void Sneeze__Ready() {
        common.Sneeze__Ready(mag.character.state._id.squat.sneeze.ready);
    }

    public void Sneeze__Action() {
        common.Sneeze__Action(mag.character.state._id.squat.sneeze.action, mag.effect._id.sneeze.side, mag.character.state.standard.action._sneeze.effect.position.squat);
    }

    public void Sneeze__End__Standard() {
        common.Sneeze__End(mag.character.state._id.squat.sneeze.end.standard);
    }
    public void Sneeze__End__Middle() {
        common.Sneeze__End(mag.character.state._id.squat.sneeze.end.middle);
    }
    public void Sneeze__End__Left() {
        // The left, right, up and down endings pass `true` as an extra argument; the standard and
        // middle endings do not.
        common.Sneeze__End(mag.character.state._id.squat.sneeze.end.left, true);
    }
    public void Sneeze__End__Right() {
        common.Sneeze__End(mag.character.state._id.squat.sneeze.end.right, true);
    }
    public void Sneeze__End__Up() {
        common.Sneeze__End(mag.character.state._id.squat.sneeze.end.up, true);
    }
    public void Sneeze__End__Down() {
        common.Sneeze__End(mag.character.state._id.squat.sneeze.end.down, true);
    }
    #endregion
    #endregion
}
