using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Reads the auto-saved world back on the loading step data_Load (its size was already read by
/// Data__Manager): first the Common___ files (player position, toolbar, dressing, background,
/// period, weather), then the Area___ files (tiles, string tiles and objects) and the State___
/// files, a batch of entries per frame.
/// </summary>
public class Data__Load : MyBehaviour
{
    public Manager mag;

    public _Step _step = new _Step();

    string[] rows;
    int      row;
    int      tile_Id;
    bool     is_State;

    public class _Step
    {
        public int common;
        public int tile;
        public int end;
    }

    public void Init()
    {
        int order = -1;

        Order(ref order, ref _step.common);
        Order(ref order, ref _step.tile);
        Order(ref order, ref _step.end);
    }

    /// <summary>
    /// Called every frame while mag.init.step is _step.data_Load, after ui.Init_First,
    /// player.Init_First and the tile grid are made.
    /// </summary>
    public void _Update()
    {
        if     (mag.data.step == _step.common) { Common(); }
        else if(mag.data.step == _step.tile  ) { Tile();   }
        else if(mag.data.step == _step.end   ) { End();    }
    }

    //=== [ Common ] ===

    void Common()
    {
        int id = mag.data._key.id.auto_Save;

        Player_Position(id);

        Block_Slot(id);

        _Dressing.String_To_Id(ref mag.player.dressing_Id, File_Read_Text(mag.data.File__Path__Dressing(id)));

        mag.data.File__Load__Int(ref mag.bg.background.id, mag.data.File__Path__Background(id));
        mag.data.File__Load__Int(ref mag.bg.period    .id, mag.data.File__Path__Period    (id));
        mag.data.File__Load__Int(ref mag.bg.weather   .id, mag.data.File__Path__Weather   (id));

        Files(id);

        Set(ref mag.data.step, _step.tile);
    }

    void Player_Position(int Id)
    {
        // Without a readable file the player starts in the middle of the world, at the horizon.
        int x = mag.tile.world_Size.width / 2;
        int y = mag.tile.world_Size.horizon;

        mag.data.Term__Player_Position(ref x, ref y, mag.data.File__Path__Player_Position(Id));

        Set(ref mag.player.phy.position.tile , new Vector2(x, y));
        Set(ref mag.player.phy.position.world, MyExtension.TPS(new Vector2(x, y)));
        // The first Refresh finds the tile unchanged, so the coordinate label is written here.
        mag.ui.gameplay.Coord_Refresh();
    }

    /// <summary>
    /// One "name" or "name,c" entry a slot, joined by semicolons, as Data__Manager.Save__Block_Slot
    /// writes them. A slot without an entry, or with an unknown name, is empty.
    /// </summary>
    void Block_Slot(int Id)
    {
        string[] slots = String_Resolve(File_Read_Text(mag.data.File__Path__Block_Slot(Id)), chr_Semicolon);

        for(int i = 0; i < mag.ui.gameplay.toolbar.slots.Length; i++)
        {
            Set(ref mag.ui.gameplay.toolbar.slots[i].tile_id, _Tile.id.empty);
            Set(ref mag.ui.gameplay.toolbar.slots[i]._string, string.Empty);

            if(i < slots.Length)
            {
                string[] slot = String_Resolve(slots[i], chr_Comma);

                Set(ref mag.ui.gameplay.toolbar.slots[i].tile_id, Tile_Id(slot[0]));
                if(slot.Length > 1) { Set(ref mag.ui.gameplay.toolbar.slots[i]._string, slot[1]); }
            }
        }
    }

    /// <summary>
    /// The tile whose data_Name is Data_Name, or the empty tile.
    /// </summary>
    int Tile_Id(string Data_Name)
    {
        if(Data_Name != string.Empty)
        {
            for(int i = 0; i < _Tile.tiles.Length; i++)
            {
                if(_Tile.tiles[i].data_Name == Data_Name) { return i; }
            }
        }
        return _Tile.id.empty;
    }

    /// <summary>
    /// The Area___ files come before the State___ files, so a state always finds its tile placed.
    /// </summary>
    void Files(int Id)
    {
        List<FileInfo> list = new List<FileInfo>();

        string path = mag.data.Directory__New(Id);
        if(Directory_Exist(path))
        {
            FileInfo[] all = new DirectoryInfo(path).GetFiles();
            for(int i = 0; i < all.Length; i++) { if(mag.data.Term__Filename__Area (all[i].Name)) { list.Add(all[i]); } }
            for(int i = 0; i < all.Length; i++) { if(mag.data.Term__Filename__State(all[i].Name)) { list.Add(all[i]); } }
        }

        mag.data.files = list.ToArray();

        Zero(ref mag.data.progress);
        Set (ref mag.data.progress_Length, mag.data.files.Length);

        rows = null;
    }

    //=== [ Tile ] ===

    /// <summary>
    /// Reads per_Frame.read entries a frame; mag.data.progress counts the files done.
    /// </summary>
    void Tile()
    {
        int read = 0;
        while(read < mag.data._progress.per_Frame.read && mag.data.progress < mag.data.progress_Length)
        {
            if(rows == null) { File__Open(mag.data.files[mag.data.progress]); }

            if(row < rows.Length)
            {
                if(is_State) { Row__State(String_Resolve(rows[row], chr_Comma)); }
                else         { Row__Area (String_Resolve(rows[row], chr_Comma)); }

                row++;
                read++;
            }

            if(row >= rows.Length)
            {
                rows = null;
                mag.data.progress++;
            }
        }

        if(mag.data.progress >= mag.data.progress_Length)
        {
            mag.data.files = null;

            Set(ref mag.data.step, _step.end);
        }
    }

    void File__Open(FileInfo File_)
    {
        Set(ref is_State, mag.data.Term__Filename__State(File_.Name));

        string head = is_State ? mag.data._key.file.head.state : mag.data._key.file.head.area;
        string name = File_.Name.Substring(head.Length, File_.Name.Length - head.Length - str_Txt.Length);

        Set(ref tile_Id, Tile_Id(name));
        Zero(ref row);

        // A file of a tile that is no longer in the catalogue is passed over.
        if(tile_Id == _Tile.id.empty) { rows = new string[0]; }
        else                          { rows = String_Resolve(File_Read_Text(File_.FullName), chr_Semicolon); }
    }

    /// <summary>
    /// Tiles go into the grid through Tile__Manager.Tile_Set, which neither saves nor redraws, so
    /// the load writes nothing back. Tiles are "x,y,w,h" runs of origins, string tiles "x,y,c",
    /// objects "x,y,direction" in the order of their ids, as Data__Write writes them.
    /// </summary>
    void Row__Area(string[] Parts)
    {
        int x = 0, y = 0;
        if(Parts.Length < 3 || !Term_Int_Parse(ref x, Parts[0]) || !Term_Int_Parse(ref y, Parts[1])) { return; }

        if(_Tile.tiles[tile_Id].type == _Tile.type.tile)
        {
            int w = 0, h = 0;
            if(Parts.Length < 4 || !Term_Int_Parse(ref w, Parts[2]) || !Term_Int_Parse(ref h, Parts[3])) { return; }

            for(int j = 0; j < h; j++)
            {
                for(int i = 0; i < w; i++)
                {
                    mag.tile.Tile_Set(new Vector2(x + i, y + j), tile_Id);
                }
            }
        }
        else if(_Tile.tiles[tile_Id].type == _Tile.type._string)
        {
            mag.tile.Tile_Set(new Vector2(x, y), tile_Id, Parts[2]);
        }
        else if(_Tile.tiles[tile_Id].type == _Tile.type.objects)
        {
            int direction = 0;
            int script_Id = 0;
            if(!Term_Int_Parse(ref direction, Parts[2])) { return; }

            mag.converter.Tile_Id__To__Script_Id(tile_Id, ref script_Id);

            // Neither written back to the file nor shown with the spawn effect.
            mag.objects.Add(script_Id, new Vector2(x, y), direction, false, false);
        }
    }

    /// <summary>
    /// "x,y,state,direction", as Data__Write writes them.
    /// </summary>
    void Row__State(string[] Parts)
    {
        int x = 0, y = 0, state = 0, direction = 0;
        if
        (
            Parts.Length < 4                       ||
            !Term_Int_Parse(ref x        , Parts[0]) ||
            !Term_Int_Parse(ref y        , Parts[1]) ||
            !Term_Int_Parse(ref state    , Parts[2]) ||
            !Term_Int_Parse(ref direction, Parts[3])
        ) { return; }

        // Set in place, as the file holds it; Tile__Toggle._State would queue it to be saved again.
        int depth = _Tile.tiles[tile_Id].depth;
        if(!mag.tile.Inside_World_Y(y)) { return; }
        mag.tile.X_Loop(ref x);

        Set(ref mag.tile.tiles[x, y, depth].toggle.state    , state);
        Set(ref mag.tile.tiles[x, y, depth].toggle.direction, direction);
    }

    //=== [ End ] ===

    void End()
    {
        Zero(ref mag.data.step);

        mag.init.step++;
    }
}
