/*
 * Shows the multiplayer room screen inside the shared menu. Open disables the room message,
 * creates the room prefab once and keeps it in obj and cls, sets up the menu frame, and then calls
 * Refresh to fill the labels. Refresh relies on cls, so Instantiate has to run before it. In world
 * mode the room name and the public or private type are shown; otherwise those rows are hidden,
 * and the player count row is filled in both cases. Back and Close both destroy the instance; then
 * Back returns to the server or client menu and Close closes the menu.
 */
using System;
using UnityEngine;

public class Network__Multiplayer__Room : MyBehaviour
{
    public Manager              mag;
    public Network__Multiplayer multi;
    public Network__Multiplayer__Server server;
    public Network__Multiplayer__Client      client;

    public GameObject prefab;
    
    private GameObject obj;
    [NonSerialized] public Network__Multiplayer__Room__Prefab cls;

    [NonSerialized] public int    type;
    /// <summary>
    /// Refresh reads these two fields. It compares type with the public room type, and for private
    /// rooms it inserts password between two localized text parts.
    /// </summary>
    [NonSerialized] public string password;

    public _Text _text = new _Text();
    public class _Text
    {
        public string title        = "ROOM";
        public string player_Numbers = "Player numbers";
    }
    
    public _Layout _layout = new _Layout();
    public class _Layout
    {
        public readonly float position_Y_Offset = 16;
    }

    public void Open()
    {
        mag.ui.message.Disable(_State.network.multiplayer.common.menu.room, true);
        
        Instantiate();
        mag.ui.menu.Enable(mag.ui.menu._id.multiplayer.room);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        Active(mag.ui.menu.item_Page_Root, false);

        Refresh();
        
        mag.sound.Tap();
    }
    /// <summary>
    /// Creates the prefab only when obj is null, so repeated Open calls reuse the same instance and
    /// only the first one runs cls.Init.
    /// </summary>
    void Instantiate()
    {
        if(obj == null)
        {
            obj              = Instantiate(prefab);
            obj.name         = "Room";
            ParentSet (obj, mag.ui.menu.root);
            Obj_Reset(obj);

            cls = obj.GetComponent<Network__Multiplayer__Room__Prefab>();
            cls.Init();
        }
    }
    public void _Destory()
    {
        if(obj != null)
        {
            // Removes the prefab's component and then its object; this method does not clear the
            // fields.
            Destroy(cls);
            Destroy(obj);
        }
    }
    
    public void Back()
    {
        _Destory();
        
        // Server mode returns to server.Menu with argument 2, and client mode returns to
        // client.Menu. In any other mode the instance is destroyed and nothing else happens.
        if(multi.Term_Server_Mode())  server.Menu(2);
        else if(multi.Term_Client_Mode()) client.Menu ();
    }
    public void Close()
    {
        _Destory();
        mag.ui.menu.Close();
    }
    //---Refresh--------------------------------------
    void Refresh()
    {
        //Room name & type.
        if(multi.Term_Multiplay_World())
        {
            //---Room Name--------------------
            Language_Set
            (   
                cls.room_Name_Title_Text_Objs,
                ref cls.room_Name_Title_Text_Labels,
                
                mag.network.single.multiplayer.world.create.configure._room_Name._text.room_Name
            );
            Label_Text
            (
                ref cls.room_Name_Content_Label,
                Global.multiplayer.world.play.room_Name
            );
            //---Type-------------------------
            Language_Set
            (   
                cls.type_Title_Text_Objs,
                ref cls.type_Title_Text_Labels,
                
                mag.network.single.multiplayer.world.create.configure._type._text.type
            );

            //Public.
            if(type == Global.multiplayer.world.create.room._type._public)
            {
                // Each part is wrapped in an NGUI colour tag closed by [-], so the two words get
                // different colours inside one label.
                string string_Public = "[000000]" + String_Language_Fix (mag.network.single.multiplayer.world.create.configure._type._text._public) + "[-]";
                string string_Anyone = "[cea972]" + String_Language_Fix (mag.network.single.multiplayer.world.create.configure._type._text.anyone) + "[-]";

                string s = string.Empty;
                
                // The order follows the reading direction. With right, the public word comes
                // first; otherwise the anyone text leads. The two parts are joined by
                // str_Spacebar.
                if(Global.layout.direction == right) s = string_Public + str_Spacebar + string_Anyone;
                else                            s = string_Anyone + str_Spacebar + string_Public;

                Language_Active(cls.type_Content_Text_Objs, ref cls.type_Content_Text_Labels);
                // English writes into the label at index bitmap, and every other language writes
                // into the one at @dynamic.
                if(Global.setting.language == _Language.type.english.id) Label_Text(ref cls.type_Content_Text_Labels[bitmap], s);
                else                                                     Label_Text(ref cls.type_Content_Text_Labels[@dynamic], s);
            }
            //Private.
            else
            {
                string string_Private  = "[000000]" + String_Language_Fix (mag.network.single.multiplayer.world.create.configure._type._text._private) + "[-]";
                // Only password_1 goes through String_Language_Fix; the password and password_2
                // are appended as they are.
                string string_Password = "[cea972]" + String_Language_Fix (mag.network.single.multiplayer.world.create.configure._type._text.password_1) + password + mag.network.single.multiplayer.world.create.configure._type._text.password_2 + "[-]";
            
                string s = string.Empty;
                
                if(Global.layout.direction == right) s = string_Private + str_Spacebar + string_Password;
                else                            s = string_Password + str_Spacebar + string_Private;

                Language_Active(cls.type_Content_Text_Objs, ref cls.type_Content_Text_Labels);
                if(Global.setting.language == _Language.type.english.id) Label_Text(ref cls.type_Content_Text_Labels[bitmap], s);
                else                                                     Label_Text(ref cls.type_Content_Text_Labels[@dynamic], s);
            }
        }
        else
        {
            // Outside world mode the room name and type rows are hidden, so only the player count
            // row is shown.
            Active(cls.room_Name_Obj, false);
            Active(cls.type_Obj     , false);
        }
        //Player Numbers.
        Language_Set        (cls.player_Number_Title_Text_Objs, ref cls.player_Number_Title_Text_Labels, _text.player_Numbers);
        //Number of players.
        int  number       = 1 + mag.guest.guests.Count;
        // Shown in every mode. With 3 guests this shows "4", since the local player is counted
        // too.
        string string_Number = string.Empty;
        Set(ref string_Number, number.ToString());

        // Index bitmap is passed here for every language. The row is placed at y -16 in world mode
        // and at 0 otherwise.
        Language_Set(cls.player_Number_Content_Text_Objs, ref cls.player_Number_Content_Text_Labels, string_Number, bitmap);
        //Move up if multi mode is world.
        if(multi.Term_Multiplay_World()) PosSetY(cls.player_Number_Obj, _layout.position_Y_Offset.Opposite());
        else                           PosSetY(cls.player_Number_Obj, 0);    
    }
}
