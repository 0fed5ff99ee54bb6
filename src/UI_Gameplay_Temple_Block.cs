/*
 * Runs the temple block instrument screen. Open builds the screen from a prefab once, tints its
 * bell, block and base sprites to match the tile in front of the player, and hands the settings
 * buttons to the shared instrument; Close tears the screen down again. Input_Bell and Input_Block
 * play a sound and a ring effect, then start short animations that _Update advances. The bell
 * first swings back and forth in fixed steps, then settles along a curve that Init builds. The
 * input, update and settings methods all read cls, which Instantiate sets.
 */
using System;
using UnityEngine;

public class UI_Gameplay_Temple_Block : MyBehaviour
{
    public Manager mag;
    public UI_Gameplay gp;
    /// <summary>
    /// Shared instrument logic. Open, Close, the settings buttons and their input are passed to it,
    /// along with this screen's own sprites.
    /// </summary>
    public UI_Gameplay_Instrument instrument;
    public GameObject prefab;
    /// <summary>
    /// Live instance of prefab. Instantiate builds nothing while this is set.
    /// </summary>
    private GameObject obj;
    [NonSerialized]
    public UI_Gameplay_Temple_Block_Prefab cls;
    [NonSerialized]
    public bool active;
    
    public _Bell _bell = new _Bell();
    /// <summary>
    /// Bell animation. It runs step_Max swings of time seconds each, alternating the bell and its
    /// bottom, then makes one pass along the curve over _animation.time seconds. With these values
    /// that is 4 × 0.1 = 0.4 s of swinging followed by 1 s of settling.
    /// </summary>
    public class _Bell
    {
        public bool active;
        public int step;
        public float timer;
        public readonly int step_Max = 4;
        public readonly float time = 0.1f;

        public _Animation _animation = new _Animation();
        public class _Animation
        {
            /// <summary>
            /// Filled with three keys by Init.
            /// </summary>
            public AnimationCurve anim = new AnimationCurve();
            public readonly float time = 1;
        }

        public _Main _main = new _Main();
        public class _Main
        {
            public readonly float angle = 5;
        }

        public _Bottom _bottom = new _Bottom();
        public class _Bottom
        {
            public readonly float angle = 15;
        }
    }

    public _Block _block = new _Block();
    /// <summary>
    /// Block animation: a single press that drops block_Obj by position_Offset and raises it back
    /// after time seconds.
    /// </summary>
    public class _Block
    {
        public bool active;
        public float timer;
        public readonly float time = 0.1f;

        /// <summary>
        /// Local y the block drops to while pressed; Block_Update restores it to 0.
        /// </summary>
        public readonly float position_Offset = -1;
    }

    /// <summary>
    /// Builds the settle curve for the bell bottom. At 0 s it sits at the bottom angle (15), at two
    /// thirds of the time (about 0.667 s of 1) it reaches the Opposite of that angle, and at the
    /// end it rests at 0. The first key matches the angle Bell_Update sets on the last swing step,
    /// so the handoff does not jump.
    /// </summary>
    public void Init()
    {
        _bell._animation.anim.AddKey(key: new Keyframe(0, _bell._bottom.angle));
        _bell._animation.anim.AddKey(key: new Keyframe(_bell._animation.time * 2 / 3, _bell._bottom.angle.Opposite()));
        _bell._animation.anim.AddKey(key: new Keyframe(_bell._animation.time, 0));
    }



    /// <summary>
    /// Instantiate must run first because Setting_Refresh reads cls. Both animation flags are
    /// cleared so a reopened screen does not continue an animation that was running when it closed.
    /// </summary>
    public void Open()
    {
        Instantiate();

        True(ref active);

        instrument.Open();
        Setting_Refresh();

        False(ref _bell.active);
        False(ref _block.active);
    }
    /// <summary>
    /// Clears active before the teardown, so Term_Active reports false from here on.
    /// </summary>
    public void Close()
    {
        False(ref active);

        _Destory();

        instrument.Close();
    }

    private void Instantiate()
    {
        // Builds only when no instance exists. _Destory does not reset obj, so this check depends
        // on Unity's overloaded null comparison for destroyed objects.
        if (obj == null)
        {
            obj = Instantiate(prefab);
            obj.name = "Temple_Block";
            ParentSet(Object_Child: obj, Object_Parent: gp.root);
            Obj_Reset(Object: obj);

            cls = obj.GetComponent<UI_Gameplay_Temple_Block_Prefab>();

            // Pins the anchor groups to the screen edges. Top and bottom objects go to half the
            // anchor height and its Opposite; left and right objects go to the Opposite of half
            // the width and to half the width.
            PosSetY_Array(Object: cls.anchor_Top_Objs, Pos_Y: _Screen._anchor.height_Half);
            PosSetY_Array(Object: cls.anchor_Bottom_Objs, Pos_Y: _Screen._anchor.height_Half.Opposite());
            PosSetX_Array(Object: cls.anchor_Left_Objs, Pos_X: _Screen._anchor.width_Half.Opposite());
            PosSetX_Array(Object: cls.anchor_Right_Objs, Pos_X: _Screen._anchor.width_Half);
            // Registers the instance in gp.roots at the temple block slot.
            gp.roots[gp._roots.id.temple_Block] = obj;

            // Starts the bell upright and the block at rest, the same pose the animations return
            // to.
            AngleZero(cls.bell_Obj);
            AngleZero(cls.bell_Bottom_Obj);
            PosSetY(cls.block_Obj, 0);

            // Tile column just ahead of the player: the locked x plus the facing direction, passed
            // to Value_Loop with the world width. For example, locked x 10 with direction 1 gives
            // 11 before Value_Loop.
            int x = mag.player._physics._lock.position.x + mag.player.phy.direction;
            Value_Loop(ref x, mag.tile.world_Size.width);
            // The depth is taken from one temple block tile definition and used to look up
            // whichever tile id stands at that cell.
            int depth = _Tile.tiles[_Tile.id.japanese._object.temple_Block.brown_B_Light.right].depth;
            int id = mag.tile.tiles[x, mag.player._physics._lock.position.y, depth].id;
            // Three separate checks follow, one each for the bell, the block and the base. Each
            // assigns palette shades to that part's sprite groups. If no check in a chain matches,
            // that part keeps the colours it was instantiated with.
            if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Bell_Orange_B(id))
            {
                Sprite_Color_Array(ref cls.bell_1_Sprites, _Palette._yellow._3);
                Sprite_Color_Array(ref cls.bell_2_Sprites, _Palette._orange.b._2_5);
                Sprite_Color_Array(ref cls.bell_3_Sprites, _Palette._orange.b._4);
            }
            else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Bell_Yellow(id))
            {
                Sprite_Color_Array(ref cls.bell_1_Sprites, _Palette._yellow._0_5);
                Sprite_Color_Array(ref cls.bell_2_Sprites, _Palette._yellow._3);
                Sprite_Color_Array(ref cls.bell_3_Sprites, _Palette._orange.b._3);
            }
            else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Bell_Pink(id))
            {
                Sprite_Color_Array(ref cls.bell_1_Sprites, _Palette._pink.a._0_5);
                Sprite_Color_Array(ref cls.bell_2_Sprites, _Palette._pink.a._1_25);
                Sprite_Color_Array(ref cls.bell_3_Sprites, _Palette._pink.a._2_25);
            }

            if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Brown_B_Light(id))
            {
                Sprite_Color_Array(ref cls.block_1_Sprites, _Palette._brown.b._1);
                Sprite_Color_Array(ref cls.block_2_Sprites, _Palette._brown.b._1_5);
                Sprite_Color_Array(ref cls.block_3_Sprites, _Palette._brown.b._2);
                Sprite_Color_Array(ref cls.block_4_Sprites, _Palette._brown.b._3);
            }
            else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Brown_B(id))
            {
                Sprite_Color_Array(ref cls.block_1_Sprites, _Palette._brown.b._2);
                Sprite_Color_Array(ref cls.block_2_Sprites, _Palette._brown.b._2_5);
                Sprite_Color_Array(ref cls.block_3_Sprites, _Palette._brown.b._3);
                Sprite_Color_Array(ref cls.block_4_Sprites, _Palette._brown.b._4);
            }
            else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Brown_B_Dark(id))
            {
                Sprite_Color_Array(ref cls.block_1_Sprites, _Palette._brown.b._3);
                Sprite_Color_Array(ref cls.block_2_Sprites, _Palette._brown.b._3_5);
                Sprite_Color_Array(ref cls.block_3_Sprites, _Palette._brown.b._4);
                Sprite_Color_Array(ref cls.block_4_Sprites, _Palette._brown.b._5);
            }
            else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Black(id))
            {
                Sprite_Color_Array(ref cls.block_1_Sprites, _Palette._grey._80);
                Sprite_Color_Array(ref cls.block_2_Sprites, _Palette._grey._85);
                Sprite_Color_Array(ref cls.block_3_Sprites, _Palette._grey._90);
                Sprite_Color_Array(ref cls.block_4_Sprites, _Palette._grey._95);
            }
            else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Red(id))
            {
                Sprite_Color_Array(ref cls.block_1_Sprites, _Palette._red._2);
                Sprite_Color_Array(ref cls.block_2_Sprites, _Palette._red._2_25);
                Sprite_Color_Array(ref cls.block_3_Sprites, _Palette._red._2_5);
                Sprite_Color_Array(ref cls.block_4_Sprites, _Palette._red._3_5);
            }
            else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Golden(id))
            {
                Sprite_Color_Array(ref cls.block_1_Sprites, _Palette._yellow._1);
                Sprite_Color_Array(ref cls.block_2_Sprites, _Palette._yellow._3);
                Sprite_Color_Array(ref cls.block_3_Sprites, _Palette._orange.b._2_5);
                Sprite_Color_Array(ref cls.block_4_Sprites, _Palette._orange.b._3_5);
            }
            else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Pink(id))
            {
                Sprite_Color_Array(ref cls.block_1_Sprites, _Palette._pink.a._0_5);
                Sprite_Color_Array(ref cls.block_2_Sprites, _Palette._pink.a._1);
                Sprite_Color_Array(ref cls.block_3_Sprites, _Palette._pink.a._1_5);
                Sprite_Color_Array(ref cls.block_4_Sprites, _Palette._pink.a._2_5);
            }

            if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Base_Red(id))
            {
                Sprite_Color_Array(ref cls.base_1_Sprites, _Palette._yellow._3);
                Sprite_Color_Array(ref cls.base_2_Sprites, _Palette._orange.b._3);
                Sprite_Color_Array(ref cls.base_3_Sprites, _Palette._red._3);
                Sprite_Color_Array(ref cls.base_4_Sprites, _Palette._red._4);
            }
            else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Base_Black(id))
            {
                Sprite_Color_Array(ref cls.base_1_Sprites, _Palette._yellow._3);
                Sprite_Color_Array(ref cls.base_2_Sprites, _Palette._orange.b._3);
                Sprite_Color_Array(ref cls.base_3_Sprites, _Palette._grey._85);
                Sprite_Color_Array(ref cls.base_4_Sprites, _Palette._grey._90);
            }
            else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Base_Red_Light(id))
            {
                Sprite_Color_Array(ref cls.base_1_Sprites, _Palette._yellow._1);
                Sprite_Color_Array(ref cls.base_2_Sprites, _Palette._orange.b._3);
                Sprite_Color_Array(ref cls.base_3_Sprites, _Palette._red._3);
                Sprite_Color_Array(ref cls.base_4_Sprites, _Palette._red._4);
            }
            else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Base_Pink(id))
            {
                Sprite_Color_Array(ref cls.base_1_Sprites, _Palette.white);
                Sprite_Color_Array(ref cls.base_2_Sprites, _Palette._grey._30);
                Sprite_Color_Array(ref cls.base_3_Sprites, _Palette._pink.a._1);
                Sprite_Color_Array(ref cls.base_4_Sprites, _Palette._pink.a._2);
            }

            // Layout runs after the colours, once for each new instance.
            cls.Init();
        }
    }
    private void _Destory()
    {
        // Destroys the component, then its GameObject. Nothing happens when no instance exists.
        if (obj != null)
        {
            Destroy(cls);
            Destroy(obj);
        }
    }

    /// <summary>
    /// Advances both animations. Each one does nothing unless its own active flag is set.
    /// </summary>
    public void _Update()
    {
        Bell_Update();
        Block_Update();
    }

    /// <summary>
    /// Restarts the bell from step 0 even if a swing is already running, and poses it at once so
    /// the hit shows immediately.
    /// </summary>
    private void Bell()
    {
        Zero(ref _bell.step);
        Bell_Angle();
        Zero(ref _bell.timer);
        True(ref _bell.active);
    }
    /// <summary>
    /// Even steps tilt the bell to the Opposite of 5 and its bottom to 15; odd steps mirror both.
    /// Steps 0 to 3 therefore go even, odd, even, odd.
    /// </summary>
    private void Bell_Angle()
    {
        int value = _bell.step % 2;
        if (value == 0)
        {
            AngleSet(cls.bell_Obj, Angle: _bell._main.angle.Opposite());
            AngleSet(cls.bell_Bottom_Obj, Angle: _bell._bottom.angle);
        }
        else
        {
            AngleSet(cls.bell_Obj, Angle: _bell._main.angle);
            AngleSet(cls.bell_Bottom_Obj, Angle: _bell._bottom.angle.Opposite());
        }
    }
    private void Bell_Update()
    {
        if (_bell.active)
        {
            // Swing phase, which lasts while fewer than step_Max steps have run. Term_Timer_Step
            // takes step and timer by ref and returns true on a tick, after which step is checked
            // again.
            if (_bell.step < _bell.step_Max)
            {
                if (Term_Timer_Step(ref _bell.step, ref _bell.timer, Time: _bell.time))
                {
                    // A tick may have just reached step_Max. In that case the bell straightens and
                    // the bottom goes to 15, the first key of the settle curve.
                    if (_bell.step < _bell.step_Max)
                    {
                        Bell_Angle();
                    }
                    else
                    {
                        AngleSet(cls.bell_Obj, 0);
                        AngleSet(cls.bell_Bottom_Obj, Angle: _bell._bottom.angle);
                    }
                }
            }
            else
            {
                // Settle phase. Once _animation.time has passed, both parts snap to 0 and the
                // animation stops. Until then the bottom follows the curve at the current timer,
                // reaching the Opposite of 15 near 0.667 s.
                if (Term_Timer(ref _bell.timer, Time_: _bell._animation.time))
                {
                    False(ref _bell.active);
                    AngleSet(cls.bell_Obj, 0);
                    AngleSet(cls.bell_Bottom_Obj, 0);
                }
                else
                {
                    AngleSet(cls.bell_Bottom_Obj, Angle: _bell._animation.anim.Evaluate(time: _bell.timer));
                }
            }
        }
    }

    /// <summary>
    /// Pushes the block down to position_Offset (-1) at once and starts the 0.1 s timer that lifts
    /// it back. A second hit restarts the timer.
    /// </summary>
    private void Block()
    {
        PosSetY(cls.block_Obj, Pos_Y: _block.position_Offset);
        Zero(ref _block.timer);
        True(ref _block.active);
    }
    private void Block_Update()
    {
        if(_block.active)
        {
            if (Term_Timer(ref _block.timer, Time_: _block.time))
            {
                PosSetY(cls.block_Obj, 0);
                False(ref _block.active);
            }
        }
    }

    /// <summary>
    /// Copies the current UI, music and sound settings from instrument onto this screen's buttons.
    /// It needs cls, so it runs after Instantiate.
    /// </summary>
    private void Setting_Refresh()
    {
        Setting_UI_Refresh();
        Setting_Music_Refresh();
        Setting_Sound_Refresh();
    }
    private void Setting_UI_Refresh()
    {
        instrument.Setting_UI_Refresh(ref cls.button_UI_Sprite, cls.button_Music_Obj, cls.button_Sound_Obj);
    }
    private void Setting_Music_Refresh()
    {
        instrument.Setting_Music_Refresh(ref cls.button_Music_Sprite);
    }
    private void Setting_Sound_Refresh()
    {
        instrument.Setting_Sound_Refresh(ref cls.button_Sound_Sprite);
    }

    /// <summary>
    /// Button handlers forward to instrument, passing this screen's button sprites by ref so
    /// instrument can update them.
    /// </summary>
    public void Input_UI()
    {
        instrument.Input_UI(ref cls.button_UI_Sprite, cls.button_Music_Obj, cls.button_Sound_Obj);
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
    /// Shared hit path. It plays Sound_Id, places a temple block ring effect at the hit's x and y
    /// (z is dropped), and clears the caller's Is_Effect flag.
    /// </summary>
    private void Input_Hit(int Sound_Id, Vector3 Position, ref bool Is_Effect)
    {
        mag.player.sound.Play_Send(Id: Sound_Id);
        Vector2 position = new Vector2(Position.x, Position.y);
        mag.ui.eff._Set(Effect_Id: mag.ui.eff._id.ring, Position: position, Type: mag.ui.eff._ring._id.temple_Block);
        False(ref Is_Effect);
    }
    /// <summary>
    /// A bell hit reports to the player's instrument state, then plays the bell sound and starts
    /// the swing.
    /// </summary>
    public void Input_Bell(Vector3 Position, ref bool Is_Effect)
    {
        mag.player._state.special.tile.instrument.Temple_Block__Hit__1();

        Input_Hit(_Sound._id.se.temple_Bell, Position, ref Is_Effect);

        Bell();
    }
    /// <summary>
    /// Same path as the bell, but with the block sound and the block press.
    /// </summary>
    public void Input_Block(Vector3 Position, ref bool Is_Effect)
    {
        mag.player._state.special.tile.instrument.Temple_Block__Hit__1();

        Input_Hit(_Sound._id.se.temple_Block, Position, ref Is_Effect);

        Block();
    }

    /// <summary>
    /// True only when the game is in its active gameplay state and this screen is open.
    /// </summary>
    public bool Term_Active()
    {
        if(mag.main.state == _State.gameplay.active && active) { return true; }
        return false;
    }
    /// <summary>
    /// False only when the screen is open and the instrument's sound setting is off. While the
    /// screen is closed it returns true whatever the setting.
    /// </summary>
    public bool Term_Active_Sound()
    {
        if (active && instrument._setting.sound == false) { return false; }
        return true;
    }
}
