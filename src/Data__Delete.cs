using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Deletes one world directory, a batch of files per frame, then goes on with what the deletion
/// was started for: a new world reloads the main scene, a load copies the chosen slot into the
/// auto-save and reloads, a save photographs the world and copies it into the slot, a delete
/// reports to the world menu and a multiplayer join asks the host for its world.
/// </summary>
public class Data__Delete : MyBehaviour
{
    public Manager mag;

    public __State __state = new __State();

    [NonSerialized] public bool is_Active;
    [NonSerialized] public int id;
    [NonSerialized] public int state;

    string     path;
    FileInfo[] files;
    int        progress;

    public class __State
    {
        public int _new;
        public int load;
        public int save;
        public int delete;
        public int multiplay_World_Join;
    }

    public void Init()
    {
        int order = -1;

        Order(ref order, ref __state._new);
        Order(ref order, ref __state.load);
        Order(ref order, ref __state.save);
        Order(ref order, ref __state.delete);
        Order(ref order, ref __state.multiplay_World_Join);

        False(ref is_Active);
    }

    public void _Start(int Id, int State)
    {
        Set(ref id   , Id);
        Set(ref state, State);
        Set(ref path , mag.data.Directory__New(Id));

        // A slot that was never written has no directory; the deletion then ends on the next frame.
        if(Directory_Exist(path)) { files = new DirectoryInfo(path).GetFiles(); }
        else                      { files = new FileInfo[0]; }

        Zero(ref progress);
        True(ref is_Active);
    }

    /// <summary>
    /// Called every frame, whatever the main state; it does nothing until _Start.
    /// </summary>
    public void _Update()
    {
        if(is_Active)
        {
            for(int i = 0; i < mag.data._progress.per_Frame.delete && progress < files.Length; i++)
            {
                File_Delete(files[progress].FullName);
                progress++;
            }

            if(progress >= files.Length)
            {
                Directory_Delete(path);

                files = null;
                False(ref is_Active);

                End();
            }
        }
    }

    void End()
    {
        if(state == __state._new)
        {
            // With no auto-save left, the main scene makes a new world from Global.world.
            Global.Application_Load_Level(Global._application_Level.main);
        }
        else if(state == __state.load)
        {
            mag.data.copy._Start(mag.ui.menu.world.worlds.slot.id_Select, mag.data._key.id.auto_Save, mag.data.copy.__state.load);
        }
        else if(state == __state.save)
        {
            mag.data.snapshot._Start(id);
        }
        else if(state == __state.delete)
        {
            mag.ui.menu.world.Delete_Success();
        }
        else if(state == __state.multiplay_World_Join)
        {
            mag.network.single.multiplayer.world.join.select_Room.Data_Transfer_Ready();
        }
    }
}
