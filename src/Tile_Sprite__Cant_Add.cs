/*
 * Shows short-lived tile markers on the tile display, each tinted one fixed color at reduced
 * opacity, and removes them once they fade out. _Set adds an entry at a world position and depth,
 * or resets the entry already there. _Update must run each frame: it maps each entry's world
 * position to display indices and draws it through the Tile_Sprite__Manager's temp slots, as a
 * sprite or as a text label. Each entry holds for time_Stay, then loses alpha until it reaches
 * zero and is dropped from the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class Tile_Sprite__Cant_Add : MyBehaviour
{
    public Manager mag;
    public Tile_Sprite__Manager ts;

    public List<Tiles> tiles = new List<Tiles>();

    readonly Color color = new Color(229f / 255f, 0f / 255f, 80f / 255f, 255f / 255f);

    /// <summary>
    /// The drawn opacity is this value times the entry's own alpha, so it starts at 0.5 and falls
    /// toward 0 as the entry fades.
    /// </summary>
    const float alpha = 0.5f;
    const float time_Stay = 1f;
    const float alpha_Speed = 1f;

    //업데이트
    public void _Update()
    {
        if (tiles.Count > 0)
        {
            // Only one index is kept, so each call removes at most the last entry that finished
            // fading. Other finished entries stay until later calls. Removing after the loop keeps
            // the indices valid while it runs.
            int Disable_Id = -1;
            for (int i = 0; i < tiles.Count; i++)
            {
                int I = tiles[i].x - (int)mag.graphic.tile.world.bottom_Left.x;
                int J = tiles[i].y - (int)mag.graphic.tile.world.bottom_Left.y + 1;
                Tile_Display_X_Loop(ref I);

                // Outside the display nothing is drawn, while the timer runs on.
                if (mag.tile.Inside_Display(I, J))
                {
                    Sprite_Set(i, tiles[i].depth, I, J);
                }

                //이것은 기본
                if(tiles[i].step == 0)
                {
                    if(Term_Timer(ref tiles[i].timer, time_Stay))
                    {
                        tiles[i].step++;
                    }
                }
                else if(tiles[i].step == 1)
                {
                    // Step 1 runs only once Term_Timer has returned true for time_Stay in step 0.
                    tiles[i].alpha -= TiMe(alpha_Speed);

                    if(tiles[i].alpha <= 0f)
                    {
                        Set(ref Disable_Id, i);
                    }
                }
            }
            Disable(Disable_Id);
        }
    }

    void Tile_Display_X_Loop(ref int I)
    {
        if (I < 0)
        {
            I += mag.tile.world_Size.width;
        }
        else if(I >= mag.tile.display_Size.width)
        {
            I -= mag.tile.world_Size.width;
        }
    }

    //스프라이트
    public void Sprite_Set(int List_Id, int Depth, int I, int J)
    {
        Active(mag.tile.objs[I, J], true);

        int Id = tiles[List_Id].id;
        ts.Set_Sprite(Id, mag.tile.classes[I, J]);

        int Type = _Tile.tiles[Id].type;
        if (Type == _Tile.type.tile)
        {
            // Points the manager's temp slots at this cell's objects and sprites for the entry's
            // depth, so the size, color and alpha helpers below write to that layer.
            ts.temp._objects = mag.tile.classes[I, J].objs[Depth];
            ts.temp.sprites = mag.tile.classes[I, J].sprites[Depth];

            if (Depth < _Tile.depth.collider)
            {
                Sprite_Atlass(ref ts.temp.sprites, _Tile.altas[_Tile.tiles[Id].altas]);
            }

            //어레이인지 체크
            bool Bool = true;
            // When the type check fails, the sprite is refreshed to frame 0 and the single-sprite
            // path is used instead of the array path.
            if (!ts.Term_Sprite_Set_Type(ref Bool, Id))
            {
                ts._Sprite_Refresh(_Tile.tiles[Id].sprite_Name, 0);
                False(ref Bool);
            }

            if (Bool)
            {
                Sprite_Set_Array(List_Id, Id);
            }
            else
            {
                Sprite_Set_Standard(List_Id, Id);
            }
        }

        //스트링일때
        else if(Type == _Tile.type._string)
        {
            // Text tiles set up the label through the manager. They get the same tint and the same
            // fading opacity as sprites.
            ts._text_String.String_Cant_Add(Id);

            Label_Text(ref ts.temp.label, tiles[List_Id]._string);
            Label_Color(ref ts.temp.label, color);
            Label_Alpha(ref ts.temp.label, alpha * tiles[List_Id].alpha);
        }
    }
    //스탠다드
    void Sprite_Set_Standard(int List_Id, int Id)
    {
        Sprite_Size(ref ts.temp.sprites[0], TPS(_Tile.tiles[Id].sprite.size.width), TPS(_Tile.tiles[Id].sprite.size.height));

        ts._Sprite_Color(color);
        Sprite_Alpha(ref ts.temp.sprites[0], alpha * tiles[List_Id].alpha);
    }
    //어레이
    void Sprite_Set_Array(int List_Id, int Id)
    {
        Sprite_Sizes(ref ts.temp.sprites, TPS(_Tile.tiles[Id].sprite.size.width), TPS(_Tile.tiles[Id].sprite.size.height));

        ts._Sprite_Color_Array(color);
        Sprite_Alphas(ref ts.temp.sprites, alpha * tiles[List_Id].alpha);
    }

    //세트
    public void _Set(int Tile_Id, int X, int Y, int Depth, string String = "")
    {
        //중복방지
        int Id = 0;
        // An entry at the same x, y and depth is reused instead of added. The tile id is not part
        // of the match.
        if (!Check_Same(ref Id, X, Y, Depth))
        {
            tiles.Add(new Tiles());
            Set(ref Id, tiles.Count - 1);
        }

        //입력
        Set(ref tiles[Id].id, Tile_Id);
        Set(ref tiles[Id].x, X);
        Set(ref tiles[Id].y, Y);
        Set(ref tiles[Id].depth, Depth);
        // Resetting step, timer and alpha restarts the hold and fade for a reused entry.
        Set(ref tiles[Id].step, 0);
        Set(ref tiles[Id].timer, 0f);
        Set(ref tiles[Id].alpha, 1f);
        Set(ref tiles[Id]._string, String);
    }

    //세트
    public bool Check_Same(ref int List_Id, int X, int Y, int Depth)
    {
        if (tiles.Count > 0)
        {
            for (int i = 0; i < tiles.Count; i++)
            {
                if (tiles[i].x == X && tiles[i].y == Y && tiles[i].depth == Depth)
                {
                    List_Id = i;
                    return true;
                }
            }
        }

        return false;
    }

    //제거
    public void Disable(int List_Id)
    {
        // An index of -1 means no entry finished fading during this update.
        if(-1 < List_Id)
        {
            tiles.RemoveAt(List_Id);
        }
    }

    //클래스들
    public class Tiles
    {
        public int id;
        public int x;
        public int y;
        public int depth;

        public string _string;

        public int step;
        public float timer;
        public float alpha;
    }
}
