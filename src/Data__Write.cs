/*
 * Queues per-tile-id edits to the auto-save files and applies them on _Update. The public
 * Tile__Add/Tile__Remove, Objects__Save/Objects__Remove and Tile_State__Save/Tile_State__Remove
 * calls only append an add or remove record to the bucket for their tile id in tiles, objects or
 * tile_States. _Update flushes the three queues in that order. For each bucket it reads the
 * existing file, splits it into semicolon-separated records of comma-separated fields, rebuilds a
 * list, replays the queued records in arrival order, and writes the list back, or deletes the file
 * when the list ends up empty. Standard tiles are stored as rectangles kept in row-major order
 * that are widened, merged or split as cells change; string tiles and tile states are one sorted
 * record per cell; objects are a list indexed by object id.
 */
using System.Collections.Generic;
using UnityEngine;

public class Data__Write : MyBehaviour
{
    /// <summary>
    /// Holds the two codes every queued record carries in its type field. Init assigns them through
    /// Order, and the replay code needs them to differ, because a record equal to add never reaches
    /// the remove branch.
    /// </summary>
    public class Type
    {
        public int add;
        public int remove;
    }
    /// <summary>
    /// One stored rectangle of filled cells, starting at cell x,y and w by h cells in size. It
    /// covers columns x to x+w-1 and rows y to y+h-1, which is how the Inside_Equal checks in the
    /// add and remove code read it.
    /// </summary>
    private class __Tile
    {
        public int x,y;
        public int w,h;
    }
    /// <summary>
    /// One string-type cell: its coordinates and the single character stored there.
    /// Write__String__Add drops any string whose length is not 1.
    /// </summary>
    private class __String
    {
        public int x,y;
        public string _string;
    }
    /// <summary>
    /// Pending edits for one tile id. Tile__Check_In_List keeps at most one bucket per id, and
    /// Write__Tile replays tile in the order the records were queued.
    /// </summary>
    public class Tiles
    {
        public int id;
        public List<Tile> tile = new List<Tile>();
    }
    /// <summary>
    /// One queued edit. type is type.add or type.remove, x,y is the cell, and _string is the
    /// character for string tiles; standard tiles and removals ignore _string.
    /// </summary>
    public class Tile
    {
        public int type;
        public int x,y;
        public string _string;
    }

    /// <summary>
    /// One saved object as written to file. Its position in the list is its object id, which is how
    /// Write__Objects__Add and Write__Objects__Remove find it.
    /// </summary>
    private class __Objects
    {
        public int x,y;
        public int direction;
    }

    /// <summary>
    /// Pending object edits for one tile id, filled by Objects__Save and Objects__Remove.
    /// </summary>
    public class Objects
    {
        public int id;
        public List<_Object> _object = new List<_Object>();
    }

    /// <summary>
    /// One queued object edit. position is cast to whole cells when applied, and a remove record
    /// uses only object_Id.
    /// </summary>
    public class _Object
    {
        public int type;
        public int object_Id;
        public Vector2 position;
        public int direction;
    }

    /// <summary>
    /// One stored state for a cell. Write__Tile_State__Add keeps these in row-major order and
    /// allows only one per cell.
    /// </summary>
    private class __Tile_State
    {
        public int x,y;
        public int state;
        public int direction;
    }

    /// <summary>
    /// Pending state edits for one tile id, filled by Tile_State__Save and Tile_State__Remove.
    /// </summary>
    public class Tile_States
    {
        public int id;
        public List<Tile_State> tile_State = new List<Tile_State>();
    }

    /// <summary>
    /// One queued state edit; a remove record uses only x and y.
    /// </summary>
    public class Tile_State
    {
        public int type;
        public int x,y;
        public int state;
        public int direction;
    }

    /// <summary>
    /// Supplies mag.tile.world_Size, which the tile add code compares cells and groups against.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Supplies the save directory and the file heads used to build every path.
    /// </summary>
    public Data__Manager data;
    public Type type = new Type();
    /// <summary>
    /// Pending tile edits, one bucket per tile id, emptied at the end of Write__Tile.
    /// </summary>
    public List<Tiles> tiles = new List<Tiles>();
    /// <summary>
    /// Pending object edits per tile id, emptied at the end of Write__Objects.
    /// </summary>
    public List<Objects> objects = new List<Objects>();
    /// <summary>
    /// Pending state edits per tile id, emptied at the end of Write__Tile_State.
    /// </summary>
    public List<Tile_States> tile_States = new List<Tile_States>();

    public void Init()
    {
        // Order starts from -1 and fills add, then remove. Until this runs both codes are 0, so
        // every record, add or remove, matches the add branch first when replayed.
        int id = -1;

        Order(ref id, ref type.add);
        Order(ref id, ref type.remove);
    }

    public void _Update()
    {
        // The three flushes run in this order on every call. Each one empties its own queue, so a
        // queued record is applied only once.
        Write__Tile();

        Write__Objects();

        Write__Tile_State();
    }

    string Tile__Area__Path(int Tile_Id)
    {
        // Builds the path under the area head. Both Write__Tile and Write__Objects use it.
        return Tile__Path_
        (
            data._key.file.head.area,
            Tile_Id
        );
    }

    string Tile__State__Path(int Tile_Id)
    {
        // Builds the path under the state head; only Write__Tile_State uses it.
        return Tile__Path_
        (
            data._key.file.head.state,
            Tile_Id
        );
    }

    string Tile__Path_(string Head, int Tile_Id)
    {
        // Starts from the directory data returns for the auto_Save key, then appends
        // str_Symbol_Slash, the head, the tile's data_Name and str_Txt. Tile_Id must be a valid
        // index into _Tile.tiles.
        string path = data.Directory__New
        (
            data._key.id.auto_Save
        );
        path +=
        (
            str_Symbol_Slash +
            Head +
            _Tile.tiles[Tile_Id].data_Name +
            str_Txt
        );
        return path;
    }

    // Tile 寫入
    void Write__Tile()
    {
        if (tiles.Count > 0)
        {
            for (int i = 0; i < tiles.Count; i++)
            {
                // Buckets with no records are skipped, so their file is neither read nor
                // rewritten.
                if (tiles[i].tile.Count > 0)
                {
                    int tile_Id = tiles[i].id;
                    // The tile's kind decides the file format: rectangles for _Tile.type.tile and
                    // single characters for _Tile.type._string. A kind that matches neither leaves
                    // write_Data empty, and the file is then deleted below.
                    int type = _Tile.tiles[tile_Id].type;

                    string write_Data = string.Empty;
                    string tile_Path = Tile__Area__Path
                        (tile_Id);

                    // When the file exists, its current contents are loaded first so the queued
                    // edits apply on top of them; otherwise the edits start from an empty list.
                    if (File_Exist(tile_Path))
                    {
                        string
                        read_Data = File_Read_Text(tile_Path);

                        // Records are split on chr_Semicolon and fields on chr_Comma, matching the
                        // separators the writers join with.
                        string[]
                        tiles_Term = String_Resolve
                            (read_Data, chr_Semicolon);
                        string[][]
                        parts_Term = new string[tiles_Term.Length][];

                        for (int j = 0; j < parts_Term.Length; j++)
                        {
                            parts_Term[j] = String_Resolve
                                (tiles_Term[j], chr_Comma);
                        }

                        if (type == _Tile.type.tile)
                        {
                            List<__Tile>
                            list = new List<__Tile>();

                            // Tile 集合重組
                            for (int j = 0; j < parts_Term.Length; j++)
                            {
                                list.Add(new __Tile());

                                // List_Id of the new count is used as the index of the entry just
                                // added.
                                int index = List_Id(list.Count);

                                int k = 0;
                                // Fields are read in file order x, y, w, h. Each record needs at
                                // least four fields, or the k++ reads run past the array.
                                Term_Int_Parse(ref
                                    list[index].x, parts_Term[j][k++]);
                                Term_Int_Parse(ref
                                    list[index].y, parts_Term[j][k++]);
                                Term_Int_Parse(ref
                                    list[index].w, parts_Term[j][k++]);
                                Term_Int_Parse(ref
                                    list[index].h, parts_Term[j][k++]);
                            }

                            // Tile Write
                            Write__Tile__Standard
                                (ref write_Data, ref list, i);
                        }
                        else if (type == _Tile.type._string)
                        {
                            List<__String>
                            list = new List<__String>();

                            // Tile 集合重組
                            for (int j = 0; j < parts_Term.Length; j++)
                            {
                                list.Add(new __String());

                                int index = List_Id(list.Count);

                                int k = 0;
                                // String records hold x, y and the character, in that order.
                                Term_Int_Parse(ref
                                    list[index].x, parts_Term[j][k++]);
                                Term_Int_Parse(ref
                                    list[index].y, parts_Term[j][k++]);
                                Set(ref
                                    list[index]._string,
                                    parts_Term[j][k++]);
                            }

                            // Tile Write
                            Write__Tile__String
                                (ref write_Data, ref list, i);
                        }
                    }
                    else
                    {
                        // With no file yet the edits start from an empty list, so only adds can
                        // produce data.
                        if (type == _Tile.type.tile)
                        {
                            List<__Tile>
                            list = new List<__Tile>();

                            Write__Tile__Standard
                                (ref write_Data, ref list, i);
                        }
                        else if (type == _Tile.type._string)
                        {
                            List<__String>
                            list = new List<__String>();

                            Write__Tile__String
                                (ref write_Data, ref list, i);
                        }
                    }

                    // write_Data 寫入
                    if (write_Data != string.Empty)
                    {
                        // Non-empty data replaces the whole file.
                        File_Write_Text
                        (
                            tile_Path,
                            write_Data
                        );
                    }
                    else
                    {
                        // Nothing is left after the edits, so the file is removed instead of being
                        // written empty.
                        File_Delete(tile_Path);
                    }
                }
            }
            // The queue is cleared only after every bucket has been written.
            tiles.Clear();
        }
    }

    // 標準型 Tile Parser
    void Write__Tile__Standard(ref string Data, ref List<__Tile> List, int Id)
    {
        // Replays the bucket's records in arrival order, so a later add or remove of the same cell
        // wins. A record whose type matches neither code is skipped.
        for (int i = 0; i < tiles[Id].tile.Count; i++)
        {
            if (tiles[Id].tile[i].type == type.add)
            {
                Write__Tile__Add
                    (ref List, tiles[Id].tile[i].x, tiles[Id].tile[i].y);
            }
            else if (tiles[Id].tile[i].type == type.remove)
            {
                Write__Tile__Remove
                    (ref List, tiles[Id].tile[i].x, tiles[Id].tile[i].y);
            }
        }

        // Data is set only when groups remain; otherwise it stays empty and Write__Tile deletes
        // the file.
        if (List.Count > 0)
        {
            string[] tiles_Term = new string[List.Count];
            for (int i = 0; i < tiles_Term.Length; i++)
            {
                // Each group becomes x,y,w,h joined by str_Comma, and the groups are joined by
                // str_Semicolon in list order, which is the order Write__Tile reads them back in.
                Set(ref tiles_Term[i],
                    string.Empty);

                String_Add(ref tiles_Term[i],
                    List[i].x.ToString());
                String_Add(ref tiles_Term[i],
                    str_Comma);
                String_Add(ref tiles_Term[i],
                    List[i].y.ToString());

                String_Add(ref tiles_Term[i],
                    str_Comma);

                String_Add(ref tiles_Term[i],
                    List[i].w.ToString());
                String_Add(ref tiles_Term[i],
                    str_Comma);
                String_Add(ref tiles_Term[i],
                    List[i].h.ToString());
            }

            Data = String_Merge
            (
                tiles_Term,
                str_Semicolon
            );
        }
    }
    void Write__Tile__String(ref string Data, ref List<__String> List, int Id)
    {
        // Replays the string records in arrival order, as the standard variant does, with adds
        // carrying the character.
        for (int i = 0; i < tiles[Id].tile.Count; i++)
        {
            if (tiles[Id].tile[i].type == type.add)
            {
                Write__String__Add
                (
                    ref List,
                    tiles[Id].tile[i].x,
                    tiles[Id].tile[i].y,
                    tiles[Id].tile[i]._string
                );
            }
            else if (tiles[Id].tile[i].type == type.remove)
            {
                Write__String__Remove
                    (ref List, tiles[Id].tile[i].x, tiles[Id].tile[i].y);
            }
        }

        // Each entry becomes x,y and its character joined by str_Comma. An empty list leaves Data
        // empty, so the file is deleted.
        if (List.Count > 0)
        {
            string[] tiles_Term = new string[List.Count];
            for (int i = 0; i < tiles_Term.Length; i++)
            {
                Set(ref tiles_Term[i],
                    string.Empty);

                String_Add(ref tiles_Term[i],
                    List[i].x.ToString());
                String_Add(ref tiles_Term[i],
                    str_Comma);
                String_Add(ref tiles_Term[i],
                    List[i].y.ToString());

                String_Add(ref tiles_Term[i],
                    str_Comma);

                String_Add(ref tiles_Term[i],
                    List[i]._string);
            }

            Data = String_Merge
            (
                tiles_Term,
                str_Semicolon
            );
        }
    }

    // 標準型 Tile Add
    void Write__Tile__Add(ref List<__Tile> List, int X, int Y)
    {
        // An empty list takes the else branch, where the cell becomes a 1x1 group. Otherwise the
        // list, kept in row-major order of its groups, is rebuilt around the new cell.
        if (List.Count > 0)
        {
            // 小於等於目標 Group
            int small_And_Equal = -1;
            // 小於目標 Group
            int small = -1;
            // 大於貼壁 X 的 Group
            int great_X = -1;
            // 小於貼壁 X 的 Group
            int small_X = -1;

            bool end_X = false;
            bool end_Not_X = false;
            bool end_Y = false;
            bool end_Not_Y = false;
            bool combine_X = false;
            bool combine_Not_X = false;

            if (X == 0)
            {
                True(ref end_Not_X);
            }
            if (X == mag.tile.world_Size.width - 1)
            {
                True(ref end_X);
            }
            if (Y == 0)
            {
                True(ref end_Not_Y);
            }
            if (Y == mag.tile.world_Size.height - 1)
            {
                True(ref end_Y);
            }

            // First pass: among groups whose rows include Y, great_X becomes the one ending just
            // left of X (X == x+w) and small_X the one starting just right of it (X == x-1).
            // small_And_Equal ends as the last group ordered before the cell.
            for (int i = 0; i < List.Count; i++)
            {
                int x = List[i].x;
                int y = List[i].y;
                int w = List[i].w;
                int h = List[i].h;

                // Loop Each-Group
                // Index
                if (Inside_Equal(Y, y, y + h - 1))
                {
                    if (X == x + w)
                    {
                        Set(ref great_X, i);

                        True(ref combine_X);
                    }

                    if (X == x - 1)
                    {
                        Set(ref small_X, i);

                        True(ref combine_Not_X);
                    }
                }
                // A group counts as before the cell when it starts on an earlier row, or on the
                // same row more than one column left of X. A same-row group ending exactly at X-1
                // is left out here because the merged group below replaces it.
                if (Y > y || (Y >= y && X > x + w))
                {
                    Set(ref small_And_Equal, i);
                }
            }
            // The backward pass leaves small as the first group ordered after the cell: one on a
            // later row, or on the same row starting more than one column right of X. The group
            // starting at X+1 is again left to the merge.
            for (int i = List.Count - 1; i >= 0; i--)
            {
                int x = List[i].x;
                int y = List[i].y;
                int w = List[i].w;
                int h = List[i].h;

                // Loop Each-Group
                // Index
                if (Y < y || (Y <= y && X < x - 1))
                {
                    Set(ref small, i);
                }
            }

            // edit is rebuilt as the groups before the cell, then the new or widened group, then
            // the groups after it, which keeps row-major order.
            List<__Tile>
            edit = new List<__Tile>();
            // Set only when the cell joined a neighbour. Only then does the pass that collapses
            // full-width rows run.
            bool merge = false;

            // 複製小於等於目標 Group
            if (small_And_Equal != -1 && List.Count > small_And_Equal)
            {
                for (int i = 0; i <= small_And_Equal; i++)
                {
                    Write__Tile__Edit_
                        (ref edit, List, i);
                }
            }

            // With no neighbour on either side, the cell is inserted as its own 1x1 group.
            if (!combine_X && !combine_Not_X)
            {
                // 不需要合併
                Write__Tile__Edit_
                    (ref edit, X, Y, 1, 1);
            }
            else if (combine_X && combine_Not_X)
            {
                // 兩邊都需要合併
                True(ref merge);

                // Joins both neighbours into one row. For example, groups (2,5,3,1) covering x
                // 2..4 and (6,5,2,1) covering x 6..7, plus cell (5,5), give great_X 0 and small_X
                // 1, and the result is (2,5,3+2+1,1) = (2,5,6,1) covering x 2..7.
                Write__Tile__Edit_
                (ref edit,
                    List[great_X].x,
                    List[great_X].y,
                    List[great_X].w + List[small_X].w + 1,
                    1);
            }
            else if (combine_X && !combine_Not_X)
            {
                // 只有 combine_X
                True(ref merge);

                // Only a group ending at X-1: it widens by one. For example, (2,5,3,1) plus cell
                // (5,5) gives (2,5,4,1).
                Write__Tile__Edit_
                    (ref edit, List[great_X].x, List[great_X].y, List[great_X].w + 1, 1);
            }
            else if (!combine_X && combine_Not_X)
            {
                // 只有 combine_Not_X
                True(ref merge);

                // Only a group starting at X+1: it starts one column earlier and widens by one.
                // For example, (6,5,2,1) plus cell (5,5) gives (5,5,3,1).
                Write__Tile__Edit_
                    (ref edit,
                    List[small_X].x - 1,
                    List[small_X].y, List[small_X].w + 1, 1);
            }

            // 複製小於目標 Group
            if (small != -1 && List.Count > small)
            {
                // Copies from small through the end of the list.
                for (int i = small; i < List.Count; i++)
                {
                    Write__Tile__Edit_
                        (ref edit, List, i);
                }
            }

            // 合併判斷
            if (merge)
            {
                // edit 複製成 edit_old
                List<__Tile>
                edit_Old = new List<__Tile>();
                // edit_Old holds the same group objects as edit, and edit is refilled from it
                // while the merge pass walks it.
                for (int i = 0; i < edit.Count; i++)
                {
                    edit_Old.Add(edit[i]);
                }

                // edit 清空
                edit.Clear();

                // 判斷 & 合併 Instance
                bool instance = false;
                // Two rows, indexed by start and end, each holding a group index and x, y, w, h at
                // the slots Init_2 assigns. Row start records where a stretch of full-width groups
                // begins, and row end records its latest group.
                int[][]
                merge_List = new int[2][];

                // 內容
                int start = 0;
                int end = 0;

                int group = 0;
                int new_X = 0;
                int new_Y = 0;
                int new_W = 0;
                int new_H = 0;

                // number comes out of Init_2 as the length of each merge_List row, so it must be
                // past every slot index.
                int number = 0;

                // T1-1 T1-2 數值是否為 Start & End
                Write__Tile__Add__Merge__Init_1
                    (ref start, ref end);

                // T2 索引編號定義
                Write__Tile__Add__Merge__Init_2
                (
                    ref group,
                    ref new_X,
                    ref new_Y,
                    ref new_W,
                    ref new_H,

                    ref number
                );

                for (int i = 0; i < merge_List.Length; i++)
                {
                    merge_List[i] = new int[number];
                }

                // T1-3 合併判斷
                // Loop : edit_Old.Count
                for (int i = 0; i < edit_Old.Count; i++)
                {
                    // Walks the rebuilt groups in order. Each stretch of full-width groups on
                    // consecutive rows collapses into one rectangle, and every other group is
                    // copied unchanged.
                    int e_x = edit_Old[i].x;
                    int e_y = edit_Old[i].y;
                    int e_w = edit_Old[i].w;
                    int e_h = edit_Old[i].h;

                    // 滿 X 長度
                    bool full_X = false;

                    // True Condition
                    if (e_x == 0 && e_w == mag.tile.world_Size.width)
                    {
                        // A group is full-width only when it starts at column 0 and spans the
                        // whole world_Size.width.
                        True(ref full_X);
                    }

                    // T2-1 相同 Operate
                    if (full_X && (!instance || e_y == merge_List[end][new_Y] + merge_List[end][new_H]))
                    {
                        // The first full-width group opens a stretch, and it is recorded as both
                        // start and end. Later ones on the next row only move the end; one past a
                        // gap row closes the stretch as a non-full group does.
                        if (!instance)
                        {
                            True(ref instance);

                            // Start 資訊紀錄
                            merge_List[start][group] = i;
                            merge_List[start][new_X] = e_x;
                            merge_List[start][new_Y] = e_y;
                            merge_List[start][new_W] = e_w;
                            merge_List[start][new_H] = e_h;

                            // End 資訊同步紀錄
                            merge_List[end][group] = i;
                            merge_List[end][new_X] = e_x;
                            merge_List[end][new_Y] = e_y;
                            merge_List[end][new_W] = e_w;
                            merge_List[end][new_H] = e_h;
                        }
                        else
                        {
                            // End 資訊更新
                            merge_List[end][group] = i;
                            merge_List[end][new_X] = e_x;
                            merge_List[end][new_Y] = e_y;
                            merge_List[end][new_W] = e_w;
                            merge_List[end][new_H] = e_h;
                        }

                        // The last group closes any open stretch here, since no later group will.
                        // A stretch of just one group is copied as it is rather than rebuilt.
                        if (i >= edit_Old.Count - 1)
                        {
                            if (merge_List[start][group] !=
                                merge_List[end][group])
                            {
                                // T2-2-1 Start != End 合併 Instance 使用
                                Write__Tile__Add__Merge
                                (
                                    ref edit,
                                    merge_List,

                                    start,
                                    end,

                                    new_X,
                                    new_Y,
                                    new_W,
                                    new_H
                                );
                            }
                            else
                            {
                                // T2-2-2 Start = End Convert edit_Old
                                Write__Tile__Edit_
                                    (ref edit, edit_Old, i);
                            }
                        }
                    }
                    else
                    {
                        // Example with world width 10: (0,3,10,1), (0,4,10,1), (2,6,1,1). The
                        // stretch opens at i 0 and moves its end to i 1 because 4 == 3+1. At i 2
                        // it closes into (0,3,10,2), and (2,6,1,1) is copied after it.
                        if (instance)
                        {
                            False(ref instance);

                            // Different group indices mean at least two rows were joined. Equal
                            // ones mean the stretch held a single group, which is copied
                            // unchanged.
                            if (merge_List[start][group] !=
                                merge_List[end][group])
                            {
                                // T2-3-1 Start != End 合併 Instance 使用
                                Write__Tile__Add__Merge
                                (
                                    ref edit,
                                    merge_List,

                                    start,
                                    end,

                                    new_X,
                                    new_Y,
                                    new_W,
                                    new_H
                                );
                            }
                            else
                            {
                                // T2-3-2 Start = End Convert edit_Old
                                Write__Tile__Edit_
                                (
                                    ref edit,
                                    edit_Old, merge_List[start][group]
                                );
                            }

                            // T2-3-4 Convert edit_Old
                            Write__Tile__Edit_
                                (ref edit, edit_Old, i);
                        }
                        else
                        {
                            // T2-3-5 Convert edit_Old
                            Write__Tile__Edit_
                                (ref edit, edit_Old, i);
                        }
                    }
                }
            }

            // List 清空
            List.Clear();

            // List 重整
            for (int i = 0; i < edit.Count; i++)
            {
                // List is emptied and refilled with edit's groups, so the caller's list object
                // itself carries the result.
                List.Add(edit[i]);
            }
        }
        else
        {
            // The first cell of an empty list becomes a 1x1 group.
            Write__Tile__Edit_
                (ref List, X, Y, 1, 1);
        }
    }

    // T1
    void Write__Tile__Add__Merge__Init_1(ref int Start, ref int End)
    {
        // Start and End are filled from one counter seeded at -1, in that order. They index
        // merge_List, which has two rows, so both must fall in 0..1.
        int id = -1;

        Order(ref id, ref Start);
        Order(ref id, ref End);
    }

    // T2 初始化索引編號定義
    void Write__Tile__Add__Merge__Init_2
    (
        ref int Group,
        ref int X,
        ref int Y,
        ref int W,
        ref int H,

        ref int Number

    )
    {
        // Group, X, Y, W and H are slots in each merge_List row. Number, filled last, is used as
        // the row length, so it must exceed all of them.
        int id = -1;

        Order(ref id, ref Group);

        Order(ref id, ref X);
        Order(ref id, ref Y);
        Order(ref id, ref W);
        Order(ref id, ref H);
        Order(ref id, ref Number);
    }
    void Write__Tile__Add__Merge
    (
        ref List<__Tile> List,
        int[][] Merge,
        int Start,
        int End,
        int X,
        int Y,
        int W,
        int H
    )
    {
        // Height of the collapsed rectangle, from Start's first row to End's last row. With Start
        // y 3 and End y 4, h 1, this is 4+1-3 = 2. Start's x and width are kept, which are 0 and
        // the world width for full-width groups.
        int bottom =
        Merge[End][Y] +
        Merge[End][H] -
        Merge[Start][Y];

        Write__Tile__Edit_
        (ref List,
        Merge[Start][X], Merge[Start][Y],
        Merge[Start][W], bottom);
    }

    // 標準型 Tile Remove
    void Write__Tile__Remove(ref List<__Tile> List, int X, int Y)
    {
        // Finds the first group containing the cell and replaces it with what is left after
        // cutting the cell out: a block above the cell's row, the parts of that row left and right
        // of the cell, and a block below.
        if (List.Count > 0)
        {
            int group = -1;

            bool group_First = false;
            bool group_End = false;
            bool group_X_Start = false;
            bool group_X_End = false;
            bool group_Y_Start = false;
            bool group_Y_End = false;

            int new_X = 0;
            int new_Y = 0;
            int new_W = 0;
            int new_H = 0;

            for (int i = 0; i < List.Count; i++)
            {
                // new_X through new_H are overwritten on every pass and the loop breaks at the
                // match, so afterwards they hold the matched group's rectangle.
                Set(ref new_X, List[i].x);
                Set(ref new_Y, List[i].y);
                Set(ref new_W, List[i].w);
                Set(ref new_H, List[i].h);

                if (Inside_Equal(X, List[i].x, List[i].x + List[i].w - 1) &&
                    Inside_Equal(Y, List[i].y, List[i].y + List[i].h - 1))
                {
                    // group_First and group_End mark the first or last list index. The X and Y
                    // flags mark whether the cell sits on the group's first or last column or row.
                    Set(ref group, i);

                    if (i == 0)
                    {
                        True(ref group_First);
                    }
                    if (i == List_Id(List.Count))
                    {
                        True(ref group_End);
                    }

                    if (X == List[i].x)
                    {
                        True(ref group_X_Start);
                    }
                    if (X == List[i].x + List[i].w - 1)
                    {
                        True(ref group_X_End);
                    }
                    if (Y == List[i].y)
                    {
                        True(ref group_Y_Start);
                    }
                    if (Y == List[i].y + List[i].h - 1)
                    {
                        True(ref group_Y_End);
                    }

                    break;
                }
            }

            // A cell that no group holds is not stored, so there is nothing to remove.
            if (group == -1)
            {
                return;
            }

            // A list whose only group is a single cell is simply emptied; all four edge flags
            // being true means w and h are 1.
            if (Term__Write__Tile__Remove__File_Delete
            (
                List.Count,

                group_Y_Start,
                group_Y_End,
                group_X_Start,
                group_X_End
            ))
            {
                List.Clear();
            }
            else
            {
                // Otherwise edit is built from the groups before the match, the pieces of the
                // matched group, then the groups after it. A 1x1 group among others yields no
                // pieces, so it drops out.
                List<__Tile> edit = new List<__Tile>();

                // Loop & Add Group First
                if (!group_First)
                {
                    if (group > 0)
                    {
                        for (int i = 0; i < group; i++)
                        {
                            Write__Tile__Edit_(ref edit, List, i);
                        }
                    }
                }

                // Up & Down Processing
                if (!group_Y_Start)
                {
                    // New Position & Value
                    int y = Y - List[group].y;

                    // Convert : Start
                    Write__Tile__Edit_(ref edit, new_X, new_Y, new_W, y);
                }

                // Middle Processing
                if (!group_X_Start && !group_X_End)
                {
                    // New Position & Value
                    int width = X - new_X;

                    // Convert : Left
                    Write__Tile__Edit_(ref edit,
                        new_X, Y, width, 1);

                    // New Position & Value
                    int x = X + 1;
                    // The right piece starts at X+1 and takes what remains of the row. With group
                    // (2,4,5,3) and cell (4,5), the left piece is (2,5,4-2,1) = (2,5,2,1) and the
                    // right piece is (5,5,5-2-1,1) = (5,5,2,1).
                    int w =
                        (new_W) -
                        width - 1;

                    // Convert : Right
                    Write__Tile__Edit_(ref edit,
                        x, Y, w, 1);
                }
                else if (!group_X_Start && group_X_End)
                {
                    // New Position & Value
                    int width = (new_W) - 1;

                    // Convert : X
                    Write__Tile__Edit_(ref edit,
                        new_X, Y, width, 1);
                }
                else if (group_X_Start && !group_X_End)
                {
                    // New Position & Value
                    int width = new_W - 1;
                    // The cell is on the group's first column, so the rest of the row starts one
                    // column right and is one narrower. When the cell is on both the first and
                    // last column, no row piece is written.
                    int x = new_X + 1;

                    // Convert
                    Write__Tile__Edit_(ref edit,
                        x, Y, width, 1);
                }

                // Up & Down Processing
                if (!group_Y_End)
                {
                    // New Position & Value
                    int y = Y + 1;
                    // The block below runs to the group's last row. In the same example this gives
                    // y 6 and h 4+3-6 = 1, so (2,6,5,1), while the block above is (2,4,5,1).
                    int h =
                    (new_Y + new_H) - y;

                    // Convert : End
                    Write__Tile__Edit_(ref edit, new_X, y, new_W, h);
                }

                // Loop & Add Group End
                if (!group_End)
                {
                    // Groups after the matched one are copied in order, which keeps row-major
                    // order.
                    if ((group + 1) < List.Count)
                    {
                        for (int i = (group + 1); i < List.Count; i++)
                        {
                            Write__Tile__Edit_(ref edit, List, i);
                        }
                    }
                }

                // List 清空
                List.Clear();

                // List 重整
                for (int i = 0; i < edit.Count; i++)
                {
                    // List is refilled in place, so the caller's list object carries the result.
                    List.Add(edit[i]);
                }
            }
        }
    }

    bool Term__Write__Tile__Remove__File_Delete
    (
        int Group_Number,

        bool Y_Start,
        bool Y_End,
        bool X_Start,
        bool X_End
    )
    {
        // True only when the list holds at most one group and the cell is that group's only cell,
        // so the removal leaves nothing.
        if (Group_Number <= 1)
        {
            if (Y_Start && Y_End && X_Start && X_End)
            {
                return true;
            }
        }

        return false;
    }

    // Edit 正常加入
    void Write__Tile__Edit_
    (
        ref List<__Tile> List,
        int X, int Y, int W, int H
    )
    {
        // Appends a new group and fills it in; List_Id of the new count indexes the appended
        // entry.
        List.Add(new __Tile());
        int id = List_Id(List.Count);
        Set(ref List[id].x, X);
        Set(ref List[id].y, Y);
        Set(ref List[id].w, W);
        Set(ref List[id].h, H);
    }
    void Write__Tile__Edit_
    (
        ref List<__Tile> List_1,
        List<__Tile> List_2, int Id
    )
    {
        // Copies the four fields into a new __Tile instead of sharing List_2's object.
        List_1.Add(new __Tile());
        int id = List_Id(List_1.Count);
        Set(ref List_1[id].x, List_2[Id].x);
        Set(ref List_1[id].y, List_2[Id].y);
        Set(ref List_1[id].w, List_2[Id].w);
        Set(ref List_1[id].h, List_2[Id].h);
    }

    // String 處理
    void Write__String__Add
    (
        ref List<__String> List,
        int X, int Y,
        string String = ""
    )
    {
        // Only one-character strings are stored. An empty or longer string, including the default,
        // leaves the list unchanged.
        if (String.Length != 1)
        {
            return;
        }

        if (List.Count > 0)
        {
            // 是否已存在
            for (int i = 0; i < List.Count; i++)
            {
                // An entry already at this cell only has its character replaced, so each cell
                // appears once.
                if (List[i].x == X && List[i].y == Y)
                {
                    Set(ref List[i]._string, String);
                    return;
                }
            }

            // 索引區
            // 小於新增座標的 Group
            int back_Id = -1;
            // 大於等於新增座標的 Group
            int front_Id = -1;

            // back_Id ends as the last entry before the cell and front_Id as the first entry after
            // it, rows first, then columns. For example, entries (1,0), (3,0), (0,2) and a new
            // (2,0) give back_Id 0 and front_Id 1, and the order becomes (1,0), (2,0), (3,0),
            // (0,2).
            for (int i = 0; i < List.Count; i++)
            {
                // Loop
                // 小於新座標
                if (Term__Group__Back(X, Y, List[i].x, List[i].y))
                {
                    Set(ref back_Id, i);
                }

                // 大於新座標
                if (Term__Group__Front(X, Y, List[i].x, List[i].y))
                {
                    Set(ref front_Id, i);

                    break;
                }
            }

            // 集合重寫
            List<__String>
            edit = new List<__String>();

            // 小於新增座標的 Group
            if (back_Id != -1)
            {
                for (int i = 0; i <= back_Id; i++)
                {
                    Write__String__Add_
                        (ref edit, List, i);
                }
            }

            // 加入新 Group
            Write__String__Add_
                (ref edit, X, Y, String);

            // 大於等於新增座標的 Group
            if (front_Id != -1)
            {
                for (int i = front_Id; i < List.Count; i++)
                {
                    Write__String__Add_
                        (ref edit, List, i);
                }
            }

            // 集合更新 & 再排序
            List.Clear();
            // The list is refilled in place, so the caller's reference sees the new order.
            for (int i = 0; i < edit.Count; i++)
            {
                List.Add(edit[i]);
            }
        }
        else
        {
            // The first entry of an empty list is appended directly.
            Write__String__Add_
                (ref List, X, Y, String);
        }
    }

    void Write__String__Add_
    (
        ref List<__String> List,
        int X, int Y,
        string String
    )
    {
        List.Add(new __String());

        int id = List_Id(List.Count);
        Set(ref List[id].x, X);
        Set(ref List[id].y, Y);
        Set(ref List[id]._string, String);
    }
    void Write__String__Add_
    (
        ref List<__String> List_1,
        List<__String> List_2, int Id
    )
    {
        // Copies the fields into a new __String instead of sharing List_2's object.
        List_1.Add(new __String());

        int id = List_Id(List_1.Count);
        Set(ref List_1[id].x, List_2[Id].x);
        Set(ref List_1[id].y, List_2[Id].y);
        Set(ref List_1[id]._string, List_2[Id]._string);
    }

    void Write__String__Remove
    (
        ref List<__String> List,
        int X, int Y
    )
    {
        if (List.Count > 0)
        {
            // 是否已存在
            for (int i = 0; i < List.Count; i++)
            {
                if (List[i].x == X && List[i].y == Y)
                {
                    // A matching entry is removed, and clearing the list when it is the only entry
                    // gives the same empty list. A cell with no entry is ignored.
                    if (List.Count == 1)
                    {
                        List.Clear();
                    }
                    else
                    {
                        List.RemoveAt(i);
                    }

                    return;
                }
            }
        }
    }

    // Write__Objects
    void Write__Objects()
    {
        if (objects.Count > 0)
        {
            for (int i = 0; i < objects.Count; i++)
            {
                if (objects[i]._object.Count > 0)
                {
                    // Object records are x, y and direction, and a record's position in the file
                    // is its object id.
                    int tile_Id = objects[i].id;

                    string write_Data = string.Empty;
                    string tile_Path = Tile__Area__Path
                        (tile_Id);
                    
                    // File Check
                    List<__Objects>
                    list = new List<__Objects>();

                    // An existing file is loaded first so the queued edits apply on top of it;
                    // otherwise the edits start from an empty list.
                    if (File_Exist(tile_Path))
                    {
                        string
                        read_Data = File_Read_Text(tile_Path);

                        string[]
                        tiles_Term = String_Resolve
                            (read_Data, chr_Semicolon);
                        string[][]
                        parts_Term = new string[tiles_Term.Length][];

                        for (int j = 0; j < parts_Term.Length; j++)
                        {
                            parts_Term[j] = String_Resolve
                                (tiles_Term[j], chr_Comma);
                        }

                        for (int j = 0; j < parts_Term.Length; j++)
                        {
                            list.Add(new __Objects());

                            int index = List_Id(list.Count);

                            int k = 0;
                            // Each record needs at least three fields, or the k++ reads run past
                            // the array.
                            Term_Int_Parse(ref
                                list[index].x, parts_Term[j][k++]);
                            Term_Int_Parse(ref
                                list[index].y, parts_Term[j][k++]);
                            Term_Int_Parse(ref
                                list[index].direction, parts_Term[j][k++]);
                        }
                    }

                    // Tile Write
                    Write__Objects_
                        (ref write_Data, ref list, i);

                    // write_Data 寫入
                    if (write_Data != string.Empty)
                    {
                        // Non-empty data replaces the whole file.
                        File_Write_Text
                        (
                            tile_Path,
                            write_Data
                        );
                    }
                    else
                    {
                        // No objects remain, so the file is removed.
                        File_Delete(tile_Path);
                    }
                }
            }
            // The queue is cleared once every bucket has been written.
            objects.Clear();
        }
    }

    // Object Parser
    void Write__Objects_
    (
        ref string Data,
        ref List<__Objects> List,
        int Id
    )
    {
        // Replays the object records in arrival order, so each record sees the list as the earlier
        // ones left it.
        for (int i = 0; i < objects[Id]._object.Count; i++)
        {
            if (objects[Id]._object[i].type == type.add)
            {
                Write__Objects__Add
                (
                    ref List,
                    objects[Id]._object[i].object_Id,
                    objects[Id]._object[i].position,
                    objects[Id]._object[i].direction
                );
            }
            else if (objects[Id]._object[i].type == type.remove)
            {
                Write__Objects__Remove
                    (ref List, objects[Id]._object[i].object_Id);
            }
        }

        if (List.Count > 0)
        {
            // Each object becomes x,y,direction, and the objects are joined in id order.
            string[] tiles_Term = new string[List.Count];
            for (int i = 0; i < tiles_Term.Length; i++)
            {
                Set(ref tiles_Term[i],
                    string.Empty);

                String_Add(ref tiles_Term[i],
                    List[i].x.ToString());
                String_Add(ref tiles_Term[i],
                    str_Comma);
                String_Add(ref tiles_Term[i],
                    List[i].y.ToString());

                String_Add(ref tiles_Term[i],
                    str_Comma);

                String_Add(ref tiles_Term[i],
                    List[i].direction.ToString());
            }

            Data = String_Merge
            (
                tiles_Term,
                str_Semicolon
            );
        }
    }

    void Write__Objects__Add
    (
        ref List<__Objects> List,
        int Object_Id,
        Vector2 Position,
        int Direction
    )
    {
        // An id inside the list overwrites that object, and an id equal to the count appends it. A
        // larger id is ignored, so new ids must arrive in order without gaps.
        if (List.Count > Object_Id)
        {
            Write__Objects__Add_
                (ref List, Object_Id, Position, Direction);
        }
        else if (List.Count == Object_Id)
        {
            List.Add(new __Objects());

            // The appended entry's index equals Object_Id here.
            int id = List_Id(List.Count);
            Write__Objects__Add_
                (ref List, id, Position, Direction);
        }
    }
    void Write__Objects__Add_
    (
        ref List<__Objects> List,
        int Id,
        Vector2 Position,
        int Direction
    )
    {
        // The position components are cast to int, which truncates toward zero.
        Set(ref List[Id].x,
            (int)Position.x);
        Set(ref List[Id].y,
            (int)Position.y);

        Set(ref List[Id].direction,
            Direction);
    }

    void Write__Objects__Remove
    (
        ref List<__Objects> List,
        int Object_Id
    )
    {
        // Ids outside the list are ignored. RemoveAt shifts every later object down one index, so
        // later records in the same queue address the shifted ids.
        if (List.Count > 0 && List.Count > Object_Id)
        {
            if (List.Count == 1)
            {
                List.Clear();
            }
            else
            {
                List.RemoveAt(Object_Id);
            }
        }
    }

    // Tile_State 寫入
    void Write__Tile_State()
    {
        if (tile_States.Count > 0)
        {
            for (int i = 0; i < tile_States.Count; i++)
            {
                if (tile_States[i].tile_State.Count > 0)
                {
                    // Each bucket follows the same read, replay and write cycle as Write__Tile,
                    // using the state path.
                    int tile_Id = tile_States[i].id;

                    string write_Data = string.Empty;
                    string tile_Path = Tile__State__Path
                        (tile_Id);

                    // File Check
                    List<__Tile_State>
                    list = new List<__Tile_State>();

                    if (File_Exist(tile_Path))
                    {
                        string
                        read_Data = File_Read_Text(tile_Path);

                        string[]
                        tiles_Term = String_Resolve
                            (read_Data, chr_Semicolon);
                        string[][]
                        parts_Term = new string[tiles_Term.Length][];

                        for (int j = 0; j < parts_Term.Length; j++)
                        {
                            parts_Term[j] = String_Resolve
                                (tiles_Term[j], chr_Comma);
                        }

                        for (int j = 0; j < parts_Term.Length; j++)
                        {
                            list.Add(new __Tile_State());

                            int index = List_Id(list.Count);

                            int k = 0;
                            // Records are x, y, state and direction, and each needs four fields.
                            Term_Int_Parse(ref
                                list[index].x, parts_Term[j][k++]);
                            Term_Int_Parse(ref
                                list[index].y, parts_Term[j][k++]);
                            Term_Int_Parse(ref
                                list[index].state, parts_Term[j][k++]);
                            Term_Int_Parse(ref
                                list[index].direction, parts_Term[j][k++]);
                        }
                    }

                    // Tile Write
                    Write__Tile_State_
                        (ref write_Data, ref list, i);

                    // write_Data 寫入
                    if (write_Data != string.Empty)
                    {
                        // Non-empty data replaces the whole file.
                        File_Write_Text
                        (
                            tile_Path,
                            write_Data
                        );
                    }
                    else
                    {
                        // No states remain, so the file is removed.
                        File_Delete(tile_Path);
                    }
                }
            }
        }
        // Cleared even when the queue was already empty; the result is the same as in the other
        // two flushes.
        tile_States.Clear();
    }

    // Tile_State Parser
    void Write__Tile_State_
    (
        ref string Data,
        ref List<__Tile_State> List,
        int Id
    )
    {
        // Replays the state records in arrival order, so a later save or remove of the same cell
        // wins.
        for (int i = 0; i < tile_States[Id].tile_State.Count; i++)
        {
            if (tile_States[Id].tile_State[i].type == type.add)
            {
                Write__Tile_State__Add
                (
                    ref List,
                    tile_States[Id].tile_State[i].x,
                    tile_States[Id].tile_State[i].y,
                    tile_States[Id].tile_State[i].state,
                    tile_States[Id].tile_State[i].direction
                );
            }
            else if (tile_States[Id].tile_State[i].type == type.remove)
            {
                Write__Tile_State__Remove
                (
                    ref List,
                    tile_States[Id].tile_State[i].x,
                    tile_States[Id].tile_State[i].y
                );
            }
        }

        if (List.Count > 0)
        {
            string[] tiles_Term = new string[List.Count];
            for (int i = 0; i < tiles_Term.Length; i++)
            {
                // Each entry becomes x,y,state,direction, and entries are joined in row-major
                // order.
                Set(ref tiles_Term[i],
                    string.Empty);

                String_Add(ref tiles_Term[i],
                    List[i].x.ToString());
                String_Add(ref tiles_Term[i],
                    str_Comma);
                String_Add(ref tiles_Term[i],
                    List[i].y.ToString());

                String_Add(ref tiles_Term[i],
                    str_Comma);

                String_Add(ref tiles_Term[i],
                    List[i].state.ToString());

                String_Add(ref tiles_Term[i],
                    str_Comma);

                String_Add(ref tiles_Term[i],
                    List[i].direction.ToString());
            }

            Data = String_Merge
            (
                tiles_Term,
                str_Semicolon
            );
        }
    }

    void Write__Tile_State__Add
    (
        ref List<__Tile_State> List,
        int X, int Y,
        int State,
        int Direction
    )
    {
        // Follows the same rules as Write__String__Add but without a length check. A save to a
        // cell that already has an entry overwrites its state and direction.
        if (List.Count > 0)
        {
            // 是否已存在
            for (int i = 0; i < List.Count; i++)
            {
                if (List[i].x == X && List[i].y == Y)
                {
                    Set(ref List[i].state, State);
                    Set(ref List[i].direction, Direction);

                    return;
                }
            }

            // 索引區
            // 小於新增座標的 Group
            int back_Id = -1;
            // 大於等於新增座標的 Group
            int front_Id = -1;

            // back_Id ends as the last entry before the cell and front_Id as the first entry after
            // it, so the new entry lands between them in row-major order.
            for (int i = 0; i < List.Count; i++)
            {
                // Loop
                // 小於新座標
                if (Term__Group__Back(X, Y, List[i].x, List[i].y))
                {
                    Set(ref back_Id, i);
                }

                // 大於新座標
                if (Term__Group__Front(X, Y, List[i].x, List[i].y))
                {
                    Set(ref front_Id, i);

                    break;
                }
            }

            // 集合重寫
            List<__Tile_State>
            edit = new List<__Tile_State>();

            // 小於新增座標的 Group
            if (back_Id != -1)
            {
                for (int i = 0; i <= back_Id; i++)
                {
                    Write__Tile_State__Add_
                        (ref edit, List, i);
                }
            }

            // 加入新 Group
            Write__Tile_State__Add_
                (ref edit, X, Y, State, Direction);

            // 大於等於新增座標的 Group
            if (front_Id != -1)
            {
                for (int i = front_Id; i < List.Count; i++)
                {
                    Write__Tile_State__Add_
                        (ref edit, List, i);
                }
            }

            // 集合更新 & 再排序
            List.Clear();
            for (int i = 0; i < edit.Count; i++)
            {
                List.Add(edit[i]);
            }
        }
        else
        {
            Write__Tile_State__Add_
                (ref List, X, Y, State, Direction);
        }
    }

    void Write__Tile_State__Add_
    (
        ref List<__Tile_State> List,
        int X, int Y,
        int State,
        int Direction
    )
    {
        // Appends a new entry; List_Id of the new count indexes it.
        List.Add(new __Tile_State());

        int id = List_Id(List.Count);
        Set(ref List[id].x, X);
        Set(ref List[id].y, Y);
        Set(ref List[id].state, State);
        Set(ref List[id].direction, Direction);
    }
    void Write__Tile_State__Add_
    (
        ref List<__Tile_State> List_1,
        List<__Tile_State> List_2, int Id
    )
    {
        // Copies the fields into a new __Tile_State instead of sharing List_2's object.
        List_1.Add(new __Tile_State());

        int id = List_Id(List_1.Count);
        Set(ref List_1[id].x, List_2[Id].x);
        Set(ref List_1[id].y, List_2[Id].y);
        Set(ref List_1[id].state, List_2[Id].state);
        Set(ref List_1[id].direction, List_2[Id].direction);
    }

    void Write__Tile_State__Remove
    (
        ref List<__Tile_State> List,
        int X, int Y
    )
    {
        if (List.Count > 0)
        {
            // 是否已存在
            for (int i = 0; i < List.Count; i++)
            {
                // A matching entry is removed; a cell with no entry is ignored.
                if (List[i].x == X && List[i].y == Y)
                {
                    if (List.Count == 1)
                    {
                        List.Clear();
                    }
                    else
                    {
                        List.RemoveAt(i);
                    }

                    return;
                }
            }
        }
    }

    /// <summary>
    /// Row-major test for before: an earlier row, or the same row and an earlier column. Together
    /// with Term__Group__Front it covers every other cell, since equal coordinates are handled
    /// before either is called.
    /// </summary>
    bool Term__Group__Back(int X, int Y, int Group_X, int Group_Y)
    {
        // 上方排除
        // 小於新座標
        if (Group_Y < Y)
        {
            return true;
        }
        // 同一層級
        // 小於新座標
        if (Group_Y == Y && Group_X < X)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Row-major test for after: the same row and a later column, or a later row.
    /// </summary>
    bool Term__Group__Front(int X, int Y, int Group_X, int Group_Y)
    {
        // 同一層級
        // 大於新座標
        if (Group_Y == Y && Group_X > X)
        {
            return true;
        }

        // 下方排除
        // 大於新座標
        if (Group_Y > Y)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Sets Id_First to the bucket already queued for Tile_Id, or appends an empty bucket and
    /// points at it. The caller then stores Tile_Id in that bucket.
    /// </summary>
    void Tile__Check_In_List(ref int Id_First, int Tile_Id)
    {
        // Check Tile_Id
        if (tiles.Count > 0)
        {
            for (int i = 0; i < tiles.Count; i++)
            {
                if (tiles[i].id == Tile_Id)
                {
                    Set(ref Id_First, i);
                    return;
                }
            }
        }

        // Create New Container
        tiles.Add(new Tiles());
        Set(ref Id_First, tiles.Count - 1);

        tiles[Id_First] = new Tiles();
    }

    public void Tile__Remove(int Tile_Id, int X, int Y)
    {
        // Queues a remove record only; the file changes when _Update runs.
        int id = 0;
        Tile__Check_In_List(ref id, Tile_Id);

        Set(ref tiles[id].id, Tile_Id);

        tiles[id].tile.Add(new Tile());

        int items = tiles[id].tile.Count - 1;
        tiles[id].tile[items] = new Tile();

        Set(ref tiles[id].tile[items].type, type.remove);
        Set(ref tiles[id].tile[items].x, X);
        Set(ref tiles[id].tile[items].y, Y);
    }

    /// <summary>
    /// Queues an add. String is used only for tiles of the string kind, and there it must be one
    /// character.
    /// </summary>
    public void Tile__Add
    (
        int Tile_Id, int X, int Y,
        string String = ""
    )
    {
        int id = 0;
        Tile__Check_In_List(ref id, Tile_Id);

        Set(ref tiles[id].id, Tile_Id);

        tiles[id].tile.Add(new Tile());

        int items = tiles[id].tile.Count - 1;
        tiles[id].tile[items] = new Tile();

        Set(ref tiles[id].tile[items].type, type.add);

        Set(ref tiles[id].tile[items].x, X);
        Set(ref tiles[id].tile[items].y, Y);

        Set(ref tiles[id].tile[items]._string, String);
    }

    /// <summary>
    /// Sets Id_First to the object bucket for Tile_Id, appending a new one when none is queued.
    /// </summary>
    void Objects__Check_In_List(ref int Id_First, int Tile_Id)
    {
        // Check Tile_Id
        if (objects.Count > 0)
        {
            for (int i = 0; i < objects.Count; i++)
            {
                if (objects[i].id == Tile_Id)
                {
                    Set(ref Id_First, i);
                    return;
                }
            }
        }

        // Create New Container
        objects.Add(new Objects());
        Set(ref Id_First, objects.Count - 1);

        objects[Id_First] = new Objects();
    }

    /// <summary>
    /// Object_Id is applied against the list as it stands when the record is replayed, after any
    /// earlier removals in the same queue.
    /// </summary>
    public void Objects__Remove(int Object_Id, int Tile_Id)
    {
        int id = 0;
        Objects__Check_In_List(ref id, Tile_Id);

        Set(ref objects[id].id, Tile_Id);

        objects[id]._object.Add(new _Object());

        int items = objects[id]._object.Count - 1;
        objects[id]._object[items] = new _Object();

        Set(ref objects[id]._object[items].type, type.remove);

        Set(ref objects[id]._object[items].object_Id, Object_Id);
    }

    /// <summary>
    /// Queues an add that overwrites or appends the object at Object_Id when replayed.
    /// </summary>
    public void Objects__Save
    (
        int Object_Id, int Tile_Id,
        Vector2 Position,
        int Direction
    )
    {
        int id = 0;
        Objects__Check_In_List(ref id, Tile_Id);

        Set(ref objects[id].id, Tile_Id);

        objects[id]._object.Add(new _Object());

        int items = objects[id]._object.Count - 1;
        objects[id]._object[items] = new _Object();

        Set(ref objects[id]._object[items].type, type.add);

        Set(ref objects[id]._object[items].object_Id, Object_Id);

        Set(ref objects[id]._object[items].position, Position);
        Set(ref objects[id]._object[items].direction, Direction);
    }

    /// <summary>
    /// Sets Id_First to the state bucket for Tile_Id, appending a new one when none is queued.
    /// </summary>
    void Tile_State__Check_In_List(ref int Id_First, int Tile_Id)
    {
        // Check Tile_Id
        if (tile_States.Count > 0)
        {
            for (int i = 0; i < tile_States.Count; i++)
            {
                if (tile_States[i].id == Tile_Id)
                {
                    Set(ref Id_First, i);
                    return;
                }
            }
        }

        // Create New Container
        tile_States.Add(new Tile_States());
        Set(ref Id_First, tile_States.Count - 1);

        tile_States[Id_First] = new Tile_States();
    }

    /// <summary>
    /// Queues removal of the state at X,Y; it takes effect in Write__Tile_State.
    /// </summary>
    public void Tile_State__Remove(int Tile_Id, int X, int Y)
    {
        int id = 0;
        Tile_State__Check_In_List(ref id, Tile_Id);

        Set(ref tile_States[id].id, Tile_Id);

        tile_States[id].tile_State.Add(new Tile_State());

        int items = tile_States[id].tile_State.Count - 1;
        tile_States[id].tile_State[items] = new Tile_State();

        Set(ref tile_States[id].tile_State[items].type, type.remove);

        Set(ref tile_States[id].tile_State[items].x, X);
        Set(ref tile_States[id].tile_State[items].y, Y);
    }

    /// <summary>
    /// Queues a save of State and Direction at X,Y; it replaces any earlier entry for that cell
    /// when replayed.
    /// </summary>
    public void Tile_State__Save
    (
        int Tile_Id, int X, int Y,
        int State,
        int Direction
    )
    {
        int id = 0;
        Tile_State__Check_In_List(ref id, Tile_Id);

        Set(ref tile_States[id].id, Tile_Id);

        tile_States[id].tile_State.Add(new Tile_State());

        int items = tile_States[id].tile_State.Count - 1;
        tile_States[id].tile_State[items] = new Tile_State();

        Set(ref tile_States[id].tile_State[items].type, type.add);

        Set(ref tile_States[id].tile_State[items].x, X);
        Set(ref tile_States[id].tile_State[items].y, Y);

        Set(ref tile_States[id].tile_State[items].state, State);
        Set(ref tile_States[id].tile_State[items].direction, Direction);
    }
}
