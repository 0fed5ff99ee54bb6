/*
 * Runs one physics step per tick for the player body in ply.phy and turns the resulting tile
 * contacts into state changes through the Player__State reference. _Update drives it: it gathers
 * the tiles around the body at three sample timings (prev, check, _new) through the shared helpers
 * on mag.physics, records stair, climb and furniture contacts, and then tries state transitions.
 * Init must run first, because it allocates the per-timing stair and climb contact arrays that
 * every tick indexes. Several steps write position.world_End, and End copies it into
 * position.world, so anything that adjusts the end position must run before End.
 */
using UnityEngine;

/// <summary>
/// Holds no tick state of its own beyond the three references. Contact flags, margins and the lock
/// position live on ply._physics, and the body data lives on ply.phy, so values written by one
/// method here are read by later methods in the same tick.
/// </summary>
public class Player__Physics :MyBehaviour
{
    /// <summary>
    /// Root object through which physics, tiles, input, UI, camera, account and network services
    /// are reached. It is dereferenced in Init and on every tick, so it must be assigned first.
    /// </summary>
    public Manager mag;
        /// <summary>
        /// Player whose phy body and _physics contact data are read and written here. Its state and
        /// prev.state feed every state test.
        /// </summary>
        public Player__Manager ply;
            /// <summary>
            /// Receiver of every transition made by the renew methods, such as Idle, Jump, Tumble,
            /// Slide and the special tile and vehicle states.
            /// </summary>
            public Player__State   state;

    /// <summary>
    /// Creates the physics body in ply.phy from the standard character collider's pivot, width and
    /// height, then allocates one stair Contact and one climb Contact per sample timing. The array
    /// length is mag.physics._timeing.number, so every timing index used later (prev, check, _new)
    /// must be below it or the contact lookups throw.
    /// </summary>
    public void
        Init ()
    {
    //_Physics
        mag.physics._New (ref ply.phy, mag.character.collider.standard.pivot, mag.character.collider.standard.size.width, mag.character.collider.standard.size.height, 0);

        // Each slot is filled right away, because Prev__Clear and Contact__Interact__Common reach
        // into the middle, left and right fields of every slot on every tick.
        ply._physics.stair.contact = new Player__Manager._Physics.Stair.Contact [mag.physics._timeing.number];
        for (int i00 = 0; i00 < ply._physics.stair.contact.Length; i00 ++)
            ply._physics.stair.contact [i00] = new Player__Manager._Physics.Stair.Contact ();

        ply._physics.climb.contact = new Player__Manager._Physics.Climb.Contact [mag.physics._timeing.number];
        for (int i00 = 0; i00 < ply._physics.climb.contact.Length; i00 ++)
            ply._physics.climb.contact [i00] = new Player__Manager._Physics.Climb.Contact ();
    }

    /// <summary>
    /// Steps must keep this order. Flags are cleared and prev tiles gathered before the conveyor
    /// and interact code reads them. Candidate positions are bordered before Position_New fixes the
    /// new one. _new tiles are gathered before New__Interact and State__Renew read that timing. End
    /// commits world_End only after State__Renew has had a chance to snap it.
    /// </summary>
    public void
        _Update ()
    {
            // Hidden movement and riding the tourist train skip the whole step, including the
            // liquid splash at the end, so the body is neither cleared, moved nor
            // collision-checked while in those states.
            if (mag.character.state.term.special.  Hide__Move    (ply.state) ||
                mag.character.state.term.special. Tourist_Train  (ply.state))
                    return;

        // Must run before any contact is recorded. It clears the stair and climb flags that the
        // contact checks only raise while they are still false, and it saves bottom_Prev before
        // this tick's border pass can change contact.bottom.
        Prev__Clear ();

        // Fills the prev timing with the tiles around last tick's world position. Prev__Interact,
        // Contact__Interact__Tile, the special-state checks and the stair and climb start checks
        // all read this slot.
        mag.physics.  Margin_Tiles_Get (ref ply.phy, mag.physics._timeing.prev, ply.phy.position.world_Prev);

        // Conveyor motion is applied before the collision gate, so a conveyor's speed add can make
        // Term__Collide__Check pass on a tick with no input.
        Prev__Conveyor ();


        // The collision pass runs only when something may move the body. When the check fails,
        // this tick skips contacts, border checks, state renewal, End (and so the position commit
        // and autosave) and the heading check, but the splash call below still runs.
        if (Term__Collide__Check ())
        {

        // Liquid and contact data for the prev position are needed before Speed_Limit, because
        // Liquid_Speed_Offset may change speed and the limit then applies to the adjusted value.
        Prev__Interact ();

        mag.physics. Speed_Limit (ref ply.phy);

        // Slope goes before the border pass so that its slope.movement result can decide whether
        // the generic clear, position and border sequence is needed at all.
        Slope ();

            // When the slope handler did not move the body, the candidate position is checked,
            // tiles around it go into the check timing, and each side is bordered. Bottom comes
            // last because it adds the platform and conveyor rules to the plain border.
            if (!ply.phy.slope.movement)
            {
            mag.physics.  Clear_Check       (ref ply.phy);
            mag.physics.     Position_Check (ref ply.phy);

            mag.physics.Margin_Tiles_Get (ref ply.phy, mag.physics._timeing.check, ply.phy.position.world_Check);
            mag.physics.     Border_Left (ref ply.phy);
            mag.physics.     Border_Right(ref ply.phy);
            mag.physics.     Border_Top (ref ply.phy);
                              Border__Bottom ();
            }


        // Position_New settles the new position, and the tiles around it fill the _new timing.
        // New__Interact and the stair, climb and bottom-stair checks in State__Renew read that
        // slot.
        mag.physics.  Position_New (ref ply.phy);
        mag.physics.Margin_Tiles_Get (ref ply.phy, mag.physics._timeing._new, ply.phy.position.world_New);

        // Records stair and climb contacts at the new position into the _new slot, which the
        // stair-move and climb-move branches of Term__State__Renew__Interact use to see whether
        // the body has left the stair or climbable tiles.
        New__Interact ();


        // State__Renew may overwrite world_End, for example when placing the body on a stair
        // margin, centring on a column or seating on furniture. It therefore has to come before
        // End, which copies world_End into world.
        State__Renew ();


        End ();

        // Covered__Check and Heading__Check run after End, so they see the committed world
        // position for this tick.
        mag.physics.Covered__Check (ref ply.phy);

        Heading__Check ();
        }

        // Runs on every tick that passes the early return at the top, whether or not the collision
        // pass ran.
        mag.character.physics.Liquid__Splash__Across (ref ply.phy);
    }

    /// <summary>
    /// Resets the per-tick flags. It stores the current world position as the previous physics
    /// position and passes the autosave flag and every stair and climb side flag to False, for
    /// every timing. It then copies contact.bottom into bottom_Prev before mag.physics.Clear_Prev
    /// runs, which is how Term__Auto__Save can tell a landing from standing.
    /// </summary>
    void
        Prev__Clear ()
    {
            Set   (ref ply.prev.position.physics, ply.phy.position.world);

        False (ref ply._physics.is_Auto_Save);

            // All timing slots are cleared, not only prev, because Contact__Interact__Common
            // writes both the prev and the _new slots, and its guards only act while a flag is
            // still false. A flag left over from last tick would block both the new contact and
            // its margin.
            for (int i00 = 0; i00 < mag.physics._timeing.number; i00 ++)
            {
                False (ref ply._physics.stair.contact [i00].middle.upper);
                False (ref ply._physics.stair.contact [i00]. middle.lower);

                False (ref ply._physics.stair.contact[i00].left.upper);
                False (ref ply._physics.stair.contact[i00]. left.lower);

                False (ref ply._physics.stair.contact[i00]. right.upper);
                False (ref ply._physics.stair.contact[i00].  right.lower);


                False (ref ply._physics.climb.contact [i00].middle.upper);
                False (ref ply._physics.climb.contact [i00]. middle.lower);

                False (ref ply._physics.climb.contact[i00].left.upper);
                False (ref ply._physics.climb.contact[i00]. left.lower);

                False (ref ply._physics.climb.contact[i00]. right.upper);
                False (ref ply._physics.climb.contact[i00].  right.lower);

            }

        // bottom_Prev must be taken here, before Platform__Down or Platform__Skip can clear
        // contact.bottom later in the tick. Otherwise the landing test in Term__Auto__Save would
        // compare the new value with itself.
        Active (ref ply.phy.contact.bottom_Prev, ply.phy.contact.bottom);

        mag.physics.Clear_Prev (ref ply.phy);
    }

    /// <summary>
    /// Applies conveyor motion carried over from the previous tick. The horizontal and vertical
    /// position adjustments run only when the character's state allows conveyor movement on that
    /// axis, while Conveyor_Prev_Speed_Add runs in every case.
    /// </summary>
    void
        Prev__Conveyor ()
    {
        if (mag.character.physics. Term__Conveyor__State__Horizontal (ply.state))
        mag.physics.Conveyor_Prev_Horizontal (ref ply.phy);

        if (mag.character.physics. Term__Conveyor__State__Vertical (ply.state))
        mag.physics.Conveyor_Prev_Vertical   (ref ply.phy);


        mag.physics.Conveyor_Prev_Speed_Add (ref ply.phy);
    }

    /// <summary>
    /// Decides whether this tick needs the collision pass. Example: no input, speed.add of (0, 0),
    /// no ending conveyor and no refresh request gives false, so contacts, state renewal and End
    /// are skipped and the body keeps its position.
    /// </summary>
    bool
        Term__Collide__Check ()
    {
        if (mag.input.        is_Input                 == true ||
            ply.phy.speed.add.x                        != 0    ||
            ply.phy.speed.add.y                        != 0    ||
            ply.phy.interact.conveyor.   is_End        == true ||
            ply.phy.                 is_Refresh        == true)
                return true;


        return false;
    }

    /// <summary>
    /// Order matters: liquid comes first so its speed offset can apply before Speed_Limit. Stair
    /// and climb contacts then land in the prev slot, and furniture and device contacts go into
    /// contact.interacts for the renew code.
    /// </summary>
    void
        Prev__Interact ()
    {
        Prev__Interact__Liquid ();
        Contact__Interact__Common (mag.physics._timeing.prev);
        Contact__Interact__Tile ();
    }

    void
        Prev__Interact__Liquid ()
    {
        // The liquid state is computed for the prev timing, and Liquid_Contact then uses it.
        mag.physics.Liquid         (ref ply.phy, mag.physics._timeing.prev);
        mag.physics.Liquid_Contact (ref ply.phy);


        // The liquid speed offset applies only when none of these movement states is active and
        // the body is not touching a conveyor. Dashing, stair running, climbing, flying, pressing
        // down and vehicle turbo all keep their speed in liquid.
        if (!mag.character.state.term.standard.Dash           (ply.state) &&

            !mag.character.state.term.standard.Stair__Run     (ply.state) &&
            !mag.character.state.term.standard.Climb__Movement(ply.state) &&

            !mag.character.state.term.standard.Fly            (ply.state) &&
            !mag.character.state.term.standard.Press_Down     (ply.state) &&

            !mag.character.state.term.special. Motorcycle__Turbo  (ply.state) &&
            !mag.character.state.term.special. Car__Operate__Turbo(ply.state) &&

            ply.phy.interact.conveyor.contact == false)
        {
            mag.physics.Liquid_Speed_Offset (ref ply.phy);
        }
    }

    /// <summary>
    /// For each collider depth, reads tile ids at the given timing on two rows, bottom.upper and
    /// bottom.lower. On each row it reads the first entry of the middle list, and the first and
    /// last entries of the wider bottom list as left and right. Every id is tested as a stair and
    /// as a climb tile. Because a flag is only raised while still false, the first matching depth
    /// sets each flag, but any later flag that is newly raised rewrites the shared margin_Bottom.
    /// </summary>
    void
        Contact__Interact__Common (int Timeing)
    {
        for (int i00 = 0; i00 < _Tile.depth.collider; i00 ++)
        {
        //Upper
                int tile_Id__middle_Upper = ply.phy.tiles [Timeing] [mag.physics.tile.middle.bottom.upper].list [0].id[i00];
                // left reads list[0] and right reads the last entry of the same bottom.upper list,
                // so with a single entry both name the same tile. The list must be non-empty,
                // because a Count of 0 makes the right index -1.
                int tile_Id__left_Upper  = ply.phy.     tiles [Timeing] [mag.physics.tile.         bottom.upper].list [0].id[i00];
                int index__right_Upper   = ply.phy.tiles [Timeing] [mag.physics.tile.      bottom.upper].list.Count -1;
                int tile_Id__right_Upper = ply.phy.tiles [Timeing] [mag.physics.tile.      bottom.upper].list [index__right_Upper].id[i00];

                //Stair
            Contact__Interact__Stair (ref ply._physics.stair.contact [Timeing].middle.upper, tile_Id__middle_Upper, Timeing, mag.physics.tile.middle.bottom.upper);
            // The left and right checks pass the middle.bottom.upper slot as Tile, so the recorded
            // margin comes from the middle tile's y even when only a side tile is a stair or climb
            // tile.
            Contact__Interact__Stair (ref ply._physics.stair.contact [Timeing].left .upper,  tile_Id__left_Upper, Timeing,  mag.physics.tile.middle.bottom.upper);
            Contact__Interact__Stair (ref ply._physics.stair.contact [Timeing].right.upper, tile_Id__right_Upper, Timeing,  mag.physics.tile.middle.bottom.upper);

                //Climb
            Contact__Interact__Climb (ref ply._physics.climb.contact [Timeing].middle.upper, tile_Id__middle_Upper, Timeing, mag.physics.tile.middle.bottom.upper);
            Contact__Interact__Climb (ref ply._physics.climb.contact [Timeing].left .upper,  tile_Id__left_Upper, Timeing,  mag.physics.tile.middle.bottom.upper);
            Contact__Interact__Climb (ref ply._physics.climb.contact [Timeing].right.upper, tile_Id__right_Upper, Timeing,  mag.physics.tile.middle.bottom.upper);



        //Lower
                int tile_Id__middle_Lower = ply.phy.tiles [Timeing] [mag.physics.tile.middle.bottom.lower].list [0].id[i00];
                // The lower row is read the same way as the upper one. Because it is processed
                // after the upper row within each depth, a stair or climb first seen on the lower
                // row replaces any margin_Bottom set from the upper row.
                int tile_Id__left_Lower  = ply.phy.     tiles [Timeing] [mag.physics.tile.              bottom.lower].list [0].id[i00];
                int index__right_Lower   = ply.phy.tiles [Timeing] [mag.physics.tile.              bottom.lower].list.Count -1;
                int tile_Id__right_Lower = ply.phy.tiles [Timeing] [mag.physics.tile.              bottom.lower].list [index__right_Lower].id[i00];

                //Stair
            Contact__Interact__Stair (ref ply._physics.stair.contact [Timeing].middle.lower, tile_Id__middle_Lower, Timeing, mag.physics.tile.middle.bottom.lower);
            Contact__Interact__Stair (ref ply._physics.stair.contact [Timeing].left .lower,  tile_Id__left_Lower, Timeing,  mag.physics.tile.middle.bottom.lower);
            Contact__Interact__Stair (ref ply._physics.stair.contact [Timeing].right.lower, tile_Id__right_Lower, Timeing,  mag.physics.tile.middle.bottom.lower);

                //Climb
            Contact__Interact__Climb (ref ply._physics.climb.contact [Timeing].middle.lower, tile_Id__middle_Lower, Timeing, mag.physics.tile.middle.bottom.lower);
            Contact__Interact__Climb (ref ply._physics.climb.contact [Timeing].left .lower,  tile_Id__left_Lower, Timeing,  mag.physics.tile.middle.bottom.lower);
            Contact__Interact__Climb (ref ply._physics.climb.contact [Timeing].right.lower, tile_Id__right_Lower, Timeing,  mag.physics.tile.middle.bottom.lower);
        }
    }

    /// <summary>
    /// Raises Contact only for the first stair id seen since Prev__Clear, and stores margin_Bottom
    /// as TPS of the given row's first tile y + 1. Example: a row at tile y 4 stores TPS(5). The
    /// stair-move branch of Term__State__Renew__Interact later writes that value into world_End.y.
    /// </summary>
    void
        Contact__Interact__Stair (ref bool Contact, int Id, int Timeing, int Tile)
    {
        if (Contact == false && mag.tile.term.Interact__Stair (Id))
        {
                     True (ref               Contact);
            // The margin is shared by both timings and all sides, so a stair first found by
            // New__Interact replaces one found at prev.
            Set (ref ply._physics.stair.margin_Bottom,         MyExtension.TPS (ply.phy.tiles [Timeing] [Tile].list [0].y + 1));
        }
    }

    /// <summary>
    /// Works the same way as the stair check, but for climbable tiles, and writes
    /// climb.margin_Bottom. The climb branch of Term__State__Renew__Interact places the body on
    /// that margin when it climbs past the top.
    /// </summary>
    void
        Contact__Interact__Climb (ref bool Contact, int Id, int Timeing, int Tile)
    {
        if (Contact == false && mag.tile.term.Interact__Climb (Id))
        {
                     True (ref               Contact);
            Set (ref ply._physics.climb.margin_Bottom,         MyExtension.TPS (ply.phy.tiles [Timeing] [Tile].list [0].y + 1));
        }
    }

    /// <summary>
    /// Finds furniture and device interactions at the middle bottom-upper tile of the prev timing
    /// and raises the matching flags in ply.phy.contact.interacts. Most kinds also set Lock, so
    /// that the object's origin is stored in _physics._lock.position, which the menu, special-state
    /// and To_Special code read later. Nothing is recorded while hide-moving or while
    /// margin[prev].remain.bottom is not 0.
    /// </summary>
    public void
        Contact__Interact__Tile ()
    {
        if (mag.character.state.term.special.Hide__Move (ply.state)  ||  ply.phy.margin [mag.physics._timeing.prev].remain.bottom != 0)
            return;


        // Depths from _Tile.depth.middle up to collider (exclusive) are checked independently. A
        // later depth that also matches raises its flag too and overwrites the lock position.
        for (int i00 = _Tile.depth.middle; i00 < _Tile.depth.collider; i00 ++)
        {
            // Lock is reset for each depth, so the lock position is only written by a depth that
            // matched a locking kind.
            bool Lock = false;

            // From here the checks form one if/else ladder, so the first matching kind ends it for
            // this depth. The priority is sit (right, left, front), kneel, sleep, defecate, swing,
            // hide, piano, vibraphone, drum kit, taiko, tourist train, clock, calendar, compass,
            // calculator, eye test paper, crocodile dentist, penguin trap, Connect Four, dressing,
            // message and multiplayer.
            int tile_Id = ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].id[i00];

            int x_Loop  = ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].x_Loop;
            int y       = ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].y;

            // Origin resolves the tile at x_Loop, y and this depth to its object's origin. Swing
            // and hide read the placed tile at the origin, the equal-origin checks compare
            // coordinates with it, and piano, drum kit and taiko use the origin's id and height.
            Tile__Manager.Tile_Origin _Origin = mag.tile.Origin (x_Loop, y, i00);


            //Sit
                if (Term__Contact__Interact (ref Lock, tile_Id, _Tile.interact.sit             .right)) {}
            else if (Term__Contact__Interact (ref Lock, tile_Id, _Tile.interact.sit             .left)) {}
            else if (Term__Contact__Interact (ref Lock, tile_Id, _Tile.interact.sit             .front)) {}
            else if (Term__Contact__Interact (ref Lock, tile_Id, _Tile.interact.kneel))                 {}
            else if (Term__Contact__Interact (ref Lock, tile_Id, _Tile.interact.sleep    .right)) {}
            else if (Term__Contact__Interact (ref Lock, tile_Id, _Tile.interact.sleep    .left)) {}
            else if (Term__Contact__Interact (ref Lock, tile_Id, _Tile.interact.sleep    .front)) {}
            else if (Term__Contact__Interact (ref Lock, tile_Id, _Tile.interact.defecate .right)) {}
            else if (Term__Contact__Interact (ref Lock, tile_Id, _Tile.interact.defecate .left)) {}
            else if (Term__Contact__Interact (ref Lock, tile_Id, _Tile.interact.defecate .front)) {}
            else


            //Swing
            if (mag.tile.tiles [_Origin.x, _Origin.y, i00].interacts [_Tile.interact.swing])
            {
                // Swing is tested on the placed tile at the origin instead of on the id under the
                // body, unlike most other kinds.
                True (ref ply.phy.contact.interacts [_Tile.interact.swing]);
                True (ref Lock);
            }
            else


            //Hide
            if (_Tile.tiles [tile_Id].interacts [_Tile.interact.hide])
            {
                // A hide tile registers only when the origin tile's toggle is on. When it is off,
                // the ladder still stops at this branch, so no later kind is checked at this
                // depth.
                if (mag.tile.tiles [_Origin.x, _Origin.y, i00].toggle.state == on)
                {
                    True (ref ply.phy.contact.interacts [_Tile.interact.hide]);
                    True (ref Lock);
                }
            }
            else


            //Piano
                if (_Tile.tiles [tile_Id].interacts [_Tile.interact.piano.front])
                {
                    // For an object _Height tiles tall, y_0 = origin y - (_Height - 1). Example:
                    // an origin at y 10 with height 3 gives y_0 of 8, and the contact is raised
                    // only when the body's tile y is 8.
                    int _Height = _Tile.tiles [_Origin.id]. size.height;
                    int y_0 = _Origin.y - (_Height -1);

                    // Both the tile under the body and the origin tile must carry the piano-front
                    // flag, and the body must stand on row y_0. If the tile under the body has the
                    // flag but the row differs, the ladder still ends here.
                    if (_Tile.tiles [_Origin.id].       interacts [_Tile.interact.piano.front] == true   &&
                        ply.phy.position.tile.y == y_0)
                    {
                        True (ref ply.phy.contact.interacts [_Tile.interact.piano.front]);
                        True (ref Lock);
                    }
                }
                else

                    if (Term__Contact__Interact (ref Lock, tile_Id, _Tile.interact.vibraphone)) {}
                    else
                    {


                        //Drum Kit
                        if (_Tile.tiles [tile_Id].interacts [_Tile.interact.drum_Kit])
                        {
                            // Uses the same row rule as the piano: the body's tile y must equal
                            // origin y - (_Height - 1) for the drum kit contact and the lock to be
                            // set.
                            int _Height = _Tile.tiles [_Origin.id]. size.height;
                            int y_0 = _Origin.y - (_Height -1);

                            if (_Tile.tiles  [_Origin.id].      interacts [_Tile.interact.drum_Kit] == true   &&
                                ply.phy.position.tile.y == y_0)
                            {
                                True (ref ply.phy.contact.interacts [_Tile.interact.drum_Kit]);
                                True (ref Lock);
                            }
                        }
                        else


                        //Taiko
                        if (_Tile.tiles [tile_Id].interacts [_Tile.interact.taiko])
                        {
                            // Taiko repeats the piano and drum kit row test with the taiko flag. A
                            // mismatch ends the ladder without a contact.
                            int _Height = _Tile.tiles [_Origin.id]. size.height;
                            int y_0 = _Origin.y - (_Height -1);

                            if (_Tile.tiles [_Origin.id].       interacts [_Tile.interact.taiko]  == true   &&
                                ply.phy.position.tile.y == y_0)
                            {
                                True (ref ply.phy.contact.interacts [_Tile.interact.taiko]);
                                True (ref Lock);
                            }
                        }
                        else

                        //Tourist Train
                            if (Term__Contact__Interact (tile_Id, _Tile.interact.tourist_Train)) {}
                            else


                        //Clock
                            if (Term__Contact__Interact__Equal_Origin (ref Lock, tile_Id, _Tile.interact.clock, _Origin)) {}
                            else


                        //Calendar
                            if (Term__Contact__Interact__Equal_Origin (ref Lock, tile_Id, _Tile.interact.calendar, _Origin)) {}
                            else


                        //Compass
                            if (Term__Contact__Interact__Equal_Origin (ref Lock, tile_Id, _Tile.interact.compass, _Origin)) {}
                            else


                        //Calculator
                            if (Term__Contact__Interact__Equal_Origin (ref Lock, tile_Id, _Tile.interact.calculator, _Origin)) {}
                            else


                        //Eye Test Paper
                            if (Term__Contact__Interact (ref Lock, tile_Id, _Tile.interact.eye_Test_Paper)) {}
                            else


                        //Crocodile_Dentist
                            if (Term__Contact__Interact__Equal_Origin (ref Lock, tile_Id, _Tile.interact.crocodile_Dentist, _Origin)) {}
                            else


                        //Penguin Trap
                            if (Term__Contact__Interact__Equal_Origin (ref Lock, tile_Id, _Tile.interact.penguin_Trap, _Origin)) {}
                            else


                        //Connect_Four
                            if (Term__Contact__Interact__Equal_Origin (ref Lock, tile_Id, _Tile.interact.connect_Four, _Origin)) {}
                            else


                        //Dressing
                            if (Term__Contact__Interact (tile_Id, _Tile.interact.menu.dressing)) {}
                            else


                        //Message
                            if (Term__Contact__Interact (tile_Id, _Tile.interact.network.message)) {}
                        else


                        //Multi
                            Term__Contact__Interact (tile_Id, _Tile.interact.network.multiplayer);
                    }


            // Only a depth that set Lock writes its origin here. Tourist train, dressing, message
            // and multiplayer raise their contact flag without moving the lock position.
            if (Lock == true)
            {
                Set (ref ply._physics._lock.position.x, _Origin.x);
                Set (ref ply._physics._lock.position.y, _Origin.y);
            }
        }
    }

    /// <summary>
    /// Variant used for kinds that need no lock position. It raises the contact flag when the tile
    /// carries the interact and returns that result, which ends the caller's ladder.
    /// </summary>
    bool
        Term__Contact__Interact (int Tile_Id, int Interact)
    {
        if (_Tile.tiles [Tile_Id].interacts [Interact])
        {
            True (ref ply.phy.contact.interacts [Interact]);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Variant for kinds that need the origin later. Besides raising the contact flag, it sets the
    /// caller's Lock so that the origin is stored.
    /// </summary>
    bool
        Term__Contact__Interact (ref bool Lock, int Tile_Id, int Interact)
    {
        if (_Tile.tiles [Tile_Id].interacts [Interact])
        {
            True (ref ply.phy.contact.interacts [Interact]);
            True (ref Lock);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Matches only when the body's middle bottom-upper tile at prev is the object's origin tile
    /// itself. Example: for an object whose origin is at (5, 3), standing on (5, 3) raises the
    /// contact, but standing on (6, 3) over the same object returns false and the ladder moves on.
    /// </summary>
    bool
        Term__Contact__Interact__Equal_Origin (ref bool Lock, int Tile_Id, int Interact, Tile__Manager.Tile_Origin Origin)
    {
        if (_Tile.tiles [Tile_Id].interacts [Interact] &&
            ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].x == Origin.x &&
            ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].y == Origin.y)
        {
            True (ref ply.phy.contact.interacts [Interact]);
            True (ref Lock);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Hands movement on slopes to mag.physics.Slope in the moving states chosen by Term__Slope.
    /// Is_Border is true except while broom flying.
    /// </summary>
    void
        Slope ()
    {
        if (Term__Slope ())
        {
            bool Is_Border = true;

                if (mag.character.state.term.standard.  Broom_Fly(ply.state))
                    False (ref Is_Border);


        mag.physics.Slope (ref ply.phy, Is_Border);
        }
    }

    /// <summary>
    /// True for running, dashes allowed by Term__Slope__Dash, braking, sliding, broom flight, and
    /// the listed bicycle, motorcycle and car riding states.
    /// </summary>
    bool
        Term__Slope ()
    {
        if (mag.character.state.term.standard.  Run         (ply.state) ||

            Term__Slope__Dash                               ()          ||

            mag.character.state.term.standard.  Brake       (ply.state) ||
            mag.character.state.term.standard.  Slide       (ply.state) ||
            mag.character.state.term.standard.  Broom_Fly   (ply.state) ||

            Term__Slope__Bicycle                            ()          ||

            Term__Slope__Motorcycle                         ()          ||
            Term__Slope__Car                                ()          )
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// A dash counts for slopes unless Term__Slope__Dash_ rules it out. Any state that is not a
    /// dash contributes false here.
    /// </summary>
    bool
        Term__Slope__Dash ()
    {
        if (mag.character.state.term.standard.Dash (ply.state))
            return Term__Slope__Dash_ ();


        return false;
    }

    /// <summary>
    /// Rules out a dash with positive speed.add.y that also moves along x in the direction of the
    /// touched slope side. Example: touching the right slope with speed.add of (2, 1) gives false,
    /// and (-2, 1) gives true. Touching the left slope with (-2, 1) gives false. Any dash with
    /// speed.add.y of 0 or less gives true.
    /// </summary>
    bool
        Term__Slope__Dash_ ()
    {
        if (ply.phy.speed.add.y > 0)
        {
            if (ply.phy.slope.right.contact == true)
            {
                if (ply.phy.speed.add.x > 0)
                    return false;
            }
            else
                if (ply.phy.slope.left.contact == true &&
                    ply.phy.speed.add.x < 0)
                    return false;
        }

        return true;
    }

    /// <summary>
    /// True in any of the three listed bicycle states.
    /// </summary>
    bool
        Term__Slope__Bicycle ()
    {
        if (mag.character.state.term.special.  Bicycle__Normal (ply.state) ||
            mag.character.state.term.special.  Bicycle__Lean   (ply.state) ||
            mag.character.state.term.special.  Bicycle__Brake  (ply.state))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// True while braking or operating the motorcycle.
    /// </summary>
    bool
        Term__Slope__Motorcycle ()
    {
        if (mag.character.state.term.special.  Motorcycle__Brake    (ply.state) ||
            mag.character.state.term.special.  Motorcycle__Operate  (ply.state))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// True while braking or operating the car.
    /// </summary>
    bool
        Term__Slope__Car ()
    {
        if (mag.character.state.term.special.  Car__Brake   (ply.state) ||
            mag.character.state.term.special.  Car__Operate (ply.state))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// When the body was not on a downward conveyor at prev, the plain and slope bottom borders
    /// run, each followed by its platform rule, which may clear the contact it just set. The
    /// conveyor check, the vertical conveyor border and the conveyor offset run on every call.
    /// </summary>
    void
        Border__Bottom ()
    {
        if (ply.phy.interact.conveyor.contacts [mag.physics._timeing.prev].down == false)
        {
        mag.physics.Border_Bottom_Plane (ref ply.phy);
                     Platform__Down ();

        mag.physics.Border_Bottom_Slope (ref ply.phy);
                     Platform__Skip ();
        }


        mag.physics.     Conveyor_Check (ref ply.phy);

            Border__Bottom__Conveyor ();
            
        mag.physics.Border_Conveyor_Offset (ref ply.phy);
    }

    /// <summary>
    /// On a platform, holding down in a jump, stair or climb movement state passes contact.bottom
    /// and offset.bottom to False, so the platform does not hold the body this tick.
    /// </summary>
    void
        Platform__Down ()
    {
        if (ply.phy.contact.platform == true)
        {
                if (mag.character.state.term.standard.  Jump          (ply.state) ||
                    mag.character.state.term.standard.  Stair         (ply.state) ||
                    mag.character.state.term.standard.  Climb__Movement(ply.state))
                {
                    if (mag.input.direction.vertical == mag.input.directions.down)
                    {
                        False (ref ply.phy.contact.bottom);
                        False (ref ply.phy.offset.bottom);
                    }
                }
        }
    }

    /// <summary>
    /// Broom flight on a platform also passes the bottom bounce flag to False, along with
    /// contact.bottom and offset.bottom.
    /// </summary>
    void
        Platform__Skip ()
    {
        if (ply.phy.contact.platform == true &&
            mag.character.state.term.standard.Broom_Fly (ply.state))
        {
            False (ref ply.phy.contact.bottom);
            False (ref ply.phy.   offset.bottom);
            False (ref ply.phy.  border.bottom.bounce);
        }
    }

    /// <summary>
    /// Uses the same vertical conveyor state test as Prev__Conveyor, so the vertical conveyor
    /// border runs only in states that move with vertical conveyors.
    /// </summary>
    void
        Border__Bottom__Conveyor ()
    {
        if (mag.character.physics.Term__Conveyor__State__Vertical (ply.state))
        mag.physics.Border_Conveyor (ref ply.phy);
    }

    /// <summary>
    /// Repeats the liquid and stair and climb contact checks on the _new tiles. Unlike
    /// Prev__Interact, it applies no liquid speed offset and leaves contact.interacts as found at
    /// the prev position.
    /// </summary>
    void
        New__Interact ()
    {
        mag.physics.Liquid         (ref ply.phy, mag.physics._timeing._new);
        Contact__Interact__Common (mag.physics._timeing._new);
    }

    /// <summary>
    /// The three tiers are tried in order, and the first one that makes a transition stops the
    /// rest.
    /// </summary>
    void
        State__Renew ()
    {
            if (Term__State__Renew__Interact           ()) return;
            if (Term__State__Renew__State__Standard    ()) return;
            if (Term__State__Renew__State__Special     ()) return;
    }

    /// <summary>
    /// Handles transitions driven by the contacts: entering seated or other special tile states,
    /// opening tile UIs, moving along or leaving stairs and climbs, and starting a slide, stair or
    /// climb from ordinary states. It returns true once a transition is made, and false after
    /// falling through every section.
    /// </summary>
    bool
        Term__State__Renew__Interact ()
    {
            // A down press while squatting, or an up press while looking up or holding the
            // umbrella up, first tries to enter a special tile state. The position that this picks
            // is written straight into world_End.
            if (Term__State__Renew__To_Special () &&
                Term__State__Renew__To_Special_      (ref ply.phy.position.world_End)) return true;



//Menu
    //Clock
    if (mag.input._up.start                                       &&
        mag.character.state.term.standard.  Look_Up         (ply.state) &&

        ply.phy.                     contact.interacts [_Tile.interact.clock] == true)
    {
        // Each menu opener needs the up press this tick, a look-up state and the matching contact
        // flag. The character is idled before the UI opens.
        state.standard.ground._static.Idle (false, 0);

        // The depth comes from one representative tile id of this kind, so the placed tile at the
        // lock position can be read at that depth. Its id is what the clock UI receives.
        int depth = _Tile.tiles [_Tile.id.home._object.clock.standard.size_1.circle.white.red].depth;

        int tile_Origin_Id = mag.tile.tiles [ply._physics._lock.position.x, ply._physics._lock.position.y, depth].id;

        mag.ui.  gameplay.clock.Open (tile_Origin_Id);

        return true;
    }


    //Calendar
    if (mag.input._up.start                                       &&
        mag.character.state.term.standard.  Look_Up         (ply.state) &&

        ply.phy.                     contact.interacts [_Tile.interact.calendar] == true)
    {
        // The calendar follows the clock pattern, reading the origin id at the depth of a
        // representative calendar tile.
        state.standard.ground._static.Idle (false, 0);

        int depth = _Tile.tiles [_Tile.id.home._object.calendar.month.blue_B].depth;

        int tile_Origin_Id = mag.tile.tiles [ply._physics._lock.position.x, ply._physics._lock.position.y, depth].id;

        mag.ui.  gameplay.calendar.Open (tile_Origin_Id);

        return true;
    }


    //Compass
    if (mag.input._up.start                                       &&
        mag.character.state.term.standard.  Look_Up         (ply.state) &&

        ply.phy.                     contact.interacts [_Tile.interact.compass] == true)
    {
        // The compass follows the same pattern, with the depth taken from a representative compass
        // tile.
        state.standard.ground._static.Idle (false, 0);

        int depth = _Tile.tiles [_Tile.id.school.compass.white].depth;

        int tile_Origin_Id = mag.tile.tiles [ply._physics._lock.position.x, ply._physics._lock.position.y, depth].id;

        mag.ui.  gameplay.  compass.Open (tile_Origin_Id);

        return true;
    }


    //Calculator
    if (mag.input._up.start                                       &&
        mag.character.state.term.standard.  Look_Up         (ply.state) &&

        ply.phy.                     contact.interacts [_Tile.interact.calculator] == true)
    {
        // The calculator follows the same pattern, with the depth taken from a representative
        // calculator tile.
        state.standard.ground._static.Idle (false, 0);

        int depth = _Tile.tiles [_Tile.id.office.calculator.grey].depth;

        int tile_Origin_Id = mag.tile.tiles [ply._physics._lock.position.x, ply._physics._lock.position.y, depth].id;

        mag.ui.  gameplay.  calculator.Open (tile_Origin_Id);

        return true;
    }


    //Eye_Test_Paper
    if (mag.input._up.start                                       &&
        mag.character.state.term.standard.  Look_Up         (ply.state) &&

        ply.phy.                     contact.interacts [_Tile.interact.eye_Test_Paper] == true)
    {
        // Eye test paper needs the same press, look-up and contact conditions, but its UI opens
        // with no tile id.
        state.standard.ground._static.Idle (false, 0);

        int depth = _Tile.tiles [_Tile.id.school.eye_Test_Paper].depth;

                  mag.ui.  gameplay.       eye_Test_Paper.Open ();

        return true;
    }


    //Group
        //Crocodile__Dentist
        if (mag.input._up.start                                       &&
            mag.character.state.term.standard.  Look_Up         (ply.state) &&

            ply.phy.                     contact.interacts [_Tile.interact.crocodile_Dentist] == true)
        {
            // Crocodile dentist starts from the lock position as a Vector2 instead of from an
            // origin tile id.
            state.standard.ground._static.Idle (false, 0);

            mag.ui.  gameplay.crocodile_Dentist._Start (new Vector2 (ply._physics._lock.position.x, ply._physics._lock.position.y));

            return true;
        }


        //Penguin_Trap
        if (mag.input._up.start                                       &&
            mag.character.state.term.standard.  Look_Up         (ply.state) &&

            ply.phy.                     contact.interacts [_Tile.interact.penguin_Trap] == true)
        {
            // Penguin trap also starts from the lock position alone.
            state.standard.ground._static.Idle (false, 0);

            mag.ui.  gameplay.penguin_Trap._Start (new Vector2 (ply._physics._lock.position.x, ply._physics._lock.position.y));

            return true;
        }


        //Connect_Four
        if (mag.input._up.start                                       &&
            mag.character.state.term.standard.  Look_Up         (ply.state) &&

            ply.phy.                     contact.interacts [_Tile.interact.connect_Four] == true)
        {
            // Connect Four passes both the lock position and the origin tile id read at a
            // representative tile's depth.
            int depth = _Tile.tiles [_Tile.id.shop.table_Game.connect_Four.blue].depth;

        int tile_Origin_Id = mag.tile.tiles [ply._physics._lock.position.x, ply._physics._lock.position.y, depth].id;


            state.standard.ground._static.Idle (false, 0);

            mag.ui.  gameplay.connect_Four._Start (new Vector2 (ply._physics._lock.position.x, ply._physics._lock.position.y), tile_Origin_Id);

            return true;
        }


    //Dressing
    if (mag.input._up.start                                                      &&
        mag.character.state.term.standard.  Look_Up                    (ply.state) &&
        
        ply.phy.                           contact.interacts [_Tile.interact.menu.dressing] == true)
    {
       // Dressing opens its menu without idling the character first.
       mag.ui.   menu.dressing._Start ();

       return true;
    }


    //Message
    if (mag.input._up.start                                       &&
        mag.character.state.term.standard.  Look_Up         (ply.state) &&

        ply.phy.contact.interacts [_Tile.interact.network.      message])
    {
        // When not logged in, this branch returns nothing and execution continues to the move
        // checks below. Because of the else, multiplayer is not tried in that case either.
        if (Global.account.is_Logined)
        {
            // A positive friend-verification prompt count opens the verification list instead of
            // the message list.
            if (mag.account. _check__Friend_Verify. prompt > 0)
            {
                mag.account.    friend_Verify.          List (mag.account.friend_Verify._list._from.main);
                return true;
            }

            mag.account.    message_List._Start (       mag.account.message_List._from.main);
            return true;
        }
    }
    else
    //Multi
    if (mag.input._up.start                                       &&
        mag.character.state.term.standard.  Look_Up         (ply.state) &&

        ply.phy.contact.interacts [_Tile.interact.network.multiplayer])
    {
        // Returns true whether or not single mode held, so a multiplayer press always ends state
        // renewal for this tick.
        if (mag.multi.Term_Single_Mode ())
            mag.network.single.Multiplayer ();

        return true;
    }



//Move
    //Stair
    if (mag.character.state.term.standard.Stair__Up__Move (ply.state)          &&
        !ply._physics.stair.contact [mag.physics._timeing._new].middle.upper)
    {
        // Moving up a stair with no stair left at the middle upper _new tile places the body's end
        // y on stair.margin_Bottom and idles it.
        PosSetY (ref ply.phy.position.world_End, ply._physics.stair.margin_Bottom);
        
        state.standard.ground._static.Idle (false, 0);

        return true;
    }
    else
    if (mag.character.state.term.standard.Stair__Down__Move (ply.state)        &&
        !ply._physics.stair.contact [mag.physics._timeing._new].middle.lower)
    {
            // Moving down a stair with no stair at the middle lower _new tile: on ground, idle; on
            // a platform, first snap y; otherwise start a fall jump.
            if (ply.phy.contact.bottom == true)
            {                
                state.standard.ground._static.Idle (false, 0);

                return true;
            }
            if (ply.phy.contact.platform == true)
            {
                // Example: a middle lower row at tile y 7 gives an end y of TPS(8).
                float i00 = MyExtension.TPS (ply.phy.tiles [mag.physics._timeing._new] [mag.physics.tile.middle.bottom.lower].list [0].y + 1);
                PosSetY (ref ply.phy.position.world_End, i00);


                state.standard.ground._static.Idle (false, 0);


                return true;
            }

        state.standard.air.Jump (ply.states._jump.from.fall, true);
        return true;
    }
    else
    if (mag.character.state.term.standard.Stair        (ply.state) &&
        !ply._physics.stair.contact [mag.physics._timeing._new].middle.upper &&
        !ply._physics.stair.contact [mag.physics._timeing._new].middle.lower)
    {
            // Standing in a stair state with no stair on either middle row at _new: fall if not
            // grounded, otherwise idle.
            if (!ply.phy.contact.bottom)
            {
                state.standard.air.Jump (ply.states._jump.from.fall, true);

                return true;
            }


        state.standard.ground._static.Idle (false, 0);

        return true;
    }



    //Climb
    if (mag.character.state.term.standard.Climb (ply.state))
    {
    //Upper
        //Bottom
        if (!ply._physics.climb.contact [mag.physics._timeing._new].middle.upper  &&  ply.phy.speed.add.y > 0)
        {
            // Climbing with positive speed.add.y after the middle upper tile stopped being
            // climbable places the body on climb.margin_Bottom and ends the climb.
            PosSetY (ref ply.phy.position.world_End, ply._physics.climb.margin_Bottom);


            State__Renew__Climb__End__State ();


            return true;
        }

    //Lower
        //Bottom
        if (!ply._physics.climb.contact [mag.physics._timeing._new].middle.lower  &&  ply.phy.speed.add.y < 0)
        {
            // With negative speed.add.y and no climbable middle lower tile, the handling mirrors
            // stair-down. Ground ends the climb, a platform snaps y and then ends it, and
            // otherwise a fall jump starts.
            if (ply.phy.contact.bottom)
            {
                State__Renew__Climb__End__State ();


                return true;
            }
            if (ply.phy.contact.  platform == true)
            {
                float i00 = MyExtension.TPS (ply.phy.tiles [mag.physics._timeing._new] [mag.physics.tile.middle.bottom.lower].list [0].y + 1);
                PosSetY (ref ply.phy.position.world_End, i00);


                State__Renew__Climb__End__State ();


                return true;
            }

            state.standard.air.Jump (ply.states._jump.from.fall, true);

            return true;
        }
        else
        if (!ply._physics.climb.contact [mag.physics._timeing._new].middle.upper  &&
            !ply._physics.climb.contact [mag.physics._timeing._new].middle.lower  &&
            !ply.phy.contact.bottom)
        {
            // No climbable tile on either middle row and no ground: the character falls.
            state.standard.air.Jump (ply.states._jump.from.fall, true);

            return true;
        }


        //Middle
        if (mag.input.direction.vertical == up  &&
            ply.phy.contact.top)
        {
            // Holding up against a ceiling: when the middle top-upper tile has no bottom border, x
            // is centred on it. Otherwise, if the first top tile is open, x moves left, and if the
            // last one (index i00) is open, x moves right, each only when a climb tile lies on
            // that side. This branch does not return, so the later sections still run.
            int i00 = ply.phy.tiles [mag.physics._timeing._new] [mag.physics.tile.top].list.Count -1;


            //Middle
            if (ply.phy.tiles [mag.physics._timeing._new] [mag.physics.tile.middle.top.upper].list [0].collider [mag.tile._collider.border.bottom] == false)
                PosSetX (ref ply.phy.position.world_End, MyExtension.TPS (ply.phy.tiles [mag.physics._timeing._new] [mag.physics.tile.middle.top.upper].list [0].x + 0.5f));

            else
            //Left
            if (ply.phy.tiles [mag.physics._timeing._new] [mag.physics.tile.top].list [0].collider [mag.tile._collider.border.bottom] == false)
            {
                // Every depth is scanned, and any climb id found sets the same x, which is world.x
                // plus Opposite(TiMe(Half(standard x speed))). Several matches therefore give the
                // same result.
                for (int i01 = 0; i01 < _Tile.depth.collider; i01 ++)
                {
                    int tile_Id = ply.phy.tiles [mag.physics._timeing._new] [mag.physics.tile.   left ].list [0].id[i01];

                    if (mag.tile.term.Interact__Climb (tile_Id))
                        PosSetX (ref ply.phy.   position.world_End, ply.phy.position.world.x + MyExtension.Opposite (MyExtension.TiMe (MyExtension.Half (mag.character.speed.x.standard))));
                }
            }
            else


            //Right
            if (ply.phy.tiles [mag.physics._timeing._new] [mag.physics.tile.top].list [i00].collider [mag.tile._collider.border.bottom] == false)
            {
                // Mirrors the left case using the last top tile, and adds TiMe(Half(standard x
                // speed)) without Opposite.
                for (int i01 = 0; i01 < _Tile.depth.collider; i01 ++)
                {
                    int tile_Id = ply.phy.tiles [mag.physics._timeing._new] [mag.physics.tile.   right ].list [0].id[i01];

                    if (mag.tile.term.Interact__Climb (tile_Id))
                        PosSetX (ref ply.phy.   position.world_End, ply.phy.position.world.x + MyExtension.TiMe (MyExtension.Half (mag.character.speed.x.standard)));
                }
            }
        }
        else

        if (mag.input.direction.vertical == down  &&
            ply.phy.contact.bottom == true)
        {
            //Middle
            if (ply.phy.tiles [mag.physics._timeing._new] [mag.physics.tile.middle.bottom.lower].list [0].     collider [mag.tile._collider.border.top] == false)
                State__Renew__Position__Tile__Middle ();

            else
            {
                // Holding down on ground while climbing: an open middle lower tile only re-centres
                // x and falls through. A bordered one ends the climb and returns.
                State__Renew__Climb__End__State ();

                return true;
            }
        }
    }



//State
    //Gorund
    if (mag.character.state.term.standard. Idle__Static        (ply.state) ||
        mag.character.state.term.standard. Squat__Static       (ply.state) ||
        mag.character.state.term.standard. Look_Up__Static     (ply.state) ||
        ply.Term_State (mag.character.state._id.down) ||
        ply.Term_State (mag.character.state._id.  run.standard) ||
        mag.character.state.term.standard.  Brake__Common      (ply.state))
    {
    //Slide
    if (mag.physics.  Term_Contact_Slope_Smooth (ply.phy)            &&
        mag.input.direction.vertical == mag.input.directions.down)
    {
        // A slide starts only on a smooth slope with down held, and only from idle, squat,
        // look-up, down, standard run or braking.
        state.standard.  ground.dynamic.Slide (true);

        return true;
    }
    }


    // From these ground or air states, stair and climb starts are tried in the order stair up,
    // climb up, stair down, climb down. Each matching check also re-centres world_End.x on the
    // matched column before the state changes.
    if (mag.character.state.term.standard. Idle__Static            (ply.state) ||
        mag.character.state.term.standard. Squat__Static           (ply.state) ||
        mag.character.state.term.standard. Look_Up__Static         (ply.state) ||
        ply.Term_State (mag.character.state._id.down) ||
        ply.Term_State (mag.character.state._id.  run.standard) ||
        ply.Term_State (mag.character.state._id.  run.blow_Bubble.action) ||
        ply.Term_State (mag.character.state._id.  run.blow_Bubble.end) ||
        mag.character.state.term.standard.  Brake              (ply.state) ||
        ply.Term_State (mag.character.state._id.  slide) ||
        mag.character.state.term.standard.  Stair__Static      (ply.state) ||

        ply.Term_State (mag.character.state._id.  jump.standard)  ||
        
        ply.Term_State (mag.character.state._id.  fly.standard)   ||
        
        ply.Term_State (mag.character.state._id.  tumble) ||
        
        ply.Term_State (mag.character.state._id.  blow_Bubble.action) ||
        ply.Term_State (mag.character.state._id.  blow_Bubble.end))
    {
        //Stair__Up
        if (Term__State__Renew__Stair__Up ())
        {
            // A stair start picks run or walk from the stair-up combo timer.
            State__Renew__Stair__Up ();

            return true;
        }
        else
        //Climb__Up
        if (Term__State__Renew__Climb__Up ())
        {
            // A climb start from below enters the climbing move state, or its bubble variant when
            // blowing bubbles.
            State__Renew__To_Climb__State ();

            return true;
        }
        else


        //Stair__Down
        if (Term__State__Renew__Stair__Down ())
        {
            // Going down onto a stair picks run or walk from the stair-down combo timer.
            State__Renew__Stair__Down ();

            return true;
        }
        else
        //Climb__Down
        if (Term__State__Renew__Climb__Down ())
        {
            // Climbing down from the current position uses the same climb entry as climbing up.
            State__Renew__To_Climb__State ();

            return true;
        }
    }
    

    // Nothing matched, so the standard tier gets its turn.
    return false;
    }

    /// <summary>
    /// Handles leaving and reaching ground for ordinary states using contact.bottom. Losing ground
    /// starts a fall jump or tumble, landing after a jump picks run, look-up, squat or idle from
    /// input, and standing on a conveyor lets a down press jump off. Each group returns true at its
    /// first transition, and false means the special tier runs next.
    /// </summary>
    bool
        Term__State__Renew__State__Standard ()
    {  
        // These grounded standing and action states share one rule for losing ground and for
        // jumping off conveyors.
        if (mag.character.state.term.standard. Idle__Static      (ply.state) ||
            mag.character.state.term.standard. Squat             (ply.state) ||
            mag.character.state.term.standard. Look_Up__Static   (ply.state) ||
            mag.character.state.term.standard. Brake__Common     (ply.state) ||
            mag.character.state.term.standard.      Down         (ply.state) ||
            mag.character.state.term.standard. Press_Down__End   (ply.state) ||
            mag.character.state.term.standard.      Action       (ply.state) ||
            mag.character.state.term.standard.      Eat          (ply.state) ||
            mag.character.state.term.standard.      Drink        (ply.state) ||
            mag.character.state.term.standard.      Kiss         (ply.state) ||
            mag.character.state.term.standard.      Clapping     (ply.state) ||
            mag.character.state.term.standard.Rock_Paper_Scissors(ply.state) ||
            mag.character.state.term.standard.      Give         (ply.state) ||
            mag.character.state.term.standard.Smell_Flower       (ply.state) ||
            mag.character.state.term.standard.Sneeze             (ply.state) ||
            mag.character.state.term.standard.Broom_Sweep        (ply.state) ||
            mag.character.state.term.standard.Umberlla__Ground   (ply.state) ||
            mag.character.state.term.standard.Watering           (ply.state) ||
            mag.character.state.term.standard.Blow_Bubble        (ply.state) ||
            mag.character.state.term.standard.Whistle            (ply.state) ||
            mag.character.state.term.standard.Slash              (ply.state) ||
            mag.character.state.term.standard.Gun_Shoot          (ply.state) ||

            mag.character.state.term.special.Trumpet             (ply.state))
        {
        //Contact
            //Bottom
            if (ply.phy.contact.bottom == false &&

                //Up
                !Term__State__Renew__Bottom__Stair ())
            {
                // No ground and no stair tile to the left or right at _new. Holding down keeps a
                // fall jump. Otherwise slashing, or having run in the previous state, gives a
                // level jump, braking tumbles, slash-braking gives a fall jump, the trumpet ends
                // before tumbling, and anything else tumbles.
                if (mag.input._down.keep)
                    state.standard.air.Jump (ply.states._jump.from.fall, true);

                else


                //Tumble
                if (mag.character.state.term.standard.  Slash__Action  (ply.state)  ||
                    mag.character.state.term.standard.  Slash__End     (ply.state)  ||

                    mag.character.state.term.   standard.   Run__Standard (ply.prev.state))
                {
                    state.standard.air.Jump (ply.states._jump.from.level, false);
                }
                else
                if (mag.character.state.term.standard.  Brake__Standard (ply.state))
                {
                    state.standard.air.Tumble (false, true);
                }
                else

                    if (mag.character.state.term.standard.  Brake__Slash   (ply.state))
                {
                    state.standard.air.Jump (ply.states._jump.from.fall, false);
                }
                else


                if (mag.character.state.term.   special.    Trumpet    (ply.state))
                {
                    state.special.handheld.    Trumpet__End ();

                    state.standard.air.Tumble (true, true);
                }
                else
                {
                    state.standard.air.Tumble (true, true);
                }

                return true;
            }

            else
            if (ply.phy.contact.bottom == true    &&
                Term__Contact__Type__Conveyor__New ()        &&
                mag.input._down.start)
            {
                // Grounded on a conveyor at _new with down pressed this tick: the character jumps
                // off as a fall.
                state.standard.air.Jump (ply.states._jump.from.fall, true);

                return true;
            }
        }

        // Running loses ground the same way, keeping the bubble action in the air when it was
        // active.
        if (ply.Term_State (mag.character.state._id.run.standard) ||
            mag.character.state.term.standard.    Run__Blow_Bubble  (ply.state))
        {
            if (ply.phy.contact.bottom == false)
            {
                if (!Term__State__Renew__Bottom__Stair ())
                {
                    if (mag.character.state.term.standard. Run__Blow_Bubble__Action (ply.state))
                        state.standard.air.Jump__Blow_Bubble__Action ();
                    else
                        state.standard.air.Jump (ply.states._jump.from.fall, true);
                }

                // Returns true even when a stair tile beside the body held off the jump, so the
                // later groups are not checked this tick.
                return true;
            }
            else  
            if (ply.phy.contact.bottom == true    &&
                Term__Contact__Type__Conveyor__New ()        &&
                mag.input._down.start)
            {
                if (mag.character.state.term.standard. Run__Blow_Bubble__Action (ply.state))
                    state.standard.air.Jump__Blow_Bubble__Action ();
                else
                    state.standard.air.Jump (ply.states._jump.from.fall, true);

                return true;
            }
        }

        // Carrying states fall or jump off conveyors with the carry jump.
        if (mag.character.state.term.standard.Idle__Carry  (ply.state)   ||
            mag.character.state.term.standard.Look_Up__Carry (ply.state)   ||
            ply.Term_State (mag.character.state._id.run.carry)    ||
            mag.character.state.term.standard.Brake__Carry  (ply.state)   ||
            mag.character.state.term.standard.Action__Carry   (ply.state))
        {
            if (ply.phy.contact.bottom == false)
            {
                // The true flag here matches the carry jump used for the conveyor case below.
                state.standard.air.Jump__Carry (ply.states._jump.from.fall, true);

                return true;
            }
            else
            if (ply.phy.contact.bottom == true    &&
                Term__Contact__Type__Conveyor__New ()        &&
                mag.input._down.start)
            {
                state.standard.air.Jump__Carry (ply.states._jump.from.fall, true);

                return true;
            }
        }

        // Throw-charge states use their own jump and pass false, unlike the carry jump.
        if (ply.Term_State (mag.character.state._id.look_Up.throw_Charge) ||
            ply.Term_State (mag.character.state._id.run.throw_Charge)     ||
            ply.Term_State (mag.character.state._id._throw.  charge))
        {
            if (ply.phy.contact.bottom == false)
            {
                state.standard.air.Jump__Throw_Charge (ply.states._jump.from.fall, false);

                return true;
            }
            else
            if (ply.phy.contact.bottom == true    &&
                Term__Contact__Type__Conveyor__New ()        &&
                mag.input._down.start)
            {
                state.standard.air.Jump__Throw_Charge (ply.states._jump.from.fall, false);

                return true;
            }
        }

        // Landing from ordinary jumps. State__Renew__Air__Contact__Top first resets the vertical
        // speed when the head touches the ceiling.
        if (ply.Term_State   (mag.character.state._id.jump.standard) ||
            ply.Term_State   (mag.character.state._id.jump.blow_Bubble.end)  ||

            mag.character.state.term.standard.    Jump__Slash      (ply.state) ||
            mag.character.state.term.standard.    Jump__Gun_Shoot  (ply.state))
        {
            State__Renew__Air__Contact__Top ();


            //Contact
                //Bottom
                if (ply.phy.contact.bottom)
                {
                //Gun_Shoot
                if (mag.character.state.term.standard.     Jump__Gun_Shoot (ply.state))
                {
                    // A shooting jump ends the shot on landing before any input-based choice.
                    state.standard.action.handheld.Gun_Shoot__End ();

                    return true;
                }

                else

                //Run
                if (ply.input.Term__Direction__Keep ())
                {
                    // A held direction on landing goes straight into a standard run.
                    state.standard.ground.dynamic.Run__Standard ();

                    return true;
                }
                else
                //Look_Up
                if (mag.input.direction.vertical == mag.input.directions.up)
                {
                    // Up held on landing gives look-up, and down held gives squat, before falling
                    // back to idle.
                    state.standard.ground._static.Look_Up ();

                    return true;
                }
                else
                //Squat
                if (mag.input.direction.vertical == mag.input.directions.down)
                {
                    state.standard.ground._static.squat.Idle ();

                    return true;
                }
                else

                //Idle
                {
                    // With no direction held, the landing ends in idle.
                    state.standard.ground._static.Idle  (false, 0);
                                
                    return true;
                }
                }
                else
                if (Term__State__Renew__Air__To_Conveyor ())
                {
                //Gun_Shoot
                if (mag.character.state.term.standard.     Jump__Gun_Shoot (ply.state))
                {
                    // Not grounded, but touching a conveyor at prev while holding up, counts as
                    // landing. It ends the shot or idles.
                    state.standard.action.handheld.Gun_Shoot__End ();

                    return true;
                }
                else

                //Idle
                {
                    // The conveyor landing always idles, because input direction is not checked on
                    // this path.
                    state.standard.ground._static.Idle (false, 0);

                    return true;
                }
                }
        }

        // A carry jump lands in a carry run or carry idle, including the conveyor case.
        if (ply.Term_State   (mag.character.state._id.jump.carry))
        {
            State__Renew__Air__Contact__Top ();


            //Contact
                //Bottom
                if (ply.phy.contact.bottom)
                {
                    if (ply.input.Term__Direction__Keep ())
                    {
                        // A held direction turns the carry landing into a carry run.
                        state.standard.ground.dynamic.Run__Carry ();
                    }
                    else
                    {
                        state.standard.ground._static.Idle__Carry (false, 0);
                    }

                    return true;
                }
                else
                if (Term__State__Renew__Air__To_Conveyor ())
                {
                // The conveyor case lands in carry idle.
                state.standard.ground._static.Idle__Carry (false, 0);
                    
                    return true;
                }
        }

        // A throw-charge jump lands in a charge run or the charge sprite.
        if (ply.Term_State   (mag.character.state._id.jump.throw_Charge))
        {
            State__Renew__Air__Contact__Top ();


            //Contact
                //Bottom
                if (ply.phy.contact.bottom)
                {
                    if (ply.input.Term__Direction__Keep ())
                    {
                        // A held direction turns the charge landing into a charge run.
                        state.standard.ground.dynamic.Run__Throw_Charge ();
                    }
                    else
                    {
                        state.standard.action.objects.Throw__Charge__Sprite ();
                    }

                    return true;
                }
                else
                if (Term__State__Renew__Air__To_Conveyor ())
                {
                // The conveyor case lands in the charge sprite.
                state.standard.action.objects.Throw__Charge__Sprite ();
                    
                    return true;
                }
        }

        // An action jump turns into the ground action on landing. There is no conveyor case.
        if (ply.Term_State   (mag.character.state._id.jump.action))
        {
            State__Renew__Air__Contact__Top ();


            //Contact
                //Bottom
                if (ply.phy.contact.bottom)
                {
                    // Only real ground contact ends an action jump.
                    state.standard.air.Jump__Action__To_Action ();

                    return true;
                }
        }

        // A bubble-action jump lands in a bubble run or a standing bubble action.
        if (ply.Term_State   (mag.character.state._id.jump.blow_Bubble.action))
        {
            State__Renew__Air__Contact__Top ();


            //Contact
                //Bottom
                if (ply.phy.contact.bottom)
                {
                    if (ply.input.Term__Direction__Keep ())
                    {
                        // A held direction keeps blowing bubbles while running.
                        state.standard.ground.dynamic.Run__Blow_Bubble__Action (true, false);
                    }
                    else
                    {
                        // Otherwise bubble blowing continues standing.
                        state.standard.action.handheld.Blow_Bubble__Action (true);
                    }


                    return true;
                }
        }



        // Tumble ends only on ground contact.
        if (ply.Term_State   (mag.character.state._id.tumble))
        {
            //Contact__Bottom
            if (ply.phy.contact.bottom)
            {
                // Tumble lands in idle only when can_Idle is set and world y equals the recorded
                // position_Y exactly. Otherwise the character goes down.
                if (ply.states.    _tumble.can_Idle == true     &&
                    ply.states.    _tumble.position_Y == ply.phy.position.world.y)
                {
                    state.standard.ground._static.Idle (false, 0);
                }
                else
                {
                    state.standard.ground._static.Down ();
                }

                return true;
            }
        }



        //Umberlla
        if (mag.character.state.term.standard.  Umberlla_Float          (ply.state)
                 && ply.phy.contact.bottom == true)
        {
            // Umbrella floating ends in idle as soon as the bottom contact is set.
            state.standard.ground._static.Idle (false, 0);

            return true;
        }
        

        // Nothing matched, so the special tier gets its turn.
        return false;
    }

    /// <summary>
    /// Ends tile-bound special states when the object under the body no longer qualifies. Each
    /// check reads the id under the middle bottom-upper tile at prev, at the depth of one
    /// representative object of that kind, and tumbles (ending the activity first where needed).
    /// The vehicle checks switch between ground and air variants by contact.bottom.
    /// </summary>
    bool
        Term__State__Renew__State__Special ()
    {
        //Common
        if (mag.character.state.term.special. Sit        (ply.state))
        {
        //Tile
            int tile__Id__Container__3_3 = ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].id[_Tile.tiles       [_Tile.id. home.furniture.chair.one.a.brown_B. front].depth];

            // Leaving a seat tumbles. While still seated, a piano beside the body in the facing
            // direction switches to side piano play.
            if (!mag.tile.term.Interact__Sit (tile__Id__Container__3_3))
            {
                state.standard.air.Tumble (true, true);

                return true;
            }
            else


        //Instrument
            if (state.special.tile.instrument.Term__Piano__Side (ply.phy.direction))
            {
                // The side-piano test and transition both use the current facing.
                state.special.tile.instrument. Piano__Side (ply.phy.direction);

                return true;
            }
        }


        // Kneeling or kowtowing without a kneel tile under the body tumbles.
        if (mag.character.state.term.special. kneel.Kneel  (ply.state) ||
            mag.character.state.term.special. kneel.Kowtow (ply.state))
        {
        //Tile
            int tile__Id__Container__4_3 = ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].id[_Tile.tiles       [_Tile.id.japanese._object.cushion_Kneel.single.red].depth];

            // The kneel id is read at a cushion's depth.
            if (mag.tile.term.Interact__Kneel (tile__Id__Container__4_3) == false)
            {
                state.standard.air.Tumble (true, true);

                return true;
            }
        }


        // Side sleeping needs the bed tile to allow sleeping in the current facing.
        if (mag.character.state.term.special. Sleep__Side (ply.state))
        {
        //Tile
            int tile__Id__Back__Left = ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].id[_Tile.tiles       [_Tile.id. home.furniture.hide.bed.brown_B.pink_B.left].depth];


        //Tumble
        if (ply.phy.direction == right     &&
            !_Tile.tiles [tile__Id__Back__Left].interacts [_Tile.interact.sleep.right])
        {
            // Facing right without the right-sleep flag tumbles.
            state.standard.air.Tumble (true, true);

            return true;
        }
        else
        if (ply.phy.direction == left &&
            !_Tile.tiles [tile__Id__Back__Left].interacts [_Tile.interact.sleep.left])
        {
            // Facing left without the left-sleep flag tumbles.
            state.standard.air.Tumble (true, true);

            return true;
        }
        }


        // Front sleeping tumbles when the tile no longer has the front-sleep flag.
        if (mag.character.state.term.special. Sleep__Front (ply.state))
        {
        //Tile
            int tile__Id__Front__3_3 = ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].id[_Tile.tiles       [_Tile.id.home.furniture.      bed.brown_B.pink_B.front].depth];

            if (!_Tile.tiles [tile__Id__Front__3_3].interacts [_Tile.interact.sleep.front])
            {
                // The front-sleep id is read at a bed's depth.
                state.standard.air.Tumble (true, true);

                return true;
            }
        }


        // Every static, piss and action defecate state, side or front, tumbles once the tile stops
        // allowing it.
        if (mag.character.state.term.special.Defecate__Side__Static  (ply.state) ||
            ply.Term_State (mag.character.state._id.defecate.side.piss)         ||
            ply.Term_State (mag.character.state._id.defecate.side.action)       ||
            mag.character.state.term.special.Defecate__Front__Static (ply.state) ||
            ply.Term_State (mag.character.state._id.defecate.front.piss)        ||
            ply.Term_State (mag.character.state._id.defecate.front.action))
        {
        //Tile
            int tile__Id__Front__3_3 = ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].id[_Tile.tiles       [_Tile.id.home.toilet.closestool.white.front].depth];

            if (!mag.tile.term.Interact__Defecate (tile__Id__Front__3_3))
            {
                // The defecate id is read at a closestool's depth.
                state.standard.air.Tumble (true, true);

                return true;
            }
        }



        // Swinging tumbles when the swing tile is gone.
        if (mag.character.state.term.special.Swing (ply.state))
        {
        //Tile
            int tile__Id__Container__3_3 = ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].id[_Tile.tiles       [_Tile.id.park.swing.orange_B].depth];

            if (!mag.tile.term.Interact__Swing (tile__Id__Container__3_3))
            {
                // The swing id is read at the swing's depth.
                state.standard.air.Tumble (true, true);

                return true;
            }
        }


        // Visible hiding ends when the tile below is not a hide tile or when the toggle at the
        // lock position reads off. In this case tile__Id__Container__3_3 holds a depth, not an id.
        // Climbing-in goes down, getting ready tumbles, and other hide states only end.
        if (mag.character.state.term.special. Hide__Visible (ply.state))
        {
        //Tile
            int tile__Id__Container__3_3      = _Tile.tiles [_Tile.id.home.furniture.armoire.hide.brown_B].depth;
            int tile__Id__Bottom__3_3 = ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].id[tile__Id__Container__3_3];

            if (_Tile.tiles  [tile__Id__Bottom__3_3].interacts [_Tile.interact.hide] == false   ||

                mag.tile.toggle.Term_On_Toggle (ply._physics._lock.position.x, ply._physics._lock.position.y, tile__Id__Container__3_3, off))
            {
                // Hide__End runs before the follow-up state.
                state.special.tile.Hide__End ();


                if (mag.character.state.term.        special.Hide__Climb   (ply.state))
                    state.standard.ground._static.Down ();
                else

                    if (mag.character.state.term.        special.Hide__Ready   (ply.state))
                    state.standard.air.Tumble (true, true);
                


                return true;
            }
        }
        else
        if (mag.character.state.term.special. Hide__Invisible (ply.state))
        {
        //Tile
            int tile__Id__Container__3_3      = _Tile.tiles [_Tile.id.home.furniture.armoire.hide.brown_B].depth;
            // Invisible hiding reads the placed tile at the lock position instead of the tile
            // under the body, and ends when that tile is not a hide object or its toggle is on.
            int tile__Container = mag.tile.tiles [ply._physics._lock.position.x, ply._physics._lock.position.y,   tile__Id__Container__3_3].id;

            if (_Tile.tiles [tile__Container].interacts [_Tile.interact.hide] == false   ||

                mag.tile.tiles [ply._physics._lock.position.x, ply._physics._lock.position.y,   tile__Id__Container__3_3].toggle.state == on)
            {
                state.special.tile.Hide__End  ();

                    // Leaving the invisible hide always tumbles.
                    state.standard.air.Tumble (true, true);
                


                return true;
            }
        }



        // Front piano play ends and tumbles when the piano-front flag is gone.
        if (mag.character.state.term.special. Piano__Front (ply.state))
        {
        //Tile
            int tile__Id__Container__3_3 = _Tile.tiles [_Tile.id.stage.piano.standard_Black_Front].depth;
            int tile__Id__Bottom__3_3 = ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].id[tile__Id__Container__3_3];

            if (_Tile.tiles [tile__Id__Bottom__3_3].interacts [_Tile.interact.piano.front] == false)
            {
                // The piano is ended before the tumble.
                state.special.tile.  instrument.Piano__End ();
                state.standard.air.Tumble (true, true);

                return true;
            }
        }


        // Side piano ends with a tumble when the seat is gone, or returns to side sitting when no
        // piano lies in the facing direction.
        if (mag.character.state.term.special.   Piano__Side      (ply.state))
        {
        //Tile
            int tile__Id__Container__3_3 = _Tile.tiles [_Tile.id.stage.hide.piano.standard.black.left].depth;
            int tile__Id__Bottom__3_3 = ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].id[tile__Id__Container__3_3];

            //Common
            if (!mag.tile.term.Interact__Sit (tile__Id__Bottom__3_3))
            {
                // Losing the seat ends the piano first.
                state.special.tile.  instrument.Piano__End ();

                state.standard.air.Tumble (true, true);

                return true;
            }
            else


            //Direction
            if (!state.special.tile.instrument.Term__Piano__Side (ply.phy.direction))
            {
                // Turning away from the piano sits idle in the current facing.
                state.special.tile.  instrument.Piano__End ();
                state.special.tile.  sit_Side.Idle (ply.phy.direction);

                return true;
            }
        }


        // Vibraphone play ends and tumbles when the tile loses the vibraphone flag.
        if (mag.character.state.term.special.  Vibraphone        (ply.state))
        {
        //Tile
            int tile__Id__Container__3_3 = _Tile.tiles [_Tile.id.stage.vibraphone.brown_B].depth;
            int tile__Id__Bottom__3_3 = ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].id[tile__Id__Container__3_3];

            if (_Tile.tiles [tile__Id__Bottom__3_3].interacts [_Tile.interact.vibraphone] == false)
            {
                // The vibraphone is ended before the tumble.
                state.special.tile.  instrument.Vibraphone__End ();

                state.standard.air.Tumble (true, true);

                return true;
            }
        }


        // Drum kit play ends and tumbles when the tile loses the drum kit flag.
        if (mag.character.state.term.special.    Drum_Kit        (ply.state))
        {
        //Tile
            int tile__Id__Container__3_3 = _Tile.tiles [_Tile.id.stage.drum_Kit.red].depth;
            int tile__Id__Bottom__3_3 = ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].id[tile__Id__Container__3_3];

            if (_Tile.tiles [tile__Id__Bottom__3_3].interacts [_Tile.interact.drum_Kit] == false)
            {
                // The drum kit is ended before the tumble.
                state.special.tile.  instrument.Drum_Kit__End ();

                state.standard.air.Tumble (true, true);

                return true;
            }
        }



        // Temple block tumbles without a kneel tile, and returns to kneeling idle when the facing
        // check fails.
        if (mag.character.state.term.special.    Temple_Block        (ply.state))
        {
        //Tile
            int tile__Id__Bottom__4_3 = ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].id[_Tile.tiles       [_Tile.id.japanese._object.cushion_Kneel.single.red].depth];

            //Common
            if (mag.tile.term.Interact__Kneel (tile__Id__Bottom__4_3) == false)
            {
                // Losing the cushion tumbles.
                state.standard.air.Tumble (true, true);

                return true;
            }
            else


            //Direction
            if (!state.special.tile.instrument.Term__Check__Temple_Block (ply.phy.direction))
            {
                // A failed facing check ends the block and kneels idle.
                state.special.tile.  instrument.Temple_Block__End ();
                 state.special.tile.kneel.Idle ();

                return true;
            }
        }


        // Taiko play ends and tumbles when the tile loses the taiko flag.
        if (mag.character.state.term.special.      Taiko             (ply.state))
        {
        //Tile
            int tile__Id__Container__3_3 = _Tile.tiles [_Tile.id.japanese._object.taiko.standard.red_Orange_Red].depth;
            int tile__Id__Bottom__3_3 = ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].id[tile__Id__Container__3_3];

            if (_Tile.tiles [tile__Id__Bottom__3_3].interacts [_Tile.interact.taiko] == false)
            {
                // The taiko is ended before the tumble.
                state.special.tile.  instrument.Taiko__End ();

                state.standard.air.Tumble (true, true);

                return true;
            }
        }



        //Objects
        if (mag.character.state.term.special.Bicycle__Idle (ply.state) && ply.phy.contact.bottom == false)
        {
            // A bicycle at idle that loses ground switches to its falling idle, and a jumping
            // bicycle that touches ground lands.
            state.special.objects.    vehicle.bicycle.Idle__Fall ();

            return true;
        }
        else
        if (mag.character.state.term.special.Bicycle__Jump (ply.state) && ply.phy.contact.bottom == true)
        {
            // Landing on the bicycle goes to its ground state.
            state.special.objects.    vehicle.bicycle.Ground ();

            return true;
        }
        else



        if (mag.character.state.term.special.Motorcycle__Idle__Ground (ply.state) &&
            ply.phy.contact.bottom == false)
        {
            // Motorcycle states swap between ground and air variants. An idle or braking bike in
            // the air goes airborne, and an airborne idle, normal jump or turbo jump that touches
            // ground lands into the matching ground state.
            state.special.objects.    vehicle.motorcycle.Idle__Air ();
            
            return true;
        }
        else
        if (mag.character.state.term.special.Motorcycle__Brake (ply.state) &&
            ply.phy.contact.bottom == false)
        {
            // Braking in the air turns into normal operation.
            state.special.objects.    vehicle.motorcycle.Operate__Normal ();
            
            return true;
        }
        else
        if (mag.character.state.term.special.   Motorcycle__Idle__Air (ply.state) ||
            mag.character.state.term.special.   Motorcycle__Jump__Idle (ply.state))
        {
            if (ply.phy.contact.bottom == true)
            {
                // Landing from an idle or idle jump calls Ground and then Idle__Ground.
                state.special.objects.    vehicle.motorcycle.Ground ();
                state.special.objects.    vehicle.motorcycle.Idle__Ground ();

                return true;
            }
        }
        else
        if (mag.character.state.term.special.Motorcycle__Jump__Normal (ply.state))
        {
            if (ply.phy.contact.bottom == true)
            {
                // Landing from a normal jump resumes normal operation.
                state.special.objects.    vehicle.motorcycle.Ground ();
                state.special.objects.    vehicle.motorcycle.Operate__Normal ();

                return true;
            }
        }
        else
        if (mag.character.state.term.special.Motorcycle__Jump__Turbo (ply.state))
        {
            if (ply.phy.contact.bottom == true)
            {
                // Landing from a turbo jump resumes turbo.
                state.special.objects.    vehicle.motorcycle.Ground ();
                state.special.objects.    vehicle.motorcycle.Operate__Turbo ();
                
                return true;
            }
        }



        // Car states follow the motorcycle pattern, using forward normal and forward turbo for
        // landings from jumps.
        if (mag.character.state.term.special.Car__Idle__Ground (ply.state) &&
            ply.phy.contact.bottom == false)
        {
            state.special.objects.    vehicle.car.Idle__Air ();
            
            return true;
        }
        else
        if (mag.character.state.term.special.Car__Brake (ply.state) &&
            ply.phy.contact.bottom == false)
        {
            // Braking in the air turns into forward normal operation.
            state.special.objects.    vehicle.car.Operate__Forward__Normal ();
            
            return true;
        }
        else
        if (            mag.character.state.term.special. Car__Idle__Air (ply.state) ||
            mag.character.state.term.special.Car__Jump__Idle (ply.state))
        {
            if (ply.phy.contact.bottom == true)
            {
                // Landing from an idle or idle jump calls Ground and then Idle__Ground.
                state.special.objects.    vehicle.car.Ground ();
                state.special.objects.    vehicle.car.Idle__Ground ();

                return true;
            }
        }
        else
        if (mag.character.state.term.special.Car__Jump__Normal (ply.state))
        {
            if (ply.phy.contact.bottom == true)
            {
                // Landing from a normal jump resumes forward normal operation.
                state.special.objects.    vehicle.car.Ground ();
                state.special.objects.    vehicle.car.Operate__Forward__Normal (); // This Use Normal

                return true;
            }
        }
        else
        if (mag.character.state.term.special.Car__Jump__Turbo (ply.state))
        {
            if (ply.phy.contact.bottom == true)
            {
                // Landing from a turbo jump resumes forward turbo.
                state.special.objects.    vehicle.car.Ground ();
                state.special.objects.    vehicle.car.Operate__Forward__Turbo (); // This Use Turbo
                
                return true;
            }
        }


        // No special transition applied this tick.
        return false;
    }



    /// <summary>
    /// True for a down press while squatting, or an up press while looking up or holding the
    /// umbrella up.
    /// </summary>
    bool
        Term__State__Renew__To_Special ()
    {
            // The squat-down case is tested before the up cases.
            if (Term__State__Renew__To_Special__Down        ()) return true;
            if (Term__State__Renew__To_Special__Up          ()) return true;

        return false;
    }

    /// <summary>
    /// Requires both the down press this tick and a static squat.
    /// </summary>
    bool
        Term__State__Renew__To_Special__Down ()
    {
        if (mag.input._down.start     &&

            mag.character.state.term.standard.    Squat__Static        (ply.state))
                return true;


        return false;
    }

    /// <summary>
    /// Requires the up press this tick, plus either a static look-up or umbrella-up.
    /// </summary>
    bool
        Term__State__Renew__To_Special__Up ()
    {
        if (mag.input._up.start)
        {
            if (mag.character.state.term.standard. Look_Up__Static (ply.state) ||
                mag.character.state.term.standard. Umberlla__Up    (ply.state))
                    return true;
        }


        return false;
    }

    /// <summary>
    /// Enters a special tile state and writes the matching body position into Position. Is_Touch
    /// lets a caller skip the up press. The seat-like kinds apply only while the front-depth tile
    /// at the lock position is not locked, in the order sit, kneel, sleep, defecate, swing, hide
    /// and the instruments. A matching contact without a press ends that ladder, and only the
    /// tourist train is then checked.
    /// </summary>
    public bool
        Term__State__Renew__To_Special_ (ref Vector2 Position, bool Is_Touch = false)
    {
            if (mag.tile.tiles [ply._physics._lock.position.x, ply._physics._lock.position.y, _Tile.depth.front]._lock == false)
            {
                //Common
                if (Term__Contact__Type__Sit ())
                {
                    if (Is_Touch || mag.input._up.start)
                    {
                    // An object offering all three sit directions keeps the current facing.
                    // Otherwise the first side contact found decides the facing, and front sitting
                    // is used last.
                    int tile__Id__Container = mag.tile.tiles [ply._physics._lock.position.x, ply._physics._lock.position.y,   _Tile.depth.front].id;


                        //All
                        if (_Tile.tiles [tile__Id__Container].interacts [_Tile.interact.sit.right] &&
                            _Tile.tiles [tile__Id__Container].interacts [_Tile.interact.sit.left] &&
                            _Tile.tiles [tile__Id__Container].interacts [_Tile.interact.sit.front])
                        {
                            // The facing stays as the body's current direction.
                            state.special.tile.sit_Side.Idle (ply.phy.direction);
                        }
                        else
                        //Right
                        if (ply.phy.  contact.interacts [_Tile.interact.sit.right])
                        {
                            state.special.tile.sit_Side.Idle (right);
                        }
                        else
                        //Left
                        if (ply.phy.  contact.interacts [_Tile.interact.sit.left])
                        {
                            state.special.tile.sit_Side.Idle (left);
                        }
                        else
                        //Front
                        if (ply.phy.  contact.interacts [_Tile.interact.sit.front])
                        {
                            state.special.tile.sit_Front.Idle ();
                        }



                        // The seat position is the tile column centre (x + 0.5) and the row's TPS
                        // plus the sit offset. Example: a tile at (12, 3) gives x of TPS(12.5) and
                        // y of TPS(3) + offset.
                        float position_X = MyExtension.TPS (ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].x + 0.5f);
                        float position_Y = MyExtension.TPS (ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].y) +   mag.physics._interact. sit.position_Y_Offset;
                        
                        PosSet (ref Position, position_X, position_Y);



                        // The sit sound is used for every entry in this method.
                        ply.sound.Play_Send (_Sound._id.se.sit);
                        return true;
                    }
                }
                else
                //Kneel
                if (Term__Contact__Type__Kneel ())
                {
            //Tile
                    state.special.tile.kneel.Idle ();


                    // Kneeling needs no up press or Is_Touch, so the contact alone enters the
                    // state. It uses the kneel offset.
                    float position_X = MyExtension.TPS (ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].x + 0.5f);
                    float position_Y = MyExtension.TPS (ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].y) +   mag.physics._interact. kneel.position_Y_Offset;

                    // The kneel position is written like the seat position.
                    PosSet (ref Position, position_X, position_Y);



                    ply.sound.Play_Send (_Sound._id.se.sit);
                    return true;
                }
                else
                //Sleep
                if (Term__Contact__Type__Sleep ())
                {
                    // Side sleeping positions x at lock x + 1, and front sleeping centres x on the
                    // tile column. Both use the bed offset.
                    if (Is_Touch || mag.input._up.start)
                    {
                    //Direction
                        if (ply.phy.  contact.interacts [_Tile.interact.sleep.right])
                        {
                            state.special.tile.    Sleep__Side (right);

                            // The right and left sides share the same position helper.
                            Set (ref Position, State__Renew__Position__Sleep__Side ());

                        }
                        else
                        if (ply.phy.  contact.interacts [_Tile.interact.sleep.left])
                        {
                            state.special.tile.    Sleep__Side (left);

                            Set (ref Position, State__Renew__Position__Sleep__Side ());
                        }
                        else
                        //Front
                        if (ply.phy.  contact.interacts [_Tile.interact.sleep.front])
                        {
                            // Front sleep passes true to Sleep__Front__Front.
                            state.special.tile.    Sleep__Front__Front (true);

                            Set (ref Position, State__Renew__Position__Sleep__Front ());
                        }



                    ply.sound.Play_Send (_Sound._id.se.sit);
                        return true;
                    }
                }
                else
                //Defecate
                if (Term__Contact__Type__Defecate ())
                {
                    // Defecate picks right, left or front from the contacts and positions the body
                    // like a seat, using the defecate offset.
                    if (Is_Touch || mag.input._up.start)
                    {
                        //Direction
                            if (ply.phy.  contact.interacts [_Tile.interact.defecate.right])
                            {
                                // A side contact sets the facing explicitly.
                                state.special.tile.    Defecate__Side (right);
                            }
                            else
                            if (ply.phy.  contact.interacts [_Tile.interact.defecate.left])
                            {
                                state.special.tile.    Defecate__Side (left);
                            }
                            else
                            if (ply.phy.  contact.interacts [_Tile.interact.defecate.front])
                            {
                                state.special.tile.    Defecate__Front ();
                            }

            //Tile
                        float position_X = MyExtension.TPS (ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].x + 0.5f);
                        // Example: a row at tile y 3 gives TPS(3) plus the defecate offset.
                        float position_Y = MyExtension.TPS (ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].y) +   mag.physics._interact. defecate.position_Y_Offset;

                        PosSet (ref Position, position_X, position_Y);



                        ply.sound.Play_Send (_Sound._id.se.sit);
                        return true;
                    }
                }
                else 


                //Play
                //Swing
                if (ply.phy.contact.interacts [_Tile.interact.swing])
                {
                    // Swinging centres on the tile column and uses the swing offset.
                    if (Is_Touch || mag.input._up.start)
                    {
                    //Tile
                        state.special.tile.Swing ();


                        // The swing x uses x + 0.5, the column centre.
                        float position_X = MyExtension.TPS (ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].x + 0.5f);
                        float position_Y = MyExtension.TPS (ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].y) +   mag.physics._interact. swing.position_Y_Offset;

                        PosSet (ref Position, position_X, position_Y);



                    ply.sound.Play_Send (_Sound._id.se.sit);
                        return true;
                    }
                }
                else
                //Hide
                if (ply.phy.contact.interacts [_Tile.interact.hide])
                {
                    // Hiding changes only x, to lock x + 1, and leaves y where it was. Example: a
                    // lock x of 20 gives TPS(21).
                    if (Is_Touch || mag.input._up.start)
                    {
                    //Tile
                        state.special.tile.Hide__Climb ();



                        float position_X = MyExtension.TPS (ply._physics._lock.position.x + 1);
                        PosSetX (ref        Position, position_X);



                        ply.sound.Play_Send (_Sound._id.se.sit);
                        return true;
                    }
                }
                else
                //Instrument
                if (ply.phy.contact.interacts [_Tile.interact.piano.front])
                {
                    // Front piano uses lock x + 1 and the sit offset, not an offset of its own.
                    if (Is_Touch || mag.input._up.start)
                    {
                    //Tile
                        state.special.tile.instrument.Piano__Front ();


                        float position_X = MyExtension.TPS (ply._physics._lock.position.x + 1);
                        float position_Y = MyExtension.TPS (ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].y) + mag.physics._interact. sit.position_Y_Offset;

                        PosSet (ref Position, position_X, position_Y);



                        ply.sound.Play_Send (_Sound._id.se.sit);
                        return true;
                    }
                }
                else
                if (ply.phy.contact.interacts [_Tile.interact.vibraphone])
                {
                    // The vibraphone uses lock x + 1 and its own y offset.
                    if (Is_Touch || mag.input._up.start)
                    {
                    //Tile
                        state.special.tile.instrument.Vibraphone ();


                        float position_X = MyExtension.TPS (ply._physics._lock.position.x + 1);
                        float position_Y = MyExtension.TPS (ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].y) +   mag.physics._interact. vibraphone.position_Y_Offset;

                        PosSet (ref Position, position_X, position_Y);



                        ply.sound.Play_Send (_Sound._id.se.sit);
                        return true;
                    }
                }
                else
                if (ply.phy.contact.interacts [_Tile.interact.drum_Kit])
                {
                    // The drum kit uses lock x + 1 and its own y offset.
                    if (Is_Touch || mag.input._up.start)
                    {
                    //Tile
                        state.special.tile.instrument.Drum_Kit ();


                                    float position_X = MyExtension.TPS (ply._physics._lock.position.x + 1);
                                    float position_Y = MyExtension.TPS (ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].y) +   mag.physics._interact. drum_Kit.position_Y_Offset;

                                    PosSet (ref Position, position_X, position_Y);

                                    

                    ply.sound.Play_Send (_Sound._id.se.sit);
                        return true;
                    }
                }
                else
                if (ply.phy.contact.interacts [_Tile.interact.taiko])
                {
                    // The taiko uses lock x + 1 and its own y offset.
                    if (Is_Touch || mag.input._up.start)
                    {
                    //Tile
                        state.special.tile.instrument.Taiko ();


                        float position_X = MyExtension.TPS (ply._physics._lock.position.x + 1);
                        float position_Y = MyExtension.TPS (ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].y) +   mag.physics._interact. taiko.position_Y_Offset;

                        PosSet (ref Position, position_X, position_Y);



                        ply.sound.Play_Send (_Sound._id.se.sit);
                        return true;
                    }
                }
            }

            
        //Group
        //Tourist Train
        if (ply.phy.contact.interacts [_Tile.interact.tourist_Train])
        {
            // The tourist train is checked even when the front tile is locked or a seat-like
            // contact had no press. It starts from the tile coordinates under the body and uses
            // that row's y with no offset.
            if (Is_Touch || mag.input._up.start)
            {
                state.special.tile.tourist_Train._Start (ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].x, ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].y);

                float position_X = MyExtension.TPS (ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].x + 0.5f);
                float position_Y = MyExtension.TPS (ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].y);
                
                PosSet (ref Position, position_X, position_Y);



                ply.sound.Play_Send (_Sound._id.se.sit);
                return true;
            }
        }


        // No special state was entered, so Position is unchanged.
        return false;
    }

    /// <summary>
    /// Side-sleep position: x is TPS(lock x + 1), and y is the prev middle bottom-upper row's TPS
    /// plus the bed offset.
    /// </summary>
    public Vector2
        State__Renew__Position__Sleep__Side ()
    {
        float position_X = MyExtension.TPS (ply._physics._lock.position.x + 1);
        float position_Y = MyExtension.TPS (ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].y) +   mag.physics._interact. bed.position_Y_Offset;

        return new Vector2 (position_X, position_Y);
    }

    /// <summary>
    /// Front-sleep position: x is the prev tile's column centre, and y is that row plus the bed
    /// offset.
    /// </summary>
    public Vector2
        State__Renew__Position__Sleep__Front ()
    {
        float position_X = MyExtension.TPS (ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].x + 0.5f);
        float position_Y = MyExtension.TPS (ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].y) +   mag.physics._interact. bed.position_Y_Offset;

        return new Vector2 (position_X, position_Y);
    }

    /// <summary>
    /// Standard climbing and the end frames of bubble climbing go idle, and bubble-action climbing
    /// returns to the standing bubble action. Any other climb state is left unchanged by this call.
    /// </summary>
    void
        State__Renew__Climb__End__State ()
    {
        if (mag.character.state.term.standard.  Climb__Standard (ply.state) ||
            ply.Term_State (mag.character.state._id.climb.blow_Bubble.idle.end) ||
            ply.Term_State (mag.character.state._id.climb.blow_Bubble.move.end))
        {
            state.standard.ground._static.Idle (false, 0);
        }
        else
        if (ply.Term_State (mag.character.state._id.climb.blow_Bubble.idle.action) ||
            ply.Term_State (mag.character.state._id.climb.blow_Bubble.move.action))
        {
            state.standard.action.handheld.Blow_Bubble__Action (true);
        }
    }

    /// <summary>
    /// Centres world_End.x on the middle bottom-upper tile's column at prev, even when called from
    /// the climb branch, which tested _new tiles.
    /// </summary>
    void
        State__Renew__Position__Tile__Middle ()
    {
        float position_X = MyExtension.TPS (ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.upper].list [0].x + 0.5f);
        PosSetX (ref ply.phy.position.world_End, position_X);
    }

    /// <summary>
    /// Centres on the first entry of the prev left list.
    /// </summary>
    void
        State__Renew__Position__Tile__Left ()
    {
        float position_X = MyExtension.TPS (ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.left].list [0].x +0.5f);
        PosSetX (ref ply.phy.position.world_End, position_X);
    }

    /// <summary>
    /// Centres on the first entry of the prev right list.
    /// </summary>
    void
        State__Renew__Position__Tile__Right ()
    {
        float position_X = MyExtension.TPS (ply.phy.tiles [mag.physics._timeing.prev] [mag.physics.tile.right].list [0].x +0.5f);
        PosSetX (ref ply.phy.position.world_End, position_X);
    }


    //State__Check
    bool // Stair__Up
        Term__State__Renew__Stair__Up ()
    {
    //Renew_Pos
        if (mag.input._up.start)
        {
            // Stair up needs the up press this tick. The middle, then left, then right upper stair
            // contacts at prev choose the column that x snaps to.
            if (ply._physics.stair.contact [mag.physics._timeing.prev].middle.upper)
            {
                State__Renew__Position__Tile__Middle ();

                return true;
            }
            else
            if (ply._physics.stair.contact [mag.physics._timeing.prev].left.upper)
            {
                State__Renew__Position__Tile__Left ();

                return true;
            }
            else
            if (ply._physics.stair.contact [mag.physics._timeing.prev].right.upper)
            {
                State__Renew__Position__Tile__Right ();

                return true;
            }
        }


        return false;
    }

    /// <summary>
    /// Unlike stair up, climbing starts while up is held, not only on the press.
    /// </summary>
    bool // Climb__Up
        Term__State__Renew__Climb__Up ()
    {
    //Renew_Pos
        if (mag.input.direction.       vertical == mag.input.directions.up)
        {
            if (ply._physics.climb.contact [mag.physics._timeing.prev].middle.upper)
            {
                State__Renew__Position__Tile__Middle ();

                return true;
            }
            else
            if (ply._physics.climb.contact [mag.physics._timeing.prev].left.upper)
            {
                State__Renew__Position__Tile__Left ();

                return true;
            }
            else
            if (ply._physics.climb.contact [mag.physics._timeing.prev].right.upper)
            {
                State__Renew__Position__Tile__Right ();

                return true;
            }
        }


        return false;
    }

    bool // Stair__Down
        Term__State__Renew__Stair__Down ()
    {
    //Renew_Pos
        if (mag.input._down.start)
        {
            // Side and middle lower stair contacts only count when that tile also has a top border
            // and is a platform.
            if (ply._physics.stair.contact [mag.physics._timeing.prev].middle.lower)
            {
                // A middle stair that fails this test returns false without trying the sides,
                // because of the else chain.
                if (ply.phy.tiles  [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.lower].list [0].collider [mag.tile._collider.border.top] &&
                    ply.phy.tiles  [mag.physics._timeing.prev] [mag.physics.tile.middle.bottom.lower].list [0].collider [mag.tile._collider.platform])
                {
                    State__Renew__Position__Tile__Middle ();

                    return true;
                }
            }
            else
            if (ply._physics.stair.contact [mag.physics._timeing.prev].left.lower)
            {
                if (ply.phy.tiles  [mag.physics._timeing.prev] [mag.physics.tile.bottom.lower].list [0].collider [mag.tile._collider.border.top] &&
                    ply.phy.tiles  [mag.physics._timeing.prev] [mag.physics.tile.bottom.lower].list [0].collider [mag.tile._collider.platform])
                {
                    State__Renew__Position__Tile__Left ();

                    return true;
                }
            }
            else
            if (ply._physics.stair.contact [mag.physics._timeing.prev].right.lower)
            {
                // The right side reads the last entry of the bottom.lower list, which matches how
                // Contact__Interact__Common set right.lower.
                int i00 = ply.phy.tiles  [mag.physics._timeing.prev] [mag.physics.tile.bottom.lower].list.Count -1;

                if (ply.phy.tiles  [mag.physics._timeing.prev] [mag.physics.tile.bottom.lower].list [i00].collider [mag.tile._collider.border.top] &&
                    ply.phy.tiles  [mag.physics._timeing.prev] [mag.physics.tile.bottom.lower].list [i00].collider [mag.tile._collider.platform])
                {
                    State__Renew__Position__Tile__Right ();

                    return true;
                }
            }
        }


        return false;
    }

    bool // Climb__Down
        Term__State__Renew__Climb__Down ()
    {
    //Renew_Pos
        if (mag.input._down.start)
        {
            // Climbing down needs the down press and picks middle, then left, then right lower
            // climb contacts at prev. It has no platform test.
            if (ply._physics.climb.contact [mag.physics._timeing.prev].middle.lower)
            {
                State__Renew__Position__Tile__Middle ();

                return true;
            }
            else
            if (ply._physics.climb.contact [mag.physics._timeing.prev].left.lower)
            {
                State__Renew__Position__Tile__Left ();

                return true;
            }
            else
            if (ply._physics.climb.contact [mag.physics._timeing.prev].right.lower)
            {
                State__Renew__Position__Tile__Right ();

                return true;
            }
        }


        return false;
    }



    /// <summary>
    /// A positive stair-up combo timer gives a run, and otherwise a walk.
    /// </summary>
    void
        State__Renew__Stair__Up ()
    {
        if (ply.input.move_Combo.stair.up.timer > 0)
            state.standard.interact.    Stair__Up__Run ();

        else
            state.standard.interact.    Stair__Up__Walk ();
    }

    /// <summary>
    /// A positive stair-down combo timer gives a run, and otherwise a walk.
    /// </summary>
    void
        State__Renew__Stair__Down ()
    {
        if (ply.input.move_Combo.stair.down.timer > 0)
            state.standard.interact.    Stair__Down__Run ();

        else
            state.standard.interact.    Stair__Down__Walk ();
    }

    /// <summary>
    /// Blowing bubbles, running or standing, enters the bubble climb. Every other entry enters the
    /// standard climb move.
    /// </summary>
    void
        State__Renew__To_Climb__State ()
    {
    //Blow_Bubble__Climb__Move__Action
        if (ply.Term_State (mag.character.state._id.run.blow_Bubble.action) ||
            ply.Term_State (mag.character.state._id.          blow_Bubble.action))
        {
            state.standard.interact.Climb__Blow_Bubble__Move__Action ();

            return;
        }


    //Climb__Move__Standard
        state.standard.interact.    Climb__Move__Standard ();
    }

    /// <summary>
    /// On ceiling contact, vertical speed becomes the jump's heading speed before the landing
    /// checks run.
    /// </summary>
    void
        State__Renew__Air__Contact__Top ()
    {
        if (ply.phy.contact.top)
        {
            Set (ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.heading);
        }
    }

    /// <summary>
    /// True when the body touched an up or down conveyor at prev while holding up.
    /// </summary>
    public bool
        Term__State__Renew__Air__To_Conveyor ()
    {
            if (Term__Contact__Type__Conveyor__Prev () &&
                mag.input.direction.vertical == mag.input.directions.up)
            {
                return true;
            }


        return false;
    }

    /// <summary>
    /// Looks for a stair id at any depth in the first entry of the left or right list at _new. A
    /// match holds off the fall transitions.
    /// </summary>
    bool
        Term__State__Renew__Bottom__Stair ()
    {
            if (Term__State__Renew__Bottom__Stair__Check (mag.physics.tile.     left)) return true;
            if (Term__State__Renew__Bottom__Stair__Check (mag.physics.tile.    right)) return true;

        return false;
    }

    bool
        Term__State__Renew__Bottom__Stair__Check (int Tile)
    {
        for (int i00 = 0; i00 < _Tile.depth.collider; i00 ++)
        {
            // Only list[0] of each side is read.
            int tile__Id__Bottom = ply.phy.tiles [mag.physics._timeing._new] [Tile].list [0].id[i00];
            if (mag.tile.term.Interact__Stair (tile__Id__Bottom))
            {
                return true;
            }
        }


        return false;
    }

    /// <summary>
    /// Passes the end x through Value_Loop with the world width in TPS units, commits world_End to
    /// world, decides the autosave and clears the refresh request.
    /// </summary>
    void
        End ()
    {
        float x = ply.phy.position.world_End.x;
                    
        Value_Loop (ref x, (float) MyExtension.TPS (mag.tile.world_Size.width));
        PosSetX (ref ply.phy.position.world_End, x);
        
            Set (ref ply.phy.position.world, ply.phy.position.world_End);

            // The result is kept in _physics.is_Auto_Save, which Prev__Clear resets next tick.
            Active (ref ply._physics.is_Auto_Save, Term__Auto__Save ());
            if (ply._physics.is_Auto_Save == true)
            mag.data.   Auto_Save__Player_Position ();

            // Clearing the request here means is_Refresh forces the collision pass for a single
            // tick.
            False (ref ply.phy.is_Refresh);
    }

    /// <summary>
    /// True on landing, meaning bottom now and not bottom_Prev, or when grounded and the tile
    /// computed from world position differs from phy.position.tile. Example: with a pixel size of
    /// 16, a world position of (40, 70) truncates to (2, 4). x is passed through Value_Loop. The
    /// position is read from mag.player.phy.
    /// </summary>
    bool
        Term__Auto__Save ()
    {
        if (ply.phy.contact.bottom)
        {
            if (ply.phy.contact.bottom_Prev == false)
            {
                return true;
            }
            else
            {            
            int x = (int) (mag.player.phy.position.world.x / _Tile.pixel_Size);
            int y = (int) (mag.player.phy.position.world.y / _Tile.pixel_Size);
            
            Value_Loop (ref x, mag.tile.world_Size.width);
                if  (ply.phy.position.tile != new Vector2 (x, y))
                    return true;
            }
        }

        return false;
    }

    /// <summary>
    /// A qualifying head bump shakes the camera, sets the hit effect at the top of the collider,
    /// sends it to other players and plays the heavy sound.
    /// </summary>
    void
        Heading__Check ()
    {
        if (Term__Heading ())
        {
            mag.camera.Shake            (mag.camera._shake.common.number, mag.camera._shake.common.position_Offset);

            // The effect sits at world position plus (pivot.x, collider top).
            Vector2 position = ply.phy.position.world + new Vector2 (ply.phy.collider.pivot.x, ply.phy.collider.      top);
            mag.effect._Set             (mag.effect._id.press_Down.hit, position, 0);
            mag.multi.passage.Effect    (mag.effect._id.press_Down.hit, position, 0, 0);
            ply.sound.Play_Send (_Sound._id.se.heavy);
        }
    }

    /// <summary>
    /// Requires a top-border bounce. Outside liquid at the middle upper point, dash, jump, fly or
    /// non-floating broom flight qualify. In that liquid, only dash or fly qualify.
    /// </summary>
    bool
        Term__Heading ()
    {
        if (ply.phy.border.top.bounce == true)
        {
        //Common
            if (!mag.physics.Term__Liquid__Contact__Middle_Upper (ply.phy))
            {
                if (mag.character.state.term.standard.Dash          (ply.state) ||
                    mag.character.state.term.standard.Jump          (ply.state) ||
                    mag.character.state.term.     standard.Fly      (ply.state))
                                                return true;

                if (mag.character.state.term.standard.Broom_Fly     (ply.state) &&
                    !mag.character.state.term.standard.Broom_Fly__Float (ply.state))
                                                return true;
            }
            else
            {
                if (mag.character.state.term.standard.Dash          (ply.state) ||
                    mag.character.state.term.standard.Fly           (ply.state))
                                                return true;
            }
        }

        return false;
    }



    /// <summary>
    /// True when any of the three sit sides is contacted.
    /// </summary>
    bool
        Term__Contact__Type__Sit ()
    {
        if (ply.phy.contact.interacts [_Tile.interact.sit.right]        ||
            ply.phy.contact.interacts [_Tile.interact.sit.left]         ||
            ply.phy.contact.interacts [_Tile.interact.sit.front])
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// True when the kneel contact is set.
    /// </summary>
    bool
        Term__Contact__Type__Kneel ()
    {
        if (ply.phy.contact.interacts [_Tile.interact.kneel])
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// True when any of the three sleep directions is contacted.
    /// </summary>
    bool
        Term__Contact__Type__Sleep ()
    {
        if (ply.phy.contact.interacts [_Tile.interact.sleep.right]      ||
            ply.phy.contact.interacts [_Tile.interact.sleep.left]       ||
            ply.phy.contact.interacts [_Tile.interact.sleep.front]      )
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// True when any of the three defecate directions is contacted.
    /// </summary>
    bool
        Term__Contact__Type__Defecate ()
    {
        if (ply.phy.contact.interacts [_Tile.interact.defecate.right]   ||
            ply.phy.contact.interacts [_Tile.interact.defecate.left]    ||
            ply.phy.contact.interacts [_Tile.interact.defecate.front])
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Up or down conveyor contact at the prev timing.
    /// </summary>
    bool
        Term__Contact__Type__Conveyor__Prev ()
    {
        if (ply.phy.interact.conveyor.contacts [mag.physics._timeing.prev].up   ||
            ply.phy.interact.conveyor.contacts [mag.physics._timeing.prev].down)
        {
            return true;
        }


        return false;
    }

    /// <summary>
    /// Up or down conveyor contact at the _new timing, which the standard tier uses to let a down
    /// press jump off a conveyor.
    /// </summary>
    bool
        Term__Contact__Type__Conveyor__New ()
    {
        if (ply.phy.interact.conveyor.contacts [mag.physics._timeing._new].up   ||
            ply.phy.interact.conveyor.contacts [mag.physics._timeing._new].down)
        {
            return true;
        }


        return false;
    }
}
