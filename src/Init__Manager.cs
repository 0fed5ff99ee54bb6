using UnityEngine;

/// <summary>
/// The main scene's loading (mag.init), one step after another, a little each frame behind the
/// loading panels: the catalogues, the start of every manager, the world (made new or loaded),
/// the tile display, the grid, and the rest of the start. At the end the panels open and input
/// is allowed.
/// </summary>
public class Init__Manager : MyBehaviour
{
    public Manager mag;
    public Init__Database db;

    [System.NonSerialized] public int step;

    /// <summary>
    /// The steps in order. A step that ends moves step on by one (the tile display and the grid do
    /// it themselves; Data__New hands over to data_Load, and the load moves on from there). end is
    /// also the number of steps, counted in the loading progress (Data__Manager.Init).
    /// </summary>
    public _Step _step = new _Step();
    public class _Step
    {
        public int database, first, data_New, data_Load, tile, grid, second, end;
    }

    /// <summary>
    /// The loading panel's text for the steps that show one.
    /// </summary>
    public _Text _text = new _Text();
    public class _Text
    {
        public string resolution = "ADJUSTING THE SCREEN";
        public string data_New = "CREATING A NEW WORLD";
        public string grid = "DRAWING THE GRID";
    }

    /// <summary>
    /// Second runs once; a client that has just received a host's world then waits in that step
    /// for the host's start.
    /// </summary>
    bool is_Second;
    bool is_End;
    int step_Prev;

    public void Init()
    {
        Init__Step();

        Set(ref step, _step.database);
        Set(ref step_Prev, step);
        False(ref is_Second);
        False(ref is_End);

        db.Init();
    }

    void Init__Step()
    {
        int i = -1;

        Order(ref i, ref _step.database);
        Order(ref i, ref _step.first);
        Order(ref i, ref _step.data_New);
        Order(ref i, ref _step.data_Load);
        Order(ref i, ref _step.tile);
        Order(ref i, ref _step.grid);
        Order(ref i, ref _step.second);
        Order(ref i, ref _step.end);
    }

    public bool Term_End()
    {
        return is_End;
    }

    /// <summary>
    /// One loading frame.
    /// </summary>
    public void _Update()
    {
        if (step == _step.database)
        {
            db._Update();

            if (db.Term_End()) step++;
        }
        else if (step == _step.first)
        {
            First();
        }
        else if (step == _step.data_New)
        {
            mag.data._new._Update();
        }
        else if (step == _step.data_Load)
        {
            mag.data.load._Update();
        }
        else if (step == _step.tile)
        {
            mag.tile.Init_Run();
        }
        else if (step == _step.grid)
        {
            mag.grid.Init_Run();
        }
        else if (step == _step.second)
        {
            Second();
        }
        else if (step == _step.end)
        {
            End();
        }

        Progress__Step();
    }

    /// <summary>
    /// Each step that ends counts one in the loading progress (its maximum, set by data.Init,
    /// counts _step.end of them).
    /// </summary>
    void Progress__Step()
    {
        if (step == step_Prev) return;
        Set(ref step_Prev, step);

        if (mag.ui.loading.progress_Max > 0)
        {
            if (mag.ui.loading.progress < mag.ui.loading.progress_Max) mag.ui.loading.progress++;
            mag.ui.loading.Progress_Refresh();
        }
    }

    /// <summary>
    /// Starts the managers, now that the catalogues are read; the world's size is settled by
    /// data.Init, and Init__Chart__Set picks the next step: load the auto-save or make a new world.
    /// </summary>
    void First()
    {
        mag.physics.Init();
        mag.character.Init();
        mag.effect.Init();
        mag.objects.Init();
        mag.guest.Init();
        mag.tile_Sprite.Init();
        mag.ui.Init_First();
        mag.input.Init();
        mag.bg.Init__First();
        mag.player.Init_First();
        mag.data.Init();
        mag.tile.Init();

        mag.data.Init__Chart__Set();

        // Until the world is shown, a stop leaves a mark that the next start should not trust
        // the auto-save.
        PlayerPrefs_Save(Global._data_Name.initing, MyBehaviour.true_int);
    }

    /// <summary>
    /// The rest of the start, on the loaded world. A client entering a host's world asks the host
    /// to start it, and waits for its answer (Network__Multiplayer__Client.Start_Game sets end).
    /// </summary>
    void Second()
    {
        if (is_Second) return;
        True(ref is_Second);

        mag.ui.Init_Second();
        mag.player.Init_Second();
        mag.bg.Init__Second();
        mag.camera.Init__Camera();
        mag.graphic.Init();
        mag.grid.Enable();
        mag.tutorial.Init();

        if (Global.multiplayer.traverse.state == Global.multiplayer.traverse.__state.client.world)
        {
            mag.network.single.multiplayer.world.join.select_Room.Traverse();
        }
        else step++;
    }

    void End()
    {
        if (is_End) return;
        True(ref is_End);

        Set(ref Global.multiplayer.traverse.state, Global.multiplayer.traverse.__state.single);

        mag.ui.loading.Out();
        mag.main.State__Set(_State.gameplay.active);
        mag.input.is_Can_Input = true;
        mag.sound.Bgm__Gameplay__Fade(true);

        PlayerPrefs_Delete(Global._data_Name.initing);
    }
}
