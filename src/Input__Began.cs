using UnityEngine;

/// <summary>
/// A touch that has just begun (Input__Manager.Mobile). Each UI-tagged hit is offered to the
/// gameplay, menu and network dispatchers in turn, then to the few taps none of them holds; the
/// first that takes it ends the search and shows the tap effect unless it cleared Is_Effect. A
/// touch that hits no UI is a touch on the world: it starts a player touch (Player__Input reads
/// _touch._default[].start).
/// </summary>
public class Input__Began : MyBehaviour
{
    public Manager mag;
    public Input__Manager input;

    public Input__Began__Gameplay gameplay;
    public Input__Began__Menu menu;
    public Input__Began__Network network;

    public void Input(RaycastHit[] Ui, RaycastHit[] Default, int Touch_Id)
    {
        // The last touch's paint stroke ends: only a touch that builds on the world below starts
        // another (Tile__Paint._Start), so a touch on the toolbar or a button paints nothing.
        Set(ref mag.tile.paint.state, mag.tile.paint._states._null);

        // The hidden screen shows no UI; any touch brings it back.
        if (mag.main.Term__State(_State.gameplay.hide))
        {
            if (mag.tutorial.Term_Lock())
            {
                mag.ui.gameplay.Hide(_State.gameplay.active, true);
            }
            return;
        }

        bool is_Tap_UI = false;
        bool is_Effect = true;

        for (int a = 0; a < Ui.Length; a++)
        {
            if (input.Term__Input__Objects(Ui, a))
            {
                True(ref input._touch.touch_UI);
                True(ref is_Tap_UI);

                if (gameplay.Term__Input(input.hit_Obj, Touch_Id, ref is_Effect)
                 || menu.Term__Input(input.hit_Obj, Touch_Id, ref is_Effect)
                 || network.Term__Input(input.hit_Obj, Touch_Id, ref is_Effect)
                 || Term__Input(input.hit_Obj, Touch_Id, ref is_Effect))
                {
                    if (is_Effect)
                    {
                        input.Effect__Activate(input._touch.ui[Touch_Id].position);
                    }
                    return;
                }
            }
        }

        // A tap that nothing took closes the open gameplay window.
        if (mag.main.Term__State(_State.gameplay.active) && mag.ui.gameplay.window.active)
        {
            mag.ui.gameplay.window.Input_Disable();
            return;
        }

        if (!is_Tap_UI)
        {
            True(ref input._touch._default[Touch_Id].start);
            True(ref input._touch._default[Touch_Id].keep);

            // With the dropper chosen, a touch on the world picks the tile under it.
            if (mag.main.Term__State(_State.gameplay.active)
             && mag.ui.gameplay.toolbar.slot.id.select == mag.ui.gameplay.toolbar.slot.id.dropper)
            {
                Vector2 position_Input = input._touch._default[Touch_Id].position;
                Vector2 position_World = mag.converter.Position__Input__To__World(position_Input);

                mag.ui.gameplay.toolbar.Input_Dropper(position_World, position_Input);
            }
            // With the shovel out, a touch on the world builds with the chosen slot or the eraser
            // there, and starts the stroke that Stationary paints on (Tile__Paint).
            else if (mag.main.state == _State.gameplay.active && mag.ui.gameplay._shovel.is_Active && mag.player.is_Tile_Change)
            {
                Vector2 position_Input = input._touch._default[Touch_Id].position;
                Vector2 position_Tile_World = Vector2.zero, position_Tile_Display = Vector2.zero;
                mag.converter.Position__Input__To__Tile_World__Tile_Display(ref position_Tile_World, ref position_Tile_Display, position_Input);

                mag.tile.change.Change(mag.converter.Position__Input__To__World(position_Input), position_Tile_World, position_Tile_Display, false);
            }
            // In toggle mode a touch on the world switches the marked tile under it.
            else if (mag.main.Term__State(_State.gameplay.toggle))
            {
                mag.tile.toggle.Toggle_Mode(mag.converter.Position__Input__To__Tile_World(input._touch._default[Touch_Id].position));
            }
            // In tile edit a drag on the world starts from the cell touched down on.
            else if (mag.main.Term__State(_State.gameplay.tile_Edit))
            {
                mag.ui.gameplay.tile_Edit.Input_Began(mag.converter.Position__Input__To__World(input._touch._default[Touch_Id].position));
            }
        }
    }

    /// <summary>
    /// The taps that no dispatcher holds: the update messages, the piano and vibraphone keys, and
    /// the video button.
    /// </summary>
    bool Term__Input(GameObject Hit_Object, int Touch_Id, ref bool Is_Effect)
    {
        if (mag.main.Term__State(_State._update.updated))
        {
            if (Term__UI_Message__Button_Ok(Hit_Object))
            {
                mag.ui.menu.Close();
                mag.sound.Tap();
                return true;
            }
        }
        else if (mag.main.Term__State(_State._update.new_Version))
        {
            if (Hit_Object == mag.ui.message.check_Box__No__Root)
            {
                mag.ui.gameplay.update.Input__Update_Confirm__Check_Box();
                return true;
            }
            else if (Hit_Object == mag.ui.message.button_Yes)
            {
                mag.ui.gameplay.update.Input__Update_Confirm__Yes();
                return true;
            }
            else if (Term__UI_Message__Button_No(Hit_Object))
            {
                mag.ui.gameplay.update.Input__Update_Confirm__No();
                return true;
            }
        }
        else if (mag.main.Term__State(_State.gameplay.active))
        {
            if (mag.ui.gameplay.piano.active)
            {
                if (input.Term__Inputs(Hit_Object, mag.ui.gameplay.piano.cls.key_White_Objs))
                {
                    mag.ui.gameplay.piano.Input_Key_White_Began(input.object_Id);
                    return true;
                }
                if (input.Term__Inputs(Hit_Object, mag.ui.gameplay.piano.cls.key_Black_Objs))
                {
                    mag.ui.gameplay.piano.Input_Key_Black_Began(input.object_Id);
                    return true;
                }
            }
            if (mag.ui.gameplay.vibraphone.active)
            {
                if (input.Term__Inputs(Hit_Object, mag.ui.gameplay.vibraphone.cls.key_Objs))
                {
                    mag.ui.gameplay.vibraphone.Input_Key_Began(input.object_Id, input._touch.ui[Touch_Id].position, ref Is_Effect);
                    return true;
                }
            }
            if (Hit_Object == mag.ui.gameplay.video.button__Root)
            {
                mag.ui.gameplay.video.Record__Input();
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The "no" of a message: its No button, or its close button.
    /// </summary>
    public bool Term__UI_Message__Button_No(GameObject Hit_Object)
    {
        return Hit_Object == mag.ui.message.button_No || Hit_Object == mag.ui.message.button_Close_Root;
    }

    /// <summary>
    /// The "ok" of a message: its OK button, or its close button.
    /// </summary>
    public bool Term__UI_Message__Button_Ok(GameObject Hit_Object)
    {
        return Hit_Object == mag.ui.message.button_Ok || Hit_Object == mag.ui.message.button_Close_Root;
    }

    /// <summary>
    /// Closing the menu shows the gameplay screen at once; no tap effect is drawn over it.
    /// </summary>
    public void Check_Menu_Close_Effect_False(ref bool Is_Effect)
    {
        False(ref Is_Effect);
    }
}
