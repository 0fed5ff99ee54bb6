/// <summary>
/// The game's state machine: state holds one of the _State ids and decides which input, screen and
/// poll is live. state_Prev keeps the state to go back to (a keyboard or dialog over a screen).
/// </summary>
public class Main__Manager : MyBehaviour
{
    public Manager mag;

    public int state;
    public int state_Prev;

    /// <summary>
    /// Sets the state only; a caller that wants to come back pushes the current state first
    /// (State__Prev__Set__Main).
    /// </summary>
    public void State__Set(int State)
    {
        Set(ref state, State);
    }

    public void State__Set__Prev()
    {
        Set(ref state, state_Prev);
    }

    public void State__Prev__Set__Main()
    {
        Set(ref state_Prev, state);
    }

    public bool Term__State(int State)
    {
        return state == State;
    }

    // Groups. _State numbers each group in one run (see _State.Init__Array), so a group is the
    // run between its first and last id.

    /// <summary>
    /// The gameplay screen and what opens over it without a menu: update messages, modes,
    /// gadgets and table games.
    /// </summary>
    public bool Term__State__Gameplay()
    {
        return state >= _State._update.new_Version && state <= _State.gameplay.connect_Four;
    }

    /// <summary>
    /// The menus that belong to play (tile, dressing, photo) and their dialogs.
    /// </summary>
    public bool Term__State__Menu__Gameplay()
    {
        return state == _State.menu.tile
            || state == _State.menu._tile.buy
            || state == _State.menu._tile.candy_Not_Enough
            || state == _State.menu.dressing
            || state == _State.menu._dressing.buy
            || state == _State.menu._dressing.candy_Not_Enough
            || state == _State.menu.photo;
    }

    /// <summary>
    /// Every other menu state.
    /// </summary>
    public bool Term__State__Menu__Menu()
    {
        return state >= _State.menu.main && state <= _State.menu.unlock.dressing._type.progress
            && !Term__State__Menu__Gameplay();
    }

    public bool Term__State__Network()
    {
        return state >= _State.network.single.menu && state <= _State.network.multiplayer.client.disconnect.message;
    }

    public bool Term__State__Table_Game()
    {
        return state == _State.gameplay.crocodile_Dentist
            || state == _State.gameplay.penguin_Trap
            || state == _State.gameplay.connect_Four;
    }
}
