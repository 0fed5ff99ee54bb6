using UnityEngine;

/// <summary>
/// Places, replaces and removes tiles in the grid. Add and Remove change the grid, queue the save
/// and ask for a redraw; Change is the build tool on a world tap or a paint drag, which also
/// records the undo step, tells other players, shows the effect and plays the sound.
/// </summary>
public class Tile__Change : MyBehaviour
{
    // Others
    public Manager mag;
    public Tile__Manager tile;

    // Remove
    public _Remove _remove = new _Remove();

    [System.Serializable]
    public class _Remove
    {
        public Effect_Type effect_Type = new Effect_Type();

        /// <summary>
        /// How a removal shows: _null shows nothing, standard the remove effect, _break debris.
        /// </summary>
        [System.Serializable]
        public class Effect_Type
        {
            public int _null;
            public int standard;
            public int _break;
        }
    }

    public void Init()
    {
        int order = -1;

        Order(ref order, ref _remove.effect_Type._null);
        Order(ref order, ref _remove.effect_Type.standard);
        Order(ref order, ref _remove.effect_Type._break);
    }

    // ------------------------------------------------------------------ Build tool

    /// <summary>
    /// The build tool at one tile: a selected slot adds its tile (or replaces the tile under it),
    /// the eraser removes the top tile there. A tap starts a paint stroke; Is_Paint is the stroke
    /// itself.
    /// </summary>
    public void Change(Vector3 Position_World, Vector2 Position_Tile_World, Vector2 Position_Tile_Display, bool Is_Paint)
    {
        int select = mag.ui.gameplay.toolbar.slot.id.select;

        if (select > mag.ui.gameplay.toolbar.slot.id._null)
        {
            if (mag.ui.gameplay.toolbar.slots[select].tile_id != _Tile.id.empty)
            {
                Change_Add(Position_Tile_World, mag.ui.gameplay.toolbar.slots[select].tile_id, mag.ui.gameplay.toolbar.slots[select]._string, Is_Paint);
            }
        }
        else if (select == mag.ui.gameplay.toolbar.slot.id.eraser)
        {
            Change_Remove(Position_Tile_World, Is_Paint);
        }
    }

    void Change_Add(Vector2 Position, int Slot_Id, string String, bool Is_Paint)
    {
        // The placed tile faces the player.
        int id = mag.converter.tile.Change__Direction(Slot_Id);
        int depth = _Tile.tiles[id].depth;

        int x = (int)Position.x;
        int y = (int)Position.y;

        int id_Under = _Tile.id.empty;
        if (tile.Inside_World_Y(y))
        {
            Set(ref id_Under, tile.Origin_Id(Position, depth));
        }

        // A tap remembers the tile it was made on, so the stroke paints over that kind of tile.
        if (!Is_Paint)
        {
            Set(ref mag.tile.paint.id_Replace, id_Under);
        }

        if (Check_Same(id, depth, Position) && tile.Origin(Position, depth).position == Position)
        {
            // The same tile is already there.
        }
        else if (Check_Add(id, depth, Position))
        {
            tile.record.Set(tile.record._states.add, Position, id, String);
            Add(Position, id, String);
            mag.multi.passage.Tile_Add(Position, depth, id, on, String);
            Effect_Add(Position, depth, id);
            mag.tutorial.Input_Build_Build();
        }
        else if (id_Under != _Tile.id.empty && Check_Replace(id, depth, Position))
        {
            Tile__Manager.Tile_Origin origin = tile.Origin(Position, depth);
            string string_Under = tile.tiles[origin.x, origin.y, depth]._string;

            tile.record.Set_Change(origin.position, origin.id, string_Under, Position, id, String);
            Effect_Remove(origin.position, depth);
            Remove(origin.position, depth);
            Add(Position, id, String);
            mag.multi.passage.Tile_Replace(Position, depth, id, on, String);
            Effect_Add(Position, depth, id);
            mag.tutorial.Input_Build_Build();
        }
        else
        {
            tile.X_Loop(ref x);
            mag.tile_Sprite.cant_Add._Set(id, x, y, depth, String);
        }

        if (!Is_Paint)
        {
            mag.tile.paint._Start(id, mag.tile.paint._states.add, Position, String);
        }
    }

    void Change_Remove(Vector2 Position, bool Is_Paint)
    {
        if (!tile.Inside_World_Y(Position.y)) { return; }

        int x = (int)Position.x;
        int y = (int)Position.y;
        tile.X_Loop(ref x);

        // The top tile goes first; a stroke removes only at the depth of the tile it started on.
        for (int z = _Tile.depth.number - 1; z >= 0; z--)
        {
            if (Is_Paint && z != _Tile.tiles[mag.tile.paint.id].depth) { continue; }

            if (tile.tiles[x, y, z].exist)
            {
                Tile__Manager.Tile_Origin origin = tile.Origin(x, y, z);
                if (tile.tiles[origin.x, origin.y, z]._lock) { return; }

                tile.record.Set(tile.record._states.remove, origin.position, origin.id, tile.tiles[origin.x, origin.y, z]._string);
                Effect_Remove(origin.position, z);
                Remove(origin.position, z);
                mag.multi.passage.Tile_Remove(origin.position, z, _remove.effect_Type.standard);
                mag.tutorial.Input_Build_Remove_Remove();

                if (!Is_Paint)
                {
                    mag.tile.paint._Start(origin.id, mag.tile.paint._states.remove, Position);
                }
                return;
            }
        }
    }

    // ------------------------------------------------------------------ Grid

    /// <summary>
    /// Puts Id with Position as its top-left cell, queues the save and asks for a redraw and the
    /// player's contact check.
    /// </summary>
    public void Add(Vector2 Position, int Id, string String = "")
    {
        tile.Tile_Set(Position, Id, String);

        int x = (int)Position.x;
        tile.X_Loop(ref x);
        mag.data.write.Tile__Add(Id, x, (int)Position.y, String);

        mag.graphic.Refresh_Now();
        // A player standing still checks its contacts again only on a refresh (Player__Physics).
        True(ref mag.player.phy.is_Refresh);
    }

    /// <summary>
    /// Removes the tile covering Position at Depth, queues the save and asks for a redraw and the
    /// player's contact check.
    /// </summary>
    public void Remove(Vector2 Position, int Depth)
    {
        if (!tile.Inside_World_Y(Position.y)) { return; }

        Tile__Manager.Tile_Origin origin = tile.Origin(Position, Depth);
        if (origin.id == _Tile.id.empty) { return; }

        mag.data.write.Tile__Remove(origin.id, origin.x, origin.y);
        if (_Tile.tiles[origin.id].toggle.save)
        {
            mag.data.write.Tile_State__Remove(origin.id, origin.x, origin.y);
        }

        tile.Tile_Clear(origin.position, Depth);

        mag.graphic.Refresh_Now();
        True(ref mag.player.phy.is_Refresh);
    }

    // ------------------------------------------------------------------ Check

    /// <summary>
    /// True when the tile covering Position at Depth is Id.
    /// </summary>
    public bool Check_Same(int Id, int Depth, Vector2 Position)
    {
        if (!tile.Inside_World_Y(Position.y)) { return false; }

        return tile.Origin_Id(Position, Depth) == Id;
    }

    /// <summary>
    /// True when every cell of Id's footprint from Position is in the world and free at Depth.
    /// </summary>
    public bool Check_Add(int Id, int Depth, Vector2 Position)
    {
        return Check_Footprint(Id, Depth, Position, false);
    }

    /// <summary>
    /// As Check_Add, but cells of the tile now at Position count as free.
    /// </summary>
    bool Check_Replace(int Id, int Depth, Vector2 Position)
    {
        return Check_Footprint(Id, Depth, Position, true);
    }

    bool Check_Footprint(int Id, int Depth, Vector2 Position, bool Is_Replace)
    {
        int X = (int)Position.x;
        int Y = (int)Position.y;
        tile.X_Loop(ref X);
        if (!tile.Inside_World_Y(Y)) { return false; }

        int origin_X = tile.tiles[X, Y, Depth].origin.x;
        int origin_Y = tile.tiles[X, Y, Depth].origin.y;
        if (tile.tiles[origin_X, origin_Y, Depth]._lock) { return false; }

        for (int w = 0; w < _Tile.tiles[Id].size.width; w++)
        {
            for (int h = 0; h < _Tile.tiles[Id].size.height; h++)
            {
                int x = X + w;
                int y = Y - h;
                tile.X_Loop(ref x);

                if (!tile.Inside_World_Y(y)) { return false; }

                if (tile.tiles[x, y, Depth].exist)
                {
                    if (!Is_Replace) { return false; }
                    if (tile.tiles[x, y, Depth].origin.x != origin_X || tile.tiles[x, y, Depth].origin.y != origin_Y) { return false; }
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Removes the tile covering Position at Depth as a broken or exploded tile: recorded, shown
    /// and sent. A locked tile stays.
    /// </summary>
    public void Change_Check_Remove(Vector2 Position, int Depth, int Effect_Type)
    {
        if (!tile.Inside_World_Y(Position.y)) { return; }

        Tile__Manager.Tile_Origin origin = tile.Origin(Position, Depth);
        if (origin.id == _Tile.id.empty) { return; }
        if (tile.tiles[origin.x, origin.y, Depth]._lock) { return; }

        tile.record.Set(tile.record._states.remove, origin.position, origin.id, tile.tiles[origin.x, origin.y, Depth]._string);
        Effect_Remove_Type(origin.position, Depth, origin.id, Effect_Type);
        Remove(origin.position, Depth);
        mag.multi.passage.Tile_Remove(origin.position, Depth, Effect_Type);
    }

    // ------------------------------------------------------------------ Network

    public void Receive_Add_Set(Vector2 Position, int Depth, int Id, int Is_Effect, string String)
    {
        Add(Position, Id, String);

        if (Is_Effect == on)
        {
            Effect_Add(Position, Depth, Id);
        }
    }

    public void Receive_Replace_Set(Vector2 Position, int Depth, int Id, int Is_Effect, string String)
    {
        if (Is_Effect == on)
        {
            Effect_Remove(Position, Depth);
        }
        Remove(Position, Depth);
        Add(Position, Id, String);

        if (Is_Effect == on)
        {
            Effect_Add(Position, Depth, Id);
        }
    }

    public void Receive_Remove_Set(Vector2 Position, int Depth, int Effect_Type)
    {
        if (!tile.Inside_World_Y(Position.y)) { return; }

        Tile__Manager.Tile_Origin origin = tile.Origin(Position, Depth);
        if (origin.id == _Tile.id.empty) { return; }

        Effect_Remove_Type(origin.position, Depth, origin.id, Effect_Type);
        Remove(origin.position, Depth);
    }

    /// <summary>
    /// Removes every depth at Position.
    /// </summary>
    public void Receive_Clear_Set(Vector2 Position, int Is_Effect)
    {
        if (!tile.Inside_World_Y(Position.y)) { return; }

        if (Is_Effect == on)
        {
            Effect_Remove(Position, depth_All);
        }
        for (int d = 0; d < _Tile.depth.number; d++)
        {
            Remove(Position, d);
        }
    }

    // ------------------------------------------------------------------ Effect

    void Effect_Add(Vector2 Position, int Depth, int Id)
    {
        if (mag.camera.Term__Display(MyExtension.TPS(Position), display_Offset_Standard))
        {
            mag.effect._tile.Tile(tile.tiles, mag.effect._id.tile.add, Position, Depth, Id);
            mag.sound.Tile__Add();
        }
    }

    /// <summary>
    /// Shown before the tile leaves the grid, since the effect reads its size there.
    /// </summary>
    void Effect_Remove(Vector2 Position, int Depth)
    {
        if (!tile.Inside_World_Y(Position.y)) { return; }

        if (mag.camera.Term__Display(MyExtension.TPS(Position), display_Offset_Standard))
        {
            mag.effect._tile.Tile(tile.tiles, mag.effect._id.tile.remove, Position, Depth, 0);
            mag.sound.Tile__Remove();
        }
    }

    void Effect_Remove_Type(Vector2 Position, int Depth, int Id, int Effect_Type)
    {
        if (Effect_Type == _remove.effect_Type._break)
        {
            if (mag.camera.Term__Display(MyExtension.TPS(Position), display_Offset_Standard))
            {
                mag.effect._tile.Debris__Tile(Position, Id);
            }
        }
        else if (Effect_Type == _remove.effect_Type.standard)
        {
            Effect_Remove(Position, Depth);
        }
    }
}
