/*
 * Routes a touch that has just begun on a GameObject to the handler that owns that object, picking
 * the handler by the current game state. Term__Input first splits on whether the main state is a
 * gameplay state or a gameplay menu state. It then splits on the exact sub-state and compares the
 * hit object with that screen's buttons in a fixed order. It returns true as soon as one handler
 * has run, and false when nothing matched. Direction, corner, action and jump buttons are not
 * acted on here: Input__Control and Input__Control__Corner only write flags and touch ids on the
 * shared Input__Manager for other code to read.
 */
using UnityEngine;
using System.Linq;

/// <summary>
/// Keeps no state of its own beyond the two references below. Every result goes into a subsystem
/// reached through mag, or into fields of input.
/// </summary>
public class Input__Began__Gameplay : MyBehaviour
{
    /// <summary>
    /// Root of the scene's subsystems: every state test and handler call goes through it. If it is
    /// unassigned, the first member access in Term__Input throws before any branch can run.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Shared input manager. Its Term__Inputs and Term__Input__Page tests pick buttons out of
    /// arrays, and its key values, touch id slots and is_Input and is_Buy_Item flags are written by
    /// this class.
    /// </summary>
    public Input__Manager input;

    /// <summary>
    /// Hit_Object is the object under the touch, and Touch_Id indexes input._touch.ui to get that
    /// touch's position. Is_Effect is the caller's flag: some branches pass it to False, and the
    /// instrument handlers receive it by ref so they can change it. A branch whose guard refuses
    /// does not return, so the search goes on and can end at false.
    /// </summary>
    public bool Term__Input( GameObject Hit_Object, int Touch_Id, ref bool Is_Effect )
    {
        // Gameplay states are tried before the gameplay menu states. When neither family holds,
        // control goes straight to the final return false.
        if ( mag.main.Term__State__Gameplay() )
        {
//Input State


        if ( mag.main.Term__State( _State.gameplay.active ) )
        {
//Common UI


            if ( Hit_Object == mag.ui.gameplay.button_Backward_Root )
            {
                // Backward and Forward step through mag.tile.record. They are the first objects
                // compared in the active state, so they are matched before any button tested later
                // in the chain.
                mag.tile.record.Backward();
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.button_Forward_Root )
            {
                // Same shape as Backward: one call on the record and an immediate true.
                mag.tile.record.Forward();
                return true;
            }
//병경되는 UI


            else if ( Hit_Object == mag.ui.gameplay.button_Chat_Obj )
            {
                // Chat starts only from the active gameplay state; none of the other state
                // branches lists a chat button.
                mag.multi.chat._Start();
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.button_Voice_Root )
            {
                // The general voice button goes to mag.ui.voice. The table games further down use
                // their own third__Button__Voice__Root, which calls table_Game.voice instead.
                mag.ui.voice.Input_Began();
                return true;                
            }
            else if ( Hit_Object == mag.ui.gameplay.storage.button_Root )
            {
                // The storage root button and the buttons inside storage are compared as separate
                // objects. The toggle mode root from storage also appears in the toggle state
                // branch, where it closes the mode instead of opening it.
                mag.ui.gameplay.storage._Switch();
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.storage.button_Toggle_Obj )
            {
                // Toggle and _Switch are different calls on the same storage object, each reached
                // from its own button.
                mag.ui.gameplay.storage.Toggle();
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.storage.button_Hide_Obj )
            {
                // The storage hide button and button_Hide in the second chain both call Hide with
                // _State.gameplay.hide and false, so either one gives the same result.
                mag.ui.gameplay.Hide( _State.gameplay.hide, false );
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.storage.button_Weather_Obj )
            {
                // Weather, period, background and camera all open the same window, each with its
                // own _states value. While that window is active, its choice buttons are handled
                // in the window block further down.
                mag.ui.gameplay.window.Input( mag.ui.gameplay.window._states.weather );
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.storage.button_Period_Obj )
            {
                // Period view of the same window; only the _states value differs.
                mag.ui.gameplay.window.Input( mag.ui.gameplay.window._states.period );
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.storage.button_Background_Obj )
            {
                // Background view of the same window.
                mag.ui.gameplay.window.Input( mag.ui.gameplay.window._states.background );
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.storage.button_Toggle_Mode_Root )
            {
                // Opens toggle mode. Closing it is handled in the toggle state branch by the same
                // root button.
                mag.ui.gameplay.toggle_Mode.Open();
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.storage.button_Edit_Mode_Obj )
            {
                // Starts tile editing. The buttons used while editing are matched in the tile_Edit
                // state branch, not here. The zoom edit button in the second chain calls the same
                // method.
                mag.ui.gameplay.tile_Edit._Start();
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.storage.button_Camera_Obj )
            {
                // Camera view of the shared window; its toggle and choice buttons are matched in
                // the window block.
                mag.ui.gameplay.window.Input( mag.ui.gameplay.window._states.camera );
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.storage.button_Playback_Obj )
            {
                // Starts playback. Once playback is running, its skip, hide and photo buttons are
                // matched in the playback state branch.
                mag.ui.gameplay.playback._Start();
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.storage.button_Video_Record_Obj )
            {
                // Video recording is started through storage rather than through the photo object.
                mag.ui.gameplay.storage.Video_Record();
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.storage.button_Take_Photo_Obj )
            {
                // Taking a photo is paired with passing the caller's Is_Effect to False before
                // returning. The same pair appears for button_Take_Photo in the second chain and
                // in the playback state, so a change to one should keep the others in step.
                mag.ui.gameplay.photo.Take_Photo();
                False( ref Is_Effect );
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.button_Zoom_Root )
            {
                // Zoom input goes to the camera subsystem, not to the UI.
                mag.camera.Zoom__Input();
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.free_Candy.button_Obj )
            {
                // Starts the free candy confirmation. Its answers are matched in the
                // free_Candys_Confirm state branch.
                mag.ui.gameplay.free_Candy.Input_Confirm();
                return true;
            }

            else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.button_Left_Objs ) )
            {
                // Each direction matches any object in its array through Term__Inputs.
                // Input__Control then raises that key's start and keep flags and stores Touch_Id
                // in the key's own slot of input.touch_Ids.
                Input__Control( ref input._left, ref input.touch_Ids.left, Touch_Id );
                return true;
            }
            else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.button_Right_Objs ) )
            {
                // Right uses the same pattern, with its own key and touch id slot.
                Input__Control( ref input._right, ref input.touch_Ids.right, Touch_Id );
                return true;
            }
            else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.button_Up_Objs ) )
            {
                // Up uses the same pattern, with its own key and touch id slot.
                Input__Control( ref input._up, ref input.touch_Ids.up, Touch_Id );
                return true;
            }
            else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.button_Down_Objs ) )
            {
                // Down uses the same pattern, with its own key and touch id slot.
                Input__Control( ref input._down, ref input.touch_Ids.down, Touch_Id );
                return true;
            }
//Corner up


            else if ( Hit_Object == mag.ui.gameplay.button_Up_Left_Obj )
            {
                // A corner button presses two keys at once but keeps a single touch id slot.
                // Example: a touch with id 1 on the up-left button leaves _up and _left with start
                // and keep set and touch_Ids.up_Left equal to 1, while touch_Ids.up and
                // touch_Ids.left keep their old values.
                Input__Control__Corner( ref input._up, ref input._left, ref input.touch_Ids.up_Left, Touch_Id );
                return true;
            }
//Corner up


            else if ( Hit_Object == mag.ui.gameplay.button_Up_Right_Obj )
            {
                // Up-right presses _up and _right and records the touch in up_Right.
                Input__Control__Corner( ref input._up, ref input._right, ref input.touch_Ids.up_Right, Touch_Id );
                return true;
            }
//Corner down


            else if ( Hit_Object == mag.ui.gameplay.button_Down_Left_Obj )
            {
                // Down-left presses _down and _left and records the touch in down_Left.
                Input__Control__Corner( ref input._down, ref input._left, ref input.touch_Ids.down_Left, Touch_Id );
                return true;
            }
//Corner down


            else if ( Hit_Object == mag.ui.gameplay.button_Down_Right_Obj )
            {
                // Down-right presses _down and _right and records the touch in down_Right.
                Input__Control__Corner( ref input._down, ref input._right, ref input.touch_Ids.down_Right, Touch_Id );
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.button_Action )
            {
                // Action and jump are single objects compared directly, not arrays, but they set
                // their keys through the same Input__Control as the directions.
                Input__Control( ref input.action, ref input.touch_Ids.action, Touch_Id );
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.button_Jump )
            {
                // Jump keeps its own touch id slot, separate from action.
                Input__Control( ref input.jump, ref input.touch_Ids.jump, Touch_Id );
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.button_Menu_Obj )
            {
            // The menu button opens the main menu only when the tutorial check passes. When it
            // fails, nothing returns here, so the touch goes on to the second chain and the panel
            // blocks below.
            if ( mag.tutorial.Term_Lock_Input_Button_Menu() )
            {
                mag.ui.menu.main.Main_( true );
                return true;
            }
            }
            else if ( Hit_Object == mag.ui.gameplay.button_Shovel_Root )
            {
                // The shovel button calls straight into the gameplay UI with no tutorial or mode
                // check.
                mag.ui.gameplay.Shovel();
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.button_Network_Obj )
            {
            // The network button opens the menu of whichever mode mag.multi reports, tested in the
            // order single, server, client. If none of the three holds, nothing returns and the
            // search carries on below.
            if ( mag.multi.Term_Single_Mode() )
            {
                mag.network.single.Menu();
                return true;
            }
            else if ( mag.multi.Term_Server_Mode() )
            {
                mag.multi.server.Menu(1);
                return true;
            }
            else if ( mag.multi.Term_Client_Mode() )
            {
                // The client menu takes no argument, unlike the server call above.
                mag.multi.client.Menu();
                return true;
            }
            }
            else if ( Hit_Object == mag.ui.gameplay.toolbar.button_Dressing_Obj )
            {
            // Dressing has its own tutorial check, separate from the general Term_Lock used for
            // the dropper.
            if ( mag.tutorial.Term_Lock_Input_Toolbar_Dressing() )
            {
                mag.ui.menu.dressing._Start();
                return true;
            }
            }
            else if ( Hit_Object == mag.ui.gameplay.toolbar.button_Dropper_Obj )
            {
            // The dropper is gated by the general Term_Lock.
            if ( mag.tutorial.Term_Lock() )
            {
                mag.ui.gameplay.toolbar.Dropper();
                return true;
            }
            }
            else if ( Hit_Object == mag.ui.gameplay.toolbar.button_Eraser_Obj )
            {
            // The eraser is gated by its own tutorial check.
            if ( mag.tutorial.Term_Lock_Input_Toolbar_Eraser() )
            {
                mag.ui.gameplay.toolbar.Eraser();
                return true;
            }
            }
//툴바 버튼


            else if ( mag.tutorial.Term_Lock_Input_Toolbar_Slot( Hit_Object ) && input.Term__Inputs( Hit_Object, mag.ui.gameplay.toolbar.slot_Objs ) )
            {
//빈 슬롯을 누르면 메뉴 오픈


                if ( mag.ui.gameplay.toolbar.slots[input.object_Id].tile_id == _Tile.id.empty )
                {
                    // input.object_Id is read only after Term__Inputs has matched in the condition
                    // above. The tutorial slot check runs first, and && skips Term__Inputs when
                    // that check refuses. An empty slot opens the tile menu for its index: slot 3
                    // holding _Tile.id.empty opens the menu with 3.
                    mag.ui.menu.tile.Open( input.object_Id );
                    return true;
                }
//튜토리얼 잠금


                else if ( mag.tutorial.Term_Lock() )
                {
                    // When Term_Lock holds, the slot only starts its input.
                    mag.ui.gameplay.toolbar.Input_Start( input.object_Id, Touch_Id );
                    return true;
                }
//작동


                else
                {
                    // When Term_Lock does not hold, Input_End_Guide is called right after
                    // Input_Start, in that order, with the same slot index and touch id.
                    mag.ui.gameplay.toolbar.Input_Start( input.object_Id, Touch_Id );
                    mag.ui.gameplay.toolbar.Input_End_Guide();
                    return true;
                }
            }

            // This second, separate chain runs only when the first chain returned nothing. That
            // includes the guarded buttons above whose tutorial or mode check failed.
            if ( Hit_Object == mag.ui.gameplay.button_Hide )
            {
                mag.ui.gameplay.Hide( _State.gameplay.hide, false );
                // Same call as the storage hide button.
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.button_Take_Photo )
            {
                // Same pair as the storage photo button: capture, then Is_Effect passed to False.
                mag.ui.gameplay.photo.Take_Photo();
                False( ref Is_Effect );
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.button_Zoom_Playback_Obj )
            {
                // The zoom playback button reuses playback._Start.
                mag.ui.gameplay.playback._Start();
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.button_Zoom_Edit_Mode_Obj )
            {
                // The zoom edit button reuses tile_Edit._Start.
                mag.ui.gameplay.tile_Edit._Start();
                return true;
            }
//Piano


            else if ( mag.ui.gameplay.piano.active )
            {
            // The piano block hangs off the second chain as an else if. It is reached only when
            // none of the four buttons above matched, since each of those returns. Inside, the
            // first three tests are plain ifs, but each returns, so together they act as one
            // chain.
            if ( Hit_Object == mag.ui.gameplay.piano.cls.button_UI_Obj )
            {
                mag.ui.gameplay.piano.Input_UI();
                return true;
            }
            if ( Hit_Object == mag.ui.gameplay.piano.cls.button_Music_Obj )
            {
                // Music and sound are separate toggles on the piano, each with its own button.
                mag.ui.gameplay.piano.Input_Music();
                return true;
            }
            if ( Hit_Object == mag.ui.gameplay.piano.cls.button_Sound_Obj )
            {
                mag.ui.gameplay.piano.Input_Sound();
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.piano.cls.button_Upper_Obj )
            {
                // The upper and lower buttons call the Began forms. Releasing them is not handled
                // in this class.
                mag.ui.gameplay.piano.Input_Upper_Began();
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.piano.cls.button_Lower_Obj )
            {
                mag.ui.gameplay.piano.Input_Lower_Began();
                return true;
            }
            }
//Vibraphone


            if ( mag.ui.gameplay.vibraphone.active )
            {
            // From here on each instrument block is a plain if guarded by its own active flag.
            // Several may be active at once, and the first block whose button matches takes the
            // touch.
            if ( Hit_Object == mag.ui.gameplay.vibraphone.cls.button_UI_Obj )
            {
                // UI, music and sound buttons follow the same pattern as the piano.
                mag.ui.gameplay.vibraphone.Input_UI();
                return true;
            }
            if ( Hit_Object == mag.ui.gameplay.vibraphone.cls.button_Music_Obj )
            {
                mag.ui.gameplay.vibraphone.Input_Music();
                return true;
            }
            if ( Hit_Object == mag.ui.gameplay.vibraphone.cls.button_Sound_Obj )
            {
                mag.ui.gameplay.vibraphone.Input_Sound();
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.vibraphone.cls.button_Upper_Obj )
            {
                // The vibraphone uses the same Began forms for upper and lower as the piano.
                mag.ui.gameplay.vibraphone.Input_Upper_Began();
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.vibraphone.cls.button_Lower_Obj )
            {
                mag.ui.gameplay.vibraphone.Input_Lower_Began();
                return true;
            }
            }
//Drum_Kit


            if ( mag.ui.gameplay.drum_Kit.active )
            {
            if ( Hit_Object == mag.ui.gameplay.drum_Kit.cls.button_UI_Obj )
            {
                // The drum kit starts with the same three buttons as the other instruments.
                mag.ui.gameplay.drum_Kit.Input_UI();
                return true;
            }
            if ( Hit_Object == mag.ui.gameplay.drum_Kit.cls.button_Music_Obj )
            {
                mag.ui.gameplay.drum_Kit.Input_Music();
                return true;
            }
            if ( Hit_Object == mag.ui.gameplay.drum_Kit.cls.button_Sound_Obj )
            {
                mag.ui.gameplay.drum_Kit.Input_Sound();
                return true;
            }

            else if ( Hit_Object == mag.ui.gameplay.drum_Kit.cls.hi_Hats_Collider_Obj )
            {
                // Each drum collider handler receives this touch's screen position,
                // input._touch.ui[Touch_Id].position, and the caller's Is_Effect by ref. Touch_Id
                // must therefore be a valid index into that array, or the read throws before the
                // handler runs.
                mag.ui.gameplay.drum_Kit.Input_Hi_Hats( input._touch.ui[Touch_Id].position, ref Is_Effect );
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.drum_Kit.cls.cymbal_Crash_Collider_Obj )
            {
                // The crash cymbal follows the same pattern as the hi-hats.
                mag.ui.gameplay.drum_Kit.Input_Cymbal_Crash( input._touch.ui[Touch_Id].position, ref Is_Effect );
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.drum_Kit.cls.tom_Snare_Collider_Obj )
            {
                mag.ui.gameplay.drum_Kit.Input_Tom_Snare( input._touch.ui[Touch_Id].position, ref Is_Effect );
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.drum_Kit.cls.bass_Collider_Obj )
            {
                mag.ui.gameplay.drum_Kit.Input_Bass( input._touch.ui[Touch_Id].position, ref Is_Effect );
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.drum_Kit.cls.tom_Small_Collider_Obj )
            {
                mag.ui.gameplay.drum_Kit.Input_Tom_Small( input._touch.ui[Touch_Id].position, ref Is_Effect );
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.drum_Kit.cls.tom_Medium_Collider_Obj )
            {
                mag.ui.gameplay.drum_Kit.Input_Tom_Medium( input._touch.ui[Touch_Id].position, ref Is_Effect );
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.drum_Kit.cls.tom_Floor_Collider_Obj )
            {
                // The floor tom and ride cymbal follow the same pattern, each with its own
                // collider object.
                mag.ui.gameplay.drum_Kit.Input_Tom_Floor( input._touch.ui[Touch_Id].position, ref Is_Effect );
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.drum_Kit.cls.cymbal_Ride_Collider_Obj )
            {
                mag.ui.gameplay.drum_Kit.Input_Cymbal_Ride( input._touch.ui[Touch_Id].position, ref Is_Effect );
                return true;
            }
            }
//Trumpet


            if ( mag.ui.gameplay.trumpet.active )
            {
            if ( Hit_Object == mag.ui.gameplay.trumpet.cls.button_UI_Obj )
            {
                // The trumpet begins with the shared UI, music and sound buttons.
                mag.ui.gameplay.trumpet.Input_UI();
                return true;
            }
            if ( Hit_Object == mag.ui.gameplay.trumpet.cls.button_Music_Obj )
            {
                mag.ui.gameplay.trumpet.Input_Music();
                return true;
            }
            if ( Hit_Object == mag.ui.gameplay.trumpet.cls.button_Sound_Obj )
            {
                mag.ui.gameplay.trumpet.Input_Sound();
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.trumpet.cls.button_Upper_Obj )
            {
                // The trumpet's upper and lower buttons call Tone methods rather than the Began
                // forms used by the piano and vibraphone.
                mag.ui.gameplay.trumpet.Input_Tone_Upper();
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.trumpet.cls.button_Lower_Obj )
            {
                mag.ui.gameplay.trumpet.Input_Tone_Lower();
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.trumpet.cls.trumpet_Mouthpiece_Obj )
            {
                // The mouthpiece is a single object, while the valves below form an array.
                mag.ui.gameplay.trumpet.Input_Mouthpiece();
                return true;
            }
            else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.trumpet.cls.trumpet_Valve_Objs ) )
            {
                // The valve index comes from input.object_Id, which is read only after
                // Term__Inputs has matched a valve.
                mag.ui.gameplay.trumpet.Input_Valve( input.object_Id );
                return true;                    
            }
            }
//Temple_Block


            if ( mag.ui.gameplay.temple_Block.active )
            {
            if ( Hit_Object == mag.ui.gameplay.temple_Block.cls.button_UI_Obj )
            {
                // The temple block begins with the same three buttons.
                mag.ui.gameplay.temple_Block.Input_UI();
                return true;
            }
            if ( Hit_Object == mag.ui.gameplay.temple_Block.cls.button_Music_Obj )
            {
                mag.ui.gameplay.temple_Block.Input_Music();
                return true;
            }
            if ( Hit_Object == mag.ui.gameplay.temple_Block.cls.button_Sound_Obj )
            {
                mag.ui.gameplay.temple_Block.Input_Sound();
                return true;
            }

            else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.temple_Block.cls.bell_Collider_Objs ) )
            {
                // Bells and blocks are matched through arrays, but their handlers receive only the
                // touch position and Is_Effect, not input.object_Id.
                mag.ui.gameplay.temple_Block.Input_Bell( input._touch.ui[Touch_Id].position, ref Is_Effect );
                return true;
            }
            else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.temple_Block.cls.block_Collider_Objs ) )
            {
                mag.ui.gameplay.temple_Block.Input_Block( input._touch.ui[Touch_Id].position, ref Is_Effect );
                return true;
            }
            }
//Taiko


            if ( mag.ui.gameplay.taiko.active )
            {
            if ( Hit_Object == mag.ui.gameplay.taiko.cls.button_UI_Obj )
            {
                // The taiko begins with the same three buttons.
                mag.ui.gameplay.taiko.Input_UI();
                return true;
            }
            if ( Hit_Object == mag.ui.gameplay.taiko.cls.button_Music_Obj )
            {
                mag.ui.gameplay.taiko.Input_Music();
                return true;
            }
            if ( Hit_Object == mag.ui.gameplay.taiko.cls.button_Sound_Obj )
            {
                mag.ui.gameplay.taiko.Input_Sound();
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.taiko.cls.Collider_Obj )
            {
                // The taiko has one collider for every hit. The handler works from the touch
                // position and Is_Effect.
                mag.ui.gameplay.taiko.Input_Hit( input._touch.ui[Touch_Id].position, ref Is_Effect );
                return true;
            }
            }
//window


            if ( mag.ui.gameplay.window.active )
            {
            // While the window is active, background, period and weather choices go straight to
            // mag.bg with the index Term__Inputs matched. This happens whichever view opened the
            // window.
            if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.window.button_Background_Objs ) )
            {
                mag.bg.background.Change( input.object_Id );
                return true;
            }
            else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.window.button_Period_Objs ) )
            {
                // The period choice follows the same index pattern as the background choice.
                mag.bg.period.Change( input.object_Id );
                return true;
            }
            else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.window.button_Weather_Objs ) )
            {
                // The weather choice follows the same index pattern as the background choice.
                mag.bg.weather.Change( input.object_Id );
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.window.button_Camera_Toggle_Obj )
            {
                // The camera toggle is a single button; the camera choices below are indexed like
                // the other choices.
                mag.bg.camera.Input__Toggle();
                return true;
            }
            else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.window.button_Camera_Choice_Objs ) )
            {
                mag.bg.camera.Input__Choice( input.object_Id );
                return true;
            }
            }
//Tutorial


            if ( mag.tutorial.active )
            {   
                // The skip button only starts the confirmation. Yes and No are answered in the
                // tutorial_Skip_Confirm state branch.
                if ( Hit_Object == mag.tutorial.cls.skip_Button_Obj )
                {
                    mag.tutorial.Input_Skip_Confirm();
                    return true;
                }
            }
        }
        else if ( mag.main.Term__State( _State.gameplay.tile_Edit ) )
        {
//Tile Edit

            if ( Hit_Object == mag.ui.gameplay.tile_Edit.cls.button_Quit_Root )
            {
                // Quit and Return are separate exits from tile editing, each with its own root
                // object.
                mag.ui.gameplay.tile_Edit.Input_Quit();
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.tile_Edit.cls.button_Return_Root )
            {
                mag.ui.gameplay.tile_Edit.Input_Return();
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.tile_Edit.cls.button_Objs[mag.ui.gameplay.tile_Edit._button.id.select] ) 
            {
                // The tool buttons sit in one array and are picked by the index fields of
                // _button.id. Those ids must lie within cls.button_Objs, or the comparison throws
                // before any handler runs.
                mag.ui.gameplay.tile_Edit.Input_Select_Button();
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.tile_Edit.cls.button_Objs[mag.ui.gameplay.tile_Edit._button.id.move] )
            {
                mag.ui.gameplay.tile_Edit.Input_Move_Button();
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.tile_Edit.cls.button_Objs[mag.ui.gameplay.tile_Edit._button.id.copy] )
            {
                mag.ui.gameplay.tile_Edit.Input_Copy_Button();
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.tile_Edit.cls.button_Objs[mag.ui.gameplay.tile_Edit._button.id.cut] )
            {
                mag.ui.gameplay.tile_Edit.Input_Cut_Button();
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.tile_Edit.cls.button_Ok_Obj )
            {
                // Ok is a separate object, not part of the tool button array.
                mag.ui.gameplay.tile_Edit.Input_Ok();
                return true;
            }
        }
        else if ( mag.main.Term__State( _State.gameplay.toggle ) )
        {
//Toggle Mode

            if ( Hit_Object == mag.ui.gameplay.storage.button_Toggle_Mode_Root )
            {
                // In toggle state, the button that opened the mode is the only one that answers,
                // and it closes the mode.
                mag.ui.gameplay.toggle_Mode.Close();
                return true;
            }
        }
        else if ( mag.main.Term__State( _State.gameplay.playback ) )
        {
//Playback


            if ( Hit_Object == mag.ui.gameplay.second_Button_Skip_Root )
            {
                // The skip button acts by playback phase: in build it skips, and in stay it ends
                // playback. In any other phase nothing returns, and the method ends with false.
                if ( mag.ui.gameplay.playback.state == mag.ui.gameplay.playback.__state.build )
                {
                    mag.ui.gameplay.playback.Skip();
                    return true;
                }
                else if ( mag.ui.gameplay.playback.state == mag.ui.gameplay.playback.__state.stay )
                {
                    mag.ui.gameplay.playback.End();
                    return true;
                }
            }
            else if ( Hit_Object == mag.ui.gameplay.button_Hide )
            {
                // Hide and photo are both ignored while playback is in its fade phase.
                if ( mag.ui.gameplay.playback.state != mag.ui.gameplay.playback.__state.fade )
                {
                    mag.ui.gameplay.playback.Hide( false );
                    return true;
                }
            }
            else if ( Hit_Object == mag.ui.gameplay.button_Take_Photo )
            {
                if ( mag.ui.gameplay.playback.state != mag.ui.gameplay.playback.__state.fade )
                {
                    // Same capture pair as in the active state, but only when playback is not
                    // fading.
                    mag.ui.gameplay.photo.Take_Photo();
                    False( ref Is_Effect );
                    return true;
                }
            }
        }
        else if ( mag.main.Term__State( _State.gameplay.free_Candys_Confirm ) )
        {
//Free_Candys_Confirm

            if ( Hit_Object == mag.ui.currency.button_Obj )
            {
                // The currency button opens get_Candy with the gameplay state value. Close and Ok
                // answer the free candy confirmation.
                mag.ui.menu.get_Candy.Activate( mag.ui.menu.get_Candy.states.gameplay );
                return true;
            }
            else if ( Hit_Object == mag.ui.message.button_Close_Root )
            {
                mag.ui.gameplay.free_Candy.Input_Confirm_Close();
                return true;
            }
            else if ( Hit_Object == mag.ui.message.button_Ok )
            {
                // Ok and Close go to different confirm handlers on free_Candy.
                mag.ui.gameplay.free_Candy.Input_Confirm_OK();
                return true;
            }
        }
        else if ( mag.main.Term__State( _State.gameplay.tutorial_Skip_Confirm ) )
        {
//Tutorial_Skip_Confirm

            if ( input.began.Term__UI_Message__Button_No( input.hit_Obj ) )
            {
                // No is tested with input.began.Term__UI_Message__Button_No on input.hit_Obj, the
                // manager's stored object, not on the Hit_Object parameter. Yes compares
                // Hit_Object directly.
                mag.tutorial.Input_Skip_Confirm_No();
                return true;
            }
            else if ( Hit_Object == mag.ui.message.button_Yes )
            {
                // Yes confirms the skip that the tutorial skip button started.
                mag.tutorial.Input_Skip_Confirm_Yes();
                return true;
            }
        }
        else if ( mag.main.Term__State( _State.gameplay.clock ) )
        {
//Clock

            if ( mag.ui.gameplay.clock.cls != null )
            {
                // Every panel state from here on checks cls for null first. A touch that arrives
                // while the panel object is missing is ignored, and the method returns false.
                if ( Hit_Object == mag.ui.gameplay.clock.cls.button_Close_Obj )
                {
                    mag.ui.gameplay.clock.Close();
                    return true;
                }

//번호 버튼
                else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.clock.cls.button_O_Clock_One_Objs ) )
                {
                    // Each hour has its own array of objects. Any object in an hour's array calls
                    // that hour's method, with no index passed.
                    mag.ui.gameplay.clock.Input_Button_One();
                    return true;
                }
                else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.clock.cls.button_O_Clock_Two_Objs ) )
                {
                    mag.ui.gameplay.clock.Input_Button_Two();
                    return true;
                }
                else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.clock.cls.button_O_Clock_Three_Objs ) )
                {
                    mag.ui.gameplay.clock.Input_Button_Three();
                    return true;
                }
                else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.clock.cls.button_O_Clock_Four_Objs ) )
                {
                    mag.ui.gameplay.clock.Input_Button_Four();
                    return true;
                }
                else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.clock.cls.button_O_Clock_Five_Objs ) )
                {
                    mag.ui.gameplay.clock.Input_Button_Five();
                    return true;
                }
                else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.clock.cls.button_O_Clock_Six_Objs ) )
                {
                    mag.ui.gameplay.clock.Input_Button_Six();
                    return true;
                }
                else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.clock.cls.button_O_Clock_Seven_Objs ) )
                {
                    mag.ui.gameplay.clock.Input_Button_Seven();
                    return true;
                }
                else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.clock.cls.button_O_Clock_Eight_Objs ) )
                {
                    mag.ui.gameplay.clock.Input_Button_Eight();
                    return true;
                }
                else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.clock.cls.button_O_Clock_Nine_Objs ) )
                {
                    mag.ui.gameplay.clock.Input_Button_Nine();
                    return true;
                }
                else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.clock.cls.button_O_Clock_Ten_Objs ) )
                {
                    mag.ui.gameplay.clock.Input_Button_Ten();
                    return true;
                }
                else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.clock.cls.button_O_Clock_Eleven_Objs ) )
                {
                    mag.ui.gameplay.clock.Input_Button_Eleven();
                    return true;
                }
                else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.clock.cls.button_O_Clock_Twelve_Objs ) )
                {
                    mag.ui.gameplay.clock.Input_Button_Twelve();
                    // Twelve is the last of the twelve hour arrays, each tested in turn. A hit on
                    // none of them ends with false.
                    return true;
                }
            }
        }
        else if ( mag.main.Term__State( _State.gameplay.calendar ) )
        {
//Calendar

            if ( mag.ui.gameplay.calendar.cls != null )
            {
                if ( Hit_Object == mag.ui.gameplay.calendar.cls.button_Close_Obj )
                {
                    // Close is tested before paging, so the close object wins if it also sits in a
                    // page array.
                    mag.ui.gameplay.calendar.Close();
                    return true;
                }
                else if ( input.Term__Input__Page( Hit_Object, mag.ui.gameplay.calendar.cls.button__Page__Roots ) )
                {
                    // page_Direction is read only after Term__Input__Page has matched one of the
                    // page roots.
                    mag.ui.gameplay.calendar.Input_Page( input.page_Direction );
                    return true;
                }
                else if ( Hit_Object == mag.ui.gameplay.calendar.cls.month_Number_Obj )
                {
                    // The month number and the month text are two objects with the same action.
                    mag.ui.gameplay.calendar.Input_Month();
                    return true;
                }
                else if ( Hit_Object == mag.ui.gameplay.calendar.cls.month_Text_Obj )
                {
                    mag.ui.gameplay.calendar.Input_Month();
                    return true;
                }
                else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.calendar.cls.head_Objs ) )
                {
                    // Head and day cells pass the index Term__Inputs matched in their own arrays.
                    mag.ui.gameplay.calendar.Input_Head( input.object_Id );
                    return true;
                }
                else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.calendar.cls.day_Objs ) )
                {
                    mag.ui.gameplay.calendar.Input_Day( input.object_Id );
                    return true;
                }
            }
        }
        else if ( mag.main.Term__State( _State.gameplay.compass ) )
        {
//Compass

            if ( mag.ui.gameplay.compass.cls != null )
            {
                if ( Hit_Object == mag.ui.gameplay.compass.cls.button_Close_Obj )
                {
                    // The compass has a close button and an array of direction buttons.
                    mag.ui.gameplay.compass.Close();
                    return true;
                }
                else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.compass.cls.button_Direction_Objs ) )
                {
                    // The direction index is passed to the compass's sound handler.
                    mag.ui.gameplay.compass.Input__Sound__Direction( input.object_Id );
                    return true;
                }
            }
        }
        else if ( mag.main.Term__State( _State.gameplay.calculator ) )
        {
//Calculator

            if ( mag.ui.gameplay.calculator.cls != null )
            {
                if ( Hit_Object == mag.ui.gameplay.calculator.cls.button_Close_Obj )
                {
                    // The calculator has a close button and an array of keys.
                    mag.ui.gameplay.calculator.Close();
                    return true;
                }
                else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.calculator.cls.key_Objs ) )
                {
                    // The key index from Term__Inputs goes straight to Input_Key.
                    mag.ui.gameplay.calculator.Input_Key( input.object_Id );
                    return true;
                }
            }
        }
        else if ( mag.main.Term__State( _State.gameplay.eye_Test_Paper ) )
        {
//Eye_Test_Paper

            if ( mag.ui.gameplay.eye_Test_Paper.cls != null )
            {
                if ( Hit_Object == mag.ui.gameplay.eye_Test_Paper.cls.button_Close_Obj )
                {
                    // The eye test paper answers only its close button.
                    mag.ui.gameplay.eye_Test_Paper.Close();
                    return true;
                }
            }
        }
        else if ( mag.main.Term__State( _State.gameplay.crocodile_Dentist ) )
        {
//Crocodile_Dentist

            if ( mag.ui.gameplay.crocodile_Dentist.cls != null )
            {
                if ( Hit_Object == mag.ui.gameplay.third__Button__Voice__Root )
                {
                    // All three table games share third__Button__Voice__Root, which goes to
                    // table_Game.voice. It is tested before each game's own buttons.
                    mag.ui.gameplay.table_Game.voice.Input__Began();
                    return true;
                }
                else if ( Hit_Object == mag.ui.gameplay.crocodile_Dentist.cls.button__Close__Root )
                {
                    mag.ui.gameplay.crocodile_Dentist.Close();
                    return true;
                }

                else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.crocodile_Dentist.cls.crocodile__Tooth__Roots ) )
                {
                    // A tooth tap passes its index in crocodile__Tooth__Roots. The crocodile root
                    // is tested only after the teeth.
                    mag.ui.gameplay.crocodile_Dentist.Input__Tooth( input.object_Id );
                    return true;
                }
                else if ( Hit_Object == mag.ui.gameplay.crocodile_Dentist.cls.crocodile__Root )
                {
                    mag.ui.gameplay.crocodile_Dentist.Input__Crocodile();
                    return true;
                }
            }
        }
        else if ( mag.main.Term__State( _State.gameplay.penguin_Trap ) )
        {
//Penguin_Trap

            if ( mag.ui.gameplay.penguin_Trap.cls != null )
            {
                if ( Hit_Object == mag.ui.gameplay.third__Button__Voice__Root )
                {
                    mag.ui.gameplay.table_Game.voice.Input__Began();
                    return true;
                }
                else if ( Hit_Object == mag.ui.gameplay.penguin_Trap.cls.button__Close__Root )
                {
                    mag.ui.gameplay.penguin_Trap.Close();
                    return true;
                }
                else if ( Hit_Object == mag.ui.gameplay.penguin_Trap.cls.button__Reset__Root )
                {
                    // Reset and wheel are single objects; ice cubes are matched in the loop below.
                    mag.ui.gameplay.penguin_Trap.Input__Button_Reset();
                    return true;
                }
                else if ( Hit_Object == mag.ui.gameplay.penguin_Trap.cls.wheel__Root )
                {
                    mag.ui.gameplay.penguin_Trap.Input__Wheel();
                    return true;
                }
                else for ( int i = 0; i < mag.ui.gameplay.penguin_Trap.cls.ice_Cubes.Length; i++ )
                {
                    // The else for walks the ice cubes in index order and tests each cube's
                    // colliders array. The first cube that owns Hit_Object is passed as i: with
                    // cubes 0 to 4 and a hit on a collider of cube 2, Input__Ice_Cube__Began(2)
                    // runs. An empty ice_Cubes array skips the loop, and the method ends with
                    // false.
                    if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.penguin_Trap.cls.ice_Cubes[i].colliders ) )
                    {
                        mag.ui.gameplay.penguin_Trap.Input__Ice_Cube__Began( i );
                        return true;
                    }
                }
            }
        }
        else if ( mag.main.Term__State( _State.gameplay.connect_Four ) )
        {
//Connect_Four

            if ( mag.ui.gameplay.connect_Four.cls != null )
            {
                if ( Hit_Object == mag.ui.gameplay.third__Button__Voice__Root )
                {
                    mag.ui.gameplay.table_Game.voice.Input__Began();
                    return true;
                }
                else if ( Hit_Object == mag.ui.gameplay.connect_Four.cls.button__Close__Root )
                {
                    // Close and reset are single objects, tested before the pieces.
                    mag.ui.gameplay.connect_Four.Close();
                    return true;
                }
                else if ( Hit_Object == mag.ui.gameplay.connect_Four.cls.button__Reset__Root )
                {
                    mag.ui.gameplay.connect_Four.Input__Button_Reset();
                    return true;
                }
                else if ( Touch_Id == 0 && input.Term__Inputs( Hit_Object, mag.ui.gameplay.connect_Four.cls.pieces__Roots ) )
                {
                    // Pieces answer only to the touch with index 0, so a second finger on a piece
                    // ends with false. The handler gets the matched piece index and that touch's
                    // position.
                    mag.ui.gameplay.connect_Four.Input__Pieces( input.object_Id, input._touch.ui[Touch_Id].position );
                    return true;
                }
            }
        }
        }
        else if ( mag.main.Term__State__Menu__Gameplay() )
        {
//Input State


        if ( mag.main.Term__State( _State.menu.tile ) )
        {
//Item Menu


            if ( !input.is_Buy_Item )
            {
                // While input.is_Buy_Item is true, the whole tile menu ignores touches. The flag
                // is set at the buy confirmation in the next state and is not cleared anywhere in
                // this class.
                if ( Hit_Object == mag.ui.currency.button_Obj )
                {
                    if ( mag.tutorial.Term_Lock() )
                    {
                        // The currency button opens get_Candy with the tile state value, but only
                        // when Term_Lock holds.
                        mag.ui.menu.get_Candy.Activate( mag.ui.menu.get_Candy.states.tile );
                        return true;
                    }
                }
                else if ( Hit_Object == mag.ui.menu.close_Obj )
                {
                    if ( mag.tutorial.Term_Lock() )
                    {
                        // Close also needs Term_Lock. When the lock refuses, nothing returns and
                        // the touch ends with false.
                        mag.ui.menu.Close();
                        return true;
                    }
                }
//Type


                else if ( input.Term__Input__Page( Hit_Object, mag.ui.menu.tile.type__Button__Page__Roots ) )
                {
                    // Type paging has no tutorial check, unlike the item paging below.
                    mag.ui.menu.tile.Input_Type_Page( input.page_Direction );
                    return true;
                }
//Item


                else if ( input.Term__Input__Page( Hit_Object, mag.ui.menu.tile.item__Button__Page__Roots ) )
                {
                    if ( mag.tutorial.Term_Lock() )
                    {
                        // Item paging and double paging both need Term_Lock.
                        mag.ui.menu.tile.Input_Item_Page( input.page_Direction );
                        return true;
                    }
                }
                else if ( input.Term__Input__Page( Hit_Object, mag.ui.menu.item__Page__Button__Double__Roots ) )
                {
                    if ( mag.tutorial.Term_Lock() )
                    {
                        // The double page roots belong to mag.ui.menu and are shared with the
                        // dressing menu.
                        mag.ui.menu.tile.Input_Item_Page_Double( input.page_Direction );
                        return true;
                    }
                }

                else if ( mag.tutorial.Term_Lock_Input_Menu_Tile( Hit_Object ) )
                {
//Type


                if ( input.Term__Inputs( Hit_Object, mag.ui.menu.tile.type_Slot_Objs ) )
                {
                    // Slot taps get here only when Term_Lock_Input_Menu_Tile accepts the object.
                    // Type and item slots then pass their matched index.
                    mag.ui.menu.tile.Input_Type_Set( input.object_Id );
                    return true;
                }
//Item


                else if ( input.Term__Inputs( Hit_Object, mag.ui.menu.tile.item_Slot_Objs ) )
                {
                    // Item slots are one flat array, matched the same way as the type slots.
                    mag.ui.menu.tile.Input_Item_Set( input.object_Id );
                    return true;
                }
                }
            }
        }
        else if ( mag.main.Term__State( _State.menu._tile.buy ) )
        {
//Item Menu Buy_Item


            if ( Hit_Object == mag.ui.currency.button_Obj )
            {
                // In the buy state, the currency button opens get_Candy with the tile_Buy value,
                // not the tile value.
                mag.ui.menu.get_Candy.Activate( mag.ui.menu.get_Candy.states.tile_Buy );
                return true;
            }
            else if ( Hit_Object == mag.ui.message.button_Close_Root )
            {
                // Close leaves the purchase without buying.
                mag.ui.menu.tile.Input_Buy_Close();
                return true;
            }
            else if ( Hit_Object == mag.ui.message.unlock_Button_Buy_Obj )
            {
                // Input_Buy runs before is_Buy_Item is set. The flag then blocks the tile menu's
                // own buttons in the tile state branch.
                mag.ui.menu.tile.Input_Buy();
                True( ref input.is_Buy_Item );
                return true;
            }
        }
        else if ( mag.main.Term__State( _State.menu._tile.candy_Not_Enough ) )
        { 
//Item Menu Not_Enough


            if ( Hit_Object == mag.ui.currency.button_Obj )
            {
                // The not-enough state opens get_Candy with the same tile_Buy value as the buy
                // state.
                mag.ui.menu.get_Candy.Activate( mag.ui.menu.get_Candy.states.tile_Buy );
                return true;
            }
            else if ( input.began.Term__UI_Message__Button_No( input.hit_Obj ) )
            {
                // No uses the manager's stored hit object, as in the tutorial skip confirmation.
                mag.ui.menu.tile.Candy_Not_Enough_Confirm_No();
                return true;
            }
            else if ( Hit_Object == mag.ui.message.button_Yes )
            {
                // Yes compares Hit_Object directly.
                mag.ui.menu.tile.Candy_Not_Enough_Confirm_Yes();
                return true;
            }
        }
        else if ( mag.main.Term__State( _State.menu.dressing ) )
        {
//Dressing Menu


            if ( !input.is_Buy_Item )
            {
                if ( Hit_Object == mag.ui.currency.button_Obj )
                {
                    if ( mag.tutorial.Term_Lock() )
                    {
                        // The dressing menu has the same shape as the tile menu but its own
                        // tutorial checks.
                        mag.ui.menu.get_Candy.Activate( mag.ui.menu.get_Candy.states.dressing );
                        return true;
                    }
                }
                else if ( Hit_Object == mag.ui.menu.close_Obj )
                {
                    if ( mag.tutorial.Term_Lock_Input_Menu_Dressing_Close() )
                    {
                        // Dressing close uses its own close check rather than the general
                        // Term_Lock.
                        mag.ui.menu.Close();
                        return true;
                    }
                }
//Type


                else if ( input.Term__Input__Page( Hit_Object, mag.ui.menu.dressing.type__Button__Page__Roots ) )
                {
                    if ( mag.tutorial.Term_Lock() )
                    {
                        // Unlike tile type paging, dressing type paging needs Term_Lock.
                        mag.ui.menu.dressing.Input__Type__Page( input.page_Direction );
                        return true;
                    }
                }
//Item


                else if ( input.Term__Input__Page( Hit_Object, mag.ui.menu.dressing.item__Button__Page__Roots ) )
                {
                    if ( mag.tutorial.Term_Lock_Dressing() )
                    {
                        // Dressing item paging and double paging use Term_Lock_Dressing.
                        mag.ui.menu.dressing.Input__Item__Page( input.page_Direction );
                        return true;
                    }
                }
                else if ( input.Term__Input__Page( Hit_Object, mag.ui.menu.item__Page__Button__Double__Roots ) )
                {
                    if ( mag.tutorial.Term_Lock_Dressing() )
                    {
                        mag.ui.menu.dressing.Input__Item__Page__Double( input.page_Direction );
                        return true;
                    }
                }

                else
                {
//Type


                    if ( input.Term__Inputs( Hit_Object, mag.ui.menu.dressing.type_Slot_Objs[mag.ui.menu.dressing.type.page] ) )
                    {
                        // Only the type slots of the current type page are tested, by indexing
                        // type_Slot_Objs with type.page. Slot taps here have no tutorial check.
                        mag.ui.menu.dressing.Input__Type__Set( input.object_Id );
                        return true;
                    }
//Item


                    else if ( input.Term__Inputs( Hit_Object, mag.ui.menu.dressing.item_Slot_Roots ) )
                    {
                        // Item slots are matched as one array of roots.
                        mag.ui.menu.dressing.Input__Item__Set( input.object_Id );
                        return true;
                    }
                }
            }
        }
        else if ( mag.main.Term__State( _State.menu._dressing.buy ) )
        {
//Dressing Menu Buy_Item


            if ( Hit_Object == mag.ui.currency.button_Obj )
            {
                // The dressing buy state opens get_Candy with dressing_Buy.
                mag.ui.menu.get_Candy.Activate( mag.ui.menu.get_Candy.states.dressing_Buy );
                return true;
            }
            else if ( Hit_Object == mag.ui.message.button_Close_Root )
            {
                // Close leaves the dressing purchase without buying.
                mag.ui.menu.dressing.Input__Buy__Close();
                return true;
            }
            else if ( Hit_Object == mag.ui.message.unlock_Button_Buy_Obj )
            {
                // Same order as the tile purchase: Input__Buy first, then is_Buy_Item, which
                // blocks the dressing menu's buttons.
                mag.ui.menu.dressing.Input__Buy();
                True( ref input.is_Buy_Item );
                return true;
            }
        }
        else if ( mag.main.Term__State( _State.menu._dressing.candy_Not_Enough ) )
        { 
//Dressing Menu Not_Enough


            if ( Hit_Object == mag.ui.currency.button_Obj )
            {
                // The dressing not-enough state uses the same dressing_Buy value as the buy state.
                mag.ui.menu.get_Candy.Activate( mag.ui.menu.get_Candy.states.dressing_Buy );
                return true;
            }
            else if ( input.began.Term__UI_Message__Button_No( input.hit_Obj ) )
            {
                // No is again tested on input.hit_Obj through input.began.
                mag.ui.menu.dressing.Candy_Not_Enough__Confirm__No();
                return true;
            }
            else if ( Hit_Object == mag.ui.message.button_Yes )
            {
                // Yes compares Hit_Object directly.
                mag.ui.menu.dressing.Candy_Not_Enough__Confirm__Yes();
                return true;
            }
        }
        else if ( mag.main.Term__State( _State.menu.photo ) )
        {
            if ( Hit_Object == mag.ui.menu.close_Obj )
            {
                // Closing the photo menu passes Is_Effect to False, as the capture branches do.
                mag.ui.gameplay.photo.Input_Menu_Close();
                False( ref Is_Effect );
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.photo.menu_Cls.screenshot__Zoom__Root )
            {
                // Tapping the screenshot opens mag.ui.texture in its photo state.
                mag.ui.texture._Start( mag.ui.texture.__state.photo );
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.photo.menu_Cls.button_Album_Obj )
            {
                // The album and large share buttons are single objects.
                mag.ui.gameplay.photo.Menu__Input__Album();
                return true;
            }
            else if ( Hit_Object == mag.ui.gameplay.photo.menu_Cls.share_Button_Large__Root )
            {
                mag.ui.gameplay.photo.Menu__Input__Share_Large();
                return true;
            }
            else if ( input.Term__Input__Page( Hit_Object, mag.ui.gameplay.photo.menu_Cls.share__Page__Roots ) )
            {
                // Share paging reads page_Direction after Term__Input__Page has matched.
                mag.ui.gameplay.photo.Input_Menu_Page( input.page_Direction );
                return true;
            }
            else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.photo.menu_Cls.share_Button_Objs ) )
            {
                // The share button index is passed to Input_Menu_Share.
                mag.ui.gameplay.photo.Input_Menu_Share( input.object_Id );
                return true;
            }
        }
        }

        // Reached when no branch returned: an unhandled state, a hit on no listed object, or a
        // guard that refused.
        return false;
    }

    /// <summary>
    /// Raises the global is_Input flag and both start and keep on one key, then writes Touch_Id
    /// into the given slot. Key and the slot are passed by ref, so the writes land in input's own
    /// fields.
    /// </summary>
    void Input__Control( ref Input__Manager._Key Key, ref int Input_Touch_Id, int Touch_Id )
    {
        True( ref input.is_Input );
        True( ref Key.start );
        True( ref Key.keep );
        Set( ref Input_Touch_Id, Touch_Id );
    }
    /// <summary>
    /// Corner form of Input__Control: the same writes on two keys, with one shared touch id slot.
    /// </summary>
    void Input__Control__Corner( ref Input__Manager._Key Key_1, ref Input__Manager._Key Key_2, ref int Input_Touch_Id, int Touch_Id )
    {
        True( ref input.is_Input );
        True( ref Key_1.start );
        True( ref Key_1.keep );
        True( ref Key_2.start );
        True( ref Key_2.keep );
        // The corner's own slot gets the touch id; the slots of the two single keys are left
        // untouched.
        Set( ref Input_Touch_Id, Touch_Id );
    }
}
