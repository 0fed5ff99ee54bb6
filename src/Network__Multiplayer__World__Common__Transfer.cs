/*
 * Turns the local player's profile, motion, dressing, tile, object, minigame, effect and sound
 * events into text payloads sent under message identifiers from method. It also decodes incoming
 * payloads back into calls on the guest records, local player, tile grid, objects, gameplay UI,
 * effects and sound reached through mag. Multi-field payloads are joined with the broken-bar
 * character by String_Merge and split by String_Resolve, then read in order with a running index,
 * so each Receive must read its fields in exactly the order its Send wrote them. Most senders do
 * nothing without a guest, and each receiver does nothing outside multiplayer mode. _Update is the
 * per-frame path for movement: it sends only the fields whose change flags multi reports and then
 * clears those flags. Several messages carry a target user name, and only the receiving player
 * whose own name matches acts on them.
 */
using System.Collections.Generic;
using UnityEngine;

public class Network__Multiplayer__World__Common__Transfer : MyBehaviour
{
    /// <summary>
    /// Root object the decoders write into: guest records keyed by sender name, the local player,
    /// the tile grid, world objects, gameplay minigame UI, effects, sound and saved data. It also
    /// supplies the guest check that gates most senders.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Supplies the multiplayer-mode check that gates each receiver, plus the per-field change
    /// flags that _Update polls and then clears with Update_State_Clear.
    /// </summary>
    public Network__Multiplayer multi;
    /// <summary>
    /// Holds the message identifiers. A Send method and its Receive counterpart must use the same
    /// identifier so the payload written by one reaches the decoder that knows its field order.
    /// </summary>
    public Network__Multiplayer__World__Method method;
    /// <summary>
    /// Carries an identifier plus one string payload to the other players. Each outgoing message in
    /// this class passes through its Send, with multi-field payloads already merged into a single
    /// string.
    /// </summary>
    public Network__Multiplayer__World__Transfer transfer;

    // Guest.
    public void Guest__Profile__Name__Send()
    {
        if (mag.guest.Term_Have_Guest())
        {
            // The account user name is the whole payload with no separator, so the receiver takes
            // Data as the name itself and needs no splitting.
            transfer.Send
            (
                method.common.guest.profile.name,
                Global.account.user_Name
            );
        }
    }
    /// <summary>
    /// The guest record to update is chosen by Sender, the name the message arrived from, not by
    /// anything inside Data.
    /// </summary>
    public void Guest__Profile__Name__Receive
    (
        string Sender,
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            // Hands the raw name text to the guest keyed by Sender. This happens only in
            // multiplayer mode, so a stray message outside a session changes nothing.
            mag.guest.Account__User_Name__Set
            (
                Sender,
                Data
            );
        }
    }

    // Profile : Gender.
    public void Guest__Profile__Gender__Send()
    {
        if (mag.guest.Term_Have_Guest())
        {
            // The gender goes as its ToString text. The receiver turns that text back into an id
            // with _User.Gender__String_To_Id, so the two conversions must stay in step if the
            // gender representation changes.
            transfer.Send
            (
                method.common.guest.profile.gender,
                Global.account.gender.ToString()
            );
        }
    }
    public void Guest__Profile__Gender__Receive
    (
        string Sender,
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            // Data is the sender's gender text. It is mapped to an id before being stored, so the
            // guest record holds the id form, not the text.
            mag.guest.Account__Gender__Set
            (
                Sender,
                _User.Gender__String_To_Id(Data)
            );
        }
    }

    // Profile : Birthday.Day.
    public void Guest__Profile__Birthday__Day__Send()
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Day, month and year travel as three separate messages. Each is a single integer
            // written with ToString and read back with String__To__Int, so a guest's birthday is
            // complete only after all three have arrived.
            transfer.Send
            (
                method.common.guest.profile.birthday.day,
                Global.account.birthday.day.ToString()
            );
        }
    }
    public void Guest__Profile__Birthday__Day__Receive
    (
        string Sender,
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            // Data holds only this one number, so it is parsed directly without String_Resolve.
            mag.guest.Account__Birthday_Day__Set
            (
                Sender,
                String__To__Int
                (
                    Data
                )
            );
        }
    }

    // Profile : Birthday.Month.
    public void Guest__Profile__Birthday__Month__Send()
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Same single-integer scheme as the day; the month's numbering is whatever
            // Global.account holds, sent unchanged.
            transfer.Send
            (
                method.common.guest.profile.birthday.month,
                Global.account.birthday.month.ToString()
            );
        }
    }
    public void Guest__Profile__Birthday__Month__Receive
    (
        string Sender,
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            // Parses the month text and stores it on the guest named Sender.
            mag.guest.Account__Birthday_Month__Set
            (
                Sender,
                String__To__Int
                (
                    Data
                )
            );
        }
    }

    // Profile : Birthday.Year.
    public void Guest__Profile__Birthday__Year__Send()
    {
        if (mag.guest.Term_Have_Guest())
        {
            // The year is sent as one integer text, with no separator.
            transfer.Send
            (
                method.common.guest.profile.birthday.year,
                Global.account.birthday.year.ToString()
            );
        }
    }
    public void Guest__Profile__Birthday__Year__Receive
    (
        string Sender,
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            // Parses the year text and stores it on the guest named Sender.
            mag.guest.Account__Birthday_Year__Set
            (
                Sender,
                String__To__Int
                (
                    Data
                )
            );
        }
    }

    /// <summary>
    /// Per-frame motion sync. Eight values are checked in a fixed order (position X and Y,
    /// direction, speed X and Y, root position Y, root angle, state), and each goes as its own
    /// single-value message only when multi reports that field as changed.
    /// </summary>
    public void _Update()
    {
        // With no guest, nothing is sent and the flags are not cleared, so changes made while
        // alone keep their flags until a guest is present.
        if (mag.guest.Term_Have_Guest())
        {
            // Update : Position X.
            if (multi.Term__Update__Position_X())
            {
                // Taken from the world position of the player's physics and sent as float text;
                // Guest__Position_X__Receive reads it back with String__To__Float.
                transfer.Send
                (
                    method.common.guest.position.x,
                    mag.player.phy.position.world.x.ToString()
                );
            }

            // Update : Position Y.
            if (multi.Term__Update__Position_Y())
            {
                // Y position, paired with Guest__Position_Y__Receive and parsed back as a float.
                transfer.Send
                (
                    method.common.guest.position.y,
                    mag.player.phy.position.world.y.ToString()
                );
            }

            // Update : Direction.
            if (multi.Term__Update__Direction())
            {
                // Guest__Direction__Receive reads this back with String__To__Int, so the text
                // produced here must parse as an integer.
                transfer.Send
                (
                    method.common.guest.direction,
                    mag.player.phy.direction.ToString()
                );
            }

            // Update : Speed X.
            if (multi.Term__Update__Speed_X())
            {
                // Horizontal speed, read back as a float by Guest__Speed_X__Receive.
                transfer.Send
                (
                    method.common.guest.speed.x,
                    mag.player.phy.speed.x.ToString()
                );
            }

            // Update : Speed Y.
            if (multi.Term__Update__Speed_Y())
            {
                // Vertical speed, read back as a float by Guest__Speed_Y__Receive.
                transfer.Send
                (
                    method.common.guest.speed.y,
                    mag.player.phy.speed.y.ToString()
                );
            }

            // Update : Root.Position_Y.
            if (multi.Term__Update__Root__Position_Y())
            {
                // The root's Y position is sent separately from the body's world position and read
                // back as a float.
                transfer.Send
                (
                    method.common.guest.root.position_Y,
                    mag.player.phy.root.position_Y.ToString()
                );
            }

            // Update : Root.Angle.
            if (multi.Term__Update__Root__Angle())
            {
                // Root angle, read back as a float by Guest__Root__Angle__Receive.
                transfer.Send
                (
                    method.common.guest.root.angle,
                    mag.player.phy.root.angle.ToString()
                );
            }

            // Update : State.
            if (multi.Term__Update__State())
            {
                // The player state is read back with String__To__Int and applied with State_To, so
                // its text must be an integer.
                transfer.Send
                (
                    method.common.guest.state,
                    mag.player.state.ToString()
                );
            }

            // Runs after all eight checks so each field is resent only after it changes again.
            // Clearing before the checks would suppress every update; not clearing would resend
            // the same fields every frame.
            multi.Update_State_Clear();
        }
    }
    /// <summary>
    /// The movement receivers share one shape: parse the single value in Data and hand it to the
    /// guest record keyed by Sender.
    /// </summary>
    public void Guest__Position_X__Receive
    (
        string Sender,
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            // Sets the X position of the guest named Sender from the float text.
            mag.guest.Position_X_Set
            (
                Sender,
                String__To__Float
                (
                    Data
                )
            );
        }
    }
    /// <summary>
    /// Counterpart of the Y position send in _Update.
    /// </summary>
    public void Guest__Position_Y__Receive
    (
        string Sender,
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            // Sets the Y position of the guest named Sender.
            mag.guest.Position_Y_Set
            (
                Sender,
                String__To__Float
                (
                    Data
                )
            );
        }
    }
    /// <summary>
    /// Direction uses integer parsing, while position, speed and root values use float parsing.
    /// Each choice must match how _Update wrote the value.
    /// </summary>
    public void Guest__Direction__Receive
    (
        string Sender,
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            // Stores the parsed direction on the guest keyed by Sender.
            mag.guest.Direction_Set
            (
                Sender,
                String__To__Int
                (
                    Data
                )
            );
        }
    }
    /// <summary>
    /// Counterpart of the speed X send in _Update.
    /// </summary>
    public void Guest__Speed_X__Receive
    (
        string Sender,
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            // Stores horizontal speed on the guest named Sender.
            mag.guest.Speed_X_Set
            (
                Sender,
                String__To__Float
                (
                    Data
                )
            );
        }
    }
    /// <summary>
    /// Counterpart of the speed Y send in _Update.
    /// </summary>
    public void Guest__Speed_Y__Receive
    (
        string Sender,
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            // Stores vertical speed on the guest named Sender.
            mag.guest.Speed_Y_Set
            (
                Sender,
                String__To__Float
                (
                    Data
                )
            );
        }
    }
    /// <summary>
    /// Counterpart of the root position Y send in _Update.
    /// </summary>
    public void Guest__Root__Position_Y__Receive
    (
        string Sender,
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            // Stores the root's Y position on the guest named Sender.
            mag.guest.Root_Position_Y_Set
            (
                Sender,
                String__To__Float
                (
                    Data
                )
            );
        }
    }
    /// <summary>
    /// Counterpart of the root angle send in _Update.
    /// </summary>
    public void Guest__Root__Angle__Receive
    (
        string Sender,
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            // Stores the root angle on the guest named Sender.
            mag.guest.Root_Angle_Set
            (
                Sender,
                String__To__Float
                (
                    Data
                )
            );
        }
    }
    /// <summary>
    /// The state number is applied through State_To rather than a plain setter, targeting the guest
    /// named Sender.
    /// </summary>
    public void Guest__State__Receive
    (
        string Sender,
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            mag.guest.State_To
            (
                Sender,
                String__To__Int
                (
                    Data
                )
            );
        }
    }

    // Change dressing data from self.
    public void Dressing__Change__Self
    (
        int Type,
        int Id
    )
    {
        // The payload is [user name, dressing slot Type, item Id]. Here the name is this player's
        // own network name, so the other players apply it to their guest copy of this player.
        if (mag.guest.Term_Have_Guest())
        {
            // A fresh list per call; String_Merge joins it with the separator, so three fields
            // become one string such as name, then 2, then 15 joined by the broken bar.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                PhotonNetwork.playerName
            );
            Packet.Add
            (
                Type.ToString()
            );
            Packet.Add
            (
                Id.ToString()
            );
            transfer.Send
            (
                method.common.guest.dressing.change,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Uses the same message and layout as Dressing__Change__Self but with a caller-chosen user
    /// name. When that name matches a receiving player, that player changes its own dressing, as
    /// Dressing__Change__Receive shows.
    /// </summary>
    public void Dressing__Change__Guest
    (
        string User,
        int Type,
        int Id
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            List<string> Packet = new List<string>();
            // User is raw text inside the packet, so a name containing the separator would shift
            // the Type and Id fields on the receiving side.
            Packet.Add
            (
                User
            );
            Packet.Add
            (
                Type.ToString()
            );
            Packet.Add
            (
                Id.ToString()
            );
            transfer.Send
            (
                method.common.guest.dressing.change,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes [user, type, id]. A Type outside the bounds of dressing_Id is dropped before
    /// anything is written. For example, with dressing_Id of length 8, Type 8 or -1 returns early
    /// and Type 7 is applied.
    /// </summary>
    public void Dressing__Change__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            // Buf is the read cursor into Pack. Each field read is followed by Buf++, so the next
            // read lands on the next field in send order.
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // User.
            string User = Pack[Buf];
            Buf++;

            // Type.
            int Type = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Id.
            int Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Type indexes dressing_Id in the local branch, so this check runs before either
            // branch. Id is not range-checked here.
            if
            (
                Type < 0 ||
                Type >= mag.player.dressing_Id.Length
            )
            {
                return;
            }

            // If the named user is this player, the change is applied to the local player. This is
            // how Dressing__Change__Guest lets one player set another player's own dressing.
            if (PhotonNetwork.playerName == User)
            {
                // Writes the item id into the slot chosen by Type.
                Set
                (
                    ref mag.player.dressing_Id[Type],
                    Id
                );
                // Saves after the write so the new dressing persists. The sprite is then refreshed
                // in order: image for the current state, sprite name, general refresh, then the
                // hat refresh.
                mag.data.Save__Dressing();
                mag.player.sprite.Image_State_Refresh
                (
                    mag.player.state
                );
                mag.player.sprite.Sprite_Name_Set(true);
                mag.player.sprite.Refresh();
                mag.player.sprite.Hat_Trilinear_Refresh();
            }
            else
            {
                // For any other name, the change goes to that user's guest record.
                mag.guest.Dressing_Set_Receive
                (
                    User,
                    Type,
                    Id
                );
            }
        }
    }

    // Tile - Lock.
    public void Tile__Lock__Send
    (
        int X,
        int Y,
        int Depth,
        bool Enable
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Packet order is X, Y, Depth, Enable. The bool uses Bool__To__String and is read back
            // with String__To__Bool.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                X.ToString()
            );
            Packet.Add
            (
                Y.ToString()
            );
            Packet.Add
            (
                Depth.ToString()
            );
            Packet.Add
            (
                Bool__To__String(Enable)
            );
            transfer.Send
            (
                method.common.tile._lock,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes [x, y, depth, enable] in send order and forwards the values to mag.tile.Lock
    /// unchanged.
    /// </summary>
    public void Tile__Lock__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // X.
            int X = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Y.
            int Y = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Depth.
            int Depth = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Enable.
            bool Enable = String__To__Bool
            (
                Pack[Buf]
            );
            Buf++;

            // Called with the parsed values directly; no Term_Tile_In_Range call precedes it in
            // this method.
            mag.tile.Lock
            (
                X,
                Y,
                Depth,
                Enable
            );
        }
    }

    // Tile - Toggle State.
    public void Tile__Toggle_State__Send
    (
        int X,
        int Y,
        int Depth,
        int State,
        int Direction = 0
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Direction defaults to 0 when the caller omits it and is still written, so each
            // packet has five fields and the receiver reads all five unconditionally.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                X.ToString()
            );
            Packet.Add
            (
                Y.ToString()
            );
            Packet.Add
            (
                Depth.ToString()
            );
            Packet.Add
            (
                State.ToString()
            );
            Packet.Add
            (
                Direction.ToString()
            );
            transfer.Send
            (
                method.common.tile.toggle_State,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes [x, y, depth, state, direction] and forwards them to mag.tile.toggle._State.
    /// </summary>
    public void Tile__Toggle_State__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // X.
            int X = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Y.
            int Y = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Depth.
            int Depth = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // State.
            int State = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Direction.
            int Direction = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // The argument order matches the packet order, so adding a field means changing the
            // sender, this decoder and this call together.
            mag.tile.toggle._State
            (
                X,
                Y,
                Depth,
                State,
                Direction
            );
        }
    }

    // Tile - State - Step.
    public void Tile__State__Step__Send
    (
        int X,
        int Y,
        int Depth,
        int Step
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Packet order is X, Y, Depth, Step, all integers.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                X.ToString()
            );
            Packet.Add
            (
                Y.ToString()
            );
            Packet.Add
            (
                Depth.ToString()
            );
            Packet.Add
            (
                Step.ToString()
            );
            transfer.Send
            (
                method.common.tile.state_Step,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes the tile coordinates and new step, then writes the step directly into the tile grid.
    /// </summary>
    public void Tile__State__Step__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // X.
            int X = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Y.
            int Y = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Depth.
            int Depth = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Step.
            int Step = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // The range check comes after parsing but before any indexing of tiles, so coordinates
            // outside the grid are ignored instead of indexing past the array.
            if (!Term_Tile_In_Range(X, Y, Depth))
            {
                return;
            }

            // Only the step of the tile's state is written; the state id and the other state
            // fields keep their local values.
            Set
            (
                ref mag.tile.tiles[X, Y, Depth].state.step,
                Step
            );

            // Refresh_Now is called after the write so the graphic reflects the new step.
            mag.graphic.Refresh_Now();
        }
    }

    // Tile - State - Swing_Leave_Jump.
    public void Tile__State__Swing_Leave_Jump__Send
    (
        int X,
        int Y,
        int Depth,
        float Timer,
        float Speed
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Packet order is X, Y, Depth, Timer, Speed. Timer and Speed are written as float
            // text.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                X.ToString()
            );
            Packet.Add
            (
                Y.ToString()
            );
            Packet.Add
            (
                Depth.ToString()
            );
            Packet.Add
            (
                Timer.ToString()
            );
            Packet.Add
            (
                Speed.ToString()
            );
            transfer.Send
            (
                method.common.tile.state_Swing_Leave_Jump,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes [x, y, depth, timer, speed]. The receiving tile is switched to the swing state and
    /// given the sender's timer and speed.
    /// </summary>
    public void Tile__State__Swing_Leave_Jump__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // X.
            int X = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Y.
            int Y = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Depth.
            int Depth = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Timer.
            float Timer = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Speed.
            float Speed = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Same grid guard as the other tile-state receivers; out-of-range coordinates return
            // before any write.
            if (!Term_Tile_In_Range(X, Y, Depth))
            {
                return;
            }

            // The state id is forced to the swing id first, whatever the tile held locally. The
            // sender's timer and speed then overwrite the local ones so both sides carry the same
            // values.
            Set
            (
                ref mag.tile.tiles[X, Y, Depth].state.id,
                mag.tile._state.id.swing
            );

            Set
            (
                ref mag.tile.tiles[X, Y, Depth].state.timer,
                Timer
            );

            // No graphic refresh is called in this method, unlike the step and drum kit receivers.
            Set
            (
                ref mag.tile.tiles[X, Y, Depth].state.speed,
                Speed
            );
        }
    }
    
    // Tile - State - Drum_Kit
    public void Tile__State__Drum_Kit__Send
    (
        int X,
        int Y,
        int Depth,
        int State_Id
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Packet order is X, Y, Depth, State_Id.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                X.ToString()
            );
            Packet.Add
            (
                Y.ToString()
            );
            Packet.Add
            (
                Depth.ToString()
            );
            Packet.Add
            (
                State_Id.ToString()
            );
            transfer.Send
            (
                method.common.tile.state_Drum_Kit,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes the tile coordinates and a new state id, applies the id, resets the step and timer,
    /// then refreshes the graphic.
    /// </summary>
    public void Tile__State__Drum_Kit__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // X.
            int X = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Y.
            int Y = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Depth.
            int Depth = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // State_Id.
            int Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            if (!Term_Tile_In_Range(X, Y, Depth))
            {
                return;
            }

            // The id is written first; step and timer are then zeroed so the new state starts from
            // its beginning rather than carrying the old state's progress.
            Set
            (
                ref mag.tile.tiles[X, Y, Depth].state.id,
                Id
            );

            Zero
            (
                ref mag.tile.tiles[X, Y, Depth].state.step
            );
            Zero
            (
                ref mag.tile.tiles[X, Y, Depth].state.timer
            );

            // Refresh after all three writes so the graphic reflects the finished state.
            mag.graphic.Refresh_Now();
        }
    }

    // Object - Add.Gacha_Ball.
    public void Objects__Add__Gacha_Ball__Send
    (
        int Script_Id,
        UnityEngine.Vector2 Position,
        int Speed_X
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Packet order is Script_Id, Position x, Position y, Speed_X. Object positions go as
            // full float text, unlike the minigame messages further down, which truncate to int.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                Script_Id.ToString()
            );
            Packet.Add
            (
                Position.x.ToString()
            );
            Packet.Add
            (
                Position.y.ToString()
            );
            Packet.Add
            (
                Speed_X.ToString()
            );
            transfer.Send
            (
                method.common.objects.@add.gacha_Ball,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes [script id, x, y, speed x] and spawns the gacha ball through mag.objects. No sender
    /// name is involved.
    /// </summary>
    public void Objects__Add__Gacha_Ball__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // Script_Id.
            int Script_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Position X.
            float Position_X = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Position Y.
            float Position_Y = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Speed X.
            int Speed_X = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // The Vector2 is rebuilt from the two float fields read at the second and third
            // positions.
            mag.objects.Add_Gacha_Ball
            (
                Script_Id,
                new UnityEngine.Vector2
                (
                    Position_X,
                    Position_Y
                ),
                Speed_X
            );
        }
    }

    // Object - Add.Bullet.
    public void Objects__Add__Bullet__Send
    (
        int Script_Id,
        UnityEngine.Vector2 Position,
        int Angle,
        int Speed,
        string Parent_Name,
        int Bullet_Id
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Seven fields: Script_Id, x, y, Angle, Speed, Parent_Name, Bullet_Id.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                Script_Id.ToString()
            );
            Packet.Add
            (
                Position.x.ToString()
            );
            Packet.Add
            (
                Position.y.ToString()
            );
            Packet.Add
            (
                Angle.ToString()
            );
            Packet.Add
            (
                Speed.ToString()
            );
            // Parent_Name is raw text in the packet. It must not contain the separator, or
            // Bullet_Id would be read from the wrong field on the receiving side.
            Packet.Add
            (
                Parent_Name
            );
            Packet.Add
            (
                Bullet_Id.ToString()
            );
            transfer.Send
            (
                method.common.objects.@add.bullet,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes the seven bullet fields in send order. Parent_Name is taken as a plain string at the
    /// sixth position, without parsing.
    /// </summary>
    public void Objects__Add__Bullet__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // Script_Id.
            int Script_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Position X.
            float Position_X = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Position Y.
            float Position_Y = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Angle.
            int Angle = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Speed.
            int Speed = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Parent_Name.
            string Parent_Name = Pack[Buf];
            Buf++;

            // Bullet_Id.
            int Bullet_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Spawns the bullet with the rebuilt position and the remaining fields in their packet
            // order.
            mag.objects.Add_Bullet
            (
                Script_Id,
                new UnityEngine.Vector2
                (
                    Position_X,
                    Position_Y
                ),
                Angle,
                Speed,
                Parent_Name,
                Bullet_Id
            );
        }
    }

    // Object - State.Pick_Up.
    public void Objects__Pick_Up__Send
    (
        int Script_Id,
        int Object_Id,
        int Pick_Id
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Packet order is Script_Id, Object_Id, Pick_Id. The picker is identified by the
            // sender name, not by a field.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                Script_Id.ToString()
            );
            Packet.Add
            (
                Object_Id.ToString()
            );
            Packet.Add
            (
                Pick_Id.ToString()
            );
            transfer.Send
            (
                method.common.objects.pick_Up,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Sender is the guest doing the pick-up. The payload holds only the ids of what is picked.
    /// </summary>
    public void Objects__Pick_Up__Receive
    (
        string Sender,
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // Script_Id.
            int Script_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Object_Id.
            int Object_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Pick_Id.
            int Pick_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Applied to the guest record named Sender, so several guests can each hold their own
            // picked object.
            mag.guest.State_Pick_Up_Set
            (
                Sender,
                Script_Id,
                Object_Id,
                Pick_Id
            );
        }
    }

    // Object - State.Pick_Down.
    public void Objects__Pick_Down__Send
    (
        int Script_Id,
        int Parent_Id,
        UnityEngine.Vector2 Position,
        int Direction
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Packet order is Script_Id, Parent_Id, x, y, Direction.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                Script_Id.ToString()
            );
            Packet.Add
            (
                Parent_Id.ToString()
            );
            Packet.Add
            (
                Position.x.ToString()
            );
            Packet.Add
            (
                Position.y.ToString()
            );
            Packet.Add
            (
                Direction.ToString()
            );
            transfer.Send
            (
                method.common.objects.pick_Down,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes the put-down data and applies it to the guest named Sender, with the position
    /// rebuilt from the float fields.
    /// </summary>
    public void Objects__Pick_Down__Receive
    (
        string Sender,
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // Script_Id.
            int Script_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Parent_Id.
            int Parent_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Position X.
            float Position_X = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Position Y.
            float Position_Y = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Direction.
            int Direction = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            mag.guest.State_Pick_Down_Set
            (
                Sender,
                Script_Id,
                Parent_Id,
                new UnityEngine.Vector2
                (
                    Position_X,
                    Position_Y
                ),
                Direction
            );
        }   
    }

    // Object - State.Throw.
    public void Objects__Throw__Send
    (
        int Script_Id,
        int Parent_Id,
        UnityEngine.Vector2 Position,
        int Direction,
        int Speed_X,
        int Speed_Y,
        int Throw_State
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Eight fields: Script_Id, Parent_Id, x, y, Direction, Speed_X, Speed_Y, Throw_State.
            // The speeds are ints here, while the ride-out move message sends float speeds.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                Script_Id.ToString()
            );
            Packet.Add
            (
                Parent_Id.ToString()
            );
            Packet.Add
            (
                Position.x.ToString()
            );
            Packet.Add
            (
                Position.y.ToString()
            );
            Packet.Add
            (
                Direction.ToString()
            );
            Packet.Add
            (
                Speed_X.ToString()
            );
            Packet.Add
            (
                Speed_Y.ToString()
            );
            Packet.Add
            (
                Throw_State.ToString()
            );
            transfer.Send
            (
                method.common.objects.throw_,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }  
    }
    /// <summary>
    /// Decodes the eight throw fields in send order. Speed_X and Speed_Y are parsed as ints to
    /// match the sender.
    /// </summary>
    public void Objects__Throw__Receive
    (
        string Sender,
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // Script_Id.
            int Script_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Parent_Id.
            int Parent_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Position X.
            float Position_X = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Position Y.
            float Position_Y = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Direction.
            int Direction = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Speed X.
            int Speed_X = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Speed Y.
            int Speed_Y = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Throw State.
            int Throw_State = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Applied to the guest named Sender; the argument order matches the packet order after
            // Sender.
            mag.guest.State_Throw_Set
            (
                Sender,
                Script_Id,
                Parent_Id,
                new UnityEngine.Vector2
                (
                    Position_X,
                    Position_Y
                ),
                Direction,
                Speed_X,
                Speed_Y,
                Throw_State
            );
        }
    }

    // Object - State.Ride.
    public void Objects__Ride__Send
    (
        int Script_Id,
        int Object_Id,
        int Parent_Id
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Packet order is Script_Id, Object_Id, Parent_Id.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                Script_Id.ToString()
            );
            Packet.Add
            (
                Object_Id.ToString()
            );
            Packet.Add
            (
                Parent_Id.ToString()
            );
            transfer.Send
            (
                method.common.objects.ride,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes the ride data; the rider is the guest named Sender.
    /// </summary>
    public void Objects__Ride__Receive
    (
        string Sender,
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // Script_Id.
            int Script_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Object_Id.
            int Object_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Parent_Id.
            int Parent_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // The call order differs from the packet: Sender is passed third, after Script_Id and
            // Object_Id and before Parent_Id.
            mag.guest.State_Ride
            (
                Script_Id,
                Object_Id,
                Sender,
                Parent_Id
            );
        }
    }

    // Object - State.Ride_Out.Idle.
    public void Objects__Ride_Out__Idle__Send
    (
        int Script_Id,
        int Parent_Id,
        UnityEngine.Vector2 Position,
        int Direction
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Packet order is Script_Id, Parent_Id, x, y, Direction.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                Script_Id.ToString()
            );
            Packet.Add
            (
                Parent_Id.ToString()
            );
            Packet.Add
            (
                Position.x.ToString()
            );
            Packet.Add
            (
                Position.y.ToString()
            );
            Packet.Add
            (
                Direction.ToString()
            );
            transfer.Send
            (
                method.common.objects.ride_Out_Idle,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes the idle ride-out data for the guest named Sender.
    /// </summary>
    public void Objects__Ride_Out__Idle__Receive
    (
        string Sender,
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // Script_Id.
            int Script_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Parent_Id.
            int Parent_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Position X.
            float Position_X = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Position Y.
            float Position_Y = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Direction.
            int Direction = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Sender is passed second here, after Script_Id, unlike the pick and throw setters,
            // which take it first.
            mag.guest.State_Ride_Out_Idle
            (
                Script_Id,
                Sender,
                Parent_Id,
                new UnityEngine.Vector2
                (
                    Position_X,
                    Position_Y
                ),
                Direction
            );
        }
    }

    // Object - State.Ride_Out.Move.
    public void Objects__Ride_Out__Move__Send
    (
        int Script_Id,
        int Parent_Id,
        UnityEngine.Vector2 Position,
        int Direction,
        float Speed_X,
        float Speed_Y
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Seven fields. Speed_X and Speed_Y are float text here, so the receiver parses them
            // with String__To__Float.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                Script_Id.ToString()
            );
            Packet.Add
            (
                Parent_Id.ToString()
            );
            Packet.Add
            (
                Position.x.ToString()
            );
            Packet.Add
            (
                Position.y.ToString()
            );
            Packet.Add
            (
                Direction.ToString()
            );
            Packet.Add
            (
                Speed_X.ToString()
            );
            Packet.Add
            (
                Speed_Y.ToString()
            );
            transfer.Send
            (
                method.common.objects.ride_Out_Move,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes the moving ride-out data. The speeds are read as floats, unlike the int speeds in
    /// the throw message.
    /// </summary>
    public void Objects__Ride_Out__Move__Receive
    (
        string Sender,
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // Script_Id.
            int Script_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Parent_Id.
            int Parent_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Position X.
            float Position_X = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Position Y.
            float Position_Y = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Direction.
            int Direction = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Speed X.
            float Speed_X = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Speed Y.
            float Speed_Y = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Sender is passed second, as in the idle ride-out call.
            mag.guest.State_Ride_Out_Move
            (
                Script_Id,
                Sender,
                Parent_Id,
                new UnityEngine.Vector2
                (
                    Position_X,
                    Position_Y
                ),
                Direction,
                Speed_X,
                Speed_Y
            );
        }
    }

    // Object - Bicycle.Light.Step.
    public void Objects__Bicycle__Light__Step__Send
    (
        int Script_Id,
        string Parent_Name,
        int Parent_Id,
        int Step
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Packet order is Script_Id, Parent_Name, Parent_Id, Step. Parent_Name is raw text and
            // must not contain the separator.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                Script_Id.ToString()
            );
            Packet.Add
            (
                Parent_Name
            );
            Packet.Add
            (
                Parent_Id.ToString()
            );
            Packet.Add
            (
                Step.ToString()
            );
            transfer.Send
            (
                method.common.objects.bicycle_Light_Step,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes [script id, parent name, parent id, step] and forwards to mag.objects with no
    /// sender. The light is found by the parent name and id in the packet.
    /// </summary>
    public void Objects__Bicycle__Light__Step__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // Script_Id.
            int Script_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Parent_Name.
            string Parent_Name = Pack[Buf];
            Buf++;

            // Parent_Id.
            int Parent_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Step.
            int Step = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            mag.objects.Bicycle_Light_Step
            (
                Script_Id,
                Parent_Name,
                Parent_Id,
                Step
            );
        }
    }

    // Object - Motorcycle.Light.Step.
    public void Objects__Motorcycle__Light__Step__Send
    (
        int Script_Id,
        string Parent_Name,
        int Parent_Id,
        int Step
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Same layout as the bicycle light message, under its own identifier.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                Script_Id.ToString()
            );
            Packet.Add
            (
                Parent_Name
            );
            Packet.Add
            (
                Parent_Id.ToString()
            );
            Packet.Add
            (
                Step.ToString()
            );
            transfer.Send
            (
                method.common.objects.motorcycle_Light_Step,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes the same four fields as the bicycle light receiver and forwards them to the
    /// motorcycle handler.
    /// </summary>
    public void Objects__Motorcycle__Light__Step__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // Script_Id.
            int Script_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Parent_Name.
            string Parent_Name = Pack[Buf];
            Buf++;

            // Parent_Id.
            int Parent_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Step.
            int Step = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            mag.objects.Motorcycle_Light_Step
            (
                Script_Id,
                Parent_Name,
                Parent_Id,
                Step
            );
        }
    }

    // Object - Bounce.
    public void Objects__Bounce__Send
    (
        int Script_Id,
        string Prev_Parent,
        int Prev_Id,
        string New_Parent,
        int New_Id,
        UnityEngine.Vector2 Position,
        int Angle,
        int Speed
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Nine fields: Script_Id, previous parent name and id, new parent name and id, x, y,
            // Angle, Speed. Both parent names are raw text fields.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                Script_Id.ToString()
            );
            Packet.Add
            (
                Prev_Parent
            );
            Packet.Add
            (
                Prev_Id.ToString()
            );
            Packet.Add
            (
                New_Parent
            );
            Packet.Add
            (
                New_Id.ToString()
            );
            Packet.Add
            (
                Position.x.ToString()
            );
            Packet.Add
            (
                Position.y.ToString()
            );
            Packet.Add
            (
                Angle.ToString()
            );
            Packet.Add
            (
                Speed.ToString()
            );
            transfer.Send
            (
                method.common.objects.bounce,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes the bounce with two name and id pairs, the previous and the new parent, followed by
    /// position, angle and speed.
    /// </summary>
    public void Objects__Bounce__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // Script_Id.
            int Script_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Prev_Parent.
            string Prev_Parent = Pack[Buf];
            Buf++;

            // Prev_Id.
            int Prev_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // New_Parent.
            string New_Parent = Pack[Buf];
            Buf++;

            // New_Id.
            int New_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Position X.
            float Position_X = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Position Y.
            float Position_Y = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Angle.
            int Angle = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Speed.
            int Speed = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Forwarded to mag.objects with the pairs kept in previous-then-new order.
            mag.objects.Bounce
            (
                Script_Id,
                Prev_Parent,
                Prev_Id,
                New_Parent,
                New_Id,
                new UnityEngine.Vector2
                (
                    Position_X,
                    Position_Y
                ),
                Angle,
                Speed
            );
        }
    }

    // Character - Stun.
    public void Stun__Send
    (
        string User
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // The payload is only the target user's name; the message identifier says what to do
            // to that user.
            transfer.Send
            (
                method.common.stun,
                User
            );
        }
    }
    /// <summary>
    /// Each receiving player gets the message, but only the one whose Photon player name equals
    /// Data is stunned.
    /// </summary>
    public void Stun__Receive
    (
        string Data
    )
    {
        // Both conditions must hold; a name that matches while not in multiplayer mode does
        // nothing.
        if 
        (
            multi.Term_Multiplay_Mode() &&
            PhotonNetwork.playerName == Data
        )
        {
            // Enters the stun through the ground static state of the local player.
            mag.player._state.standard.ground._static.Stun();
        }
    }

    // Character - Shy.
    public void Shy__Send
    (
        string User
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // The payload is only the target user's name.
            transfer.Send
            (
                method.common.shy,
                User
            );
        }
    }
    /// <summary>
    /// Only the player whose name equals Data reacts.
    /// </summary>
    public void Shy__Receive
    (
        string Data
    )
    {
        if 
        (
            multi.Term_Multiplay_Mode() &&
            PhotonNetwork.playerName == Data
        )
        {
            // Triggers the shy reaction on the local player.
            mag.player._state.common.Shy();
        }
    }

    // Umberlla.Together.
    public void Umberlla__Together__Send
    (
        string User
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Packet is [target user, own network name]. The second field tells the target who it
            // is sharing with.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                User
            );
            Packet.Add
            (
                PhotonNetwork.playerName
            );
            transfer.Send
            (
                method.common.umberlla_Together,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes [target, partner]. Only the player named in the first field acts; others parse and
    /// ignore the message.
    /// </summary>
    public void Umberlla__Together__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // User.
            string User = Pack[Buf];
            Buf++;

            // Guest_Name.
            string Guest_Name = Pack[Buf];
            Buf++;

            if (PhotonNetwork.playerName == User)
            {
                // The partner name is stored before the together state is entered, so that state
                // can already see which guest it is paired with.
                Set(ref mag.player.states._umberlla.together.guest_Name, Guest_Name);
                mag.player._state.standard.action.handheld.Umberlla__Together__Standard();
            }
        }
    }

    // Sit.Front.Drink.Ready_Side.
    public void Sit__Front__Drink__Ready__Side__Send
    (
        string User
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // The payload is only the target user's name.
            transfer.Send
            (
                method.common.sit_Front_Drink_Ready_Side,
                User
            );
        }
    }
    /// <summary>
    /// Only the player whose name equals Data runs the drink-ready side reaction.
    /// </summary>
    public void Sit__Front__Drink__Ready__Side__Receive
    (
        string Data
    )
    {
        if 
        (
            multi.Term_Multiplay_Mode() &&
            PhotonNetwork.playerName == Data
        )
        {
            mag.player._state.special.tile.sit_Front.Drink__Ready__Side__Receive();
        }
    }

    // Swing - Speed.
    public void Swing__Speed__Send
    (
        float Speed
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Speed goes as float text and is stored on the sender's guest record.
            transfer.Send
            (
                method.common.swing_Speed,
                Speed.ToString()
            );
        }
    }
    /// <summary>
    /// The speed is parsed from Data and stored for the guest named Sender.
    /// </summary>
    public void Swing__Speed__Receive
    (
        string Sender,
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            float Speed = String__To__Float
            (
                Data
            );

            mag.guest.Swing_Speed_Set
            (
                Sender,
                Speed
            );
        }
    }

    // Bicycle - Bell.
    public void Bicycle__Bell__Send()
    {
        if (mag.guest.Term_Have_Guest())
        {
            // The payload is empty; the identifier alone signals the event, and receivers use only
            // the sender name.
            transfer.Send
            (
                method.common.bicycle_Bell,
                string.Empty
            );
        }
    }
    /// <summary>
    /// Data carries nothing for this message, so only Sender is taken.
    /// </summary>
    public void Bicycle__Bell__Receive
    (
        string Sender
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            // Rings the bell for the guest named Sender.
            mag.guest.Bicycle_Bell_Set
            (
                Sender
            );
        }
    }

    // Motorcycle - Horn - Play.
    public void Motorcycle__Horn__Play__Send()
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Empty payload; the identifier alone marks horn start.
            transfer.Send
            (
                method.common.motorcycle_Horn_Play,
                string.Empty
            );
        }
    }
    public void Motorcycle__Horn__Play__Receive
    (
        string Sender
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            // Starts the horn for the guest named Sender; the stop message below ends it.
            mag.guest.Motorcycle_Horn_Play_Set
            (
                Sender
            );
        }
    }

    // Motorcycle - Horn - Stop.
    public void Motorcycle__Horn__Stop__Send()
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Empty payload; the identifier alone marks horn stop.
            transfer.Send
            (
                method.common.motorcycle_Horn_Stop,
                string.Empty
            );
        }
    }
    public void Motorcycle__Horn__Stop__Receive
    (
        string Sender
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            // Stops the horn for the guest named Sender.
            mag.guest.Motorcycle_Horn_Stop_Set
            (
                Sender
            );
        }
    }

    // Car - Horn - Play.
    public void Car__Horn__Play__Send()
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Empty payload; the identifier alone marks car horn start.
            transfer.Send
            (
                method.common.car_Horn_Play,
                string.Empty
            );
        }
    }
    public void Car__Horn__Play__Receive
    (
        string Sender
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            // Starts the car horn for the guest named Sender.
            mag.guest.Car_Horn_Play_Set
            (
                Sender
            );
        }
    }

    // Car - Horn - Stop.
    public void Car__Horn__Stop__Send()
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Empty payload; the identifier alone marks car horn stop.
            transfer.Send
            (
                method.common.car_Horn_Stop,
                string.Empty
            );
        }
    }
    public void Car__Horn__Stop__Receive
    (
        string Sender
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            // Stops the car horn for the guest named Sender.
            mag.guest.Car_Horn_Stop_Set
            (
                Sender
            );
        }
    }

    // Crocodile_Dentist - Ready - Request.
    public void Crocodile_Dentist__Ready__Request__Send
    (
        UnityEngine.Vector2 Position
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            List<string> Packet = new List<string>();
            // The board position is truncated to int before sending; for example, (12.7, -3.5)
            // becomes "12" and "-3". Receivers parse ints back, so the position works as a
            // whole-number key for locating the board.
            Packet.Add
            (
                ((int) Position.x).ToString()
            );
            Packet.Add
            (
                ((int) Position.y).ToString()
            );
            transfer.Send
            (
                method.common.crocodile_Dentist.ready.request,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes the board position and passes it with Sender to the crocodile game UI as a ready
    /// request.
    /// </summary>
    public void Crocodile_Dentist__Ready__Request__Receive
    (
        string Sender, 
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // Parsed as an int and widened to float for the Vector2, matching the truncated values
            // the sender wrote.
            float X = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            float Y = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            mag.ui.gameplay.crocodile_Dentist.Receive__Ready__Request
            (
                Sender,
                new UnityEngine.Vector2
                (
                    X,
                    Y
                )
            );
        }
    }

    // Crocodile_Dentist - Ready - Send.Open.
    public void Crocodile_Dentist__Ready__Send__Open__Send
    (
        string Receiver,
        bool[] Tooth_Presseds
    )
    {
        // This sender has no Term_Have_Guest check; it sends whenever called.
        List<string> Packet = new List<string>();
        Packet.Add
        (
            Receiver
        );
        // One field per tooth follows the receiver name; for example, 10 teeth give 11 fields in
        // total.
        for (int I = 0; I < Tooth_Presseds.Length; I++)
        {
            Packet.Add
            (
                Bool__To__String
                (
                    Tooth_Presseds[I]
                )
            );
        }
        transfer.Send
        (
            method.common.crocodile_Dentist.ready.send__Open,
            String_Merge
            (
                Packet,
                "¦"
            )
        );
    }
    /// <summary>
    /// Decodes [receiver, tooth flags...]. Only the named receiver reads the flags; other players
    /// stop after the first field.
    /// </summary>
    public void Crocodile_Dentist__Ready__Send__Open__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // Receiver Name.
            string Receiver = Pack[Buf];
            Buf++;

            // The match uses mag.player.Network_Name() here, while the stun and shy receivers
            // compare PhotonNetwork.playerName.
            if (mag.player.Network_Name() == Receiver)
            {
                // Create bool array.
                bool[] Tooth_Presseds = new bool[mag.ui.
                gameplay.crocodile_Dentist.tooths.Length];
                
                // Insert data.
                for (int I = 0; I < Tooth_Presseds.Length; I++)
                {
                    // Reads as many flags as the local tooths array holds, so the sender's array
                    // must be at least that long for the reads to stay inside Pack.
                    Set
                    (
                        ref Tooth_Presseds[I],
                        String__To__Bool
                        (
                            Pack[Buf]
                        )
                    );
                    Buf++;
                }
                
                // Hands the rebuilt flag array to the crocodile UI.
                mag.ui.gameplay.crocodile_Dentist.Receive__Ready__Send__Open(Tooth_Presseds);
            }
        }
    }

    // Crocodile_Dentist - State.
    public void Crocodile_Dentist__State__Send
    (
        UnityEngine.Vector2 Position,
        int State
    )
    {
        // Also sent without a guest check. Packet order is x, y, State, with the position
        // truncated to int.
        List<string> Packet = new List<string>();
        Packet.Add
        (
            ((int) Position.x).ToString()
        );
        Packet.Add
        (
            ((int) Position.y).ToString()
        );
        Packet.Add
        (
            State.ToString()
        );
        transfer.Send
        (
            method.common.crocodile_Dentist.state,
            String_Merge
            (
                Packet,
                "¦"
            )
        );
    }
    /// <summary>
    /// Decodes the board position and state number and passes them to the crocodile UI.
    /// </summary>
    public void Crocodile_Dentist__State__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // Position.
            float X = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;
            float Y = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // State.
            int State = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            mag.ui.gameplay.crocodile_Dentist.Receive__State
            (
                new UnityEngine.Vector2
                (
                    X,
                    Y
                ),
                State
            );
        }
    }

    // Crocodile_Dentist - Tooth - Press.
    public void Crocodile_Dentist__Tooth__Press__Send
    (
        UnityEngine.Vector2 Position,
        int Tooth_Id
    )
    {
        // Sent without a guest check. Packet order is x, y, Tooth_Id.
        List<string> Packet = new List<string>();
        Packet.Add
        (
            ((int) Position.x).ToString()
        );
        Packet.Add
        (
            ((int) Position.y).ToString()
        );
        Packet.Add
        (
            Tooth_Id.ToString()
        );
        transfer.Send
        (
            method.common.crocodile_Dentist.tooth__Press,
            String_Merge
            (
                Packet,
                "¦"
            )
        );
    }
    /// <summary>
    /// Decodes the board position and pressed tooth id and passes them to the crocodile UI.
    /// </summary>
    public void Crocodile_Dentist__Tooth__Press__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // Position.
            float X = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;
            float Y = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Tooth_Id.
            int Tooth_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            mag.ui.gameplay.crocodile_Dentist.Receive__Tooth__Press
            (
                new UnityEngine.Vector2
                (
                    X,
                    Y
                ),
                Tooth_Id
            );
        }
    }

    // Crocodile_Dentist - To_Close.
    public void Crocodile_Dentist__To_Close__Send
    (
        UnityEngine.Vector2 Position,
        int Tooth_Id
    )
    {
        // Sent without a guest check. Packet order is x, y, Tooth_Id.
        List<string> Packet = new List<string>();
        Packet.Add
        (
            ((int) Position.x).ToString()
        );
        Packet.Add
        (
            ((int) Position.y).ToString()
        );
        Packet.Add
        (
            Tooth_Id.ToString()
        );
        transfer.Send
        (
            method.common.crocodile_Dentist.to_Close,
            String_Merge
            (
                Packet,
                "¦"
            )
        );
    }
    /// <summary>
    /// Decodes the board position and tooth id for the close event.
    /// </summary>
    public void Crocodile_Dentist__To_Close__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // Position.
            float X = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;
            float Y = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Tooth_Id.
            int Tooth_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            mag.ui.gameplay.crocodile_Dentist.Receive__To_Close
            (
                new UnityEngine.Vector2
                (
                    X,
                    Y
                ),
                Tooth_Id
            );
        }
    }

    // Penguin_Trap - Ready - Request.
    public void Penguin_Trap__Ready__Request__Send
    (
        UnityEngine.Vector2 Position
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // The board position is truncated to int, as in the crocodile messages.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                ((int) Position.x).ToString()
            );
            Packet.Add
            (
                ((int) Position.y).ToString()
            );
            transfer.Send
            (
                method.common.penguin_Trap.ready.request,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes the board position and passes it with Sender as a penguin trap ready request.
    /// </summary>
    public void Penguin_Trap__Ready__Request__Receive
    (
        string Sender, 
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            float X = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            float Y = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            mag.ui.gameplay.penguin_Trap.Receive__Ready__Request
            (
                Sender,
                new UnityEngine.Vector2
                (
                    X,
                    Y
                )
            );
        }
    }

    // Penguin_Trap - Ready - Send.
    public void Penguin_Trap__Ready__Send__Send
    (
        string Receiver,
        int State,
        string Ice_Cube_Data,
        float Wheel_Angle
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Packet order is Receiver, State, Ice_Cube_Data, Wheel_Angle. Ice_Cube_Data is one
            // opaque text field and must not contain the separator.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                Receiver
            );
            Packet.Add
            (
                State.ToString()
            );
            Packet.Add
            (
                Ice_Cube_Data
            );
            Packet.Add
            (
                Wheel_Angle.ToString()
            );
            transfer.Send
            (
                method.common.penguin_Trap.ready.send,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Only the player named in the first field parses the rest; others ignore the message after
    /// one field.
    /// </summary>
    public void Penguin_Trap__Ready__Send__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            string Receiver = Pack[Buf];
            Buf++;

            // The remaining fields are decoded inside this check, so non-receivers skip the
            // parsing work.
            if (mag.player.Network_Name() == Receiver)
            {
                int State = String__To__Int
                (
                    Pack[Buf]
                );
                Buf++;

                // The ice cube data is passed on unparsed; its internal format is handled by the
                // penguin trap UI.
                string Ice_Cube_Data = Pack[Buf];
                Buf++;

                float Wheel_Angle = String__To__Float
                (
                    Pack[Buf]
                );
                Buf++;

                mag.ui.gameplay.penguin_Trap.Receive__Ready__Send
                (
                    State,    
                    Ice_Cube_Data,
                    Wheel_Angle
                );
            }
        }
    }

    // Penguin_Trap - State - Start.
    public void Penguin_Trap__State__Start__Send
    (
        UnityEngine.Vector2 Position,
        string Ice_Cube_Data
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Packet order is x, y, Ice_Cube_Data.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                ((int) Position.x).ToString()
            );
            Packet.Add
            (
                ((int) Position.y).ToString()
            );
            Packet.Add
            (
                Ice_Cube_Data
            );
            transfer.Send
            (
                method.common.penguin_Trap.state.start,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes the board position and the opaque ice cube text and starts the game on the receiving
    /// side.
    /// </summary>
    public void Penguin_Trap__State__Start__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            float X = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            float Y = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Ice Cube.
            string Ice_Cube_Data = Pack[Buf];
            Buf++;

            mag.ui.gameplay.penguin_Trap.Receive__State__Start
            (
                new UnityEngine.Vector2
                (
                    X,
                    Y
                ),
                Ice_Cube_Data
            );
        }
    }

    // Penguin_Trap - State - End.
    public void Penguin_Trap__State__End__Send
    (
        UnityEngine.Vector2 Position
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Only the truncated board position is sent.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                ((int) Position.x).ToString()
            );
            Packet.Add
            (
                ((int) Position.y).ToString()
            );
            transfer.Send
            (
                method.common.penguin_Trap.state.end,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes the board position and ends that board's game.
    /// </summary>
    public void Penguin_Trap__State__End__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            float X = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            float Y = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            mag.ui.gameplay.penguin_Trap.Receive__State__End
            (
                new UnityEngine.Vector2
                (
                    X,
                    Y
                )
            );
        }
    }

    // Penguin_Trap - Ice_Cube - Input_Effect.
    public void Penguin_Trap__Ice_Cube__Input_Effect__Send
    (
        UnityEngine.Vector2 Position,
        int Id
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Packet order is x, y, Id.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                ((int) Position.x).ToString()
            );
            Packet.Add
            (
                ((int) Position.y).ToString()
            );
            Packet.Add
            (
                Id.ToString()
            );
            transfer.Send
            (
                method.common.penguin_Trap.ice_Cube.input_Effect,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes the board position and cube id for the input effect.
    /// </summary>
    public void Penguin_Trap__Ice_Cube__Input_Effect__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            float X = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            float Y = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Id.
            int Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            mag.ui.gameplay.penguin_Trap.Receive__Ice_Cube__Input_Effect
            (
                new UnityEngine.Vector2
                (
                    X,
                    Y
                ),
                Id
            );
        }
    }

    // Penguin_Trap - Ice_Cube - Hit.
    public void Penguin_Trap__Ice_Cube__Hit__Send
    (
        UnityEngine.Vector2 Position,
        int Id,
        float Hp,
        float Angle
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Packet order is x, y, Id, Hp, Angle. Hp and Angle keep full float text.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                ((int) Position.x).ToString()
            );
            Packet.Add
            (
                ((int) Position.y).ToString()
            );
            Packet.Add
            (
                Id.ToString()
            );
            Packet.Add
            (
                Hp.ToString()
            );
            Packet.Add
            (
                Angle.ToString()
            );
            transfer.Send
            (
                method.common.penguin_Trap.ice_Cube.hit,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes the board position, cube id, float hp and float angle, then forwards them in that
    /// order.
    /// </summary>
    public void Penguin_Trap__Ice_Cube__Hit__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            float X = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            float Y = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Id.
            int Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // HP.
            float Hp = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Angle.
            float Angle = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            mag.ui.gameplay.penguin_Trap.Receive__Ice_Cube__Hit
            (
                new UnityEngine.Vector2
                (
                    X,
                    Y
                ),
                Id,
                Hp,
                Angle
            );
        }
    }

    // Penguin_Trap - Ice_Cube - Drop.
    public void Penguin_Trap__Ice_Cube__Drop__Send
    (
        UnityEngine.Vector2 Position,
        int Id,
        float Angle
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Packet order is x, y, Id, Angle.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                ((int) Position.x).ToString()
            );
            Packet.Add
            (
                ((int) Position.y).ToString()
            );
            Packet.Add
            (
                Id.ToString()
            );
            Packet.Add
            (
                Angle.ToString()
            );
            transfer.Send
            (
                method.common.penguin_Trap.ice_Cube.drop,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes the board position, cube id and angle for the drop.
    /// </summary>
    public void Penguin_Trap__Ice_Cube__Drop__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            float X = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            float Y = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Id.
            int Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Angle.
            float Angle = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            mag.ui.gameplay.penguin_Trap.Receive__Ice_Cube__Drop
            (
                new UnityEngine.Vector2
                (
                    X,
                    Y
                ),
                Id,
                Angle
            );
        }
    }

    // Penguin_Trap - Wheel - Rotate.
    public void Penguin_Trap__Wheel__Rotate__Send
    (
        UnityEngine.Vector2 Position,
        float Time_,
        float Speed
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Packet order is x, y, Time_, Speed; the last two are float text.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                ((int) Position.x).ToString()
            );
            Packet.Add
            (
                ((int) Position.y).ToString()
            );
            Packet.Add
            (
                Time_.ToString()
            );
            Packet.Add
            (
                Speed.ToString()
            );
            transfer.Send
            (
                method.common.penguin_Trap.wheel.rotate,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes the board position, rotation time and speed and forwards them to the wheel.
    /// </summary>
    public void Penguin_Trap__Wheel__Rotate__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            float X = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            float Y = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            float Time_ = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            float Speed = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            mag.ui.gameplay.penguin_Trap.Receive__Wheel__Rotate
            (
                new UnityEngine.Vector2
                (
                    X,
                    Y
                ),
                Time_,
                Speed
            );
        }
    }

    // Penguin_Trap - Wheel - Angle.
    public void Penguin_Trap__Wheel__Angle__Send
    (
        UnityEngine.Vector2 Position,
        float Angle
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Packet order is x, y, Angle.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                ((int) Position.x).ToString()
            );
            Packet.Add
            (
                ((int) Position.y).ToString()
            );
            Packet.Add
            (
                Angle.ToString()
            );
            transfer.Send
            (
                method.common.penguin_Trap.wheel.angle,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes the board position and wheel angle.
    /// </summary>
    public void Penguin_Trap__Wheel__Angle__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            float X = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            float Y = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            float Angle = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            mag.ui.gameplay.penguin_Trap.Receive__Wheel__Angle
            (
                new UnityEngine.Vector2
                (
                    X,
                    Y
                ),
                Angle
            );
        }
    }

    // Connect_Four - Ready - Request.
    public void Connect_Four__Ready__Request__Send
    (
        UnityEngine.Vector2 Position
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // The board position is truncated to int, as in the other minigames.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                ((int) Position.x).ToString()
            );
            Packet.Add
            (
                ((int) Position.y).ToString()
            );
            transfer.Send
            (
                method.common.connect_Four.ready.request,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes the board position and passes it with Sender as a connect four ready request.
    /// </summary>
    public void Connect_Four__Ready__Request__Receive
    (
        string Sender, 
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            float X = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            float Y = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            mag.ui.gameplay.connect_Four.Receive__Ready__Request
            (
                Sender,
                new UnityEngine.Vector2
                (
                    X,
                    Y
                )
            );
        }
    }

    // Connect_Four - Ready - Send.
    public void Connect_Four__Ready__Send__Send
    (
        string Receiver,
        string Slot_Data
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Packet is [Receiver, Slot_Data]; Slot_Data is one opaque text field and must not
            // contain the separator.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                Receiver
            );
            Packet.Add
            (
                Slot_Data
            );
            transfer.Send
            (
                method.common.connect_Four.ready.send,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Only the player named Receiver acts; the slot text is handed on unparsed.
    /// </summary>
    public void Connect_Four__Ready__Send__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            string Receiver = Pack[Buf];
            Buf++;

            if (mag.player.Network_Name() == Receiver)
            {
                // Pack[Buf] is the second field, the slot data, read without advancing Buf because
                // nothing follows it.
                mag.ui.gameplay.connect_Four.Receive__Ready__Send
                (
                    Pack[Buf]
                );
            }
        }
    }

    // Connect_Four - Piece - Pick.
    public void Connect_Four__Piece__Pick__Send
    (
        UnityEngine.Vector2 Position,
        int Type,
        UnityEngine.Vector2 Piece_Position
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Five fields: the truncated board x and y, Type, then the piece position as full
            // float x and y.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                ((int) Position.x).ToString()
            );
            Packet.Add
            (
                ((int) Position.y).ToString()
            );
            Packet.Add
            (
                Type.ToString()
            );
            Packet.Add
            (
                Piece_Position.x.ToString()
            );
            Packet.Add
            (
                Piece_Position.y.ToString()
            );
            transfer.Send
            (
                method.common.connect_Four.piece.pick,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes the board position as ints and the piece position as floats.
    /// </summary>
    public void Connect_Four__Piece__Pick__Receive
    (
        string Sender, 
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // X and Y are held as int and convert to float when the Vector2 below is built.
            int X = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            int Y = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            int Type = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            float Piece_Position_X = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            float Piece_Position_Y = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Two Vector2 values are passed: the board position first and the piece position last,
            // with Type between them.
            mag.ui.gameplay.connect_Four.Receive__Piece__Pick
            (
                Sender,
                new UnityEngine.Vector2
                (
                    X,
                    Y
                ),
                Type,
                new UnityEngine.Vector2
                (
                    Piece_Position_X,
                    Piece_Position_Y
                )
            );
        }
    }

    // Connect_Four - Piece - Keep.
    public void Connect_Four__Piece__Keep__Send
    (
        UnityEngine.Vector2 Position,
        int Type,
        UnityEngine.Vector2 Piece_Position
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Same five-field layout as the pick message, under the keep identifier.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                ((int) Position.x).ToString()
            );
            Packet.Add
            (
                ((int) Position.y).ToString()
            );
            Packet.Add
            (
                Type.ToString()
            );
            Packet.Add
            (
                Piece_Position.x.ToString()
            );
            Packet.Add
            (
                Piece_Position.y.ToString()
            );
            transfer.Send
            (
                method.common.connect_Four.piece.keep,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes the same five fields as the pick receiver and forwards them as a keep.
    /// </summary>
    public void Connect_Four__Piece__Keep__Receive
    (
        string Sender, 
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            int X = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            int Y = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            int Type = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            float Piece_Position_X = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            float Piece_Position_Y = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            mag.ui.gameplay.connect_Four.Receive__Piece__Keep
            (
                Sender,
                new UnityEngine.Vector2
                (
                    X,
                    Y
                ),
                Type,
                new UnityEngine.Vector2
                (
                    Piece_Position_X,
                    Piece_Position_Y
                )
            );
        }
    }

    // Connect_Four - Piece - Fall - Drop.
    public void Connect_Four__Piece__Fall__Drop__Send
    (
        UnityEngine.Vector2 Position
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Only the truncated board position is sent; the dropping player is identified by
            // Sender.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                ((int) Position.x).ToString()
            );
            Packet.Add
            (
                ((int) Position.y).ToString()
            );
            transfer.Send
            (
                method.common.connect_Four.piece.fall.drop,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes the board position and passes it with Sender as a drop.
    /// </summary>
    public void Connect_Four__Piece__Fall__Drop__Receive
    (
        string Sender, 
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            int X = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            int Y = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            mag.ui.gameplay.connect_Four.Receive__Piece__Fall__Drop
            (
                Sender,
                new UnityEngine.Vector2
                (
                    X,
                    Y
                )
            );
        }
    }

    // Connect_Four - Piece - Fall - Slot.
    public void Connect_Four__Piece__Fall__Slot__Send
    (
        UnityEngine.Vector2 Position,
        int Type,
        UnityEngine.Vector2 Piece_Position,
        int I,
        int J
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            List<string> Packet = new List<string>();
            Packet.Add
            (
                ((int) Position.x).ToString()
            );
            Packet.Add
            (
                ((int) Position.y).ToString()
            );
            Packet.Add
            (
                Type.ToString()
            );
            Packet.Add
            (
                Piece_Position.x.ToString()
            );
            Packet.Add
            (
                Piece_Position.y.ToString()
            );
            Packet.Add
            (
                I.ToString()
            );
            Packet.Add
            (
                J.ToString()
            );
            transfer.Send
            (
                method.common.connect_Four.piece.fall.slot,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes the seven slot fields in send order.
    /// </summary>
    public void Connect_Four__Piece__Fall__Slot__Receive
    (
        string Sender, 
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            int X = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            int Y = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            int Type = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            float Piece_Position_X = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            float Piece_Position_Y = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            int I = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            int J = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            mag.ui.gameplay.connect_Four.Receive__Piece__Fall__Slot
            (
                Sender,
                new UnityEngine.Vector2
                (
                    X,
                    Y
                ),
                Type,
                new UnityEngine.Vector2
                (
                    Piece_Position_X,
                    Piece_Position_Y
                ),
                I,
                J
            );
        }
    }

    // Connect_Four - Reset.
    public void Connect_Four__Reset__Send
    (
        UnityEngine.Vector2 Position
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Only the truncated board position is sent.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                ((int) Position.x).ToString()
            );
            Packet.Add
            (
                ((int) Position.y).ToString()
            );
            transfer.Send
            (
                method.common.connect_Four.reset,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes the board position and resets that board.
    /// </summary>
    public void Connect_Four__Reset__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            int X = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            int Y = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            mag.ui.gameplay.connect_Four.Receive__Reset
            (
                new UnityEngine.Vector2
                (
                    X,
                    Y
                )
            );
        }
    }

    // Effect - Standard.
    public void Effect__Standard__Send
    (
        int Effect_Id,
        UnityEngine.Vector2 Position,
        int Direction,
        int Type
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Packet order is Effect_Id, x, y, Direction, Type, with the position as full float
            // text.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                Effect_Id.ToString()
            );
            Packet.Add
            (
                Position.x.ToString()
            );
            Packet.Add
            (
                Position.y.ToString()
            );
            Packet.Add
            (
                Direction.ToString()
            );
            Packet.Add
            (
                Type.ToString()
            );
            transfer.Send
            (
                method.common.effect.standard,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes the effect id, position, direction and type and passes them to
    /// mag.effect.Receive__Set.
    /// </summary>
    public void Effect__Standard__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // Effect_Id.
            int Effect_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Position X.
            float Position_X = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Position Y.
            float Position_Y = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Direction.
            int Direction = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Type.
            int Type = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            mag.effect.Receive__Set
            (
                Effect_Id,
                new UnityEngine.Vector2
                (
                    Position_X,
                    Position_Y
                ),
                Direction,
                Type
            );
        }
    }

    // Effect - Color.
    public void Effect__Color__Send
    (
        int Effect_Id,
        UnityEngine.Vector2 Position,
        UnityEngine.Color Color_,
        int Number
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Only red, green and blue are sent, followed by Number; the alpha channel is not part
            // of the packet.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                Effect_Id.ToString()
            );
            Packet.Add
            (
                Position.x.ToString()
            );
            Packet.Add
            (
                Position.y.ToString()
            );
            Packet.Add
            (
                Color_.r.ToString()
            );
            Packet.Add
            (
                Color_.g.ToString()
            );
            Packet.Add
            (
                Color_.b.ToString()
            );
            Packet.Add
            (
                Number.ToString()
            );
            transfer.Send
            (
                method.common.effect.color_,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes the effect id, position, three color channels and number.
    /// </summary>
    public void Effect__Color__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // Effect_Id.
            int Effect_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Position X.
            float Position_X = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Position Y.
            float Position_Y = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Color R.
            float Color_R = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Color G.
            float Color_G = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Color B.
            float Color_B = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Number.
            int Number = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // A Color built from three components has alpha 1, so the receiving effect is fully
            // opaque whatever alpha the sender used.
            mag.effect.Receive__Set
            (
                Effect_Id,
                new UnityEngine.Vector2
                (
                    Position_X,
                    Position_Y
                ),
                new UnityEngine.Color
                (
                    Color_R,
                    Color_G,
                    Color_B
                ),
                Number
            );
        }
    }

    // Sound - Play.
    public void Sound__Play__Send
    (
        int Sound_Id
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // The sound id is the whole payload.
            transfer.Send
            (
                method.common.sound.play,
                Sound_Id.ToString()
            );
        }
    }
    /// <summary>
    /// Plays the sound id parsed from Data through Play_.
    /// </summary>
    public void Sound__Play__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            mag.sound.Play_(String__To__Int(Data));
        }
    }

    // Sound - Play : Position.
    public void Sound__Play__Position__Send
    (
        int Sound_Id,
        UnityEngine.Vector2 Position,
        int Offset = 3
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // Packet order is Sound_Id, x, y, Offset; Offset defaults to 3 when the caller omits
            // it.
            List<string> Packet = new List<string>();
            Packet.Add
            (
                Sound_Id.ToString()
            );
            Packet.Add
            (
                Position.x.ToString()
            );
            Packet.Add
            (
                Position.y.ToString()
            );
            Packet.Add
            (
                Offset.ToString()
            );
            transfer.Send
            (
                method.common.sound.play,
                String_Merge
                (
                    Packet,
                    "¦"
                )
            );
        }
    }
    /// <summary>
    /// Decodes [sound id, x, y, offset] and plays the sound at that position with that offset.
    /// </summary>
    public void Sound__Play__Position__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            int Buf = 0;
            string[] Pack = String_Resolve
            (
                Data,
                '¦'
            );

            // Sound_Id.
            int Sound_Id = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Position X.
            float Position_X = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Position Y.
            float Position_Y = String__To__Float
            (
                Pack[Buf]
            );
            Buf++;

            // Offset.
            int Offset = String__To__Int
            (
                Pack[Buf]
            );
            Buf++;

            // Uses the Play overload that takes a position and offset, unlike
            // Sound__Play__Receive, which calls Play_ with an id only.
            mag.sound.Play
            (
                Sound_Id,
                new UnityEngine.Vector2
                (
                    Position_X,
                    Position_Y
                ),
                Offset
            );
        }
    }

    // Sound - Stop.
    public void Sound__Stop__Send
    (
        int Sound_Id
    )
    {
        if (mag.guest.Term_Have_Guest())
        {
            // The sound id is the whole payload.
            transfer.Send
            (
                method.common.sound.stop,
                Sound_Id.ToString()
            );
        }
    }
    /// <summary>
    /// Stops the sound id parsed from Data.
    /// </summary>
    public void Sound__Stop__Receive
    (
        string Data
    )
    {
        if (multi.Term_Multiplay_Mode())
        {
            mag.sound.Stop(String__To__Int(Data));
        }
    }
    
    // Tile coordinates lie inside the tile grid.
    private bool Term_Tile_In_Range
    (
        int X,
        int Y,
        int Depth
    )
    {
        // True only when each coordinate is at least 0 and below that dimension's length. For
        // example, with tiles sized 100x50x3, (99,49,2) passes, while (100,0,0) and (-1,0,0) fail.
        return
            X >= 0 && X < mag.tile.tiles.GetLength(0) &&
            Y >= 0 && Y < mag.tile.tiles.GetLength(1) &&
            Depth >= 0 && Depth < mag.tile.tiles.GetLength(2);
    }

    // Message Ingame - Text.
    public void Chat__Message__Text__Receive
    (
        string Sender, 
        string Data
    )
    {
        // The chat text is passed through unparsed with its sender to the chat handler, so Data
        // may contain any characters.
        if (multi.Term_Multiplay_Mode())
        {
            mag.multi.chat.Message__Receive__Text
            (
                Sender,
                Data
            );
        }
    }
}
