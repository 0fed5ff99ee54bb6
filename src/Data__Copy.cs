using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Copies one world into another slot: the Common___ files at once, then the Area___ and State___
/// files a batch per frame. A save (auto-save to slot) ends in the world menu's Save_Success, a
/// load (slot to auto-save) reloads the main scene, which then reads the copied world.
/// </summary>
public class Data__Copy : MyBehaviour
{
    public Manager mag;

    public __State __state = new __State();

    [NonSerialized] public bool is_Active;
    [NonSerialized] public int state;

    FileInfo[] files;
    int        progress;

    public class __State
    {
        public int save;
        public int load;
    }

    public void Init()
    {
        int order = -1;

        Order(ref order, ref __state.save);
        Order(ref order, ref __state.load);

        False(ref is_Active);
    }

    /// <summary>
    /// Id_1 is copied into Id_2. The two directories stay in mag.data._key.directory.paths until
    /// the copy ends.
    /// </summary>
    public void _Start(int Id_1, int Id_2, int State)
    {
        Set(ref state, State);

        mag.data.Directorys__New(Id_1, Id_2);

        Directory_Create(mag.data._key.directory.paths[1]);

        Common();

        if(Directory_Exist(mag.data._key.directory.paths[0]))
        {
            FileInfo[] all = new DirectoryInfo(mag.data._key.directory.paths[0]).GetFiles();
            List<FileInfo> list = new List<FileInfo>();
            for(int i = 0; i < all.Length; i++)
            {
                if(mag.data.Term__Filename__Tile(all[i].Name)) { list.Add(all[i]); }
            }
            files = list.ToArray();
        }
        else
        {
            files = new FileInfo[0];
        }

        Zero(ref progress);
        True(ref is_Active);
    }

    void Common()
    {
        string[] paths = new string[mag.data._key.roots_Number];

        mag.data.File__Paths__World_Size     (ref paths); File_Copy(paths);
        mag.data.File__Paths__Player_Position(ref paths); File_Copy(paths);
        mag.data.File__Paths__Block_Slot     (ref paths); File_Copy(paths);
        mag.data.File__Paths__Dressing       (ref paths); File_Copy(paths);
        mag.data.File__Paths__Background     (ref paths); File_Copy(paths);
        mag.data.File__Paths__Period         (ref paths); File_Copy(paths);
        mag.data.File__Paths__Weather        (ref paths); File_Copy(paths);
    }

    /// <summary>
    /// Called every frame, whatever the main state; it does nothing until _Start.
    /// </summary>
    public void _Update()
    {
        if(is_Active)
        {
            for(int i = 0; i < mag.data._progress.per_Frame.write && progress < files.Length; i++)
            {
                File_Copy
                (
                    mag.data._key.directory.paths[0] + str_Symbol_Slash + files[progress].Name,
                    mag.data._key.directory.paths[1] + str_Symbol_Slash + files[progress].Name
                );
                progress++;
            }

            if(progress >= files.Length)
            {
                files = null;
                False(ref is_Active);

                End();
            }
        }
    }

    void End()
    {
        if(state == __state.save)
        {
            mag.ui.menu.world.Save_Success();
        }
        else if(state == __state.load)
        {
            Global.Application_Load_Level(Global._application_Level.main);
        }
    }
}
