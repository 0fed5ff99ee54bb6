/*
 * Runs push-to-talk voice chat for a table game in a multiplayer world. Input__Began starts a
 * recording and Input__Stationary keeps it alive. _Update, called each frame, first advances the
 * recording, which ends when its keep flag is not re-armed or the time limit is reached, then
 * advances the send display. Ending a recording stops the microphone, adds the clip to the local
 * chat and, if guests exist, sends it by Photon RPC tagged with the main state and the integer
 * table position. Receive accepts only clips whose state and position match and whose sender is a
 * known guest.
 */
using UnityEngine;

public class UI__Gameplay__Table_Game__Voice : MyBehaviour
{
//***************************************************************************************************************************
//구성
//***************************************************************************************************************************
    public Manager                  mag                         = null;
    /// <summary>
    /// Provides the table position used to tag sent clips and to filter received ones.
    /// </summary>
    public UI__Gameplay__Table_Game table_Game                  = null;

    /// <summary>
    /// active means a recording is in progress; keep is re-armed by input and cleared at the end of
    /// every Record__Update.
    /// </summary>
    public class _Record
    {
        public bool                     active                      = false;
        public bool                     keep                       = false;
    }
    public _Record                  _record                     = new _Record();

    /// <summary>
    /// Drives the sending and finish text after a clip ends: step picks the message and timer
    /// counts toward time.
    /// </summary>
    public class _Send
    {
        public bool                     active                      = false;
        public int                      step                        = 0;
        public float                    timer                       = 0;
        public float                    time                        = 0;
    }
    public _Send                    _send                       = new _Send();

//***************************************************************************************************************************
//구현
//***************************************************************************************************************************
    public void                     Start()
    {
        // Outside a multiplayer world Start does nothing, so the voice UI stays hidden.
        if( mag.multi.Term_Multiplay_World() )
        {
            Clear();
            True( mag.ui.gameplay.third__Root );
        }
    }

    public void                     Close()
    {
        Clear();
        False( mag.ui.gameplay.third__Root );
        // Close also stops the microphone recording, which Clear alone does not do.
        mag.multi.chat.Voice__Record__Stop();
    }

    public void                     Input__Began()
    {
        // Cancels any sending display still running from a previous clip.
        False(              ref _send.active );
        True(               ref _record.active );
        // keep is set here so the recording survives the next Record__Update even without an
        // Input__Stationary call.
        True(               ref _record.keep );
        Sprite_Refresh(     ref mag.ui.gameplay.third__Button__Voice__Sprite, mag.ui.voice._sprite_Name.recording );
        True(                   mag.ui.gameplay.third__Voice__Text__Root );
        // The shared record timer restarts at 0 before the text is built, so the label starts from
        // zero seconds.
        Zero(               ref mag.multi.chat._voice.record.timer );
        Record__Text__Set();
        mag.multi.chat.Voice__Record__Start();
        mag.sound.Tap();
    }

    public void                     Input__Stationary()
    {
        // Only re-arms keep while recording; a stationary input after the recording ended has no
        // effect.
        if( _record.active )
        {
            True(           ref _record.keep );
        }
    }

    public void                     _Update()
    {
        Record__Update();
        Send__Update();
    }

    private void                    Record__Update()
    {
        if( _record.active )
        {
            if( _record.keep )
            {
                // Reaching time_Limit clears keep, which ends the recording in this same call;
                // otherwise the elapsed-time label is refreshed.
                if( Term_Timer(         ref mag.multi.chat._voice.record.timer, mag.multi.chat._voice.record.time_Limit, false ) )
                {
                    False(              ref _record.keep );
                }
                else
                {
                    Record__Text__Refresh();
                }
            }
            if( !_record.keep )
            {
                Record__Update__End();
            }
            // keep is cleared every frame, so input must set it again before the next call. If the
            // touch is released, the following Record__Update ends the recording and starts
            // sending.
            False(          ref _record.keep );
        }
    }

    private void                    Record__Update__End()
    {
        False(              ref _record.active );
        // Send__Start runs immediately, in the same frame and before Send__Update.
        Send__Start();
    }

    private void                    Record__Text__Set()
    {
        string                      Second                      = string.Empty;
        // The limit is cast to int, dropping any fraction, and passed to String_Add_Length with
        // length 2 and "0".
        String_Add_Length(          ref Second,                     ( int )mag.multi.chat._voice.record.time_Limit, 2, "0" );
        // The fixed tail text is built once per recording, with the separator and BB code arranged
        // for the layout direction.
        if( Global.layout.direction == right )
        {
            Set(                    ref mag.ui.voice._text.record.end,                  mag.ui.voice._bb_Code.record_Limit + "/" + mag.multi.chat._text.time_Start.message + Second + str_BBCode_End );
        }
        else
        {
            Set(                    ref mag.ui.voice._text.record.end,                  mag.ui.voice._bb_Code.record_Limit + mag.multi.chat._text.time_Start.message + Second + @"\" + str_BBCode_End );
        }

        Record__Text__Refresh();
    }

    private void                    Record__Text__Refresh()
    {
        string                      Second                      = string.Empty;
        // Elapsed time is truncated to whole seconds.
        String_Add_Length(          ref Second,                     ( int )mag.multi.chat._voice.record.timer, 2, "0" );
        string                      Result                      = string.Empty;
        // When direction equals right, the elapsed time goes before the limit tail; otherwise it
        // goes after it.
        if( Global.layout.direction == right )
        {
            Set(                    ref Result,                     mag.multi.chat._text.time_Start.message + Second + mag.ui.voice._text.record.end );
        }
        else
        {
            Set(                    ref Result,                     mag.ui.voice._text.record.end + mag.multi.chat._text.time_Start.message + Second );
        }

        Language_Active( mag.ui.gameplay.third__Voice__Text__Objs, ref mag.ui.gameplay.third__Voice__Text__Labels, bitmap );
        Label_Text( ref mag.ui.gameplay.third__Voice__Text__Labels[ bitmap ], Result );
    }

    private void                    Send__Start()
    {
        // When the main state is no longer the table game, nothing is sent and everything is
        // cleared.
        if( mag.main.Term__State__Table_Game() )
        {
            Sprite_Refresh( ref mag.ui.gameplay.third__Button__Voice__Sprite, mag.ui.voice._sprite_Name.standard );
            Send__Start_();
            // Only a positive record position shows the sending text and starts the two-step send
            // display; otherwise Clear hides the text.
            if( mag.multi.chat._voice.record.position > 0 )
            {
                True(           mag.ui.gameplay.third__Voice__Text__Root );
                Language_Set(   mag.ui.gameplay.third__Voice__Text__Objs, ref mag.ui.gameplay.third__Voice__Text__Labels, mag.ui.voice._text.sending, -1 );
                Set(        ref _send.step,                     mag.ui.voice._send._step.sending );
                Zero(       ref _send.timer );
                Set(        ref _send.time,                     mag.ui.voice._send._time.sending );
                True(       ref _send.active );
            }
            else
            {
                Clear();
            }
        }
        else
        {
            Clear();
        }
    }

    private void                    Send__Start_()
    {
        // The stop and the send only happen when the stored device index is within
        // Microphone.devices.
        if( Microphone.devices.Length > mag.multi.chat._voice.record.device )
        {
            mag.multi.chat.Voice__Record__Stop();
            if( mag.multi.chat._voice.record.position > 0 )
            {
                string              Second                      = string.Empty;
                String_Add_Length(  ref Second, ( int )mag.multi.chat._voice.record.timer, 2, "0" );
                // The clip is added to the local chat as the player's own message, with a blank
                // name and gender 0, before any network send.
                mag.multi.chat.Message__Add__Voice( mag.multi.chat._message.sender.self, string.Empty, 0, false, mag.multi.chat._voice.record.sample, Second );

                if( mag.guest.Term_Have_Guest() )
                {
                    // Position is truncated to int for the RPC, which matches the integer
                    // comparison in Term__Receive. PhotonTargets.Others sends to every other
                    // player, and each one filters by state and table position.
                    mag.multi.world.transfer.photonView.RPC( "Receive__Voice__Specify", PhotonTargets.Others, mag.main.state, ( int )table_Game.position.x, ( int )table_Game.position.y, PhotonNetwork.playerName, mag.multi.chat._voice.record.sample, Second );
                }
            }
        }
    }

    private void                    Send__Update()
    {
        if( _send.active )
        {
            if( Term_Timer( ref _send.timer, _send.time ) )
            {
                // The first expiry switches to the finish text with the finish time. step is moved
                // past sending, so the next expiry clears.
                if( _send.step == mag.ui.voice._send._step.sending )
                {
                    _send.step++;
                    Set(                ref _send.time,                     mag.ui.voice._send._time.finish );
                    Language_Set(       mag.ui.gameplay.third__Voice__Text__Objs, ref mag.ui.gameplay.third__Voice__Text__Labels, mag.ui.voice._text.finish, -1 );
                }
                else
                {
                    Clear();
                }
            }
        }
    }

    public void                     Receive( int State, Vector2 Position, string Network_Name, float[] Voice, string Second )
    {
        if( Term__Receive( State, Position ) )
        {
            int                         Guest_Index                   = 0;
            // Clips from senders whose network name does not match a current guest are dropped.
            if( mag.guest.Term_Have_Guest( ref Guest_Index, Network_Name ) )
            {
                string                      Name                        = mag.guest.guests[Guest_Index].account.user_Name;
                int                         Gender                      = mag.guest.guests[Guest_Index].account.gender;
                mag.multi.chat.Message__Add__Voice( mag.multi.chat._message.sender.other, Name, Gender, mag.guest.guests[Guest_Index].account.is_Logined, Voice, Second );

                string                      Thumb                       = mag.multi.chat._text.voice_Message + str_Spacebar + str_Spacebar + mag.multi.chat._text.time_Start.message + Second;
                mag.ui.chat.Add( Name, Gender, Thumb );

                // With auto play on, any playing clip is stopped even when the new clip is empty;
                // only non-empty samples are loaded and played.
                if( Global.setting.multiplayer.voice_Auto_Play )
                {
                    mag.multi.chat.Voice__Audio__Stop();
                    if( Voice.Length > 0 )
                    {
                        mag.multi.chat.Voice__Audio__Set( Voice );
                        mag.multi.chat.audio_Source.Play();
                    }
                }
            }
        }
    }

    private bool                    Term__Receive( int State, Vector2 Position )
    {
        // Both sides are truncated to int before comparing, matching the integer coordinates the
        // sender puts in the RPC.
        if( mag.main.Term__State( State ) && ( int )table_Game.position.x == ( int )Position.x && ( int )table_Game.position.y == ( int )Position.y )
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Resets the record and send flags, restores the standard button sprite and hides the voice
    /// text; the microphone is not stopped here.
    /// </summary>
    private void                    Clear()
    {
        False(              ref _record.active );
        False(              ref _record.keep );
        False(              ref _send.active );
        Sprite_Refresh(     ref mag.ui.gameplay.third__Button__Voice__Sprite, mag.ui.voice._sprite_Name.standard );
        False(                  mag.ui.gameplay.third__Voice__Text__Root );
    }
}
