/*
 * Handles a host's incoming requests to join its multiplayer world, then carries an accepted
 * player through loading the world. Requests wait in multi._name.invites. The host sees a confirm
 * dialog directly when one is waiting, or a paged list when several are. Accepting sets
 * _invite.id_Name, and every later receive handler answers only that sender. Those handlers
 * collect the newcomer's account, spawn position and dressing into _client, and reply with world
 * size, background, period, weather and the tile files. Each _Update call acts on
 * mag.multi.server._invite.step: it either advances the loader or sends the next batch of files.
 * When the newcomer reports it is ready, it becomes a client, guests are exchanged both ways, and
 * the host returns to gameplay.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class Network__Multiplayer__World__Server__Invite : MyBehaviour
{
    public Manager mag;
    public Network__Multiplayer multi;
    public Network__Multiplayer__Server server;
    public Network__Multiplayer__World world;
    /// <summary>
    /// The one request the host is answering now. Its id_Name is set when the confirm dialog opens
    /// and gates every later receive handler through Term_Id_Name_Invite.
    /// </summary>
    public _Invite _invite = new _Invite();
    /// <summary>
    /// Account, spawn position and dressing gathered from the accepted player during the handshake,
    /// and read again when Single__Init_Complete__Receive builds the guest.
    /// </summary>
    public _Client _client = new _Client();

    /// <summary>
    /// Queues a join request only if Term__Single__Invite_Verify accepts the sender. A blank entry
    /// is appended first, then the slot chosen by List_Id from the new count is replaced by a
    /// player holding the sender and the nick from Data. Only the screen being shown is redrawn,
    /// either the gameplay HUD or the server menu. The invite sound plays in every state.
    /// </summary>
    public void Single__Invite_Verify__Receive(string Sender, string Data)
    {
        if (Term__Single__Invite_Verify(Sender))
        {
            multi._name.invites.Add(new Network__Multiplayer._Player());
            int id = List_Id(multi._name.invites.Count);
            multi._name.invites[id] = new Network__Multiplayer._Player();
            Set(ref multi._name.invites[id].network, Sender);
            Set(ref multi._name.invites[id].user_Name, Data);

            if (mag.main.Term__State(_State.gameplay.active))
                mag.ui.gameplay.Network__Refresh();
            else if (mag.main.Term__State(_State.network.multiplayer.server.menu))
                server.Menu__Refresh();

            mag.sound.Invite();
        }
    }

    /// <summary>
    /// Rejects a sender that is already connected, banned or already waiting. Repeated requests
    /// from one player therefore never queue twice.
    /// </summary>
    private bool Term__Single__Invite_Verify(string Name)
    {
        if (Term_String_In_List(multi._name.clients, Name)) return false;
        if (Term_String_In_List(multi._name.banneds, Name)) return false;
        if (multi._name.invites.Count > 0)
        {
            for (int i = 0; i < multi._name.invites.Count; i++)
            {
                if (multi._name.invites[i].network == Name)
                    return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Drops the first waiting entry whose network name matches the sender. A sender that is not
    /// waiting changes nothing.
    /// </summary>
    public void Single__Invite_Cancel__Receive(string Sender)
    {
        if (multi._name.invites.Count > 0)
        {
            for (int i = 0; i < multi._name.invites.Count; i++)
            {
                if (multi._name.invites[i].network == Sender)
                {
                    // When the match is the only entry, clearing the list has the same effect as
                    // removing it.
                    if (multi._name.invites.Count <= 1)
                        multi._name.invites.Clear();
                    else multi._name.invites.RemoveAt(i);

                    if (mag.main.Term__State(_State.gameplay.active))
                        mag.ui.gameplay.Network__Refresh();
                    else if (mag.main.Term__State(_State.network.multiplayer.server.menu))
                        server.Menu__Refresh();
                    // Stopping after the removal keeps the loop from reading past the shortened
                    // list.
                    break;
                }
            }
        }
    }

    /// <summary>
    /// With no requests this does nothing. With exactly one, the list is skipped and that entry,
    /// index 0, goes straight to the confirm dialog. With more, a paged menu of requests is built.
    /// </summary>
    public void Open()
    {
        if (multi._name.invites.Count > 0)
        {
            if (multi._name.invites.Count <= 1)
            {
                int target = 0;
                Set(ref _invite.id_Name, multi._name.invites[target].network);
                Set(ref _invite.nick_Name, multi._name.invites[target].user_Name);
                Confirm(_invite.nick_Name);
            }
            else
            {
                mag.ui.message.Disable(_State.network.multiplayer.server.invite_Verify.list, true);
                mag.ui.menu.Enable(mag.ui.menu._id.button_1);
                mag.ui.menu.Button_Close(mag.ui.menu._close.back);
                mag.ui.menu.Title(mag.multi.server._invite.title, -1);
                mag.ui.menu.Bottom_Disable();
                Active(mag.ui.menu.item_Page_Root, false);
                Setup();
                mag.sound.Tap();
            }
        }
    }

    /// <summary>
    /// Resets the page through One, computes the page count from the number of requests and the
    /// number of button slots, then hides the button prompt before drawing.
    /// </summary>
    private void Setup()
    {
        One(ref mag.multi.server._invite.page);
        Set(ref mag.multi.server._invite.page_Max, mag.ui.menu.Page_Max_Set
            (multi._name.invites.Count, mag.ui.menu.button_1_Button_Objs));
        mag.ui.menu.Button_1__Prompt__Disable();
        Refresh();
    }

    /// <summary>
    /// Draws the current page. Slot_To_Id maps each button slot to an index in invites, and any
    /// slot whose index is at or past the count is hidden. For example, with 3 requests, a slot
    /// mapped to index 3 or more is hidden.
    /// </summary>
    private void Refresh()
    {
        mag.ui.menu.Page_Check(mag.multi.server._invite.page, mag.multi.server._invite.page_Max, mag.ui.menu.button_1__Button__Page__Roots);

        for (int i = 0; i < mag.ui.menu.button_1_Button_Objs.Length; i++)
        {
            int target = mag.ui.menu.Slot_To_Id(mag.multi.server._invite.page, mag.ui.menu.button_1_Button_Objs, i);
            if (target < multi._name.invites.Count)
            {
                Active(mag.ui.menu.button_1_Button_Objs[i], true);
                Sprite_Refresh(ref mag.ui.menu.button_1_Button_Icon_Sprites[i], mag.multi.server._invite.sprite_Name, 0);
                Language_Set(mag.ui.menu.button_1_Button_Text_Objs[i], ref
                    mag.ui.menu.button_1_Button_Text_Labels[i], multi._name.invites[target].user_Name, @dynamic);
            }
            else Active(mag.ui.menu.button_1_Button_Objs[i], false);
        }
    }

    /// <summary>
    /// Uses the same Slot_To_Id mapping as Refresh. This depends on Refresh having hidden every
    /// slot beyond the list, so a visible button always maps to a valid request.
    /// </summary>
    public void Input_Button(int Id)
    {
        int target = mag.ui.menu.Slot_To_Id(mag.multi.server._invite.page, mag.ui.menu.button_1_Button_Objs, Id);
        Set(ref _invite.id_Name, multi._name.invites[target].network);
        Set(ref _invite.nick_Name, multi._name.invites[target].user_Name);
        Confirm(_invite.nick_Name);
        mag.sound.Tap();
    }

    /// <summary>
    /// Toggle is added to the page number as given. Refresh then passes the new page and page_Max
    /// to Page_Check and redraws.
    /// </summary>
    public void Input_Page(int Toggle)
    {
        mag.multi.server._invite.page += Toggle;
        Refresh();
        mag.sound.Tap();
    }

    /// <summary>
    /// Puts the nick in place of the player-name key in both title and content, opens the dialog in
    /// the invite_Verify.confirm state, and binds the is_Ban flag to a check box on the no button.
    /// </summary>
    private void Confirm(string Nick_Name)
    {
        string title = mag.multi.server._invite._message.confirm.title;
        String_Replace(ref title, str_Key_Player_Name, Nick_Name);
        string content = mag.multi.server._invite._message.confirm.content;
        String_Replace(ref content, str_Key_Player_Name, Nick_Name);
        mag.ui.message.Confirm(_State.network.multiplayer.server.invite_Verify.confirm, title, content, @dynamic);
        mag.ui.message.Check_Box(mag.ui.message.common.button._id.no, ref mag.multi.server._invite._message.confirm.is_Ban, false);
        mag.ui.message.Check_Box_Text(mag.ui.message.common.button._id.no, mag.multi.server._invite._message.confirm.check_Box, -1);
    }

    /// <summary>
    /// Accepting turns off building in multi._setting before the transfer.
    /// Server.Allow_Build_Refresh is called again once the newcomer has joined.
    /// </summary>
    public void Input_Confirm_Yes()
    {
        False(ref multi._setting.allow_Build);
        // The request leaves the queue before the transfer starts, so the list no longer shows it.
        Confirm_Invite_Remove();
        mag.main.State__Set(_State.network.multiplayer.server.invite_Verify.world_Data_Transfer);
        // Waiting only spins the loader in _Update until the newcomer answers invite_Pass with its
        // account data.
        Set(ref mag.multi.server._invite.step, mag.multi.server._invite._step.waiting);
        string text = mag.multi.server._invite._message.progress;
        String_Replace(ref text, str_Key_Player_Name, _invite.nick_Name);
        mag.ui.message.Progress(text, true, @dynamic);
        mag.ui.loading.Progress_New(mag.ui.loading.types.flower, mag.ui.loading._progress.max);
        world.transfer.Send(world.method.server.single.invite_Pass, _invite.id_Name);
        mag.sound.Tap();
    }

    public void Input_Confirm_Check_Box()
    {
        mag.ui.message.Check_Box_Toggle(mag.ui.message.common.button._id.no, ref mag.multi.server._invite._message.confirm.is_Ban);
        mag.sound.Tap();
    }

    /// <summary>
    /// Rejecting removes the request, optionally bans the sender and then picks the screen from the
    /// remaining count. For example, with two waiting, rejecting one leaves one, so the host
    /// returns to the server menu, and Open will next show that one's confirm dialog directly. The
    /// reject message goes out after the screen changes.
    /// </summary>
    public void Input_Confirm_No()
    {
        Confirm_Invite_Remove();

        // The ban is added only if the sender is not already banned, so the banned list holds no
        // duplicates.
        if (mag.multi.server._invite._message.confirm.is_Ban &&
            !Term_String_In_List(multi._name.banneds, _invite.id_Name))
            multi._name.banneds.Add(_invite.id_Name);

        if (multi._name.invites.Count <= 1)
        {
            mag.ui.message.Disable(_State.network.multiplayer.server.menu, true);
            mag.multi.server.Menu__Refresh();
        }
        else
        {
            mag.ui.message.Disable(_State.network.multiplayer.server.invite_Verify.list, true);
            Refresh();
        }

        world.transfer.Send(world.method.server.single.invite_Reject, _invite.id_Name);
        mag.sound.Tap();
    }

    /// <summary>
    /// Removes the entry named by _invite.id_Name. With one or no entries the list is cleared
    /// whether or not that entry matches.
    /// </summary>
    private void Confirm_Invite_Remove()
    {
        if (multi._name.invites.Count <= 1)
            multi._name.invites.Clear();
        else
        {
            for (int i = 0; i < multi._name.invites.Count; i++)
            {
                if (multi._name.invites[i].network == _invite.id_Name)
                {
                    multi._name.invites.RemoveAt(i);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Waiting, send_Data and coming only animate the loader. Send_World sends one batch of files
    /// per call, and any other step does nothing here.
    /// </summary>
    public void _Update()
    {
        if (mag.multi.server._invite.step == mag.multi.server._invite._step.waiting ||
            mag.multi.server._invite.step == mag.multi.server._invite._step.send_Data ||
            mag.multi.server._invite.step == mag.multi.server._invite._step.coming)
            mag.ui.loading.Progress_Run();
        else if (mag.multi.server._invite.step == mag.multi.server._invite._step.send_World) Data__World__Send();
    }

    /// <summary>
    /// Takes the accepted player's account as fields split on '¦', in this fixed order: logged-in
    /// flag, elvito_Id, register date, portrait, introduce, user name, gender, then birthday day,
    /// month and year. Fewer than 10 fields are ignored and the step stays waiting. Fields past the
    /// tenth are not read.
    /// </summary>
    public void Data__Account__Receive(string Sender, string Data)
    {
        if (Term_Id_Name_Invite(Sender))
        {
            string[] account = String_Resolve(Data, '¦');
            if (account == null || account.Length < 10) return;
            Set(ref mag.multi.server._invite.step, mag.multi.server._invite._step.send_Data);
            // The id cursor advances after each read, so moving or inserting a field shifts every
            // field after it.
            int id = 0;
            bool is_Logined = String__To__Bool(account[id]); id++;
            string elvito_Id = account[id]; id++;
            string date_Register = account[id]; id++;
            string portrait = account[id]; id++;
            string introduce = account[id]; id++;
            string user_Name = account[id]; id++;
            int gender = String__To__Int(account[id]); id++;
            int day = String__To__Int(account[id]); id++;
            int month = String__To__Int(account[id]); id++;
            int year = String__To__Int(account[id]); id++;
            Active(ref _client.account.is_Logined, is_Logined);
            Set(ref _client.account.elvito_Id, elvito_Id);
            Set(ref _client.account.date_Register, date_Register);
            Set(ref _client.account.portrait, portrait);
            Set(ref _client.account.introduce, introduce);
            Set(ref _client.account.user_Name, user_Name);
            Set(ref _client.account.gender, gender);
            Set(ref _client.account.birthday.day, day);
            Set(ref _client.account.birthday.month, month);
            Set(ref _client.account.birthday.year, year);
            // Once the account is stored, the joining start is announced and the world size is
            // sent, in that order.
            Client_Joining_Start__Send();
            Data__World_Size__Send();
        }
    }

    /// <summary>
    /// Sends the payload "id_Name¦user_Name" through the joining.start method.
    /// </summary>
    private void Client_Joining_Start__Send()
    {
        List<string> data = new List<string>();
        data.Add(_invite.id_Name);
        data.Add(_client.account.user_Name);
        mag.multi.world.transfer.Send(mag.multi.world.method.server.client.connect.joining.start, String_Merge(data, "¦"));
    }

    /// <summary>
    /// Builds the size as width, comma, height; for example, a world 4200 wide and 1200 high gives
    /// "4200,1200". It is sent as "id_Name¦4200,1200".
    /// </summary>
    private void Data__World_Size__Send()
    {
        string size = string.Empty;
        String_Add(ref size, mag.tile.world_Size.width.ToString());
        String_Add(ref size, str_Comma);
        String_Add(ref size, mag.tile.world_Size.height.ToString());

        List<string> data = new List<string>();
        data.Add(_invite.id_Name);
        data.Add(size);
        mag.multi.world.transfer.Send(mag.multi.world.method.server.single.data_World_Size_Send, String_Merge(data, "¦"));
    }

    /// <summary>
    /// Chooses the newcomer's spawn tile. A portal door from the auto-save data is preferred.
    /// Otherwise the auto-save player position file is used, created first from the host's current
    /// tile if it is missing. The result is kept in _client.position for the spawn at init
    /// complete.
    /// </summary>
    public void Data__Position__Request__Receive(string Sender)
    {
        if (Term_Id_Name_Invite(Sender))
        {
            string data = string.Empty;
            if (!Term_Data_Portal(ref data))
            {
                string path = mag.data.File__Path__Player_Position(mag.data._key.id.auto_Save);
                if (!File_Exist(path)) mag.data.File__Save__Player_Position((int)mag.player.phy.position.tile.x, (int)mag.player.phy.position.tile.y, path);
                Set(ref data, File_Read_Text(path));
            }

            Set(ref _client.position, data);
            List<string> position = new List<string>();
            position.Add(_invite.id_Name);
            position.Add(data);
            mag.multi.world.transfer.Send(mag.multi.world.method.server.single.data_Position_Send, String_Merge(position, "¦"));
        }
    }

    /// <summary>
    /// Points the key directory at the auto-save folder. The blue portal door is tried before the
    /// green one, and false means neither gave a position, leaving Data as it was.
    /// </summary>
    private bool Term_Data_Portal(ref string Data)
    {
        Set(ref mag.data._key.directory.path, mag.data.Directory__New(mag.data._key.id.auto_Save));
        if (Directory_Exist(mag.data._key.directory.path))
        {
            if (Term_Data_Portal_(ref Data, _Tile.id.special.portal_Door.blue))
                return true;
            if (Term_Data_Portal_(ref Data, _Tile.id.special.portal_Door.green))
                return true;
        }
        return false;
    }

    /// <summary>
    /// Reads the door's tile-data file from the auto-save folder.
    /// </summary>
    private bool Term_Data_Portal_(ref string Data, int Tile_Id)
    {
        string file = _Tile.tiles[Tile_Id].data_Name;
        string path = (mag.data._key.directory.path + str_Symbol_Slash
            + mag.data._key.@file.head.area + file + str_Txt);
        if (File_Exist(path))
        {
            // The file is rows separated by semicolons with comma-separated fields, where the
            // first two fields are x and y. For "12,40;30,55", if row 1 is picked, x is 30 and y
            // is 55, which becomes 54 and is appended as "30,54".
            string[] original_Rows = String_Resolve(File_Read_Text(path), chr_Semicolon);
            string[][] rows = new string[original_Rows.Length][];
            for (int index = 0; index < rows.Length; index++) rows[index] = String_Resolve(original_Rows[index], chr_Comma);
            if (rows.Length > 0)
            {
                // Unity's integer Random.Range excludes the upper bound, so every row can be
                // picked and the index stays in range.
                int rows_Target = Random.Range(0, rows.Length);
                int x = 0, y = 0;
                int row_Index = 0;
                // An x or y that does not parse returns false before anything is appended, so the
                // caller can try the next door.
                if (!int.TryParse(rows[rows_Target][row_Index], out x)) return false;
                row_Index++;
                if (!int.TryParse(rows[rows_Target][row_Index], out y)) return false;
                row_Index++;
                if (y > 0) y--; // 磁门二方块超出问题.
                String_Add(ref Data, x.ToString());
                String_Add(ref Data, str_Comma);
                String_Add(ref Data, y.ToString());
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Background, period and weather are each answered the same way: one id sent as "id_Name¦id",
    /// and only to the accepted player.
    /// </summary>
    public void Data__Background__Request__Receive(string Sender)
    {
        if (Term_Id_Name_Invite(Sender))
        {
            List<string> background = new List<string>();
            background.Add(_invite.id_Name);
            background.Add(mag.bg.background.id.ToString());
            mag.multi.world.transfer.Send(mag.multi.world.method.server.single.data_Background_Send, String_Merge(background, "¦"));
        }
    }

    /// <summary>
    /// Sends the host's current period id.
    /// </summary>
    public void Data__Period__Request__Receive(string Sender)
    {
        if (Term_Id_Name_Invite(Sender))
        {
            List<string> period = new List<string>();
            period.Add(_invite.id_Name);
            period.Add(mag.bg.period.id.ToString());
            mag.multi.world.transfer.Send(mag.multi.world.method.server.single.data_Period_Send, String_Merge(period, "¦"));
        }
    }

    /// <summary>
    /// Sends the host's current weather id.
    /// </summary>
    public void Data__Weather__Request__Receive(string Sender)
    {
        if (Term_Id_Name_Invite(Sender))
        {
            List<string> weather = new List<string>();
            weather.Add(_invite.id_Name);
            weather.Add(mag.bg.weather.id.ToString());
            mag.multi.world.transfer.Send(mag.multi.world.method.server.single.data_Weather_Send, String_Merge(weather, "¦"));
        }
    }

    /// <summary>
    /// Builds the list of world files to transfer. It gathers every tile-data file in the
    /// auto-save directory itself, as the world loads them, into mag.data.files. Only their count is sent
    /// now, so the newcomer can size its progress. The same list is read later by
    /// Data__World__Start__Receive and Data__World__Send.
    /// </summary>
    public void Data__Dressing__Receive(string Sender, string Data)
    {
        if (Term_Id_Name_Invite(Sender))
        {
            // The dressing string is kept as received and later passed unchanged to guest creation
            // and to the other clients.
            Set(ref _client.dressing, Data);
            Set(ref mag.data._key.directory.path, mag.data.Directory__New(mag.data._key.id.auto_Save));
            DirectoryInfo folder = new DirectoryInfo(mag.data._key.directory.path);
            var files = folder.GetFiles("*", SearchOption.TopDirectoryOnly);
            List<int> id_List = new List<int>();
            for (int index = 0; index < files.Length; index++)
            {
                // Only the indexes of matching files are kept, so the filtered array keeps the
                // order of the directory listing.
                if (mag.data.Term__Filename__Tile(files[index].Name)) id_List.Add(index);
            }
            mag.data.files = new FileInfo[id_List.Count];
            for (int index = 0; index < mag.data.files.Length; index++) mag.data.files[index] = files[id_List[index]];
            List<string> file_Count = new List<string>();
            file_Count.Add(_invite.id_Name);
            file_Count.Add(mag.data.files.Length.ToString());
            mag.multi.world.transfer.Send(mag.multi.world.method.server.single.data_World_Start, String_Merge(file_Count, "¦"));
        }
    }

    /// <summary>
    /// Sizes the loader to the file count and restarts progress at zero. Setting send_World hands
    /// control to _Update, which then calls Data__World__Send.
    /// </summary>
    public void Data__World__Start__Receive(string Sender)
    {
        if (Term_Id_Name_Invite(Sender))
        {
            mag.ui.loading.Progress_New(mag.ui.loading.types.flower, mag.data.files.Length);
            Zero(ref mag.multi.server._invite.progress);
            Set(ref mag.multi.server._invite.step, mag.multi.server._invite._step.send_World);
        }
    }

    /// <summary>
    /// Sends up to per_Frame.transfer files per call, starting at progress. Each file goes out as
    /// "id_Name¦file name¦file text". A file or directory that is missing is still counted. For
    /// example, with 25 files and 10 per call, the calls send 0–9, then 10–19, then 20–24, and the
    /// third call stops at 24 when progress reaches 25.
    /// </summary>
    public void Data__World__Send()
    {
        int target = mag.multi.server._invite.progress;
        for (int index = target + mag.data._progress.per_Frame.transfer, i = target; i < index; i++)
        {
            if (Directory_Exist(mag.data._key.directory.path))
            {
                string path = mag.data._key.directory.path + str_Symbol_Slash + mag.data.files[i].Name;
                if (File_Exist(path))
                {
                    List<string> data = new List<string>();
                    data.Add(_invite.id_Name);
                    data.Add(mag.data.files[i].Name);
                    data.Add(File_Read_Text(path));
                    mag.multi.world.transfer.Send(mag.multi.world.method.server.single.data_World_Send, String_Merge(data, "¦"));
                }
            }
            if (Term_Data_World_End()) break;
        }

        mag.ui.loading.Progress_Set_Refresh(mag.multi.server._invite.progress);
        // After the last file the list is released, the step becomes coming, and the loader
        // restarts with the arrival text naming the newcomer.
        if (mag.multi.server._invite.progress >= mag.data.files.Length)
        {
            mag.data.files = null;
            Set(ref mag.multi.server._invite.step, mag.multi.server._invite._step.coming);
            mag.ui.loading.Progress_New(mag.ui.loading.types.flower, mag.ui.loading._progress.max);
            string text = mag.multi.server._invite._message.coming;
            String_Replace(ref text, str_Key_Player_Name, _invite.nick_Name);
            mag.ui.loading.Text(text, @dynamic);
        }
    }

    /// <summary>
    /// Progress is incremented before the comparison, so true means the file just handled was the
    /// last.
    /// </summary>
    private bool Term_Data_World_End()
    {
        mag.multi.server._invite.progress++;
        if (mag.multi.server._invite.progress >= mag.data.files.Length) return true;
        return false;
    }

    /// <summary>
    /// The order matters. The newcomer joins clients first, so the later loops skip it by name. It
    /// then receives the host and the existing clients before start_Game. Its own guest is then
    /// created and announced. Afterwards the account is copied into the guest record, joining end
    /// is broadcast, and the host's UI returns to gameplay.
    /// </summary>
    public void Single__Init_Complete__Receive(string Sender)
    {
        if (Term_Id_Name_Invite(Sender))
        {
            multi._name.clients.Add(_invite.id_Name);
            Single__Init_Complete__Send_Self_To_Single();
            Single__Init_Complete__Send_Client_To_Single();
            mag.multi.world.transfer.Send(mag.multi.world.method.server.client.connect.start_Game, _invite.id_Name);
            Single__Init_Complete__Send_Single_To_Client();
            mag.guest.Account__Common__Set(_invite.id_Name, _client.account.is_Logined, _client.account.elvito_Id, _client.account.date_Register, _client.account.portrait, _client.account.introduce);
            mag.guest.Account__User_Name__Set(_invite.id_Name, _client.account.user_Name);
            mag.guest.Account__Gender__Set(_invite.id_Name, _client.account.gender);
            mag.guest.Account__Birthday_Day__Set(_invite.id_Name, _client.account.birthday.day);
            mag.guest.Account__Birthday_Month__Set(_invite.id_Name, _client.account.birthday.month);
            mag.guest.Account__Birthday_Year__Set(_invite.id_Name, _client.account.birthday.year);
            mag.ui.gameplay.message.Is_Arrive(_client.account.user_Name);

            List<string> ends = new List<string>();
            ends.Add(_invite.id_Name);
            ends.Add(_client.account.user_Name);
            mag.multi.world.transfer.Send(mag.multi.world.method.server.client.connect.joining.end, String_Merge(ends, "¦"));
            Active(mag.ui.menu.root, false);
            mag.ui.message.Disable(_State.gameplay.active, false);
            Active(mag.ui.gameplay.main_Root, true);
            mag.ui.gameplay.Check_Active();
            server.Allow_Build_Refresh();
        }
    }

    /// <summary>
    /// Tells the newcomer about the host: its Photon player name, world x and y cut to whole
    /// numbers, direction, state and dressing.
    /// </summary>
    private void Single__Init_Complete__Send_Self_To_Single()
    {
        List<string> data = new List<string>();
        data.Add(_invite.id_Name);
        data.Add(PhotonNetwork.playerName);
        data.Add(((int)mag.player.phy.position.world.x).ToString());
        data.Add(((int)mag.player.phy.position.world.y).ToString());
        data.Add(mag.player.phy.direction.ToString());
        data.Add(mag.player.state.ToString());
        data.Add(_Dressing.Id_To_String(mag.player.dressing_Id));
        mag.multi.world.transfer.Send(mag.multi.world.method.server.client.guest.add, String_Merge(data, "¦"));
    }

    /// <summary>
    /// For each other client, Term_Have_Guest fills have_Guest by reference with that client's
    /// guest index. The guest is sent to the newcomer with the same field order as the host's own
    /// message.
    /// </summary>
    private void Single__Init_Complete__Send_Client_To_Single()
    {
        if (server.Term_Have_Client())
        {
            for (int index = 0; index < multi._name.clients.Count; index++)
            {
                if (multi._name.clients[index] != _invite.id_Name)
                {
                    string id_Name = multi._name.clients[index];
                    int have_Guest = 0;
                    mag.guest.Term_Have_Guest(ref have_Guest, id_Name);
                    List<string> character = new List<string>();
                    character.Add(_invite.id_Name);
                    character.Add(id_Name);
                    character.Add(((int)mag.guest.guests[have_Guest].phy.position.world.x).ToString());
                    character.Add(((int)mag.guest.guests[have_Guest].phy.position.world.y).ToString());
                    character.Add(mag.guest.guests[have_Guest].phy.direction.ToString());
                    character.Add(mag.guest.guests[have_Guest].state.ToString());
                    character.Add(_Dressing.Id_To_String(mag.guest.guests[have_Guest].dressing_Id));
                    mag.multi.world.transfer.Send(mag.multi.world.method.server.client.guest.add, String_Merge(character, "¦"));
                }
            }
        }
    }

    /// <summary>
    /// Parses the stored spawn tile ("x,y", as the position file and the portal doors give it),
    /// adds the start-up offset and takes it to world units, as guests are placed. It then creates
    /// the newcomer's guest on the host and announces it idle, facing right, to every other client.
    /// </summary>
    private void Single__Init_Complete__Send_Single_To_Client()
    {
        string[] position = String_Resolve(_client.position, chr_Comma);
        Vector2 world = (new Vector2(String__To__Int(position[0]), String__To__Int(position[1])) + mag.character.position.start_Up_Offset).TPS();
        int x = (int)world.x, y = (int)world.y;
        // The newcomer's guest always starts idle and facing right at the spawn point.
        mag.guest.Add(_invite.id_Name, x, y, right, mag.character.state._id.idle.standard, _client.dressing);

        if (server.Term_Have_Client())
        {
            for (int index = 0; index < multi._name.clients.Count; index++)
            {
                // The first field is the existing client being told, and the second is the
                // newcomer. This is the reverse of the order in
                // Single__Init_Complete__Send_Client_To_Single.
                if (multi._name.clients[index] != _invite.id_Name)
                {
                    List<string> character = new List<string>();
                    character.Add(multi._name.clients[index]);
                    character.Add(_invite.id_Name);
                    character.Add(x.ToString());
                    character.Add(y.ToString());
                    character.Add(right.ToString());
                    character.Add(mag.character.state._id.idle.standard.ToString());
                    character.Add(_client.dressing);
                    mag.multi.world.transfer.Send(mag.multi.world.method.server.client.guest.add, String_Merge(character, "¦"));
                }
            }
        }
    }

    /// <summary>
    /// The match is by name only; the current step is not checked.
    /// </summary>
    private bool Term_Id_Name_Invite(string Id_Name)
    {
        if (Id_Name == _invite.id_Name)
            return true;
        return false;
    }

    /// <summary>
    /// Identifies one request: the network name used to address messages and the nick shown in
    /// dialogs.
    /// </summary>
    public class _Invite
    {
        public string id_Name;
        public string nick_Name;
    }

    /// <summary>
    /// Data collected from the accepted player before it becomes a guest. Position is the "x,y"
    /// spawn tile text, and dressing is the raw string the player sent.
    /// </summary>
    public class _Client
    {
        public Account account = new Account();
        public string position;
        public string dressing;

        public class Account
        {
            public bool is_Logined;
            public string elvito_Id;
            public string date_Register;
            public string portrait;
            public string introduce;
            public string user_Name;
            public int gender;
            public Birthday birthday = new Birthday();

            public class Birthday
            {
                public int day;
                public int month;
                public int year;
            }
        }
    }
}
