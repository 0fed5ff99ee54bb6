/*
 * Drives a player who is sitting sideways on a tile through its idle, jump, interaction and
 * handheld-action states. Each action has a start method, which sets a sit-side state id through
 * state._Set or a common helper. It also has an Update method, which advances a timer or step held
 * on ply and decides the next state, usually returning to Idle. Shared progress lives on ply:
 * _sprite.timer, _sprite.time, states.step and per-action timers and combo flags. Shared behaviour
 * is delegated to common, and tile-specific jumps, interactions and effects to tile, so an Update
 * method assumes its matching start method ran first.
 */
using UnityEngine;

public class Player__State__Special__Tile__Sit_Side : MyBehaviour
{
    /// <summary>
    /// Shared manager whose tile map, physics offsets, sound player and character state tables
    /// every method reads.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Player whose physics, image, timers and per-action state fields these methods read and
    /// write; most exits pass ply.phy.direction back into Idle.
    /// </summary>
    public Player__Manager ply;

    //State
    public Player__State          state;
    public Player__Sprite       sprite;
    public Player__State__Common common;
        public Player__State__Standard standard;
            public Player__State__Special     special;
                public Player__State__Special__Tile tile;



    /// <summary>
    /// Passes the idle animation, timer and both arm root angles by ref, so the setup writes its
    /// starting values back into ply.
    /// </summary>
    public void Idle__Animation_Setup() => mag.character.state.special.tile.Sit_Side_Idle_Animation_Setup(ply.image, ply.dressing_Id, ref ply.states._idle.animation, ref ply._animation.timer, ref ply._animation.arm.right.root.angle, ref ply._animation.arm.left.root.angle);

    /// <summary>
    /// A side piano at Direction takes over entirely and returns early, so none of the sit-idle
    /// setup below runs for it.
    /// </summary>
    public void Idle(int Direction)
    {
        if (special.tile.instrument.Term__Piano__Side(Direction))
        {
            special.tile.instrument.Piano__Side(Direction);
            return;
        }

        state.Set__Direction(mag.character.state._id.sit.side.standard, Direction);
        special.Idle();
        Idle__Animation_Setup();
    }
    /// <summary>
    /// Only the timer is passed by ref here; the arm angles go in by value, so the angles set up in
    /// Idle__Animation_Setup are not written back by this call.
    /// </summary>
    public void Idle__Update() => mag.character.state.special.tile.Sit_Side_Idle_Animation_Run(ply.image, ply.dressing_Id, ply.states._idle.animation, ref ply._animation.timer, ply._animation.arm.right.root.angle, ply._animation.arm.left.root.angle);
    public void Idle__Shy()
    {
        // Uses the shared shy duration as the state time that Idle__Shy__Update later counts
        // against.
        state._Set(mag.character.state._id.sit.side.shy, 0, mag.character.state.common._shy.time);
        Idle__Animation_Setup();
    }
    public void Idle__Shy__Update()
    {
        Idle__Update();
        // Keeps the idle animation running while shy, then re-enters Idle once ply._sprite.timer
        // reaches ply._sprite.time.
        if (Term_Timer(ref ply._sprite.timer, ply._sprite.time, true)) Idle(ply.phy.direction);
    }




    /// <summary>
    /// Looks one tile over in Direction for another seat or toilet tile; on a match it records the
    /// target id, tile column and landing height and returns true, otherwise it leaves jump state
    /// untouched and returns false.
    /// </summary>
    public bool Term__Jump(int Direction)
    {
        int x = ply._physics._lock.position.x + Direction;
        // The column is wrapped against the world width, so a jump past the edge checks the column
        // on the opposite side.
        Value_Loop(ref x, mag.tile.world_Size.width);

        int interact_Id = mag.tile.tiles[x, ply._physics._lock.position.y, _Tile.depth.front].id;        
        if (mag.tile.term.Interact__Sit__All(interact_Id) || mag.tile.term.Interact__Defecate__All(interact_Id))
        {
            Set(ref ply.states.sit.jump.target_Id, interact_Id);

            Set(ref ply.states.sit.jump.target.tile_X, x);

            // The tile the player is on decides which offset to remove: any tile that is not a sit
            // tile is treated as the defecate kind.
            int current__Id = mag.tile.tiles[ply._physics._lock.position.x, ply._physics._lock.position.y, _Tile.depth.front].id;
            
            // Landing height is the current height minus the current seat's offset plus the
            // target's offset; sit to defecate gives y - sit offset + defecate offset, and a
            // same-kind jump leaves y unchanged.
            if (mag.tile.term.Interact__Sit__All(current__Id)) Set(ref ply.states.sit.jump.target.world.y, ply.phy.position.world.y - mag.physics._interact.sit.position_Y_Offset);
            else                                               Set(ref ply.states.sit.jump.target.world.y, ply.phy.position.world.y - mag.physics._interact.defecate.position_Y_Offset);

            if (mag.tile.term.Interact__Sit__All(interact_Id)) ply.states.sit.jump.target.world.y += mag.physics._interact.sit.position_Y_Offset;
            else                                               ply.states.sit.jump.target.world.y += mag.physics._interact.defecate.position_Y_Offset;

            return true;
        }

        return false;
    }
    public void Jump()
    {
        //Set
        state.Set__Speed_Zero(mag.character.state._id.sit.side.jump);
        // Speed is zeroed first so the jump movement in tile.Sit__Jump starts from rest.
        tile.Sit__Jump();
    }
    public void Jump__Update()
    {
        if (tile.Term__Sit__Jump__Update__End())
        {
            // The recorded target id picks the end state: a sit tile returns to Idle, a defecate
            // tile starts Defecate__Side, and any other id leaves the state unchanged.
            if (mag.tile.term.Interact__Sit__All(ply.states.sit.jump.target_Id)) Idle(ply.phy.direction);
            else if (mag.tile.term.Interact__Defecate__All(ply.states.sit.jump.target_Id)) tile.Defecate__Side(ply.phy.direction);
        }
    }



    public void Action()
    {
        // A tile interaction takes priority; the hand action plays only when no tile responds.
        if (!Term__Action__Interact())
        {
            state.Set__Action(mag.character.state._id.sit.side.action);
            common.Action__Interact(mag.character.state.standard.action._action.position.toggle.standard);
        }
    }
    bool Term__Action__Interact()
    {
        // Probes the tile at the action offset first and, failing that, the row above it when that
        // row is inside the world; the first hit wins.
        Vector2 position = mag.physics.Position_Offset_Tile(ply.phy, mag.character.state.standard.action._action.position.toggle.standard, 1, 1);
        
        if (Term__Action__Interact_(position, false)) return true;

        // position.y is truncated to an int before adding 1, so the upper probe is the whole row
        // above.
        int upper_Y = (int)position.y + 1;
        if (mag.tile.Inside_World_Y(upper_Y))
        {
            Set(ref position, new Vector2(position.x, upper_Y));

            if (Term__Action__Interact_(position, true)) return true;
        }
        return false;
    }
        bool Term__Action__Interact_(Vector2 Position, bool Is_Upper = false)
        {
            if (tile.Term__Action__Interact(Position, Is_Upper))
            {
                // A successful interaction switches straight to Idle, which is why Action must not
                // set its own action state afterwards.
                Idle(ply.phy.direction);
                return true;
            }
            return false;
        }
    public void Action__Update()
    {
        if (common.Term__Action__Hand__Update__End()) Idle(ply.phy.direction);
    }
    


    public void Eat__Tile__Ready()
    {
        state._Set(mag.character.state._id.sit.side.eat.ready, 0, 0f);
        // Shifts the world position by the ready root offset; the end phase of
        // Eat__Tile__Action__Update applies the same offset in reverse.
        Set(ref ply.phy.position.world, mag.physics.Position_Offset(ply.phy, mag.character.state.special.tile._sit.side.eat.image.ready_Root_Position, 1, 1));
    }
    public void Eat__Tile__Ready__Update()
    {
        // After the ready time the tile is removed before the action state starts, so the effect
        // spawned in Eat__Tile__Action follows the removal.
        if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._eat._time.ready, true))
        {
            common.Eat__Tile__Remove(mag.character.state.special.tile._sit.side.eat.interact.position);
            Eat__Tile__Action();
        }
    }
    public void Eat__Tile__Action()
    {
        state._Set(mag.character.state._id.sit.side.eat.action, 0, 0f);
        // Offsets the image pivot for the action pose; the first step change resets it to zero.
        PosSet(ply.image_Pivot, mag.character.state.special.tile._sit.side.eat.image.action_Pivot_Position);
        Set(ref ply.states.step, mag.character.state.standard.action._action.step.start);

        common.Eat__Tile__Effect(mag.character.state.special.tile._sit.side.eat.effect.position);
    }
    /// <summary>
    /// Two-phase step machine: in the start phase, when the action time runs out the step advances,
    /// the second eat frame is shown and the pivot is cleared; in the end phase, the end time is
    /// waited out before restoring position and idling.
    /// </summary>
    public void Eat__Tile__Action__Update()
    {
        if (ply.states.step == mag.character.state.standard.action._action.step.start)
        {
            if (Term_Timer_Step(ref ply.states.step, ref ply._sprite.timer, mag.character.state.standard.action._eat._time.action, true))
            {
                sprite.Image_Set(_Image.state.eat.action[1]);  
                PosZero(ply.image_Pivot);
            }
        }
        else if (ply.states.step == mag.character.state.standard.action._action.step.end)
        {
            if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._eat._time.end, true))
            {
                // Same offset with both signs flipped (Positive -1), undoing the shift from the ready
                // state before idling.
                ply.phy.position.world = mag.physics.Position_Offset(ply.phy, mag.character.state.special.tile._sit.side.eat.image.ready_Root_Position, 1, -1);

                Idle(ply.phy.direction);
            }
        }
    }





    public void Clapping__Action()
    {
        common.Clapping__Action(mag.character.state._id.sit.side.clapping.action);
    }
    public void Clapping__Action__Update()
    {
        // Each time the frame timer fires, the step advances by one; steps below 5 index a
        // clapping frame, and reaching 5 ends one clap cycle.
        if (Term_Timer_Step(ref ply._sprite.step, ref ply._sprite.timer, ply._sprite.time, true))
        {
            if (ply._sprite.step >= 5)
            {
                // A held combo restarts the clap from the beginning; otherwise the end state
                // begins, and the effect and sound play in either case.
                if (ply.states._clapping.combo) Clapping__Action();
                else Clapping__End();
                common.Clapping__Action__Update__Effect_Sound(mag.character.state.standard.action._clapping.effect.position.sit_Side);
            }
            else common.Clapping__Action__Update__Common(_Image.state.sit.side.clapping[ply._sprite.step]);
        }
    }
        void Clapping__End()
        {
            common.Clapping__End(mag.character.state._id.sit.side.clapping.end);
        }
        public void Clapping__End__Update()
        {
            if (common.Term__Clapping__End__Update()) Idle(ply.phy.direction);
        }




      

    /// <summary>
    /// The ready sprite is chosen by ply.states.step, so every step change must be followed by this
    /// refresh.
    /// </summary>
    void Rock_Paper_Scissors__Ready__Sprite_Refresh() => mag.character.state.common.Rock_Paper_Scissors__Ready_Sprite(ref ply.image, _Image.state.sit.side.rock_Paper_Scissors.ready, ply.states.step, ply.dressing_Id, ply._sprite.depth_Id);
    public void Rock_Paper_Scissors__Ready__Static(bool From_Animation = false)
    {
        state._Set(mag.character.state._id.sit.side.rock_Paper_Scissors.ready._static);

        // From_Animation is passed to common, which decides the step before the sprite is redrawn.
        common.Rock_Paper_Scissors__Ready__Step(From_Animation);

        Rock_Paper_Scissors__Ready__Sprite_Refresh();
    }
    public void Rock_Paper_Scissors__Ready__Animation()
    {
        state._Set(mag.character.state._id.sit.side.rock_Paper_Scissors.ready.animation, 0, 0f);
        Rock_Paper_Scissors__Ready__Animation__Add_Refresh();
    }
    public void Rock_Paper_Scissors__Ready__Animation__Update()
    {
        // Each time the ready animation interval elapses, the step advances and the sprite is
        // redrawn.
        if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._rock_Paper_Scissors._time.ready_Animation, true)) Rock_Paper_Scissors__Ready__Animation__Add_Refresh();
    }
        void Rock_Paper_Scissors__Ready__Animation__Add_Refresh()
        {
            // Advances ply.states.step through Add_Loop with bounds 0 and 1, cycling the two ready
            // frames.
            Add_Loop(ref ply.states.step, 0, 1, 1, 1);
            Rock_Paper_Scissors__Ready__Sprite_Refresh();
        }

    public void Rock_Paper_Scissors__Rock()     => Rock_Paper_Scissors__Action(mag.character.state._id.sit.side.rock_Paper_Scissors.rock);
    public void Rock_Paper_Scissors__Paper()    => Rock_Paper_Scissors__Action(mag.character.state._id.sit.side.rock_Paper_Scissors.paper);
    public void Rock_Paper_Scissors__Scissors() => Rock_Paper_Scissors__Action(mag.character.state._id.sit.side.rock_Paper_Scissors.scissors);
        /// <summary>
        /// The three gestures share this body and differ only in the state id passed in.
        /// </summary>
        void Rock_Paper_Scissors__Action(int State)
        {
            //Set
            state._Set(State);
            common.Rock_Paper_Scissors__Effect(mag.character.state.standard.action._rock_Paper_Scissors.effect.position.sit_Side);
        }

  


    //Smell Flower
    public void Smell_Flower() => common.Smell_Flower(mag.character.state._id.sit.side.smell_Flower);
    public void Smell_Flower__Update() => common.Smell_Flower__Update();



   
    public void Drink__Ready() => state._Set(mag.character.state._id.sit.side.drink.standard.ready);
    public void Drink__Action()
    {
        // The state time is the drink sound loop time, which ties the action's length to the
        // sound.
        state._Set(mag.character.state._id.sit.side.drink.standard.action, 0, mag.character.state.standard.action._drink.sound.loop_Time);
        mag.sound.Play(_Sound._id.se.drink);
    }





    public void Clink__Ready()
    {
        state._Set(mag.character.state._id.sit.side.drink.clink.ready, 0, mag.character.state.standard.action._drink.clink.times.ready);
    }
    public void Clink__Ready__Update()
    {
        // Moves to Clink__Action once the ready time in ply._sprite.time has passed.
        if (Term_Timer(ref ply._sprite.timer, ply._sprite.time, true)) Clink__Action();
    }
    public void Clink__Action()
    {
        state._Set(mag.character.state._id.sit.side.drink.clink.action, 0, mag.character.state.standard.action._drink.clink.times.action);
        // Step starts at the start value; Clink__Action__Update advances it on each timer expiry.
        Set(ref ply.states.step, mag.character.state.standard.action._action.step.start);

        tile.Sit__Clink__Action(mag.character.state.special.tile._sit.side.drink.clink.effect.position);
    }
    public void Clink__Action__Update()
    {
        // The first advance reaches the end step, which swaps in the end duration and the second
        // clink frame; any other step after an advance returns to Drink__Ready rather than Idle.
        if (Term_Timer_Step(ref ply.states.step, ref ply._sprite.timer, ply._sprite.time, true))
        {
            if (ply.states.step == mag.character.state.standard.action._action.step.end)
            {
                Set(ref ply._sprite.time, mag.character.state.standard.action._drink.clink.times.end);

                sprite.Image_Set(_Image.state.sit.side.drink.clink.action[1]);
            }
            else Drink__Ready();
        }
    }






    //Sneeze
    public void Sneeze__Ready() => common.Sneeze__Ready(mag.character.state._id.sit.side.sneeze.ready);
    public void Sneeze__Ready__Update()
    {
        // Ready, action and end run in sequence, each gated by its own duration from the sneeze
        // timing table.
        if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.ready, true)) Sneeze__Action();
    }
    public void Sneeze__Action() => common.Sneeze__Action(mag.character.state._id.sit.side.sneeze.action, mag.effect._id.sneeze.side, mag.character.state.standard.action._sneeze.effect.position.standard);
    public void Sneeze__Action__Update()
    {
        if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.action, true)) Sneeze__End__Standard();
    }
    public void Sneeze__End__Standard() => common.Sneeze__End(mag.character.state._id.sit.side.sneeze.end.standard, false);
    public void Sneeze__End__Standard__Update()
    {
        if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.end, true))
        {
            // If the action input is still held when the end time passes, the sneeze continues
            // into the downward end without sound; otherwise it idles.
            if (!mag.input.action.keep) Idle(ply.phy.direction);
            else Sneeze__End__Down(false);
        }
    }
    public void Sneeze__End__Up() => common.Sneeze__End(mag.character.state._id.sit.side.sneeze.end.up, true);
    public void Sneeze__End__Down(bool Is_Sound = true) => common.Sneeze__End(mag.character.state._id.sit.side.sneeze.end.down, Is_Sound);












    //Ready__Blow_Bubble
    public void Blow_Bubble__Ready()
    {
        state._Set(mag.character.state._id.sit.side.blow_Bubble.ready, 0, 0f);

        // Shows handheld frame 1 for the inhale; Blow_Bubble__End restores the same frame.
        mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref ply.image, 1);

        mag.sound.Play(_Sound._id.se.inhale);
    }
    public void Blow_Bubble__Ready__Update()
    {
        if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._blow_Bubble.times.ready, true)) Blow_Bubble__Action();
    }
    //Action__Blow_Bubble
    public void Blow_Bubble__Action(bool Is_Continue = false)
    {
        state._Set(mag.character.state._id.sit.side.blow_Bubble.action, 0, 0f);

        // The continue flag goes to common before the sprite is chosen, so the frame drawn
        // reflects ply.states._blow_Bubble.step after that call.
        common.Blow_Bubble__Check_Is_Continue(Is_Continue);

        mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref ply.image, ply.states._blow_Bubble.step);
    }
    public void Blow_Bubble__Action__Update()
    {
        // The bubble effect runs every frame before the timer check, so it also runs on the frame
        // the action ends.
        common.Blow_Bubble__Effect(mag.character.state.standard.action._blow_Bubble.effect.position.standard);

        // Uses the bubble's own state timer, not ply._sprite.timer, to measure the action length.
        if (Term_Timer(ref ply.states._blow_Bubble.timer.state, mag.character.state.standard.action._blow_Bubble.times.action, true)) Blow_Bubble__End();
    }
    void Blow_Bubble__End()
    {
        state._Set(mag.character.state._id.sit.side.blow_Bubble.end, 0, 0f);
        mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref ply.image, 1);
    }





    //Whistle
    public void Whistle__Action() => common.Whistle__Action(mag.character.state._id.sit.side.whistle.action);
    public void Whistle__Action__Update()
    {
        if (common.Term__Whistle__Action__Update()) Whistle__End();
    }

    
    public void Whistle__End() => common.Whistle__End(mag.character.state._id.sit.side.whistle.end);
    public void Whistle__End__Update()
    {
        if (common.Term__Whistle__End__Update()) Idle(ply.phy.direction);
    }





    //Ready
    public void Slash__Ready()
    {
        state._Set(mag.character.state._id.sit.side.slash.ready, 0, 0f);
    }
    public void Slash__Ready__Update()
    {
        // common decides when the ready pose ends and the swing begins.
        if (common.Term__Slash__Ready__Update()) Slash__Action();
    }
    //Attack__Slash
    public void Slash__Action()
    {
        common.Slash__Action(mag.character.state._id.sit.side.slash.action, 0, 0f);
    }
    public void Slash__Action__Update()
    {
        if (ply.states.step == mag.character.state.standard.action._action.step.start)
        {
            // Keeps the timer from before this frame so the half-way crossing can be detected
            // once.
            float timer = ply.states._slash.timer;

            if (Term_Timer_Step(ref ply.states.step, ref ply.states._slash.timer, mag.character.state.standard.action._slash._time.action.slash, true))
            {
                // When the swing time completes, the step advances and the left arm returns to
                // angle 0.
                sprite.Arm_Left_Root_Angle(0);
            }
            else
            {
                // The tile hit fires only on the frame the timer crosses half the slash time; with
                // a 0.4 duration, a timer going from 0.18 to 0.21 crosses 0.2 and triggers
                // Slash__Interact once.
                float half = MyExtension.Half(mag.character.state.standard.action._slash._time.action.slash);

                if (timer < half && ply.states._slash.timer >= half) tile.Slash__Interact();

                // Between those points the arm angle follows the down curve evaluated at the
                // current slash timer.
                sprite.Arm_Left_Root_Angle(mag.character.state.standard.action._slash.arm_Angle_Animation.down.anim.Evaluate(ply.states._slash.timer));
            }
        }
        else if (ply.states.step == mag.character.state.standard.action._action.step.end)
        {
            if (Term_Timer(ref ply.states._slash.timer, mag.character.state.standard.action._slash._time.action.end, true))
            {
                // A held combo loops back to the ready pose; otherwise the slash end state starts.
                if (ply.states._slash.combo) Slash__Ready();
                else Slash__End();
            }
        }
    }

    public void Slash__End()
    {
        state._Set(mag.character.state._id.sit.side.slash.end, 0, 0f);
    }
    public void Slash__End__Update()
    {
        if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._slash._time.end, false)) Idle(ply.phy.direction);
    }




    //Shoot
    public void Gun_Shoot__Shoot()
    {
        state._Set(mag.character.state._id.sit.side.gun_Shoot.shoot, 0, 0f);

        // The shoot starts through common with an argument of 0 after the sit-side shoot state is
        // set.
        common.Gun_Shoot__Shoot(0);
    }
    public void Gun_Shoot__Shoot__Update()
    {
        // common reports when the shot finishes, given the sit-side end image; a held combo fires
        // again, otherwise the end state plays before Idle.
        if (common.Term__Gun_Shoot__Shoot__Update__End(_Image.state.sit.side.gun_Shoot.end))
        {
            if (ply.states._gun_Shoot.combo) Gun_Shoot__Shoot();
            else Gun_Shoot__End();
        }
    }
    //END
    void Gun_Shoot__End()
    {
        state._Set(mag.character.state._id.sit.side.gun_Shoot.end, 0, 0f);
    }
    public void Gun_Shoot__End__Update()
    {
        if (common.Term__Gun_Shoot__End__Update__End()) Idle(ply.phy.direction);
    }
}
