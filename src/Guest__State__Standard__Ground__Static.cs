/*
 * Puts a guest character into stationary ground states such as idle, shy, carrying, stunned,
 * picking up or putting down objects, looking up and lying down. Each entry method sets a state id
 * through `state`, usually with zero speed, and then prepares an animation or sprite through the
 * manager's shared ground routines. The matching `__Update` methods run each frame and advance
 * that animation. Setup has to come first, because it writes the animation slot, timer and arm
 * angles on `guest` by ref, and the update reads them back. Carry variants also move the held
 * objects to a carry position, drawn behind the guest.
 */
using UnityEngine;
using UnityEngine.UI;

public class Guest__State__Standard__Ground__Static : MyBehaviour {
    new public Manager mag;
    new public Guest__Main guest;
    new public Guest__State state;
    new public Guest__Sprite sprite;
    new public Guest__State__Standard__Ground__Static__Squat squat;

    /// <summary>
    /// Re-applies the current idle variant from `guest.state`, but only for the four idle ids; any
    /// other state leaves the guest untouched. The shy branches go through `Idle_Shy` and
    /// `Idle_Carry_Shy`, which zero speed themselves.
    /// </summary>
    public void Idle__Animation__Refresh() {
        if (guest.state == mag.character.state._id.idle.standard) {
            state.Set__Speed_Zero(mag.character.state._id.idle.standard);
            Idle__Animation_Setup();
        } else if (guest.state == mag.character.state._id.idle.shy) {
            Idle_Shy();
        } else if (guest.state == mag.character.state._id.idle.carry) {
            state.Set__Speed_Zero(mag.character.state._id.idle.carry);
            Idle__Carry__Animation_Setup();
        } else if (guest.state == mag.character.state._id.idle.carry_Shy) {
            Idle_Carry_Shy();
        }
    }

    #region Idle
    void Idle__Animation_Setup() {
        // The animation slot, timer and all four arm angles are passed by ref, so this call stores
        // the starting pose that `Idle__Update` later reads by value.
        mag.character.state.standard.ground.Idle__Standard__Animation__Setup(guest.image, guest.dressing_Id, ref guest.states._idle.animation, ref guest._animation.timer, ref guest._animation.arm.right.root.angle, ref guest._animation.arm.right.lower.angle, ref guest._animation.arm.left.root.angle, ref guest._animation.arm.left.lower.angle);
    }
    public void Idle() {
        state.Set__Speed_Zero(mag.character.state._id.idle.standard); Idle__Animation_Setup();
    }
    public void Idle__Update() {
        // Only the timer is passed by ref here, so it advances; the arm angles act as the fixed
        // baseline stored at setup.
        mag.character.state.standard.ground.Idle__Standard__Animation__Run(guest.image, guest.states._idle.animation, ref guest._animation.timer, guest._animation.arm.right.root.angle, guest._animation.arm.right.lower.angle, guest._animation.arm.left.root.angle, guest._animation.arm.left.lower.angle);
    }

    /// <summary>
    /// Shy idle shares the standard idle animation; only the state id differs.
    /// </summary>
    public void Idle_Shy() {
        state.Set__Speed_Zero(mag.character.state._id.idle.shy); Idle__Animation_Setup();
    }


    #region Idle__Carry
    void Idle__Carry__Animation_Setup() {
        // Carry setup stores only the right-arm angles. The left arm is left alone, since it is
        // presumably holding the object.
        mag.character.state.standard.ground.Idle_Carry_Animation_Setup(guest.image, guest.dressing_Id, ref guest.states._idle.animation, ref guest._animation.timer, ref guest._animation.arm.right.root.angle, ref guest._animation.arm.right.lower.angle);
    }
    public void Idle_Carry() {
        state.Set__Speed_Zero(mag.character.state._id.idle.carry);
        // The held objects go to the carry position, and their depth comes from the player image
        // depth table indexed by the guest's depth id (the objects-back layer).
        sprite.Objects_Position_Depth(mag.character.part.objects.position.carry, _Sprite.depth.player_Images[guest._sprite.depth_Id].objects_Backs);
        Idle__Carry__Animation_Setup();
    }
    public void Idle__Carry__Update() {
        mag.character.state.standard.ground.Idle_Carry_Animation_Run(guest.image, guest.states._idle.animation, ref guest._animation.timer, guest._animation.arm.right.root.angle, guest._animation.arm.right.lower.angle);
    }

    public void Idle_Carry_Shy() {
        state.Set__Speed_Zero(mag.character.state._id.idle.carry_Shy); Idle__Carry__Animation_Setup();
    }
    #endregion
    #endregion


    #region Stun
    public void Stun() {
        // The conditions are checked in a fixed order: standard 1, standard 2, carry 1, carry 2.
        // The first match wins, and if none matches, the state is not changed.
        if (mag.character.state.standard.ground.Term_To_Stun_Standard_1(guest.state)) Stun_Standard_1();
        else if (mag.character.state.standard.ground.Term_To_Stun_Standard_2(guest.state)) Stun_Standard_2();
        else if (mag.character.state.standard.ground.Term_To_Stun_Carry_1(guest.state)) Stun_Carry_1();
        else if (mag.character.state.standard.ground.Term_To_Stun_Carry_2(guest.state)) Stun_Carry_2();
    }

    public void Stun_Standard_1() {
        // The stun states go through `state._Set` rather than `Set__Speed_Zero`, unlike the idle
        // entries.
        state._Set(mag.character.state._id.stun.standard._1);
    }
    public void Stun_Standard_2() {
        state._Set(mag.character.state._id.stun.standard._2);
    }
    public void Stun_Carry_1() {
        state._Set(mag.character.state._id.stun.carry._1);
        // Carry stuns move the held objects to the stun position for that variant, on the same
        // back depth layer as carrying.
        sprite.Objects_Position_Depth(mag.character.part.objects.position._stun._1, _Sprite.depth.player_Images[guest._sprite.depth_Id].objects_Backs);
    }
    public void Stun_Carry_2() {
        state._Set(mag.character.state._id.stun.carry._2);
        sprite.Objects_Position_Depth(mag.character.part.objects.position._stun._2, _Sprite.depth.player_Images[guest._sprite.depth_Id].objects_Backs);
    }
    #endregion


    /// <summary>
    /// Shared by all five pick entries: it sets the given state with zero speed, then plays the
    /// pick sound.
    /// </summary>
    void Pick_Set(int State) {
        state.Set__Speed_Zero(State);

        guest.sound.Play(_Sound._id.se.pick);
    }

    public void Pick_Handheld_Up() {
        Pick_Set(mag.character.state._id.pick.handheld.up);
    }
    public void Pick_Handheld_Down() {
        Pick_Set(mag.character.state._id.pick.handheld.down);
    }
    public void Pick_Handheld_Change() {
        Pick_Set(mag.character.state._id.pick.handheld.change);
    }

    #region Pick__Objects
    public void Pick_Objects_Up() {
        Pick_Set(mag.character.state._id.pick.objects.up);
    }
    public void Pick_Objects_Up_(int Script_Id, int Object_Id, string Parent_Name, int Parent_Id) {
        // Nothing happens if binding fails. On success, the manager is given the ids that
        // `guest.objects` now holds, while `Parent_Name` is passed through from the argument.
        if (guest.Objects_Bind(Script_Id, Object_Id, Parent_Name, Parent_Id)) {
            mag.objects.Pick_Up(guest.objects.script_Id, guest.objects.object_Id, Parent_Name, guest.objects.parent_Id);

            guest.Objects_Bind_Position(mag.character.part.objects.position.pick);
            guest.objects.cls._Sprite_Depth_Array(_Sprite.depth.objects_Back);
        }
    }

    public void Pick_Objects_Down() {
        Pick_Set(mag.character.state._id.pick.objects.down);
    }
    public void Pick_Objects_Down_(int Script_Id, string Parent_Name, int Parent_Id, Vector2 Position, int Direction) {
        // A negative id means no object matches this script and parent, so the whole drop is
        // skipped.
        int id = mag.objects.Object_Id_By_Script_Parent(Script_Id, Parent_Name, Parent_Id);

        if (id >= 0) {
            Objects__Main objects = mag.objects.scripts[Script_Id].objects[id];

            // The object is first placed at the pick position relative to its root, then unbound
            // from the guest. After that the manager moves it to `Position`/`Direction`, and
            // finally the guest's object record is cleared.
            PosSet(objects.root, mag.character.part.objects.position.pick);

            guest.Objects_Unbind();
            objects._Sprite_Depth_Array(_Sprite.depth.objects_Back);

            mag.objects.Pick_Down(Script_Id, Parent_Name, Parent_Id, Position, Direction);
            guest.Objects_Clear();
        }
    }
    #endregion


    #region Look_Up
    public void Look_Up() {
        state.Set__Speed_Zero(mag.character.state._id.look_Up.standard); Idle__Animation_Setup();
    }
    /// <summary>
    /// Looking up reuses the standard idle animation update, matching the `Idle__Animation_Setup`
    /// done on entry.
    /// </summary>
    public void Look_Up__Update() {
        Idle__Update();
    }

    public void Look_Up_Shy() {
        state.Set__Speed_Zero(mag.character.state._id.look_Up.shy); Idle__Animation_Setup();
    }

    #region Look_Up_Carry
    public void Look_Up_Carry() {
        state.Set__Speed_Zero(mag.character.state._id.look_Up.carry);  Idle__Carry__Animation_Setup();
    }
    public void Look_Up__Carry__Update() {
        // The carry look-up reuses the carry idle update, matching its setup.
        Idle__Carry__Update();
    }

    public void Look_Up_Carry_Shy() {
        state.Set__Speed_Zero(mag.character.state._id.look_Up.carry_Shy);  Idle__Carry__Animation_Setup();
    }
    #endregion

    #region Look_Up_Throw
    public void Look_Up_Throw_Charge() {
        // Throw charge only sets the state, with no animation setup.
        state.Set__Speed_Zero(mag.character.state._id.look_Up.throw_Charge);
    }
    #endregion
    #endregion

    public void Down() {
        // Lying down zeroes speed and plays the ball sound effect.
        state.Set__Speed_Zero(mag.character.state._id.down);

        guest.sound.Play(_Sound._id.se.ball);
    }
}
