/*
 * Turns a factory tile id into its sprites and, for some tiles, into collider, effect and interact
 * flags on the world grid. _Set takes a tile at X, Y, Depth, tests its id against each family's
 * Term_ method in a fixed order, and hands it to the first family that matches; if none matches it
 * refreshes at step 0. Each handler takes name parts from the nested constant classes and reads
 * the tile's toggle state, then asks ts to refresh and colour the sprites. Handlers pass data
 * through ts.temp, so Same_ and Check_ calls must run before any name code that reads is_Same. The
 * _Slot methods draw the same sprites without a grid cell.
 */
using UnityEngine;

public class Tile_Sprite__Factory : MyBehaviour
{
    /// <summary>
    /// Used for the world grid (tiles, colliders, world size and bounds tests), for the toolbar and
    /// shovel state, and for the game state tests that decide whether wires are shown.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Receives the sprite calls. Its temp fields carry names, sprites, objects, neighbour flags,
    /// loop columns and steps between the steps of one handler. Its animation types supply the
    /// shared step for gears, conveyors, wheels and wheel tanks.
    /// </summary>
    public Tile_Sprite__Manager ts;
    /// <summary>
    /// The nested classes below hold fixed sprite name parts and tuning values for each tile
    /// family. One instance of each is created with the component, and their readonly fields are
    /// read by the handlers further down.
    /// </summary>
    public _Trigger _trigger = new _Trigger();
    public class _Trigger
    {
        // Others
        public readonly string sprite_Name    = "Tile_Trigger";
    }
    public _Wire _wire = new _Wire();
    public class _Wire
    {
        // Others
        public readonly string sprite_Name    = "Tile_Wire";
        /// <summary>
        /// Alpha given to a wire's slot 0 sprite after its refresh while wires are shown. Hidden
        /// wires get 0 instead, so only these two alpha values are used.
        /// </summary>
        public readonly float alpha           = 0.75f;
    }
    public _Bulb _bulb = new _Bulb();
    public class _Bulb
    {
        // Others
        public readonly string sprite_Name    = "Tile_Bulb";
    }
    public _Tnt _tnt = new _Tnt();
    public class _Tnt
    {
        /// <summary>
        /// Tnt has two base names: the trigger name goes to _Set_Sprite_Name, and the explosive
        /// name goes to Tile_Reset_Multi with two slots.
        /// </summary>
        public Sprite_Name sprite_Name        = new Sprite_Name();
        public class Sprite_Name
        {
            public readonly string trigger    = "Tile_Tnt_Trigger";
            public readonly string explosive  = "Tile_Tnt_Explosive";
        }
        public Toggle toggle                  = new Toggle();
        public class Toggle
        {
            public readonly float time        = 0.25f;
        }
    }
    /// <summary>
    /// Base name for the standard button. Button_Standard_Set passes it to Tile_Reset_Multi for two
    /// slots, then adds a back colour to slot 0 and a front symbol and colour to slot 1.
    /// </summary>
    public _Button _button = new _Button();
    public class _Button
    {
        // Others
        public readonly string sprite_Name    = "Tile_Factory_Button";
        public Toggle toggle                  = new Toggle();
        public class Toggle
        {
            public readonly float time        = 0.25f;
        }
    }
    public _Switch _switch = new _Switch();
    public class _Switch
    {
        public Sprite_Name sprite_Name        = new Sprite_Name();
        public class Sprite_Name
        {
            public readonly string pull       = "Tile_Factory_Switch_Pull";
        }
        public Pull pull                      = new Pull();
        public class Pull
        {
            /// <summary>
            /// Distance added to the Y position of a pull switch's front object through PosAddY. It
            /// is added as is when Step is 1; otherwise MyExtension.Opposite is applied to it
            /// first.
            /// </summary>
            public readonly float position_Offset = 3.5f;
        }
    }
    /// <summary>
    /// Base name for the button switch. Both of its slots stay at frame 0, and the toggle state is
    /// shown by flipping slot 1's Y scale instead.
    /// </summary>
    public _Button_Switch _button_Switch = new _Button_Switch();
    public class _Button_Switch
    {
        // Others
        public readonly string sprite_Name    = "Tile_Button_Switch";
    }
    public _Gear _gear = new _Gear();
    public class _Gear
    {
        // Others
        public readonly string sprite_Name    = "Tile_Gear_Small";
    }
    /// <summary>
    /// Base name for conveyors. Straight conveyors add the kind and Standard parts over two slots;
    /// turns add the kind and Turn parts to a single sprite.
    /// </summary>
    public _Conveyor _conveyor = new _Conveyor();
    public class _Conveyor
    {
        // Others
        public readonly string sprite_Name    = "Tile_Conveyor";
    }
    /// <summary>
    /// The ball and square base names are passed to Sprite_Multi with two slots at step 0, and are
    /// then coloured per colour id.
    /// </summary>
    public _Ball _ball = new _Ball();
    public class _Ball
    {
        // Others
        public readonly string sprite_Name    = "Objects_Slot_Ball";
    }
    public _Square _square = new _Square();
    public class _Square
    {
        // Others
        public readonly string sprite_Name    = "Objects_Slot_Square";
    }
    public _Wheel _wheel = new _Wheel();
    public class _Wheel
    {
        // Others
        public readonly string sprite_Name    = "Tile_Wheel";
    }
    /// <summary>
    /// Wheel tanks start all three slot names with one size name. The first two slots get a side
    /// suffix and the third gets the wheel suffix below.
    /// </summary>
    public _Wheel_Tank _wheel_Tank = new _Wheel_Tank();
    public class _Wheel_Tank
    {
        public Sprite_Name sprite_Name        = new Sprite_Name();
        public class Sprite_Name
        {
            public readonly string small      = "Tile_Wheel_Tank_Small";
            public readonly string middle     = "Tile_Wheel_Tank_Middle";

            // Others
            public readonly string wheel      = "_Wheel";
        }
    }

    // Public
    // =================================== Sprite ========================================
    public void _Set(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Trigger
        if(Term_Trigger(Id))
        {
            // The branches are tested top to bottom and only the first matching family runs, so an
            // id claimed by two Term_ methods goes to the earlier one. For example, a red wire id
            // fails Term_Trigger, matches Term_Wire and goes to Wire. Tnt_Explosive receives only
            // the id because it does not read the toggle state.
            Trigger(Tiles, Depth, X, Y, I, J, Id);
        }
        // Wire
        else if(Term_Wire(Id))
        {
            Wire(Tiles, Depth, X, Y, I, J, Id);
        }
        // Bulb
        else if(Term_Bulb(Id))
        {
            Bulb(Tiles, Depth, X, Y, I, J, Id);
        }
        // Tnt - Trigger
        else if(Term_Tnt_Trigger(Id))
        {
            Tnt_Trigger(Tiles, Depth, X, Y, I, J, Id);
        }
        // Tnt - Explosive
        else if(Term_Tnt_Explosive(Id))
        {
            Tnt_Explosive(Id);
        }
        // Button - Standard
        else if(Term_Button_Standard(Id))
        {
            Button_Standard(Tiles, Depth, X, Y, I, J, Id);
        }
        // Button - Switch
        else if(Term_Button_Switch(Id))
        {
            Button_Switch(Tiles, Depth, X, Y, I, J, Id);
        }
        // Switch - Pull
        else if(Term_Switch_Pull(Id))
        {
            Switch_Pull(Tiles, Depth, X, Y, I, J, Id);
        }
        // Gear - Small
        else if(Term_Gear_Small(Id))
        {
            Gear_Small(Tiles, Depth, X, Y, I, J, Id);
        }
        // Conveyor - Standard
        else if(Term_Conveyor_Standard(Id))
        {
            Conveyor_Standard(Tiles, Depth, X, Y, I, J, Id);
        }
        // Conveyor - Turn
        else if(Term_Conveyor_Turn(Id))
        {
            Conveyor_Turn(Tiles, Depth, X, Y, I, J, Id);
        }
        // Wheel - Small
        else if(Term_Wheel_Small(Id))
        {
            Wheel_Small(Tiles, Depth, X, Y, I, J, Id);
        }
        // Wheel - Middle
        else if(Term_Wheel_Middle(Id))
        {
            Wheel_Middle(Tiles, Depth, X, Y, I, J, Id);
        }
        // Wheel - Tank Small
        else if(Term_Wheel_Tank_Small(Id))
        {
            Wheel_Tank_Small(Tiles, Depth, X, Y, I, J, Id);
        }
        // Wheel - Tank Middle
        else if(Term_Wheel_Tank_Middle(Id))
        {
            Wheel_Tank_Middle(Tiles, Depth, X, Y, I, J, Id);
        }
        else
        {
            // No factory family matched, so the current sprite is refreshed at step 0 without any
            // name being set here.
            ts._Sprite_Refresh(0);
        }
    }

    // Trigger
    // =================================== Term ==========================================
    public bool Term_Trigger(int Id)
    {
        // Only the single trigger id counts, since triggers have no colour or position variants.
        if(Id == _Tile.id.factory.trigger)
        {
            return true;
        }

        return false;
    }

    // =================================== Sprite ========================================
    private void Trigger(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {    
        ts._Set_Sprite_Name(_trigger.sprite_Name);
        // The frame is the toggle state plus one: state 0 shows frame 1 and state 1 shows frame 2.
        // A placed trigger never asks for frame 0.
        ts._Sprite_Refresh(Tiles[X, Y, Depth].toggle.state + 1);
    }

    // Wire
    // =================================== Term ==========================================
    public bool Term_Wire(int Id)
    {
        // Red and blue are the only wire ids. Wire's colour choice and the toolbar tests in
        // Term_Wire_Display both rely on this pair.
        if(Id == _Tile.id.factory.wire.red ||
           Id == _Tile.id.factory.wire.blue)
        {
            return true;
        }

        return false;
    }

    // =================================== Sprite ========================================
    private void Wire(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Display
        if(Term_Wire_Display(Id))
        {
            // Same
            ts.Same_Container(4);
            // Sets up a four-entry container and its all-direction slot indices. Check_Same_Omni
            // then fills ts.temp.is_Same, which the shape branches below read at y_Top, y_Bottom,
            // x_Left and x_Right.
            ts.Same_Slot_Omni();
            ts.Check_Same_Omni(Tiles, Depth, X, Y, I, J, Id);

            // Sprite Name
            ts._Set_Sprite_Name(_wire.sprite_Name);
            // Color
            if(Id == _Tile.id.factory.wire.red)
            {
                // The colour part is added after the base name and before any shape part. A red
                // wire's parts are therefore the base, then the red part, then its neighbour
                // parts.
                ts._String_Add(str_Red);
            }
            else if(Id == _Tile.id.factory.wire.blue)
            {
                ts._String_Add(str_Blue);
            }
            // With no matching neighbour on any of the four sides, the wire takes the Single
            // shape.
            if(!ts.temp.is_Same[ts.temp.y_Top] && !ts.temp.is_Same[ts.temp.y_Bottom] && !ts.temp.is_Same[ts.temp.x_Left] && !ts.temp.is_Same[ts.temp.x_Right])
            {
                ts._String_Add(str_Single);
            }
            else if(ts.temp.is_Same[ts.temp.y_Top] && ts.temp.is_Same[ts.temp.y_Bottom] && ts.temp.is_Same[ts.temp.x_Left] && ts.temp.is_Same[ts.temp.x_Right])
            {
                // With all four neighbours matching, the wire takes the single Middle part instead
                // of four separate side parts.
                ts._String_Add(str_Middle);
            }
            else
            {
                // Otherwise each matching side adds its own part in the fixed order top, bottom,
                // left, right. A wire joined above and to the right gets Top then Right; one
                // joined only below gets Bottom alone.
                if(ts.temp.is_Same[ts.temp.y_Top])
                {
                    ts._String_Add(str_Top);
                }
                if(ts.temp.is_Same[ts.temp.y_Bottom])
                {
                    ts._String_Add(str_Bottom);
                }
                if(ts.temp.is_Same[ts.temp.x_Left])
                {
                    ts._String_Add(str_Left);
                }
                if(ts.temp.is_Same[ts.temp.x_Right])
                {
                    ts._String_Add(str_Right);
                }
            }
            // Refresh
            ts._Sprite_Refresh(0);

            // The alpha is set after the refresh and acts on the sprite in slot 0, the same slot
            // the refresh used.
            Sprite_Alpha(ref ts.temp.sprites[0], _wire.alpha);
        }
        else
        {
            // Hidden wires keep their old sprite and become fully transparent. On this path no
            // neighbour check or name building is done.
            Sprite_Alpha(ref ts.temp.sprites[0], 0.0f);
        }
    }

    // =================================== Term ==========================================
    private bool Term_Wire_Display(int Id)
    {
        // Tile - Shovel
        if(mag.ui.gameplay._shovel.is_Active == true)
        {
            // Slot Id
            int Slot_Id = mag.ui.gameplay.toolbar.slot.id.select;
            // Eraser
            if(Slot_Id == mag.ui.gameplay.toolbar.slot.id.eraser)
            {
                // All Slots
                for(int S = 0; S < mag.ui.gameplay.toolbar.slots.Length; S++)
                {
                    // Wire
                    if(Term_Wire(mag.ui.gameplay.toolbar.slots[S].tile_id) == true)
                    {
                        // With the eraser selected, wires are shown if any toolbar slot holds a
                        // wire. This keeps them visible while erasing, even though the eraser slot
                        // itself is not a wire.
                        return true;
                    }
                }
            }
            // Normal Slot
            else if(Slot_Id >= 0)
            {
                // Wire
                if(Term_Wire(mag.ui.gameplay.toolbar.slots[Slot_Id].tile_id) == true)
                {
                    // For any other selection of 0 or more, wires show only when that slot's tile
                    // is a wire. A negative selection that is not the eraser skips this test.
                    return true;
                }
            }
        }
        // Gameplay - Tile Edit
        if(mag.main.Term__State(_State.gameplay.tile_Edit) == true ||
           mag.main.Term__State(_State.gameplay.toggle) == true)
        {
            // Apart from the shovel, the tile edit and toggle game states also show wires. In
            // every other case the method returns false and Wire hides them.
            return true;
        }

        return false;
    }

    // Bulb
    // =================================== Term ==========================================
    public bool Term_Bulb(int Id)
    {
        // A bulb is any white or yellow bulb id. Position and colour are tested separately when
        // the sprite is built.
        if(Term_Bulb_White(Id) ||
           Term_Bulb_Yellow(Id))
        {
            return true;
        }

        return false;
    }
    public bool Term_Bulb_White(int Id)
    {
        // White bulbs are the id range from white bottom to white right, tested by Inside_Equal,
        // plus one left id kept under the hide group. Term_Bulb_Yellow has the same shape with the
        // yellow ids.
        if(MyExtension.Inside_Equal(Id, _Tile.id.factory.bulb.white.bottom, _Tile.id.factory.bulb.white.right) == true ||
           Id == _Tile.id.factory.hide.bulb.white.left)
        {
            return true;
        }

        return false;
    }
    public bool Term_Bulb_Yellow(int Id)
    {
        if(MyExtension.Inside_Equal(Id, _Tile.id.factory.bulb.yellow.bottom, _Tile.id.factory.bulb.yellow.right) == true ||
           Id == _Tile.id.factory.hide.bulb.yellow.left)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Each of the four position tests matches the white and the yellow id of one side. The left
    /// ids come from the hide group.
    /// </summary>
    public bool Term_Bulb_Bottom(int Id)
    {
        if(Id == _Tile.id.factory.bulb.white.bottom ||
           Id == _Tile.id.factory.bulb.yellow.bottom)
        {
            return true;
        }

        return false;
    }
    public bool Term_Bulb_Top(int Id)
    {
        if(Id == _Tile.id.factory.bulb.white.top ||
           Id == _Tile.id.factory.bulb.yellow.top)
        {
            return true;
        }

        return false;
    }
    public bool Term_Bulb_Left(int Id)
    {
        if(Id == _Tile.id.factory.hide.bulb.white.left ||
           Id == _Tile.id.factory.hide.bulb.yellow.left)
        {
            return true;
        }

        return false;
    }
    public bool Term_Bulb_Right(int Id)
    {
        if(Id == _Tile.id.factory.bulb.white.right ||
           Id == _Tile.id.factory.bulb.yellow.right)
        {
            return true;
        }

        return false;
    }

    // =================================== Sprite ========================================
    private void Bulb(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Sprite Name
        ts._Set_Sprite_Name(_bulb.sprite_Name);

        // Sprite Name
        if(Term_Bulb_Bottom(Id) == true)
        {
            // Position is tested in the order bottom, top, right. Any other bulb takes the Left
            // part, which covers the hide left ids.
            ts._String_Add(str_Bottom);
        }
        else if(Term_Bulb_Top(Id) == true)
        {
            ts._String_Add(str_Top);
        }
        else if(Term_Bulb_Right(Id) == true)
        {
            ts._String_Add(str_Right);
        }
        else
        {
            ts._String_Add(str_Left);
        }

        // Toggle State
        int State = Tiles[X, Y, Depth].toggle.state;
        // Off
        if(State == 0)
        {
            // State 0 turns the tile's effect flag off and uses the Grey part, whatever the bulb's
            // colour.
            False(ref Tiles[X, Y, Depth].effect);
            ts._String_Add(str_Grey);
        }
        // On
        else
        {
            // Any non-zero state turns the effect flag on and uses the bulb's own colour part,
            // White or Yellow.
            True(ref Tiles[X, Y, Depth].effect);
            // White
            if(Term_Bulb_White(Id) == true)
            {
                ts._String_Add(str_White);
            }
            // Yellow
            else if(Term_Bulb_Yellow(Id) == true)
            {
                ts._String_Add(str_Yellow);
            }
        }

        // Refresh
        ts._Sprite_Refresh(0);
    }

    // Tnt - Trigger
    // =================================== Term ==========================================
    public bool Term_Tnt_Trigger(int Id)
    {
        // Only the single tnt trigger id counts.
        if(Id == _Tile.id.factory.tnt.trigger)
        {
            return true;
        }

        return false;
    }

    // =================================== Sprite ========================================
    private void Tnt_Trigger(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // As with the plain trigger, the frame is the toggle state plus one: state 0 gives 1 and
        // state 1 gives 2.
        Tnt_Trigger_Set(Id, Tiles[X, Y, Depth].toggle.state + 1);
    }
    public void Tnt_Trigger_Slot(int Id)
    {
        // Without a grid cell the default step 1 is used, which is the frame an untoggled trigger
        // shows.
        Tnt_Trigger_Set(Id);
    }
    private void Tnt_Trigger_Set(int Id, int Step = 1)
    {
        // Sprite Name
        ts._Set_Sprite_Name(_tnt.sprite_Name.trigger);
        // Refresh
        ts._Sprite_Refresh(Step);
    }

    // Tnt - Explosive
    // =================================== Term ==========================================
    public bool Term_Tnt_Explosive(int Id)
    {
        // Explosives are the id range from white to yellow, tested by Inside_Equal. Only the two
        // end ids get a colour part when the sprite is built.
        if(MyExtension.Inside_Equal(Id, _Tile.id.factory.tnt.explosive.white,
                                        _Tile.id.factory.tnt.explosive.yellow))
        {
            return true;
        }

        return false;
    }

    // =================================== Sprite ========================================
    public void Tnt_Explosive(int Id)
    {
        // Tile Reset
        ts.Tile_Reset_Multi(Id, 2, _tnt.sprite_Name.explosive, false);

        // Back
        // Sprite Name
        ts._String_Add(str_Standard);

        // Slot 'One'
        int Slot = 1;
        // Front
        // Sprite Name
        ts._String_Add(str_Middle, Slot);
        // Color
        // White
        if(Id == _Tile.id.factory.tnt.explosive.white)
        {
            // The back part is added without a slot argument and the front parts with Slot 1. The
            // colour part is picked by exact match with the white or yellow id, so any other id in
            // the range gets none.
            ts._String_Add(str_White, Slot);
        }
        // Yellow
        else if(Id == _Tile.id.factory.tnt.explosive.yellow)
        {
            ts._String_Add(str_Yellow, Slot);
        }

        // Refresh
        ts._Sprites_Refresh(0);
        // Both slots refresh at step 0 because an explosive has no toggle frames. Only slot 1 is
        // then coloured white.
        ts._Sprite_Color(_Palette.white, Slot);
    }

    // Button - Standard
    // =================================== Term ==========================================
    public bool Term_Button_Standard(int Id)
    {
        // A standard button is any id in the white range or the orange B range. Each range runs
        // from its on id to its red subtract id.
        if(Term_Button_Standard_Back_Color_White(Id) == true ||
           Term_Button_Standard_Back_Color_Orange_B(Id) == true)
        {
            return true;
        }

        return false;
    }
    private bool Term_Button_Standard_Back_Color_White(int Id)
    {
        if(MyExtension.Inside_Equal(Id, _Tile.id.factory.button.standard.white.on,
                                        _Tile.id.factory.button.standard.white.red.subtract) == true)
        {
            return true;
        }

        return false;
    }
    private bool Term_Button_Standard_Back_Color_Orange_B(int Id)
    {
        if(MyExtension.Inside_Equal(Id, _Tile.id.factory.button.standard.orange_B.on,
                                        _Tile.id.factory.button.standard.orange_B.red.subtract) == true)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// The front tests below split a button into on, off, add and subtract. Add and subtract are
    /// further split into green B, blue B or red. Each test matches one white id and the matching
    /// orange B id.
    /// </summary>
    private bool Term_Button_Standard_Front_Type_On(int Id)
    {
        if(Id == _Tile.id.factory.button.standard.white.on ||
           Id == _Tile.id.factory.button.standard.orange_B.on)
        {
            return true;
        }

        return false;
    }
    private bool Term_Button_Standard_Front_Type_Off(int Id)
    {
        if(Id == _Tile.id.factory.button.standard.white.off ||
           Id == _Tile.id.factory.button.standard.orange_B.off)
        {
            return true;
        }

        return false;
    }
    private bool Term_Button_Standard_Front_Type_Add(int Id)
    {
        if(Id == _Tile.id.factory.button.standard.white.green_B.add ||
           Id == _Tile.id.factory.button.standard.white.blue_B.add  ||
           Id == _Tile.id.factory.button.standard.white.red.add     ||

           Id == _Tile.id.factory.button.standard.orange_B.green_B.add ||
           Id == _Tile.id.factory.button.standard.orange_B.blue_B.add  ||
           Id == _Tile.id.factory.button.standard.orange_B.red.add)
        {
            return true;
        }

        return false;
    }
    private bool Term_Button_Standard_Front_Type_Subtract(int Id)
    {
        if(Id == _Tile.id.factory.button.standard.white.green_B.subtract ||
           Id == _Tile.id.factory.button.standard.white.blue_B.subtract  ||
           Id == _Tile.id.factory.button.standard.white.red.subtract     ||

           Id == _Tile.id.factory.button.standard.orange_B.green_B.subtract ||
           Id == _Tile.id.factory.button.standard.orange_B.blue_B.subtract  ||
           Id == _Tile.id.factory.button.standard.orange_B.red.subtract)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// The colour tests match both add and subtract ids. They are used only after the type test has
    /// chosen the symbol part.
    /// </summary>
    private bool Term_Button_Standard_Front_Color_Green_B(int Id)
    {
        if(Id == _Tile.id.factory.button.standard.white.green_B.add       ||
           Id == _Tile.id.factory.button.standard.white.green_B.subtract  ||
           Id == _Tile.id.factory.button.standard.orange_B.green_B.add    ||
           Id == _Tile.id.factory.button.standard.orange_B.green_B.subtract)
        {
            return true;
        }

        return false;
    }
    private bool Term_Button_Standard_Front_Color_Blue_B(int Id)
    {
        if(Id == _Tile.id.factory.button.standard.white.blue_B.add       ||
           Id == _Tile.id.factory.button.standard.white.blue_B.subtract  ||
           Id == _Tile.id.factory.button.standard.orange_B.blue_B.add    ||
           Id == _Tile.id.factory.button.standard.orange_B.blue_B.subtract)
        {
            return true;
        }

        return false;
    }
    private bool Term_Button_Standard_Front_Color_Red(int Id)
    {
        if(Id == _Tile.id.factory.button.standard.white.red.add       ||
           Id == _Tile.id.factory.button.standard.white.red.subtract  ||
           Id == _Tile.id.factory.button.standard.orange_B.red.add    ||
           Id == _Tile.id.factory.button.standard.orange_B.red.subtract)
        {
            return true;
        }

        return false;
    }

    // =================================== Sprite ========================================
    private void Button_Standard(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // The step is the toggle state plus one: an unpressed tile (state 0) refreshes at 1 and a
        // pressed one (state 1) at 2.
        Button_Standard_Set(Id, Tiles[X, Y, Depth].toggle.state + 1);
    }
    public void Button_Standard_Slot(int Id)
    {
        // Drawing without a grid cell uses the default step 1, the same frame as an unpressed
        // tile.
        Button_Standard_Set(Id);
    }
    private void Button_Standard_Set(int Id, int Step = 1)
    {
        // Tile Reset
        ts.Tile_Reset_Multi(Id, 2, _button.sprite_Name, true);

        // Back
        // Sprite Name
        if(Term_Button_Standard_Back_Color_White(Id) == true)
        {
            // The back colour goes to slot 0: either White, or Orange followed by B.
            ts._String_Add(str_White);
        }
        else if(Term_Button_Standard_Back_Color_Orange_B(Id) == true)
        {
            ts._String_Add(str_Orange + str_B);
        }

        // Slot 'One'
        int Slot = 1;
        // Front
        // Sprite Name
        if(Term_Button_Standard_Front_Type_On(Id) == true)
        {
            // On shows a green B front and off shows a red front, with no symbol part in either
            // case.
            ts._String_Add(str_Green + str_B, Slot);
        }
        else if(Term_Button_Standard_Front_Type_Off(Id) == true)
        {
            ts._String_Add(str_Red, Slot);
        }
        else if(Term_Button_Standard_Front_Type_Add(Id) == true)
        {
            // Add and subtract put the symbol part first and the colour second. A white blue B add
            // button's front parts are Add, Blue, B.
            ts._String_Add(str_Add, Slot);
            // Color
            // Green B
            if(Term_Button_Standard_Front_Color_Green_B(Id) == true)
            {
                ts._String_Add(str_Green + str_B, Slot);
            }
            // Blue B
            else if(Term_Button_Standard_Front_Color_Blue_B(Id) == true)
            {
                ts._String_Add(str_Blue + str_B, Slot);
            }
            // Red
            else if(Term_Button_Standard_Front_Color_Red(Id) == true)
            {
                ts._String_Add(str_Red, Slot);
            }
        }
        else if(Term_Button_Standard_Front_Type_Subtract(Id) == true)
        {
            ts._String_Add(str_Subtract, Slot);
            // Color
            // Green B
            if(Term_Button_Standard_Front_Color_Green_B(Id) == true)
            {
                ts._String_Add(str_Green + str_B, Slot);
            }
            // Blue B
            else if(Term_Button_Standard_Front_Color_Blue_B(Id) == true)
            {
                ts._String_Add(str_Blue + str_B, Slot);
            }
            // Red
            else if(Term_Button_Standard_Front_Color_Red(Id) == true)
            {
                ts._String_Add(str_Red, Slot);
            }
        }

        // Refresh
        ts._Sprites_Refresh(Step);
        // Both slots refresh at Step, so back and front change frame together. Only slot 1 is then
        // coloured white.
        ts._Sprite_Color(_Palette.white, Slot);
    }

    // Switch - Pull
    // =================================== Term ==========================================
    public bool Term_Switch_Pull(int Id)
    {
        // Pull switches are the range from white red to brown B light blue B. The back tests split
        // it into four sub-ranges, each running from red to blue B.
        if(MyExtension.Inside_Equal(Id, _Tile.id.factory._switch.pull.white.red,
                                        _Tile.id.factory._switch.pull.brown_B_Light.blue_B) == true)
        {
            return true;
        }
        
        return false;
    }

    private bool Term_Switch_Pull_Back_Color_White(int Id)
    {
        if(MyExtension.Inside_Equal(Id, _Tile.id.factory._switch.pull.white.red,
                                        _Tile.id.factory._switch.pull.white.blue_B) == true)
        {
            return true;
        }

        return false;
    }
    private bool Term_Switch_Pull_Back_Color_Orange_B(int Id)
    {
        if(MyExtension.Inside_Equal(Id, _Tile.id.factory._switch.pull.orange_B.red,
                                        _Tile.id.factory._switch.pull.orange_B.blue_B) == true)
        {
            return true;
        }

        return false;
    }
    private bool Term_Switch_Pull_Back_Color_Brown_A_Light(int Id)
    {
        if(MyExtension.Inside_Equal(Id, _Tile.id.factory._switch.pull.brown_A_Light.red,
                                        _Tile.id.factory._switch.pull.brown_A_Light.blue_B) == true)
        {
            return true;
        }
        
        return false;
    }
    private bool Term_Switch_Pull_Back_Color_Brown_B_Light(int Id)
    {
        if(MyExtension.Inside_Equal(Id, _Tile.id.factory._switch.pull.brown_B_Light.red,
                                        _Tile.id.factory._switch.pull.brown_B_Light.blue_B) == true)
        {
            return true;
        }
        
        return false;
    }

    /// <summary>
    /// Each front colour test matches the same colour under all four backs.
    /// </summary>
    private bool Term_Switch_Pull_Front_Color_Red(int Id)
    {
        if(Id == _Tile.id.factory._switch.pull.white.red        ||
           Id == _Tile.id.factory._switch.pull.orange_B.red     ||
           Id == _Tile.id.factory._switch.pull.brown_A_Light.red||
           Id == _Tile.id.factory._switch.pull.brown_B_Light.red)
        {
            return true;
        }
        
        return false;
    }
    private bool Term_Switch_Pull_Front_Color_Green_B(int Id)
    {
        if(Id == _Tile.id.factory._switch.pull.white.green_B         ||
           Id == _Tile.id.factory._switch.pull.orange_B.green_B      ||
           Id == _Tile.id.factory._switch.pull.brown_A_Light.green_B ||
           Id == _Tile.id.factory._switch.pull.brown_B_Light.green_B)
        {
            return true;
        }
        
        return false;
    }
    private bool Term_Switch_Pull_Front_Color_Blue_B(int Id)
    {
        if(Id == _Tile.id.factory._switch.pull.white.blue_B         ||
           Id == _Tile.id.factory._switch.pull.orange_B.blue_B      ||
           Id == _Tile.id.factory._switch.pull.brown_A_Light.blue_B ||
           Id == _Tile.id.factory._switch.pull.brown_B_Light.blue_B)
        {
            return true;
        }
        
        return false;
    }
    
    // =================================== Sprite ========================================
    private void Switch_Pull(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Step is the toggle state plus one. Switch_Pull_Set uses it for the back frame and to
        // choose the direction of the Y offset.
        Switch_Pull_Set(Id, Tiles[X, Y, Depth].toggle.state + 1);
    }
    public void Switch_Pull_Slot(int Id)
    {
        // Without a grid cell the switch is drawn at step 1, the step of a tile in state 0.
        Switch_Pull_Set(Id, 1);
    }
    private void Switch_Pull_Set(int Id, int Step)
    {
        // Tile Reset
        ts.Tile_Reset_Multi(Id, 2, _switch.sprite_Name.pull, true);

        // Slot 'Zero'
        int Slot_0 = 0;
        // Back
        // Sprite Name
        if(Term_Switch_Pull_Back_Color_White(Id) == true)
        {
            // The back colour goes to slot 0 and the front colour to slot 1. Brown backs combine
            // three parts, such as Brown, A, Light.
            ts._String_Add(str_White, Slot_0);
        }
        else if(Term_Switch_Pull_Back_Color_Orange_B(Id) == true)
        {
            ts._String_Add(str_Orange + str_B, Slot_0);
        }
        else if(Term_Switch_Pull_Back_Color_Brown_A_Light(Id) == true)
        {
            ts._String_Add(str_Brown + str_A + str_Light, Slot_0);
        }
        else if(Term_Switch_Pull_Back_Color_Brown_B_Light(Id) == true)
        {
            ts._String_Add(str_Brown + str_B + str_Light, Slot_0);
        }

        // Slot 'One'
        int Slot_1 = 1;
        // Front
        // Sprite Name
        if(Term_Switch_Pull_Front_Color_Red(Id) == true)
        {
            ts._String_Add(str_Red, Slot_1);
        }
        else if(Term_Switch_Pull_Front_Color_Green_B(Id) == true)
        {
            ts._String_Add(str_Green + str_B, Slot_1);
        }
        else if(Term_Switch_Pull_Front_Color_Blue_B(Id) == true)
        {
            ts._String_Add(str_Blue + str_B, Slot_1);
        }

        // Refresh
        Sprite_Refresh(ref ts.temp.sprites[Slot_0], ts.temp.sprite_Names[Slot_0], Step);
        // Only the back sprite refreshes at Step. The front stays at frame 0 and shows the toggle
        // by its Y offset instead.
        Sprite_Refresh(ref ts.temp.sprites[Slot_1], ts.temp.sprite_Names[Slot_1], 0);
        // Slot_0 is passed for both slot arguments, so the white colour is given to slot 0.
        ts._Sprite_Color_Array(_Palette.white, Slot_0, Slot_0);
        
        // Animation - Pull
        if(Step == 1)
        {
            // Step 1 adds position_Offset, 3.5, to the front object's Y.
            PosAddY(ts.temp._objects[Slot_1], _switch.pull.position_Offset);
        }
        // Return
        else
        {
            // Any other step, such as 2 for state 1, adds MyExtension.Opposite of the offset
            // instead.
            PosAddY(ts.temp._objects[Slot_1], MyExtension.Opposite(_switch.pull.position_Offset));
        }
    }

    // Button - Switch
    // =================================== Term ==========================================
    public bool Term_Button_Switch(int Id)
    {
        // Button switches are the range from white red to black red. Only those two end ids get a
        // back colour part.
        if(MyExtension.Inside_Equal(Id, _Tile.id.factory._switch.button.white_Red,
                                        _Tile.id.factory._switch.button.black_Red) == true)
        {
            return true;
        }
        
        return false;
    }

    // =================================== Sprite ========================================
    private void Button_Switch(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Step is the toggle state plus one: state 0 gives 1 and state 1 gives 2.
        Button_Switch_Set(Id, Tiles[X, Y, Depth].toggle.state + 1);
    }
    public void Button_Switch_Slot(int Id)
    {
        Button_Switch_Set(Id);
    }
    private void Button_Switch_Set(int Id, int Step = 1)
    {
        // Tile Reset
        ts.Tile_Reset_Multi(Id, 2, _button_Switch.sprite_Name, true);

        // Back
        // Sprite Name
        // White
        if(Id == _Tile.id.factory._switch.button.white_Red)
        {
            // Only slot 0's name gets a colour part. Both slots then refresh at frame 0 whatever
            // the state, so the state has to be shown by scale.
            ts._String_Add(str_White);
        }
        // Black
        else if(Id == _Tile.id.factory._switch.button.black_Red)
        {
            ts._String_Add(str_Black);
        }
        // Refresh
        ts._Sprites_Refresh(0);

        // Animation
        if(Step != 1)
        {
            // For any step other than 1, slot 1's Y scale is multiplied by -1, which turns the
            // front upside down. Slot 1 is then coloured red in every state.
            ScaleMultiplyY(ts.temp._objects[1], -1.0f);
        }
        // Color
        ts._Sprite_Color(_Palette.red, 1);
    }

    // Gear - Small
    // =================================== Term ==========================================
    public bool Term_Gear_Small(int Id)
    {
        // Small gears are the id range from grey light to pink B. Gear_Color then picks a pair of
        // palette entries by exact id.
        if(MyExtension.Inside_Equal(Id, _Tile.id.factory.gear.small.grey.light,
                                        _Tile.id.factory.gear.small.pink_B) == true)
        {
            return true;
        }
        
        return false;
    }

    // =================================== Sprite ========================================
    private void Gear_Small(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Default Values
        int Step = 1;
        // The defaults are frame 1 at normal X scale. They are kept when the toggle state is 0 and
        // the gear is not turning.
        float Scale = 1.0f;
        // Toggle State
        int Toggle_State = Tiles[X, Y, Depth].toggle.state;
        // Non-zero states read the shared gear animation step, so every small gear drawn here
        // shows the same phase.
        if(Toggle_State != 0)
        {
            // On
            if(Toggle_State == 1)
            {
                // Exit Edge 0
                if(ts.animation.types[ts.animation._id.gear].step <= 3)
                {
                    // State 1 uses an animation step up to 3 directly. For example, step 2 gives
                    // frame 2 at scale 1.
                    Set(ref Step, ts.animation.types[ts.animation._id.gear].step);
                }
                // Overflow Edge 3
                else
                {
                    // Steps above 3 show frame 2 mirrored along X by a scale of -1.
                    Set(ref Step, 2);
                    Set(ref Scale, -1.0f);
                }
            }
            // Off
            else
            {
                // Any other non-zero state maps the animation step 0 to frame 1, 1 to frame 2
                // mirrored, 2 to frame 3 and 3 to frame 2. A step outside 0 to 3 keeps the default
                // frame 1.
                int Animation_Step = ts.animation.types[ts.animation._id.gear].step;
                if(Animation_Step == 0)
                {
                    Set(ref Step, 1);
                }
                else if(Animation_Step == 1)
                {
                    Set(ref Step, 2);
                    Set(ref Scale, -1.0f);
                }
                else if(Animation_Step == 2)
                {
                    Set(ref Step, 3);
                }
                else if(Animation_Step == 3)
                {
                    Set(ref Step, 2);
                }
            }
        }

        // The chosen frame and scale go to Gear_Small_Set, which the toolbar path also calls with
        // frame 1 and scale 1.
        Gear_Small_Set(Id, Step, Scale);
    }
    public void Gear_Small_Slot(int Id)
    {
        Gear_Small_Set(Id, 1, 1.0f);
    }
    private void Gear_Small_Set(int Id, int Step, float Scale = 1.0f)
    {
        // Sprite
        ts.Sprite_Multi(Id, 2, _gear.sprite_Name, Step);

        // Scale
        ScaleSetX(ts.temp._objects[0], Scale);
        // Both slot objects get the same X scale so the two layers mirror together; a scale of -1
        // flips both.
        ScaleSetX(ts.temp._objects[1], Scale);

        // Color
        Gear_Color(Id);
    }
    private void Gear_Color(int Id)
    {
        // Grey
        if(Id == _Tile.id.factory.gear.small.grey.light)
        {
            // Each colour id passes two palette entries starting at slot 0, one per layer. An id
            // in the gear range that matches none of these tests gets no colour call.
            ts._Sprite_Color(_Palette._grey._50, _Palette._grey._30, 0);
        }
        else if(Id == _Tile.id.factory.gear.small.grey.dark)
        {
            ts._Sprite_Color(_Palette._grey._65, _Palette._grey._50, 0);
        }
        // Brown B
        else if(Id == _Tile.id.factory.gear.small.brown._b.light)
        {
            ts._Sprite_Color(_Palette._brown.b._2, _Palette._brown.b._1, 0);
        }
        else if(Id == _Tile.id.factory.gear.small.brown._b.dark)
        {
            ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75, 0);
        }
        // Brown A
        else if(Id == _Tile.id.factory.gear.small.brown._a.light)
        {
            ts._Sprite_Color(_Palette._brown.a._2, _Palette._brown.a._1_25, 0);
        }
        else if(Id == _Tile.id.factory.gear.small.brown._a.dark)
        {
            ts._Sprite_Color(_Palette._brown.a._3, _Palette._brown.a._2, 0);
        }
        // Orange
        else if(Id == _Tile.id.factory.gear.small.orange._b)
        {
            ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._2, 0);
        }
        else if(Id == _Tile.id.factory.gear.small.orange._a.light)
        {
            ts._Sprite_Color(_Palette._orange.a._2_25, _Palette._orange.a._1_25, 0);
        }
        else if(Id == _Tile.id.factory.gear.small.orange._a.dark)
        {
            ts._Sprite_Color(_Palette._orange.a._3, _Palette._orange.a._2, 0);
        }
        // Green
        else if(Id == _Tile.id.factory.gear.small.green._a)
        {
            ts._Sprite_Color(_Palette._green.a._3, _Palette._green.a._2, 0);
        }
        else if(Id == _Tile.id.factory.gear.small.green._b)
        {
            ts._Sprite_Color(_Palette._green.b._3, _Palette._green.b._2, 0);
        }
        // Rest
        else if(Id == _Tile.id.factory.gear.small.blue_B)
        {
            ts._Sprite_Color(_Palette._blue.b._2, _Palette._blue.b._1, 0);
        }
        else if(Id == _Tile.id.factory.gear.small.purple_B)
        {
            ts._Sprite_Color(_Palette._purple.b._2, _Palette._purple.b._1, 0);
        }
        else if(Id == _Tile.id.factory.gear.small.pink_B)
        {
            ts._Sprite_Color(_Palette._pink.b._2, _Palette._pink.b._1, 0);
        }
    }

    // Conveyor
    // =================================== Term ==========================================
    public bool Term_Conveyor(int Id)
    {
        // A conveyor is any A or B id. Each kind has four straight ids and eight turn ids.
        if(Term_Conveyor_A(Id) == true ||
           Term_Conveyor_B(Id) == true)
        {
            return true;
        }

        return false;
    }
    public bool Term_Conveyor_A(int Id)
    {
        if(Id == _Tile.id.factory.conveyor.a.left       ||
           Id == _Tile.id.factory.conveyor.a.right      ||
           Id == _Tile.id.factory.conveyor.a.up         ||
           Id == _Tile.id.factory.conveyor.a.down       ||
           
           Id == _Tile.id.factory.conveyor.a.up_Right   ||
           Id == _Tile.id.factory.conveyor.a.right_Down ||
           Id == _Tile.id.factory.conveyor.a.left_Up    ||
           Id == _Tile.id.factory.conveyor.a.down_Left  ||
           Id == _Tile.id.factory.conveyor.a.left_Down  ||
           Id == _Tile.id.factory.conveyor.a.up_Left    ||
           Id == _Tile.id.factory.conveyor.a.down_Right ||
           Id == _Tile.id.factory.conveyor.a.right_Up)
        {
            return true;
        }

        return false;
    }
    public bool Term_Conveyor_B(int Id)
    {
        if(Id == _Tile.id.factory.conveyor.b.left       ||
           Id == _Tile.id.factory.conveyor.b.right      ||
           Id == _Tile.id.factory.conveyor.b.up         ||
           Id == _Tile.id.factory.conveyor.b.down       ||

           Id == _Tile.id.factory.conveyor.b.up_Right   ||
           Id == _Tile.id.factory.conveyor.b.right_Down ||
           Id == _Tile.id.factory.conveyor.b.left_Up    ||
           Id == _Tile.id.factory.conveyor.b.down_Left  ||
           Id == _Tile.id.factory.conveyor.b.left_Down  ||
           Id == _Tile.id.factory.conveyor.b.up_Left    ||
           Id == _Tile.id.factory.conveyor.b.down_Right ||
           Id == _Tile.id.factory.conveyor.b.right_Up)
        {
            return true;
        }

        return false;
    }

    // Conveyor - Standard
    // =================================== Term ==========================================
    public bool Term_Conveyor_Standard(int Id)
    {
        // Each straight test matches the A and B id for one direction. The turn tests further down
        // do the same for the eight turn ids.
        if(Term_Conveyor_Standard_Left(Id)  == true ||
           Term_Conveyor_Standard_Right(Id) == true ||
           Term_Conveyor_Standard_Up(Id)    == true ||
           Term_Conveyor_Standard_Down(Id)  == true)
        {
            return true;
        }

        return false;
    }

    private bool Term_Conveyor_Standard_Left(int Id)
    {
        if(Id == _Tile.id.factory.conveyor.a.left || 
           Id == _Tile.id.factory.conveyor.b.left)
        {
            return true;
        }

        return false;
    }
    private bool Term_Conveyor_Standard_Right(int Id)
    {
        if(Id == _Tile.id.factory.conveyor.a.right || 
           Id == _Tile.id.factory.conveyor.b.right)
        {
            return true;
        }

        return false;
    }
    private bool Term_Conveyor_Standard_Up(int Id)
    {
        if(Id == _Tile.id.factory.conveyor.a.up ||
           Id == _Tile.id.factory.conveyor.b.up)
        {
            return true;
        }

        return false;
    }
    private bool Term_Conveyor_Standard_Down(int Id)
    {
        if(Id == _Tile.id.factory.conveyor.a.down ||
           Id == _Tile.id.factory.conveyor.b.down)
        {
            return true;
        }

        return false;
    }

    // =================================== Sprite ========================================
    private void Conveyor_Standard(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Above X/Y
        int Above_Y = Y + 1;
        // Only up and down straights set a collider here, and only when row Y + 1 lies inside the
        // world. If the tile at Y + 1 is a straight of the same direction or one of two matching
        // turns, the cell is empty; otherwise it is a platform. An up conveyor with no conveyor at
        // Y + 1 becomes a platform.
        if(mag.tile.Inside_World_Y(Above_Y) == true)
        {
            // Above
            int Above_Id = mag.tile.tiles[X, Above_Y, Depth].id;
            // Up
            if(Term_Conveyor_Standard_Up(Id) == true)
            {
                // Empty
                if(Term_Conveyor_Standard_Up(Above_Id)       == true ||
                   Term_Conveyor_Turn_Up_Left(Above_Id)      == true ||
                   Term_Conveyor_Turn_Up_Right(Above_Id)     == true)
                {
                   // Collider
                   mag.tile.Collider_Set(X, Y, Depth, _Tile.collider.empty);

                }
                // Platform
                else
                {
                   // Collider
                   mag.tile.Collider_Set(X, Y, Depth, _Tile.collider.platform);
                }
            }
            // Down
            else if(Term_Conveyor_Standard_Down(Id) == true)
            {
                // Empty
                if(Term_Conveyor_Standard_Down(Above_Id)       == true ||
                   Term_Conveyor_Turn_Right_Down(Above_Id)     == true ||
                   Term_Conveyor_Turn_Left_Down(Above_Id)      == true)
                {
                   // Collider
                   mag.tile.Collider_Set(X, Y, Depth, _Tile.collider.empty);
                   
                }
                // Platform
                else
                {
                   // Collider
                   mag.tile.Collider_Set(X, Y, Depth, _Tile.collider.platform);
                }
            }
        }

        // Conveyor State
        if(Tiles[X, Y, Depth].toggle.state == 0)
        {
            // Interact
            Falses(ref mag.tile.tiles[X, Y, Depth].interacts);

            // Sprite Refresh
            ts._Sprite_Refresh(0);
        }
        else
        {
            // Interact
            // Left
            if(Term_Conveyor_Standard_Left(Id) == true)
            {
                // A stopped conveyor clears all its interacts and refreshes at step 0. A running
                // one sets one direction flag here and one kind flag just below.
                True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.left]);
            }
            // Right
            else if(Term_Conveyor_Standard_Right(Id) == true)
            {
                True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.right]);
            }
            // Up
            else if(Term_Conveyor_Standard_Up(Id) == true)
            {
                True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.up]);
            }
            // Down
            else if(Term_Conveyor_Standard_Down(Id) == true)
            {
                True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.down]);
            }
            // A
            if(Term_Conveyor_A(Id) == true)
            {
                // The kind flag is set in addition to the direction flag, so a running A left
                // conveyor has both the left and the a entries true.
                True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.a]);
            }
            // B
            else if(Term_Conveyor_B(Id) == true)
            {
                True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.b]);
            }

            // Tile Reset
            ts.Tile_Reset_Multi(Id, 2, _conveyor.sprite_Name, false);

            // Back
            // Sprite Name
            if(Term_Conveyor_A(Id) == true)
            {
                // The kind part comes first and Standard second. The step is read from the
                // animation of the same kind, so A and B conveyors can be at different phases.
                ts._String_Add_Array(str_A);
                // Animation
                Set(ref ts.temp.step, ts.animation.types[ts.animation._id.conveyor.a].step);
            }
            else
            {
                ts._String_Add_Array(str_B);
                // Animation
                Set(ref ts.temp.step, ts.animation.types[ts.animation._id.conveyor.b].step);
            }
            ts._String_Add_Array(str_Standard);
            // Refresh
            ts._Sprites_Refresh(0);
            // Color
            ts._Sprite_Color(_Palette.white, 1);

            // Sprite Loop
            Set(ref ts.temp.step_Max, ts.animation.conveyor.step_Max * 2);
            // The loop range is twice the conveyor animation's step_Max, and the two sprites
            // looped are slots 0 and 1.
            Set(ref ts.temp.id_1, 0);
            Set(ref ts.temp.id_2, 1);
            // Left
            if(Term_Conveyor_Standard_Left(Id) == true)
            {
                // Left and up loop with increase_int on their axis; right and down use
                // decrease_int. Opposite directions run the same pair of sprites the other way.
                ts.Sprite_Loop(ts.temp.id_1, ts.temp.id_2, UIBasicSprite.FillDirection.Vertical, ts.temp.step, ts.temp.step_Max, axis_X, increase_int);
            }
            // Right
            else if(Term_Conveyor_Standard_Right(Id) == true)
            {
                ts.Sprite_Loop(ts.temp.id_1, ts.temp.id_2, UIBasicSprite.FillDirection.Vertical, ts.temp.step, ts.temp.step_Max, axis_X, decrease_int);
            }
            // Up
            else if(Term_Conveyor_Standard_Up(Id) == true)
            {
                ts.Sprite_Loop(ts.temp.id_1, ts.temp.id_2, UIBasicSprite.FillDirection.Vertical, ts.temp.step, ts.temp.step_Max, axis_Y, increase_int);
            }
            // Down
            else if(Term_Conveyor_Standard_Down(Id) == true)
            {
                ts.Sprite_Loop(ts.temp.id_1, ts.temp.id_2, UIBasicSprite.FillDirection.Vertical, ts.temp.step, ts.temp.step_Max, axis_Y, decrease_int);
            }
        }
    }

    // Conveyor - Turn
    // =================================== Term ==========================================
    public bool Term_Conveyor_Turn(int Id)
    {
        // A turn is any of eight direction pairs, each matched for both A and B.
        if(Term_Conveyor_Turn_Up_Right(Id)  == true ||
           Term_Conveyor_Turn_Right_Down(Id)== true ||
           Term_Conveyor_Turn_Left_Up(Id)   == true ||
           Term_Conveyor_Turn_Down_Left(Id) == true ||
           Term_Conveyor_Turn_Left_Down(Id) == true ||
           Term_Conveyor_Turn_Up_Left(Id)   == true ||
           Term_Conveyor_Turn_Down_Right(Id)== true ||
           Term_Conveyor_Turn_Right_Up(Id)  == true)
        {
            return true;
        }

        return false;
    }

    private bool Term_Conveyor_Turn_Up_Right(int Id)
    {
        if(Id == _Tile.id.factory.conveyor.a.up_Right ||
           Id == _Tile.id.factory.conveyor.b.up_Right)
        {
            return true;
        }

        return false;
    }
    private bool Term_Conveyor_Turn_Right_Down(int Id)
    {
        if(Id == _Tile.id.factory.conveyor.a.right_Down ||
           Id == _Tile.id.factory.conveyor.b.right_Down)
        {
            return true;
        }

        return false;
    }
    private bool Term_Conveyor_Turn_Left_Up(int Id)
    {
        if(Id == _Tile.id.factory.conveyor.a.left_Up ||
           Id == _Tile.id.factory.conveyor.b.left_Up)
        {
            return true;
        }

        return false;
    }
    private bool Term_Conveyor_Turn_Down_Left(int Id)
    {
        if(Id == _Tile.id.factory.conveyor.a.down_Left ||
           Id == _Tile.id.factory.conveyor.b.down_Left)
        {
            return true;
        }

        return false;
    }
    private bool Term_Conveyor_Turn_Left_Down(int Id)
    {
        if(Id == _Tile.id.factory.conveyor.a.left_Down ||
           Id == _Tile.id.factory.conveyor.b.left_Down)
        {
            return true;
        }

        return false;
    }
    private bool Term_Conveyor_Turn_Up_Left(int Id)
    {
        if(Id == _Tile.id.factory.conveyor.a.up_Left ||
           Id == _Tile.id.factory.conveyor.b.up_Left)
        {
            return true;
        }

        return false;
    }
    private bool Term_Conveyor_Turn_Down_Right(int Id)
    {
        if(Id == _Tile.id.factory.conveyor.a.down_Right ||
           Id == _Tile.id.factory.conveyor.b.down_Right)
        {
            return true;
        }

        return false;
    }
    private bool Term_Conveyor_Turn_Right_Up(int Id)
    {
        if(Id == _Tile.id.factory.conveyor.a.right_Up ||
           Id == _Tile.id.factory.conveyor.b.right_Up)
        {
            return true;
        }

        return false;
    }
    
    // =================================== Sprite ========================================
    private void Conveyor_Turn(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Conveyor State
        if(Tiles[X, Y, Depth].toggle.state == 0)
        {
            // Interact
            Sets(ref mag.tile.tiles[X, Y, Depth].interacts, false);

            // Sprite Refresh
            ts._Sprite_Refresh(0);
        }
        else
        {
            // Interact
            // Up Right
            if(Term_Conveyor_Turn_Up_Right(Id) == true)
            {
                // Up right and right down set the right flag plus their vertical flag, up or down.
                True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.right]);
                True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.up]);
            }
            // Right Down
            else if(Term_Conveyor_Turn_Right_Down(Id) == true)
            {
                True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.right]);
                True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.down]);
            }
            // Left Up
            else if(Term_Conveyor_Turn_Left_Up(Id) == true)
            {
                // Left up and down left set only the left flag.
                True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.left]);
            }
            // Down Left
            else if(Term_Conveyor_Turn_Down_Left(Id) == true)
            {
                True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.left]);
            }
            // Left Down
            else if(Term_Conveyor_Turn_Left_Down(Id) == true)
            {
                // Left down and up left set the left flag plus down or up.
                True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.left]);
                True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.down]);
            }
            // Up Left
            else if(Term_Conveyor_Turn_Up_Left(Id) == true)
            {
                True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.left]);
                True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.up]);
            }
            // Down Right
            else if(Term_Conveyor_Turn_Down_Right(Id) == true)
            {
                // Down right and right up set only the right flag.
                True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.right]);
            }
            // Right Up
            else if(Term_Conveyor_Turn_Right_Up(Id) == true)
            {
                True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.right]);
            }

            // A / B
            if(Term_Conveyor_A(Id) == true)
            {
                // The kind flag is set as for straights. A stopped turn instead clears all its
                // interacts through Sets with false.
                True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.a]);
            }
            else if(Term_Conveyor_B(Id) == true)
            {
                True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.b]);
            }

            // Sprite Name
            ts._Set_Sprite_Name(_conveyor.sprite_Name);
            if(Term_Conveyor_A(Id) == true)
            {
                // Turns use one sprite named from the base, the kind and the Turn part. It is
                // refreshed at its kind's animation step rather than looped across two slots.
                ts._String_Add_Array(str_A);
                Set(ref ts.temp.step, ts.animation.types[ts.animation._id.conveyor.a].step);
            }
            else
            {
                ts._String_Add_Array(str_B);
                Set(ref ts.temp.step, ts.animation.types[ts.animation._id.conveyor.b].step);
            }
            ts._String_Add_Array(str_Turn);
            // Refresh
            ts._Sprite_Refresh(ts.temp.step);
        }
    }

    // Ball
    // =================================== Color =========================================
    private bool Object_Color_Red(int Id)
    {
        // Each colour test matches both the ball id and the square id of that colour, so Ball and
        // Square share these twelve tests.
        if(Id == _Tile.id.factory.ball.red ||
           Id == _Tile.id.factory.square.red)
        {
            return true;
        }

        return false;
    }
    private bool Object_Color_Orange_A(int Id)
    {
        if(Id == _Tile.id.factory.ball.orange_A ||
           Id == _Tile.id.factory.square.orange_A)
        {
            return true;
        }

        return false;
    }
    private bool Object_Color_Orange_B(int Id)
    {
        if(Id == _Tile.id.factory.ball.orange_B ||
           Id == _Tile.id.factory.square.orange_B)
        {
            return true;
        }

        return false;
    }
    private bool Object_Color_Yellow(int Id)
    {
        if(Id == _Tile.id.factory.ball.yellow ||
           Id == _Tile.id.factory.square.yellow)
        {
            return true;
        }

        return false;
    }
    private bool Object_Color_Green_A(int Id)
    {
        if(Id == _Tile.id.factory.ball.green_A ||
           Id == _Tile.id.factory.square.green_A)
        {
            return true;
        }

        return false;
    }
    private bool Object_Color_Green_B(int Id)
    {
        if(Id == _Tile.id.factory.ball.green_B ||
           Id == _Tile.id.factory.square.green_B)
        {
            return true;
        }

        return false;
    }
    private bool Object_Color_Blue(int Id)
    {
        if(Id == _Tile.id.factory.ball.blue ||
           Id == _Tile.id.factory.square.blue)
        {
            return true;
        }

        return false;
    }
    private bool Object_Color_Purple(int Id)
    {
        if(Id == _Tile.id.factory.ball.purple ||
           Id == _Tile.id.factory.square.purple)
        {
            return true;
        }

        return false;
    }
    private bool Object_Color_Pink(int Id)
    {
        if(Id == _Tile.id.factory.ball.pink ||
           Id == _Tile.id.factory.square.pink)
        {
            return true;
        }

        return false;
    }
    private bool Object_Color_Brown_B(int Id)
    {
        if(Id == _Tile.id.factory.ball.brown_B ||
           Id == _Tile.id.factory.square.brown_B)
        {
            return true;
        }

        return false;
    }
    private bool Object_Color_Black(int Id)
    {
        if(Id == _Tile.id.factory.ball.black ||
           Id == _Tile.id.factory.square.black)
        {
            return true;
        }

        return false;
    }
    private bool Object_Color_White(int Id)
    {
        if(Id == _Tile.id.factory.ball.white ||
           Id == _Tile.id.factory.square.white)
        {
            return true;
        }

        return false;
    }
    
    // =================================== Term ==========================================
    public bool Term_Ball(int Id)
    {
        // Balls are the id range from red to white.
        if(MyExtension.Inside_Equal(Id, _Tile.id.factory.ball.red,
                                        _Tile.id.factory.ball.white) == true)
        {
            return true;
        }
        
        return false;
    }

    // =================================== Sprite ========================================
    public void Ball(int Id)
    {
        // Sprite
        ts.Sprite_Multi(Id, 2, _ball.sprite_Name, 0);
        
        // Color
        // Red
        if(Object_Color_Red(Id) == true)
        {
            // Two sprites are set at step 0 and coloured with two palette entries from slot 0. Red
            // here uses _red._3 and _red._1, where Square uses _3 and _2.
            ts._Sprite_Color(_Palette._red._3, _Palette._red._1, 0);
        }
        // Orange A
        else if(Object_Color_Orange_A(Id) == true)
        {
            ts._Sprite_Color(_Palette._orange.a._3, _Palette._orange.a._1, 0);
        }
        // Orange B
        else if(Object_Color_Orange_B(Id) == true)
        {
            ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._1_5, 0);
        }
        // Yellow
        else if(Object_Color_Yellow(Id) == true)
        {
            ts._Sprite_Color(_Palette._yellow._3, _Palette._yellow._0_5, 0);
        }
        // Green A
        else if(Object_Color_Green_A(Id) == true)
        {
            ts._Sprite_Color(_Palette._green.a._3, _Palette._green.a._1, 0);
        }
        // Green B
        else if(Object_Color_Green_B(Id) == true)
        {
            ts._Sprite_Color(_Palette._green.b._3, _Palette._green.b._1, 0);
        }
        // Blue
        else if(Object_Color_Blue(Id) == true)
        {
            ts._Sprite_Color(_Palette._blue.b._3, _Palette._blue.b._1, 0);
        }
        // Purple
        else if(Object_Color_Purple(Id) == true)
        {
            ts._Sprite_Color(_Palette._purple.b._2_5, _Palette._purple.b._1, 0);
        }
        // Pink
        else if(Object_Color_Pink(Id) == true)
        {
            ts._Sprite_Color(_Palette._pink.b._2, _Palette._pink.b._0_5, 0);
        }
        // Brown B
        else if(Object_Color_Brown_B(Id) == true)
        {
            ts._Sprite_Color(_Palette._brown.b._3, _Palette._brown.b._1, 0);
        }
        // Black
        else if(Object_Color_Black(Id) == true)
        {
            // Black and white use grey entries; white pairs _grey._10 with plain white.
            ts._Sprite_Color(_Palette._grey._85, _Palette._grey._65, 0);
        }
        // White
        else if(Object_Color_White(Id) == true)
        {
            ts._Sprite_Color(_Palette._grey._10, _Palette.white, 0);
        }
    }

    // Square
    // =================================== Term ==========================================
    public bool Term_Square(int Id)
    {
        // Squares are the id range from red to white.
        if(MyExtension.Inside_Equal(Id, _Tile.id.factory.square.red,
                                        _Tile.id.factory.square.white) == true)
        {
            return true;
        }
        
        return false;
    }

    // =================================== Sprite ========================================
    public void Square(int Id)
    {
        // Sprite
        ts.Sprite_Multi(Id, 2, _square.sprite_Name, 0);
        
        // Color
        // Red
        if(Object_Color_Red(Id) == true)
        {
            // Square reuses the ball colour tests. Only the second palette entry differs from Ball
            // for most colours, and the first differs only for white.
            ts._Sprite_Color(_Palette._red._3, _Palette._red._2, 0);
        }
        // Orange A
        else if(Object_Color_Orange_A(Id) == true)
        {
            ts._Sprite_Color(_Palette._orange.a._3, _Palette._orange.a._2, 0);
        }
        // Orange B
        else if(Object_Color_Orange_B(Id) == true)
        {
            ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._2, 0);
        }
        // Yellow
        else if(Object_Color_Yellow(Id) == true)
        {
            ts._Sprite_Color(_Palette._yellow._3, _Palette._yellow._1, 0);
        }
        // Green A
        else if(Object_Color_Green_A(Id) == true)
        {
            ts._Sprite_Color(_Palette._green.a._3, _Palette._green.a._2, 0);
        }
        // Green B
        else if(Object_Color_Green_B(Id) == true)
        {
            ts._Sprite_Color(_Palette._green.b._3, _Palette._green.b._2, 0);
        }
        // Blue
        else if(Object_Color_Blue(Id) == true)
        {
            ts._Sprite_Color(_Palette._blue.b._3, _Palette._blue.b._2, 0);
        }
        // Purple
        else if(Object_Color_Purple(Id) == true)
        {
            ts._Sprite_Color(_Palette._purple.b._2_5, _Palette._purple.b._1_5, 0);
        }
        // Pink
        else if(Object_Color_Pink(Id) == true)
        {
            ts._Sprite_Color(_Palette._pink.b._2, _Palette._pink.b._1, 0);
        }
        // Brown B
        else if(Object_Color_Brown_B(Id) == true)
        {
            ts._Sprite_Color(_Palette._brown.b._3, _Palette._brown.b._2, 0);
        }
        // Black
        else if(Object_Color_Black(Id) == true)
        {
            ts._Sprite_Color(_Palette._grey._85, _Palette._grey._75, 0);
        }
        // White
        else if(Object_Color_White(Id) == true)
        {
            ts._Sprite_Color(_Palette._grey._20, _Palette.white, 0);
        }
    }

    // Wheel
    // =================================== Term ==========================================
    public bool Term_Wheel(int Id)
    {
        // True for any of the four wheel kinds. Small and middle wheels are single ids, as are the
        // two tank sizes.
        if(Term_Wheel_Small(Id)       == true ||
           Term_Wheel_Middle(Id)      == true ||
           Term_Wheel_Tank_Small(Id)  == true ||
           Term_Wheel_Tank_Middle(Id) == true)
        {
            return true;
        }

        return false;
    }
    public bool Term_Wheel_Small(int Id)
    {
        if(Id == _Tile.id.factory.wheel.small)
        {
            return true;
        }

        return false;
    }

    // =================================== Sprite ========================================
    private void Wheel_Small(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Sprite Name
        Set(ref ts.temp.sprite_Names[0], _wheel.sprite_Name + str_Small);
        // Toggle State
        if(Tiles[X, Y, Depth].toggle.state == 0)
        {
            // A stopped small wheel adds the Static part. A running one keeps the plain name and
            // is turned to 270 degrees when the wheel animation step is 2. In both cases it is
            // refreshed at frame 0.
            ts._String_Add(str_Static);
            ts._Sprite_Refresh(0);
        }
        else if(ts.animation.types[ts.animation._id.wheel].step == 2)
        {
            AngleSet(ts.temp._objects[0], 270.0f);
        }

        // Refresh
        ts._Sprite_Refresh(0);
    }

    // Wheel - Middle
    // =================================== Term ==========================================
    public bool Term_Wheel_Middle(int Id)
    {
        if(Id == _Tile.id.factory.wheel.middle)
        {
            return true;
        }

        return false;
    }

    // =================================== Sprite ========================================
    private void Wheel_Middle(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Right Edge X
        ts.Check_Same_Right_Loop(X);
        // Collider
        mag.tile.Collider_Set(X, Y, Depth, _Tile.collider.platform);
        // Right Loop
        if(mag.tile.Inside_World_X(ts.temp.loop.x_Right._1) == true)
        {
            // A middle wheel spans X and the right column found by Check_Same_Right_Loop. Both get
            // a platform collider, the right one only when its X lies inside the world.
            mag.tile.Collider_Set(ts.temp.loop.x_Right._1, Y, Depth, _Tile.collider.platform);
        }

        // Above Y
        int Above_Y = Y - 1;
        // Row Y - 1 gets an empty collider in both columns when it lies inside the world; the
        // right column also needs its X inside.
        if(mag.tile.Inside_World_Y(Above_Y) == true)
        {
            mag.tile.Collider_Set(X, Above_Y, Depth, _Tile.collider.empty);
        }
        // Right Loop
        if(mag.tile.Inside_World_X(ts.temp.loop.x_Right._1) == true && 
          (mag.tile.Inside_World_Y(Above_Y) == true))
        {
            mag.tile.Collider_Set(ts.temp.loop.x_Right._1, Above_Y, Depth, _Tile.collider.empty);
        }

        // Sprite Name
        Set(ref ts.temp.sprite_Names[0], _wheel.sprite_Name + str_Middle);
        // Toggle State
        if(Tiles[X, Y, Depth].toggle.state == 0)
        {
            // A stopped wheel uses the Static part at frame 0; a running one uses the plain middle
            // name at the shared wheel animation step.
            ts._String_Add(str_Static);
            ts._Sprite_Refresh(0);
        }
        else
        {
            ts._Sprite_Refresh(ts.animation.types[ts.animation._id.wheel].step);
        }
    }

    // Wheel - Tank
    // =================================== Term ==========================================
    public bool Term_Wheel_Tank(int Id)
    {
        if(Term_Wheel_Tank_Small(Id) == true ||
           Term_Wheel_Tank_Middle(Id) == true)
        {
            return true;
        }

        return false;
    }

    // =================================== Sprite ========================================
    public void Wheel_Tank_Slot(int Id)
    {
        // Same
        ts.Same_Container(2);
        // Toolbar drawing prepares the two-entry horizontal container without checking neighbours,
        // then draws toggle state 1 at animation step 1.
        ts.Same_Slot_Horizontal();
        // Sprite Set
        Wheel_Tank_Set(Id, 1, 1);
    }
    /// <summary>
    /// Builds the three-slot wheel tank: slots 0 and 1 are the left and right pieces and slot 2 is
    /// the wheel. Toggle_State 0 is off, 1 is on and 2 is reverse, and Animation_Step is the gear
    /// animation step. The Joint or Single parts come from ts.temp.is_Same, which callers fill
    /// first.
    /// </summary>
    private void Wheel_Tank_Set(int Id, int Toggle_State, int Animation_Step)
    {
        // Tile Reset
        ts.Tile_Reset_Multi(Id, 3);

        // Sprite Name
        if(Id == _Tile.id.factory.wheel.tank.small)
        {
            // All three names start with the size name. Only the small id is tested, so any other
            // id takes the middle name.
            Sets(ref ts.temp.sprite_Names, _wheel_Tank.sprite_Name.small);
        }
        else
        {
            Sets(ref ts.temp.sprite_Names, _wheel_Tank.sprite_Name.middle);
        }
        // Left / Right
        String_Add(ref ts.temp.sprite_Names[0], str_Left);
        String_Add(ref ts.temp.sprite_Names[1], str_Right);
        String_Add(ref ts.temp.sprite_Names[2], _wheel_Tank.sprite_Name.wheel);
        // Single
        if(ts.temp.is_Same[ts.temp.x_Left] == false &&
           ts.temp.is_Same[ts.temp.x_Right] == false)
        {
            // With no neighbour on either side, both pieces are Single.
            String_Add(ref ts.temp.sprite_Names[0], str_Single);
            String_Add(ref ts.temp.sprite_Names[1], str_Single);
        }
        // Middle
        else if(ts.temp.is_Same[ts.temp.x_Left] == true &&
                ts.temp.is_Same[ts.temp.x_Right] == true)
        {
            // With neighbours on both sides, both pieces are Joint.
            String_Add(ref ts.temp.sprite_Names[0], str_Joint);
            String_Add(ref ts.temp.sprite_Names[1], str_Joint);
        }
        // Left Side
        else if(ts.temp.is_Same[ts.temp.x_Left] == false &&
                ts.temp.is_Same[ts.temp.x_Right] == true)
        {
            // With a neighbour only on the right, the left piece is Single and the right piece
            // Joint; the next case is its mirror.
            String_Add(ref ts.temp.sprite_Names[0], str_Single);
            String_Add(ref ts.temp.sprite_Names[1], str_Joint);
        }
        // Right Side
        else if(ts.temp.is_Same[ts.temp.x_Left] == true &&
                ts.temp.is_Same[ts.temp.x_Right] == false)
        {
            String_Add(ref ts.temp.sprite_Names[0], str_Joint);
            String_Add(ref ts.temp.sprite_Names[1], str_Single);
        }

        // Animation Step
        // Off
        if(Toggle_State == 0)
        {
            // Off uses frame 1.
            Set(ref ts.temp.step, 1);
        }
        // On
        else if(Toggle_State == 1)
        {
            // On uses the animation step directly.
            Set(ref ts.temp.step, Animation_Step);
        }
        // Reverse
        else if(Toggle_State == 2)
        {
            // Toggle On - Start / End
            if(Animation_Step == 1 || Animation_Step == 3)
            {
                // Reverse keeps steps 1 and 3 and swaps 2 and 4, so the in-between frames run in
                // the opposite order: step 2 shows frame 4 and step 4 shows frame 2. Any other
                // step leaves ts.temp.step as it was.
                Set(ref ts.temp.step, Animation_Step);
            }
            // Toggle On - Exit Edge
            else if(Animation_Step == 2)
            {
                Set(ref ts.temp.step, 4);
            }
            // Toggle Off - Exit Edge
            else if(Animation_Step == 4)
            {
                Set(ref ts.temp.step, 2);
            }
        }

        // Refresh
        // Off
        if(Toggle_State == 0)
        {
            // When off, the wheel slot gets the Static part at frame 0, while the two side pieces
            // show frame 1.
            String_Add(ref ts.temp.sprite_Names[2], str_Static);
            Sprite_Refresh(ref ts.temp.sprites[0], ts.temp.sprite_Names[0], ts.temp.step);
            Sprite_Refresh(ref ts.temp.sprites[1], ts.temp.sprite_Names[1], ts.temp.step);
            Sprite_Refresh(ref ts.temp.sprites[2], ts.temp.sprite_Names[2], 0);
        }
        // On
        else
        {
            // When on or reversed, all three slots refresh at the chosen step. All three are then
            // coloured white.
            ts._Sprites_Refresh(ts.temp.step);
        }

        // Color
        ts._Sprite_Color(_Palette.white, _Palette.white, _Palette.white, 0);
    }

    // Wheel - Tank - Small
    // =================================== Term ==========================================
    public bool Term_Wheel_Tank_Small(int Id)
    {
        if(Id == _Tile.id.factory.wheel.tank.small)
        {
            return true;
        }

        return false;
    }

    // =================================== Sprite ========================================
    private void Wheel_Tank_Small(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Same
        ts.Same_Container(2);
        // The placed small tank fills the horizontal neighbour flags with Check_Same_Horizontal
        // before its names are built. Its frame follows the gear animation step, not the wheel
        // one.
        ts.Same_Slot_Horizontal();
        ts.Check_Same_Horizontal(Tiles, Depth, X, Y, I, J, Id);

        // Wheel Tank
        Wheel_Tank_Set(Id, Tiles[X, Y, Depth].toggle.state, ts.animation.types[ts.animation._id.gear].step);
        // Toggle
        Wheel_Tank_Small_Toggle(X, Y, Depth, Tiles[X, Y, Depth].toggle.state);
    }
    /// <summary>
    /// A small tank sets flags on its own cell. Off clears its interacts, on sets right and a, and
    /// reverse sets left and a, the same flags a running A conveyor uses.
    /// </summary>
    private void Wheel_Tank_Small_Toggle(int X, int Y, int Depth, int Toggle_State)
    {
        // Off
        if(Toggle_State == 0)
        {
            Sets(ref mag.tile.tiles[X, Y, Depth].interacts, false);
        }
        // On
        else if(Toggle_State == 1)
        {
            // Conveyor
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.right]);
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.a]);
        }
        // Reverse
        else if(Toggle_State == 2)
        {
            // Conveyor
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.left]);
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.a]);
        }
    }

    // Wheel - Tank - Middle
    // =================================== Term ==========================================
    public bool Term_Wheel_Tank_Middle(int Id)
    {
        if(Id == _Tile.id.factory.wheel.tank.middle)
        {
            return true;
        }

        return false;
    }
    
    // =================================== Sprite ========================================
    private void Wheel_Tank_Middle(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Right Edge X
        ts.Check_Same_Right_Loop(X);
        // Collider
        mag.tile.Collider_Set(X, Y, Depth, _Tile.collider.platform);
        // The middle tank spans X and the right column from Check_Same_Right_Loop, and both get a
        // platform collider.
        mag.tile.Collider_Set(ts.temp.loop.x_Right._1, Y, Depth, _Tile.collider.platform);

        // Same
        ts.Same_Container(2);
        // The neighbour flags are set by hand below rather than by Check_Same_Horizontal, because
        // the next middle tank starts two columns away.
        ts.Same_Slot_Horizontal();

        // Left / Right Edge X
        Set(ref ts.temp.loop.x_Left._2, X - 2);
        // For example, X = 5 tests columns 3 and 7 for the same id.
        Set(ref ts.temp.loop.x_Right._2, X + 2);
        // Value_Loop is applied with the world width before the two columns are used as indices
        // into Tiles.
        Value_Loop(ref ts.temp.loop.x_Left._2, mag.tile.world_Size.width);
        Value_Loop(ref ts.temp.loop.x_Right._2, mag.tile.world_Size.width);
        // Left
        if(Tiles[ts.temp.loop.x_Left._2, Y, Depth].id == Id)
        {
            // A tank with the same id two columns left sets the left flag, which makes the left
            // piece Joint in Wheel_Tank_Set.
            Active(ref ts.temp.is_Same[ts.temp.x_Left], true);
        }
        // Right
        if(Tiles[ts.temp.loop.x_Right._2, Y, Depth].id == Id)
        {
            // A tank with the same id two columns right sets the right flag, which makes the right
            // piece Joint.
            Active(ref ts.temp.is_Same[ts.temp.x_Right], true);
        }

        // Wheel Tank
        Wheel_Tank_Set(Id, Tiles[X, Y, Depth].toggle.state, ts.animation.types[ts.animation._id.gear].step);
        // Toggle
        Wheel_Tank_Middle_Toggle(X, Y, Depth, Tiles[X, Y, Depth].toggle.state);
    }
    /// <summary>
    /// Middle tank interacts cover both columns. Check_Same_Right_Loop is called again so the right
    /// column is derived from X here, not taken from ts.temp after Wheel_Tank_Set.
    /// </summary>
    private void Wheel_Tank_Middle_Toggle(int X, int Y, int Depth, int Toggle_State)
    {
        // Right Edge X
        ts.Check_Same_Right_Loop(X);

        // Off
        if(Toggle_State == 0)
        {
            Sets(ref mag.tile.tiles[X, Y ,Depth].interacts, false);
            // Off clears the interacts in both columns.
            Sets(ref mag.tile.tiles[ts.temp.loop.x_Right._1, Y ,Depth].interacts, false);
        }
        // On
        else if(Toggle_State == 1)
        {
            // Conveyor
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.right]);
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.a]);
            // On sets right and a in both columns, so both halves carry the same flags.
            True(ref mag.tile.tiles[ts.temp.loop.x_Right._1, Y, Depth].interacts[_Tile.interact.conveyor.right]);
            True(ref mag.tile.tiles[ts.temp.loop.x_Right._1, Y, Depth].interacts[_Tile.interact.conveyor.a]);
        }
        // Reverse
        else if(Toggle_State == 2)
        {
            // Conveyor
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.left]);
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.a]);
            // Reverse sets left and a in both columns. A state other than 0, 1 or 2 changes no
            // flag.
            True(ref mag.tile.tiles[ts.temp.loop.x_Right._1, Y, Depth].interacts[_Tile.interact.conveyor.left]);
            True(ref mag.tile.tiles[ts.temp.loop.x_Right._1, Y, Depth].interacts[_Tile.interact.conveyor.a]);
        }
    }
}
