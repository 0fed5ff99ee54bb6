/*
 * Turns a pointer drag into tile edits. _Start stores the tile id, the mode (add, remove or clear)
 * and the starting tile. Each _Update then converts the input position to tile coordinates and
 * asks Tile__Change to edit that tile when the mode's check passes. Init must run first so the
 * mode numbers exist, and a state of _states._null makes _Update do nothing. Every active _Update
 * may also clear objects at the world position when the toolbar selection is _null or a slot with
 * an empty tile.
 */
using UnityEngine;

public class Tile__Paint : MyBehaviour
{
    // Others
    public Manager mag;
    public Tile__Manager tile;
    public Tile__Change change;

    // Resources
    [System.NonSerialized] public int id, id_Replace;

    // String
    string _string;

    // State
    [System.NonSerialized] public int state;
    public _States _states = new _States();

    // Position
    public _Position _position = new _Position();

    // Current
    public _Current _current = new _Current();

    public class _States
    {
        public int
        _null,
        add,
        remove,
        clear;
    }
    public class _Position
    {
        public Vector2
        changed,
        current;
    }
    public class _Current
    {
        public bool is_Checked;
    }
    public void Init()
    {
        // Each state goes through Order with the same counter, starting at -1, so its number
        // depends on this call order.
        int order = -1;

        // States
        Order(ref order, ref _states._null);
        Order(ref order, ref _states.add);
        Order(ref order, ref _states.remove);
        Order(ref order, ref _states.clear);

        // State
        Set(ref state, _states._null);
    }
    public void _Start(int Id, int State, Vector2 Position, string String = "")
    {
        // Id
        Set(ref id, Id);

        // String
        Set(ref _string, String);

        // State
        Set(ref state, State);

        // Positions
        Set(ref _position.changed, Position);
        Set(ref _position.current, Position);
        // Both positions start at the starting tile and is_Checked is cleared, so until the first
        // edit only _position.changed blocks a tile.
        False(ref _current.is_Checked);
    }
    public void _Update(Vector3 Position_World, Vector3 Position_Input)
    {
        if (state != _states._null)
        {
            Vector2
            m_Position_Tile_World = Vector2.zero,
            m_Position_Tile_Display = Vector2.zero;
            mag.converter.Position__Input__To__Tile_World__Tile_Display(ref m_Position_Tile_World, ref m_Position_Tile_Display, Position_Input);

            // Example: starting on (3,5), the pointer over (3,5) is skipped. Moving to (4,5) edits
            // it and stores it as current, and staying on (4,5) is skipped until the pointer
            // leaves.
            if (Term_Paint(m_Position_Tile_World))
            {
                Set(ref _position.current, m_Position_Tile_World);
                True(ref _current.is_Checked);
                int depth = _Tile.tiles[id].depth;

                if (tile.Inside_World_Y(m_Position_Tile_World.y))
                {
                    if (state == _states.add)
                    {
                        // In add mode the tile changes when it already holds id_Replace at this
                        // depth or when Check_Add accepts id there. Remove mode needs the tile to
                        // hold id, and clear mode changes it with no check.
                        if (change.Check_Same(id_Replace, depth, m_Position_Tile_World) ||
                            change.Check_Add(id, depth, m_Position_Tile_World))
                        {
                            change.Change(Position_World, m_Position_Tile_World, m_Position_Tile_Display, true);
                        }
                    }
                    else if (state == _states.remove)
                    {
                        if (change.Check_Same(id, depth, m_Position_Tile_World))
                        {
                            change.Change(Position_World, m_Position_Tile_World, m_Position_Tile_Display, true);
                        }
                    }
                    else if (state == _states.clear)
                    {
                        change.Change(Position_World, m_Position_Tile_World, m_Position_Tile_Display, true);
                    }
                }
            }

            // Objects delete
            int select_Id = mag.ui.gameplay.toolbar.slot.id.select;
            // Runs even when Term_Paint rejected the tile, so object clearing follows every active
            // update.
            if (Term_Objects_Remove(select_Id))
            {
                mag.objects.Check_Clear(Position_World);
            }
        }
    }
    bool Term_Paint(Vector2 m_Position_Tile_World)
    {
        if (m_Position_Tile_World == _position.changed) return false;
        if (m_Position_Tile_World == _position.current && _current.is_Checked) return false;

        return true;
    }
    bool Term_Objects_Remove(int Select_Id)
    {
        // && binds tighter than ||, so this is true for the _null selection, or for an id above
        // _null whose slot holds the empty tile id.
        if (Select_Id == mag.ui.gameplay.toolbar.slot.id._null ||
            Select_Id > mag.ui.gameplay.toolbar.slot.id._null &&
            mag.ui.gameplay.toolbar.slots[Select_Id].tile_id == _Tile.id.empty)
        {
            return true;
        }
        return false;
    }
}
