/*
 * Runs each frame while the player is seated at one of five instruments (piano, vibraphone, drum
 * kit, temple block, taiko) and turns input into leaving it. Pressing down lowers the player's
 * world y by that instrument's interact offset, consumes the down press, ends the instrument state
 * and drops into ground idle. Pressing jump ends the instrument state and starts a jump instead.
 * Each instrument block returns after acting, so one call makes at most one transition, and down
 * is checked before jump, so down wins when both start in the same frame.
 */
using UnityEngine;
using Photon.Pun;
using Photon.Realtime;

public class Player__Input__Special__Tile__Instrument : MyBehaviour
{
    public Manager mag;
    public Player__Manager ply;
    public Player__State state;
    public Player__Input input;
    public Player__Input__Special__Tile tile;



    /// <summary>
    /// Each block is keyed on a state test over ply.state, and the instrument's __End call always
    /// runs before the new ground or air state is entered.
    /// </summary>
    public void _Update()
    {
        //0.0.00.000 ; Instrument
        if (mag.character.state.term.special.Piano(ply.state))
        {
            if (mag.input._down.start)
            {
                // Subtracts the piano's interact offset from world y, so idle starts from the
                // lowered position: e.g. y 4.5 with an offset of 0.5 gives 4.0.
                float Position_y = ply.phy.position.world.y - mag.physics._interact.sit.position_Y_Offset;
                MyBehaviour.Set(ref ply.phy.position.world, new Vector2(ply.phy.position.world.x, Position_y));

                // Clears the shared down-start flag, so any code that reads mag.input._down.start
                // later in this frame sees the press as already used.
                MyBehaviour.False(ref mag.input._down.start);
                state.special.tile.instrument.Piano__End();
                state.standard.ground._static.Idle(false, 0);
                return;
            }
            if (mag.input.jump.start)
            {
                state.special.tile.instrument.Piano__End();
                state.standard.air.Jump(ply.states._jump.from.jump, true);
                return;
            }
        }
        // Follows the same pattern as the piano block, using the vibraphone's own offset; the drum
        // kit and taiko blocks below do the same with theirs.
        if (mag.character.state.term.special.Vibraphone(ply.state))
        {
            if (mag.input._down.start)
            {
                float Position_y = ply.phy.position.world.y - mag.physics._interact.vibraphone.position_Y_Offset;
                MyBehaviour.Set(ref ply.phy.position.world, new Vector2(ply.phy.position.world.x, Position_y));

                MyBehaviour.False(ref mag.input._down.start);
                state.special.tile.instrument.Vibraphone__End();
                state.standard.ground._static.Idle(false, 0);
                return;
            }
            if (mag.input.jump.start)
            {
                state.special.tile.instrument.Vibraphone__End();
                state.standard.air.Jump(ply.states._jump.from.jump, true);
                return;
            }
        }
        if (mag.character.state.term.special.Drum_Kit(ply.state))
        {
            if (mag.input._down.start)
            {
                float Position_y = ply.phy.position.world.y - mag.physics._interact.drum_Kit.position_Y_Offset;
                MyBehaviour.Set(ref ply.phy.position.world, new Vector2(ply.phy.position.world.x, Position_y));

                MyBehaviour.False(ref mag.input._down.start);
                state.special.tile.instrument.Drum_Kit__End();
                state.standard.ground._static.Idle(false, 0);
                return;
            }
            if (mag.input.jump.start)
            {
                state.special.tile.instrument.Drum_Kit__End();
                state.standard.air.Jump(ply.states._jump.from.jump, true);
                return;
            }
        }
        if (mag.character.state.term.special.Temple_Block(ply.state))
        {
            if (mag.input._down.start)
            {
                // Temple block has no offset of its own here and reuses the kneel entry of
                // mag.physics._interact.
                float Position_y = ply.phy.position.world.y - mag.physics._interact.kneel.position_Y_Offset; //not relative kowtow
                MyBehaviour.Set(ref ply.phy.position.world, new Vector2(ply.phy.position.world.x, Position_y));

                MyBehaviour.False(ref mag.input._down.start);
                state.special.tile.instrument.Temple_Block__End();
                state.standard.ground._static.Idle(false, 0);
                return;
            }
            if (mag.input.jump.start)
            {
                state.special.tile.instrument.Temple_Block__End();
                state.standard.air.Jump(ply.states._jump.from.jump, true);
                return;
            }
        }
        if (mag.character.state.term.special.Taiko(ply.state))
        {
            if (mag.input._down.start)
            {
                float Position_y = ply.phy.position.world.y - mag.physics._interact.taiko.position_Y_Offset;
                MyBehaviour.Set(ref ply.phy.position.world, new Vector2(ply.phy.position.world.x, Position_y));

                MyBehaviour.False(ref mag.input._down.start);
                state.special.tile.instrument.Taiko__End();
                state.standard.ground._static.Idle(false, 0);
                return;
            }
            if (mag.input.jump.start)
            {
                state.special.tile.instrument.Taiko__End();
                state.standard.air.Jump(ply.states._jump.from.jump, true);
                return;
            }
        }
    }
}
