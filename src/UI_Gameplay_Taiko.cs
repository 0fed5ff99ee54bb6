/*
 * Builds and runs the taiko drum screen of gameplay. Open instantiates the prefab once and pins
 * its anchor groups to the screen edges. It also picks the side, surface, ring, centre and soul
 * sprites from the tile under the player's locked position, then opens the shared instrument and
 * refreshes its setting buttons. Close clears active, destroys the instance and closes the
 * instrument. Touches go through Input_Hit, which sorts them by distance from a centre point into
 * dong or ka, fires the player call, sound and ring effect, and shifts the pivot on y until
 * _Update restores it after a short timer.
 */
using System;
using UnityEngine;

public class UI_Gameplay_Taiko : MyBehaviour
{
    public           Manager                            mag;
    public           UI_Gameplay                        gp;
    public           UI_Gameplay_Instrument instrument;
    public           GameObject                         prefab;
                      /// <summary>
                      /// This is the live prefab instance. Instantiate builds one only while this
                      /// is null, and cls caches its component for all later calls.
                      /// </summary>
                      GameObject                        obj;
    [NonSerialized]  public  UI_Gameplay_Taiko_Prefab  cls;
    /// <summary>
    /// Open sets this and Close clears it. Term_Active and Term_Active_Sound read it.
    /// </summary>
    [NonSerialized]  public           bool                      active;

    public   _Input       _input   = new _Input();
    public   _Shake       _shake   = new _Shake();
    public   _Sprite_Name       _sprite_Name   = new _Sprite_Name();

    public  void  Open()
    {
        // This must run first, because Setting_Refresh below reads the buttons through cls.
        Instantiate();

        True(ref active);

        instrument.Open();

        Setting_Refresh();

        // Clearing the shake flag stops Shake_Update from moving the pivot before the first hit of
        // this session.
        False(ref _shake.active);
    }

    public  void  Close()
    {
        // active drops before the instance is destroyed, so Term_Active reports false as soon as
        // Close starts.
        False(ref active);

        _Destory();

        instrument.Close();
    }

    private void  Instantiate()
    {
        if(obj == null)
        {
            obj = Instantiate(prefab); obj.name = "Taiko";                  ParentSet(obj , gp.root);               Obj_Reset(obj);
            cls = obj.GetComponent<UI_Gameplay_Taiko_Prefab>();
            
            // Each edge group is set along one axis only. The top and right groups take the half
            // anchor size, and the bottom and left groups take its Opposite.
            PosSetY_Array(cls.anchor_Top_Objs    ,  _Screen._anchor.height_Half);
            PosSetY_Array(cls.anchor_Bottom_Objs , _Screen._anchor.height_Half.Opposite());
            PosSetX_Array(cls.anchor_Left_Objs   , _Screen._anchor.width_Half.Opposite());
            PosSetX_Array(cls.anchor_Right_Objs  ,  _Screen._anchor.width_Half);

            // This is the drum centre for hit tests: x is 0, and y is middle_Y_Offset (16) below
            // what Opposite gives for half the screen height. Input_Hit measures every touch from
            // here.
            _input.position.middle = new Vector2(0 , Half(_Screen.height).Opposite() - _input.position.middle_Y_Offset);

            // The instance is registered under the taiko slot, so the gameplay root list can reach
            // it.
            gp.roots[gp._roots.id.taiko] = obj;

            Obj_Reset(cls.pivot);


            
            // This id only supplies a depth layer. The tile actually read is whatever sits at that
            // depth under the player's locked position, and the branches below test it by Term_
            // checks or by exact id.
            int Tile_id = _Tile.id.japanese._object.taiko.standard.red_Orange_Red;
            int Tile_Depth = _Tile.tiles[Tile_id].depth;
            int Tile_X = mag.player._physics._lock.position.x;
            int Tile_Y = mag.player._physics._lock.position.y;

            int Tile = mag.tile.tiles[Tile_X , Tile_Y , Tile_Depth].id;
            // Name is reused by every section, and a section whose tests all fail leaves it as it
            // was.
            string Name = string.Empty;


            // Side
            if(mag.tile_Sprite._japanese_Object.Term_Taiko_Side_Red(Tile))
            {
                Set(ref Name , _sprite_Name.side + str_Red);
            }
            else if(mag.tile_Sprite._japanese_Object.Term_Taiko_Side_Brown_B(Tile))
            {
                Set(ref Name , _sprite_Name.side + str_Brown + str_B);
            }
            else if(mag.tile_Sprite._japanese_Object.Term_Taiko_Side_Black(Tile))
            {
                Set(ref Name , _sprite_Name.side + str_Black + str_Standard);
            }
            else if(mag.tile_Sprite._japanese_Object.Term_Taiko_Side_Soul(Tile))
            {
                Set(ref Name , _sprite_Name.side + str_Black + str_Soul);
            }

            Sprites_Refresh(ref cls.side_Sprites , Name , 0);


            // Surface
            if(mag.tile_Sprite._japanese_Object.Term_Taiko_Surface_Orange(Tile))
            {
                Set(ref Name , _sprite_Name.surface + str_Orange);
            }
            else if(mag.tile_Sprite._japanese_Object.Term_Taiko_Surface_White(Tile) || mag.tile_Sprite._japanese_Object.Term_Taiko_Surface_Soul(Tile))
            {
                // White and soul surfaces share the white surface and the black ring. Only the
                // centre circle and soul sections tell them apart.
                Set(ref Name , _sprite_Name.surface + str_White);
            }
            else if(Tile == _Tile.id.japanese._object.taiko.soul.black_Red_Brown_B)
            {
                // The black red brown B soul tile is matched by exact id rather than by a Term_
                // check. It gets a red surface, a hidden ring and a red soul mark.
                Set(ref Name , _sprite_Name.surface + str_Red);
            }

            Sprites_Refresh(ref cls.surface_Sprites , Name , 0);



            // Ring
            if(mag.tile_Sprite._japanese_Object.Term_Taiko_Surface_Orange(Tile))
            {
                Active(cls.ring_Root , true);

                Set(ref Name , _sprite_Name.ring + str_Orange);
                Sprites_Refresh(ref cls.ring_Sprites , Name , 0);
            }
            else if(mag.tile_Sprite._japanese_Object.Term_Taiko_Surface_White(Tile) || mag.tile_Sprite._japanese_Object.Term_Taiko_Surface_Soul(Tile))
            {
                Active(cls.ring_Root , true);

                Set(ref Name , _sprite_Name.ring + str_Black);
                Sprites_Refresh(ref cls.ring_Sprites , Name , 0);
            }
            else if(Tile == _Tile.id.japanese._object.taiko.soul.black_Red_Brown_B)
            {
                Active(cls.ring_Root , false);
            }



            // Middle_Circle
            if(mag.tile_Sprite._japanese_Object.Term_Taiko_Surface_Orange(Tile))
            {
                Active(cls.middle_Circle_Root , true);
                Sprite_Color(ref cls.middle_Circle_Sprite , _Palette._orange.b._2);
            }
            else if(mag.tile_Sprite._japanese_Object.Term_Taiko_Surface_White(Tile))
            {
                Active(cls.middle_Circle_Root , true);
                Sprite_Color(ref cls.middle_Circle_Sprite , _Palette._grey.   _15);
            }
            else
            {
                // Any tile that is neither an orange nor a white surface hides the centre circle,
                // and a soul surface that fails the white check is one such tile.
                Active(cls.middle_Circle_Root , false);
            }



            // Soul
            if(mag.tile_Sprite._japanese_Object.Term_Taiko_Surface_Soul(Tile))
            {
                Active(cls.soul_Root , true);

                Set(ref Name , _sprite_Name.soul + str_Black);
                Sprite_Refresh(ref cls.soul_Sprite , Name , 0);
            }
            else if(Tile == _Tile.id.japanese._object.taiko.soul.black_Red_Brown_B)
            {
                Active(cls.soul_Root , true);

                Set(ref Name , _sprite_Name.soul + str_Red);
                Sprite_Refresh(ref cls.soul_Sprite , Name , 0);
            }
            else
            {
                Active(cls.soul_Root , false);
            }

            // Init runs last, after every sprite is chosen, to apply the prefab's direction-based
            // layout.
            cls.Init();
        }
    }

    private void  _Destory()
    {
        if(obj != null)
        {
            // Nothing is destroyed when no instance was built.
            Destroy(cls);
            Destroy(obj);
        }
    }

    public void  _Update()
    {
        // The owner must call this each frame while the drum is open; all it does is advance the
        // hit shake.
        Shake_Update();
    }

    private void Shake(float Offset)
    {
        // The pivot moves by the Opposite of the offset, which is 3 for dong and 1 for ka, so a
        // dong moves it further.
        PosSetY(cls.pivot , Offset.Opposite());

        // Restarting the timer means a hit during a running shake extends the shake instead of
        // ending it early.
        Zero(ref _shake.timer);
        True(ref _shake.active);
    }

    private void  Shake_Update()
    {
        // With time at 0.05, the pivot returns to y 0 once Term_Timer reports that much time on
        // the timer, and it stays offset until then.
        if(_shake.active && Term_Timer(ref _shake.timer , _shake.time , true))
        {
            PosSetY(cls.pivot , 0);
            False(ref _shake.active);
        }
    }


    private void  Setting_Refresh()
    {
        Setting_UI_Refresh();
        Setting_Music_Refresh();
        Setting_Sound_Refresh();
    }

    private void  Setting_UI_Refresh()
    {
        // Each refresh hands the prefab's button parts to the shared instrument, which holds the
        // settings.
        instrument.Setting_UI_Refresh(ref cls.button_UI_Sprite , cls.button_Music_Obj , cls.button_Sound_Obj);
    }

    private void Setting_Music_Refresh()
    {
        instrument.Setting_Music_Refresh(ref cls.button_Music_Sprite);
    }

    private void Setting_Sound_Refresh()
    {
        instrument.Setting_Sound_Refresh(ref cls.button_Sound_Sprite);
    }


    //---------- Input Method ------------------------//

    public void Input_UI()
    {
        // The input handlers mirror the refresh calls and pass the same button parts to the
        // instrument's input methods.
        instrument.Input_UI(ref cls.button_UI_Sprite , cls.button_Music_Obj , cls.button_Sound_Obj);
    }

    public void Input_Music()
    {
        instrument.Input_Music(ref cls.button_Music_Sprite);
    }    
    
    public void Input_Sound()
    {
        instrument.Input_Sound(ref cls.button_Sound_Sprite);
    }


    /// <summary>
    /// Is_Effect is set to false only for touches within the ka range; otherwise it is left as the
    /// caller set it.
    /// </summary>
    public void  Input_Hit(Vector2 Position , ref bool Is_Effect)
    {
        Vector2 Position_2D = new Vector2(Position.x , Position.y);
        // Hits are judged only by distance from the drum centre. With dong at 50 and ka at 74, a
        // touch 30 away is a dong, 60 away is a ka, and 80 away does nothing.
        float Position_2D_to_Middle_Distance = Vector2.Distance(_input.position.middle , Position_2D);

        if(Position_2D_to_Middle_Distance <= _input.range.ka)
        {
            False(ref Is_Effect);
            
            if(Position_2D_to_Middle_Distance <= _input.range.dong)
            {
                // The player state is told first, then Input_Hit_ shakes the drum, plays the sound
                // and shows the ring effect at the touch point.
                mag.player._state.special.tile.instrument.Taiko__Dong();
                Input_Hit_(_shake.position_Offset.dong , _Sound._id.se.taiko.dong , Position_2D , mag.ui.eff._ring._id.taiko.dong);
            }
            else if(Position_2D_to_Middle_Distance <= _input.range.ka)
            {
                mag.player._state.special.tile.instrument.Taiko__Ka();
                Input_Hit_(_shake.position_Offset.ka   , _Sound._id.se.taiko.ka   , Position_2D , mag.ui.eff._ring._id.taiko.ka  );
            }
        }
    }

    private void Input_Hit_(float Shake_Offset , int Sound_Id , Vector2 Position , int Effect_Type)
    {
        Shake(Shake_Offset);
        
        mag.player.sound.Play_Send(Sound_Id);
        mag.ui.eff._Set(mag.ui.eff._id.ring , Position , Effect_Type);
    }

    
    // ---------- Term ---------- ///

    public bool Term_Active()
    {
        // This is true only while the main state is gameplay active and the drum is open; neither
        // alone is enough.
        if(mag.main.state == _State.gameplay.active && active)
        {
            return true;
        }
        return false;
    }

    public  bool  Term_Active_Sound()
    {
        // This is false only when the drum is open and the instrument's sound setting is off, so
        // while the drum is closed it is always true.
        if(active && !instrument._setting.sound)
        {
            return false;
        }
        return true;
    }


    public class _Input
    {
        public   Position                position  = new Position();
        public   Range                   range     = new Range();
        

        public class Position
        {
            /// <summary>
            /// Instantiate fills this when the prefab is built, so it keeps its default until the
            /// first Open.
            /// </summary>
            public Vector2 middle;
            public readonly float middle_Y_Offset = 16;
        }

        public class Range
        {
            /// <summary>
            /// These are radii from middle in the same units as touch positions. Dong lies inside
            /// ka, so it is tested first.
            /// </summary>
            public readonly float   dong = 50;
            public readonly float   ka   = 74;
        }


    }

    public class _Shake
    {   
        /// <summary>
        /// Each hit zeroes this, and Shake_Update passes it to Term_Timer against time.
        /// </summary>
        public   float     timer;
        public readonly float     time  = 0.05f;
        public   bool      active;
        public Position_Offset position_Offset = new Position_Offset();
        public class Position_Offset
        {
            public readonly float dong = 3;
            public readonly float ka   = 1;
        }
    }

    public class _Sprite_Name
    {
        /// <summary>
        /// These prefixes are joined with the str_ colour parts to build the sprite names in
        /// Instantiate.
        /// </summary>
        public readonly string side = "UI_Gameplay_Taiko_Side";
        public readonly string surface = "UI_Gameplay_Taiko_Surface";
        public readonly string ring = "UI_Gameplay_Taiko_Ring";
        public readonly string soul = "UI_Gameplay_Taiko_Soul";
    }
}
