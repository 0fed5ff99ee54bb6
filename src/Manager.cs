/*
 * Runs the whole main scene from Unity's three callbacks, and every other manager is reached
 * through the references kept here. Update has two modes, switched by init.Term_End(). While
 * loading, only the loading step, the loading panel and sound run, so no manager is updated before
 * Init__Manager's First step has started it. After that the full frame runs, and main.state is the
 * switch its polls read. Input is read first, so any state it changes is seen by the polls and
 * updates in the same frame.
 */
using UnityEngine;

/// <summary>
/// The root of the main scene: it holds every manager (the `mag` that the other classes reach
/// through) and is the one object there with Unity's callbacks. Start readies the loading
/// screen; each frame then runs a loading step (Init__Manager) until the world is shown, and
/// after that the game: input, the state's polls, the characters, the world, the screen, the
/// network and the saves, in that order.
/// </summary>
public class Manager : MonoBehaviour
{
    public Main__Manager main;
    public UI_Manager ui;
    public Tile__Manager tile;
    public Tile_Sprite__Manager tile_Sprite;
    public Physics__Manager physics;
    public Input__Manager input;
    public Sound__Manager sound;
    public Character__Manager character;
    public Network__Multiplayer multi;
    public Network__Account__Manager account;
    public Guest__Manager guest;
    public Objects__Manager objects;
    public Player__Manager player;
    public Effect__Manager effect;
    public Network__Manager network;
    public Data__Manager data;
    public Camera__Manager camera;
    public Graphic__Manager graphic;
    public Dressing__Manager dressing;
    public Tutorial tutorial;
    public Converter converter;
    public Background__Manager bg;
    public Init__Manager init;
    public Grid__Manager grid;

    void Awake()
    {
        // Awake runs before Start, so this check is done before any loading begins.
        Global.Inited__Check();
    }

    /// <summary>
    /// Only what the loading screen needs; the rest starts step by step in Init__Manager.
    /// </summary>
    void Start()
    {
        // Set first, so the loading steps run under the loading animation state; Init__Manager.End
        // moves it to gameplay.active.
        main.State__Set(_State.loading_Animation);

        // Only the camera's first part; Init__Camera follows in Init__Manager's Second step.
        camera.Init__First();
        ui.loading.Init();
        // Puts the loading on its database step and starts the catalogue reader, which the first
        // frame's init._Update then drives.
        init.Init();
    }

    void Update()
    {
        // Term_End turns true only inside Init__Manager.End. That frame still returns here, and
        // the full frame starts on the next one.
        if (!init.Term_End())
        {
            init._Update();

            ui.loading.UpDate();
            sound._Update();
            // The return keeps every manager below idle until the loading has started it.
            return;
        }

        input._Update();
        State__Update();

        player._Update();
        guest._Update();
        objects._Update();
        tile._Update();

        camera._Update();
        graphic.Refresh();
        graphic.Tile_Disable_Update();
        // Reads tile.tiles after tile._Update, so it sees this frame's tile changes.
        tile_Sprite.state._Update(tile.tiles);
        tile_Sprite.cant_Add._Update();

        effect._Update();
        bg._Update();
        tutorial._Update();
        ui._Update();

        Network__Update();
        account._Update();

        // The save work runs after every update above in the frame.
        data.delete._Update();
        data.snapshot._Update();
        data.copy._Update();
        data.write._Update();
        // Sound is updated last in both branches, loading and play.
        sound._Update();
    }

    /// <summary>
    /// The polls of the screens, keyboards and gadgets, each while its state (or its open flag) is on.
    /// </summary>
    void State__Update()
    {
        // Gameplay

        if (main.Term__State(_State.gameplay.active))
        {
            // Each gadget is polled only while open and only in the gameplay.active state. The
            // trumpet is polled in that state whether or not it is open.
            if (ui.gameplay.drum_Kit.active) ui.gameplay.drum_Kit._Update();
            if (ui.gameplay.temple_Block.active) ui.gameplay.temple_Block._Update();
            if (ui.gameplay.vibraphone.active) ui.gameplay.vibraphone._Update();
            if (ui.gameplay.taiko.active) ui.gameplay.taiko._Update();
            ui.gameplay.trumpet._Update();
        }
        else if (main.Term__State(_State.gameplay.clock)) ui.gameplay.clock._Update();
        else if (main.Term__State(_State.gameplay.compass)) ui.gameplay.compass._Update();
        else if (main.Term__State(_State.gameplay.penguin_Trap)) ui.gameplay.penguin_Trap._Update();
        else if (main.Term__State(_State.gameplay.connect_Four)) ui.gameplay.connect_Four._Update();

        // The voice runs in any of the three table-game states. Penguin trap and connect four also
        // get their own poll above; crocodile dentist has none.
        if (main.Term__State__Table_Game()) ui.gameplay.table_Game.voice._Update();
        ui.gameplay.photo._Update();

        // These four, and the photo poll, run every frame whatever the state.
        ui.gameplay.Network__Prompt__Update();
        ui.gameplay.Network__Joining__Update();
        ui.chat._Update();
        ui.voice._Update();

        // Menu

        if (main.Term__State(_State.menu.profile_Keyboard)) ui.menu.profile.Keyboard__Update();
        else if (main.Term__State(_State.menu.tile)) ui.menu.tile.Keyboard_Update();
        else if (main.Term__State(_State.menu._setting.sound)) ui.menu.setting.Sound__Update();

        else if (main.Term__State(_State.menu.unlock.tile.menu)) ui.menu.unlock.Tile_Menu_Update();
        else if (main.Term__State(_State.menu.unlock.tile._all.confirm)) ui.menu.unlock.Tile_Buy_All_Update();
        else if (main.Term__State(_State.menu.unlock.tile._all.progress)) ui.menu.unlock.Tile_Buy_All_Buy_Update();
        else if (main.Term__State(_State.menu.unlock.tile.type)) ui.menu.unlock.Tile_Type_Update();
        else if (main.Term__State(_State.menu.unlock.tile._type.confirm)) ui.menu.unlock.Tile_Buy_Type_Update();
        else if (main.Term__State(_State.menu.unlock.tile._type.progress)) ui.menu.unlock.Tile_Buy_Type_Buy_Update();
        else if (main.Term__State(_State.menu.unlock.dressing.menu)) ui.menu.unlock.Dressing_Menu_Update();
        else if (main.Term__State(_State.menu.unlock.dressing._all.confirm)) ui.menu.unlock.Dressing_Buy_All_Update();
        else if (main.Term__State(_State.menu.unlock.dressing._all.progress)) ui.menu.unlock.Dressing_Buy_All_Buy_Update();
        else if (main.Term__State(_State.menu.unlock.dressing.type)) ui.menu.unlock.Dressing_Type_Update();
        else if (main.Term__State(_State.menu.unlock.dressing._type.confirm)) ui.menu.unlock.Dressing_Buy_Type_Update();
        else if (main.Term__State(_State.menu.unlock.dressing._type.progress)) ui.menu.unlock.Dressing_Buy_Type_Buy_Update();

        // Network

        else if (main.Term__State(_State.network.single._multiplayer.world.create.room_Name.keyboard)) network.single.multiplayer.world.create.configure.Room_Name__Keyboard__Update();
        else if (main.Term__State(_State.network.single._multiplayer.world.create.type.keyboard)) network.single.multiplayer.world.create.configure.Type__Keyboard__Update();
        else if (main.Term__State(_State.network.single._multiplayer.world.join.select_Room)) network.single.multiplayer.world.join.select_Room.Refresh_Update();
        else if (main.Term__State(_State.network.single._multiplayer.world.join.search_Keyboard)) network.single.multiplayer.world.join.select_Room.Search_Keyboard_Update();
        else if (main.Term__State(_State.network.single._multiplayer.world.join.password_Keyboard)) network.single.multiplayer.world.join.select_Room.Password_Keyboard_Update();
        else if (main.Term__State(_State.network.single._multiplayer.world.join.invite)) network.single.multiplayer.world.join.select_Room.Invite_Update();
        else if (main.Term__State(_State.network.multiplayer.common.menu.give_Candy.set_Value)) multi.give_Candy.Keyboard_Update();
        else if (main.Term__State(_State.network.multiplayer.common.menu.give_Candy.confirm)) multi.give_Candy_Confirm._Update();
    }

    /// <summary>
    /// The multiplayer session: what is sent each frame, the host's invitations, and the idle and
    /// disconnect timers.
    /// </summary>
    void Network__Update()
    {
        // The passage updates every frame, in any mode.
        multi.passage._Update();

        // The state updates and the idle timer run only during a multiplayer session.
        if (multi.Term_Multiplay_Mode())
        {
            multi.Update_State();
            multi.Idle_Update();
        }
        // This check is separate from the one above, so a frame can run both blocks.
        if (multi.Term_Server_Mode())
        {
            multi.world.server_Invite._Update();
        }
        // The disconnect timer is polled every frame, outside both mode checks.
        multi.Disconnect_Update();
    }
}
