using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Toggle states of placed tiles (mag.tile.toggle). A trigger tile (button, switch, pad) that is
/// pressed, released or slashed changes its own state and sends its send type along the wires
/// joined to it; every tile on that circuit that receives the type changes its state. A state of
/// a tile marked save is written with the world.
/// </summary>
public class Tile__Toggle : MyBehaviour
{
    // Others
    public Manager mag;

    public Type type = new Type();

    /// <summary>
    /// Momentary triggers that a hit pressed, waiting to spring back.
    /// </summary>
    public List<Release> releases = new List<Release>();

    [System.Serializable]
    public class Type
    {
        public Hit hit = new Hit();
        public Action action = new Action();

        [System.Serializable]
        public class Hit
        {
            public int slash;
        }
        [System.Serializable]
        public class Action
        {
            public int start, end;
        }
    }

    [System.Serializable]
    public class Release
    {
        public int x, y, depth;
        public float timer;
    }

    public void Init()
    {
        int order = -1;

        Order(ref order, ref type.hit.slash);
        Order(ref order, ref type.action.start);
        Order(ref order, ref type.action.end);

        releases.Clear();
    }

    public void _Update()
    {
        for (int i = releases.Count - 1; i >= 0; i--)
        {
            if (Term_Timer(ref releases[i].timer, mag.tile_Sprite._factory._button.toggle.time, false))
            {
                Trigger(releases[i].x, releases[i].y, releases[i].depth, type.action.end);
                releases.RemoveAt(i);
            }
        }
    }

    // ------------------------------------------------------------------ Trigger

    /// <summary>
    /// Triggers the tiles at Position (tile coordinates) that answer Type, and with Is_Send tells
    /// the other players.
    /// </summary>
    public void Trigger_Origin(Vector2 Position, int Type, bool Is_Send = true)
    {
        int x = (int)Position.x;
        int y = (int)Position.y;
        mag.tile.X_Loop(ref x);

        if (Trigger_Origin_(x, y, Type) && Is_Send)
        {
            mag.multi.passage.Tile_Trigger_Origin(x, y, Type);
        }
    }

    /// <summary>
    /// Another player's trigger: applied here, not sent again.
    /// </summary>
    public void Trigger_Origin_Receive_Set(int X, int Y, int Type)
    {
        mag.tile.X_Loop(ref X);
        Trigger_Origin_(X, Y, Type);
    }

    bool Trigger_Origin_(int X, int Y, int Type)
    {
        if (!mag.tile.Inside_World_Y(Y)) { return false; }

        bool result = false;
        for (int d = 0; d < _Tile.depth.number; d++)
        {
            int id = mag.tile.Origin(X, Y, d).id;

            if (Term_Trigger_Type(id, Type))
            {
                Trigger(X, Y, d, Type);
                True(ref result);
            }
        }
        return result;
    }

    bool Term_Trigger_Type(int Id, int Type)
    {
        if (Id == _Tile.id.empty) { return false; }

        if (Type == type.hit.slash) { return _Tile.tiles[Id].toggle.hit.slash; }
        if (Type == type.action.start) { return _Tile.tiles[Id].toggle.action.start; }
        if (Type == type.action.end) { return _Tile.tiles[Id].toggle.action.end; }
        return false;
    }

    /// <summary>
    /// A trigger that answers both press and release is momentary: on while pressed, off when
    /// released, and a hit springs it back after a moment. Any other trigger flips.
    /// </summary>
    void Trigger(int X, int Y, int Depth, int Type)
    {
        Tile__Manager.Tile_Origin origin = mag.tile.Origin(X, Y, Depth);
        int id = origin.id;
        bool is_Momentary = _Tile.tiles[id].toggle.action.start && _Tile.tiles[id].toggle.action.end;
        int state = mag.tile.tiles[origin.x, origin.y, Depth].toggle.state;

        if (is_Momentary)
        {
            if (Type == type.action.end)
            {
                if (state == off) { return; }
                Set(ref state, off);
            }
            else
            {
                Set(ref state, _Tile.tiles[id].toggle.state.max);

                if (Type == type.hit.slash)
                {
                    releases.Add(new Release());
                    int n = releases.Count - 1;
                    Set(ref releases[n].x, origin.x);
                    Set(ref releases[n].y, origin.y);
                    Set(ref releases[n].depth, Depth);
                }
            }
        }
        else
        {
            Set(ref state, State_Next(id, state, _Tile.toggle.send_Type._switch));
        }

        State_Set(origin.x, origin.y, Depth, state, mag.tile.tiles[origin.x, origin.y, Depth].toggle.direction);

        // A release sends only what a momentary trigger sends when it turns off.
        int send = _Tile.tiles[id].toggle.send_Type;
        if (send == _Tile.toggle.send_Type._null) { return; }
        if (is_Momentary && Type == type.action.end && send != _Tile.toggle.send_Type._switch) { return; }

        Send(origin, Depth, send);
    }

    /// <summary>
    /// Walks the wires joined to the trigger's cells and passes Send_Type to every receiving tile
    /// on the cells reached.
    /// </summary>
    void Send(Tile__Manager.Tile_Origin Origin, int Depth, int Send_Type)
    {
        int width = mag.tile.world_Size.width;
        HashSet<int> visited = new HashSet<int>();
        Queue<Vector2> queue = new Queue<Vector2>();

        int id = Origin.id;
        for (int w = 0; w < _Tile.tiles[id].size.width; w++)
        {
            for (int h = 0; h < _Tile.tiles[id].size.height; h++)
            {
                int x = Origin.x + w;
                int y = Origin.y - h;
                mag.tile.X_Loop(ref x);
                if (mag.tile.Inside_World_Y(y) && visited.Add(y * width + x))
                {
                    queue.Enqueue(new Vector2(x, y));
                }
            }
        }

        List<Vector2> cells = new List<Vector2>();
        while (queue.Count > 0)
        {
            Vector2 cell = queue.Dequeue();
            cells.Add(cell);

            Send_Next(ref queue, visited, (int)cell.x + 1, (int)cell.y);
            Send_Next(ref queue, visited, (int)cell.x - 1, (int)cell.y);
            Send_Next(ref queue, visited, (int)cell.x, (int)cell.y + 1);
            Send_Next(ref queue, visited, (int)cell.x, (int)cell.y - 1);
        }

        // Each receiving tile answers once, however many of its cells the circuit reaches.
        HashSet<string> done = new HashSet<string>();
        for (int i = 0; i < cells.Count; i++)
        {
            for (int d = 0; d < _Tile.depth.number; d++)
            {
                if (d == _Tile.depth.wire._1 || d == _Tile.depth.wire._2) { continue; }

                Tile__Manager.Tile_Origin target = mag.tile.Origin((int)cells[i].x, (int)cells[i].y, d);
                if (target.id == _Tile.id.empty) { continue; }
                if (target.x == Origin.x && target.y == Origin.y && d == Depth) { continue; }
                if (!done.Add(target.x + "," + target.y + "," + d)) { continue; }

                Receive(target, d, Send_Type);
            }
        }
    }

    void Send_Next(ref Queue<Vector2> Queue, HashSet<int> Visited, int X, int Y)
    {
        mag.tile.X_Loop(ref X);
        if (!mag.tile.Inside_World_Y(Y)) { return; }

        if (mag.tile.tiles[X, Y, _Tile.depth.wire._1].exist || mag.tile.tiles[X, Y, _Tile.depth.wire._2].exist)
        {
            if (Visited.Add(Y * mag.tile.world_Size.width + X))
            {
                Queue.Enqueue(new Vector2(X, Y));
            }
        }
    }

    void Receive(Tile__Manager.Tile_Origin Target, int Depth, int Send_Type)
    {
        int id = Target.id;

        if (!Term_Receive(id, Send_Type)) { return; }

        // An explosive on the circuit goes off.
        if (mag.tile.term.Interact__Explode(id))
        {
            mag.tile.explode.Add(Target.position);
            return;
        }

        int state = mag.tile.tiles[Target.x, Target.y, Depth].toggle.state;
        State_Set(Target.x, Target.y, Depth, State_Next(id, state, Send_Type), mag.tile.tiles[Target.x, Target.y, Depth].toggle.direction);
    }

    bool Term_Receive(int Id, int Send_Type)
    {
        if (Send_Type == _Tile.toggle.send_Type._switch) { return _Tile.tiles[Id].toggle.receive._switch; }
        if (Send_Type == _Tile.toggle.send_Type.on) { return _Tile.tiles[Id].toggle.receive.on; }
        if (Send_Type == _Tile.toggle.send_Type.off) { return _Tile.tiles[Id].toggle.receive.off; }
        if (Send_Type == _Tile.toggle.send_Type.add) { return _Tile.tiles[Id].toggle.receive.add; }
        if (Send_Type == _Tile.toggle.send_Type.subtract) { return _Tile.tiles[Id].toggle.receive.subtract; }
        return false;
    }

    /// <summary>
    /// Switch flips between 0 and the next state, wrapping after max; on goes to max, off to 0;
    /// add and subtract step within 0..max.
    /// </summary>
    int State_Next(int Id, int State, int Send_Type)
    {
        int max = _Tile.tiles[Id].toggle.state.max;

        if (Send_Type == _Tile.toggle.send_Type._switch) { return State < max ? State + 1 : 0; }
        if (Send_Type == _Tile.toggle.send_Type.on) { return max; }
        if (Send_Type == _Tile.toggle.send_Type.off) { return 0; }
        if (Send_Type == _Tile.toggle.send_Type.add) { return System.Math.Min(State + 1, max); }
        if (Send_Type == _Tile.toggle.send_Type.subtract) { return System.Math.Max(State - 1, 0); }
        return State;
    }

    // ------------------------------------------------------------------ Toggle mode

    /// <summary>
    /// A tap on the world in toggle mode (Input__Began): every tile covering the cell that toggle
    /// mode marks (editor) steps to its next state, as a switch would, and the other players are
    /// told.
    /// </summary>
    public void Toggle_Mode(Vector2 Position)
    {
        int x = (int)Position.x;
        int y = (int)Position.y;
        mag.tile.X_Loop(ref x);
        if (!mag.tile.Inside_World_Y(y)) { return; }

        for (int d = 0; d < _Tile.depth.collider; d++)
        {
            Tile__Manager.Tile_Origin origin = mag.tile.Origin(x, y, d);
            if (!_Tile.tiles[origin.id].toggle.editor) { continue; }

            int state = State_Next(origin.id, mag.tile.tiles[origin.x, origin.y, d].toggle.state, _Tile.toggle.send_Type._switch);
            int direction = mag.tile.tiles[origin.x, origin.y, d].toggle.direction;
            State_Set(origin.x, origin.y, d, state, direction);
            mag.multi.passage.Tile_Toggle_State(origin.x, origin.y, d, state, direction);
        }
    }

    // ------------------------------------------------------------------ State

    /// <summary>
    /// Sets the toggle state of the tile covering the cell (a seat taken, a door opened, a state
    /// from another player).
    /// </summary>
    public void _State(int X, int Y, int Depth, int State, int Direction = 0)
    {
        mag.tile.X_Loop(ref X);
        if (!mag.tile.Inside_World_Y(Y)) { return; }

        Tile__Manager.Tile_Origin origin = mag.tile.Origin(X, Y, Depth);
        if (origin.id == _Tile.id.empty) { return; }

        State_Set(origin.x, origin.y, Depth, State, Direction);
    }

    void State_Set(int X, int Y, int Depth, int State, int Direction)
    {
        int id = mag.tile.tiles[X, Y, Depth].id;

        Set(ref mag.tile.tiles[X, Y, Depth].toggle.state, State);
        Set(ref mag.tile.tiles[X, Y, Depth].toggle.direction, Direction);

        if (_Tile.tiles[id].toggle.save)
        {
            mag.data.write.Tile_State__Save(id, X, Y, State, Direction);
        }

        mag.graphic.Refresh_Now();
    }

    /// <summary>
    /// Gives every cell of the tile at the cell the collider, for a tile whose collider follows its
    /// toggle state.
    /// </summary>
    public void Collider(int X, int Y, int Depth, int Collider)
    {
        Tile__Manager.Tile_Origin origin = mag.tile.Origin(X, Y, Depth);
        int id = origin.id;
        if (id == _Tile.id.empty) { return; }

        for (int w = 0; w < _Tile.tiles[id].size.width; w++)
        {
            for (int h = 0; h < _Tile.tiles[id].size.height; h++)
            {
                mag.tile.Collider_Set(origin.x + w, origin.y - h, Depth, Collider);
            }
        }
    }

    /// <summary>
    /// True when the tile covering the cell is in State.
    /// </summary>
    public bool Term_On_Toggle(int X, int Y, int Depth, int State)
    {
        mag.tile.X_Loop(ref X);
        if (!mag.tile.Inside_World_Y(Y)) { return false; }

        Tile__Manager.Tile_Origin origin = mag.tile.Origin(X, Y, Depth);
        return mag.tile.tiles[origin.x, origin.y, Depth].toggle.state == State;
    }
}
