/*
 * Runs an instrument panel shown over gameplay. Open hides the gameplay HUD, blocks tile changes
 * and turns the UI, music and sound flags on. Close undoes this, but only brings back the main
 * root or the gameplay music if the player turned them off while the panel was open. Each Input_
 * method flips one flag, calls the matching refresh to set the button alpha and visibility, then
 * plays a tap sound. The tone step identifiers get their values in Init, so Init must run before
 * Tone_Set or Tone_Refresh.
 */
using UnityEngine;



public class UI_Gameplay_Instrument : MyBehaviour
{
    //--------------------------------------------------------
    public Manager mag;

    public UI_Gameplay gp;

    //--------------------------------------------------------
    public class _Setting
    {
        public bool ui;
        public bool music;
        public bool sound;
    }
    /// <summary>
    /// Panel flags: Open sets all three to true, the Input_ methods toggle them, and Close reads
    /// them to decide what to restore.
    /// </summary>
    public _Setting _setting = new _Setting();

    public class _Step
    {
        /// <summary>
        /// The x value is multiplied by the hand sign in Step_Strong_Hand, so it becomes 15 or -15;
        /// the y value is used as is.
        /// </summary>
        public Vector2 pivot_Position = new Vector2(15, 20);
    }
    public _Step _step = new _Step();

    public class _Tone
    {
        /// <summary>
        /// The current tone step, compared against the _step identifiers in Tone_Refresh; a value
        /// that matches none of them leaves the sprite and scale as they were.
        /// </summary>
        public int step;

        public class _Step
        {
            public int middle;
            public int upper;
            public int lower;
        }
        /// <summary>
        /// The three identifiers default to 0 and only receive their values from Init_Tone_Step;
        /// before that, every step compares equal to lower.
        /// </summary>
        public _Step _step = new _Step();

        public class Input
        {
            public bool upper;
            public bool lower;
        }
        public Input input = new Input();

        public string sprite_Name = "UI_Gameplay_Tone";
    }
    public _Tone _tone = new _Tone();

    public class _Sound
    {
        public int offset = 20;
    }
    public _Sound _sound = new _Sound();

    public class _Input
    {
        public class Timing
        {
            public int prev;
            public int now;
            public int number;
        }
        public Timing timing = new Timing();
    }
    public _Input _input = new _Input();
    //--------------------------------------------------------



    public void Init()
    {
        Init_Tone_Step();
        //--------------
        Init_Input_Timing();
        
    }
    void Init_Tone_Step()
    {
        // A single counter is passed through all three Order calls, so the fields receive values
        // in the listed order: lower, then middle, then upper.
        int _Order = -1;
        Order(ref _Order, ref _tone._step.lower);
        Order(ref _Order, ref _tone._step.middle);
        Order(ref _Order, ref _tone._step.upper);
    }
    void Init_Input_Timing()
    {
        int _Order = -1;
        Order(ref _Order, ref _input.timing.prev);
        Order(ref _Order, ref _input.timing.now);
        Order(ref _Order, ref _input.timing.number);
    }
   



    public void Open()
    {
        // Tile changes stay blocked while the panel is open; Close sets this back to true.
        False(ref mag.player.is_Tile_Change);
        //------------
        gp.Top_Left_Enable(false);
        Actives(gp.bottom_Pivots, false, 0);
        gp.Toolbar_Enable(false);
        mag.ui.gameplay.free_Candy.Disable();
        //----------
        True(ref _setting.ui);
        True(ref _setting.music);
        True(ref _setting.sound);
        gp.storage.Refresh();
    }


    public void Step_Strong_Hand
    (
        GameObject Anchor,
        GameObject Pivot,
        GameObject Upper_Sprite_Obj,
        GameObject Lower_Sprite_Obj
    )
    {
        int sign = 1;
        // A strong_Hand of 0 gives a sign of -1 and any other value gives 1. The sign mirrors the
        // anchor x, the pivot x and the x scale of both sprites.
        if (Global.setting.player.strong_Hand == 0) Set(ref sign,-1);
        else Set(ref sign, 1);
        //--------------
        PosSetX(Anchor, Half(_Screen.width).Opposite() * sign);
        PosSet(Pivot, _step.pivot_Position.x * sign, _step.pivot_Position.y);
        ScaleSetX(Upper_Sprite_Obj, sign);
        ScaleSetX(Lower_Sprite_Obj, sign);
    }
    public void Open_Arrow_Key_Change()
    {
        // When the condition holds, str_Piano is appended to the arrow key sprite name;
        // Close_Arrow_Key_Change sets the base name back.
        if (Term_Arrow_Key_Change()) Sprite_Refresh
        (
            ref gp.arrow_Key_Sprite,
            gp.control.arrow_Key.sprite_Name + str_Piano
        );
    }



    public void Close()
    {
        True(ref mag.player.is_Tile_Change);
        //------------
        if (!_setting.ui) Active(gp.main_Root, true);
        // Music that was switched off in the panel was faded through Input_Music, so the gameplay
        // music is faded back in here.
        if (!_setting.music) mag.sound.Bgm__Gameplay__Fade(true);
        mag.ui.gameplay.Top_Left_Enable(true);
        Actives(gp.bottom_Pivots, true, 0);
        gp.Toolbar_Enable(true);
        mag.ui.gameplay.free_Candy._Start();
        //-------------
        gp.storage.Refresh();
        mag.sound.Background__Refresh();
    }
    public void Close_Arrow_Key_Change()
    {
        if (Term_Arrow_Key_Change()) Sprite_Refresh(ref gp.arrow_Key_Sprite, gp.control.arrow_Key.sprite_Name);
    }
    public bool Term_Arrow_Key_Change()
    {
        // True only on screens whose ratio is above the boundary while the strong hand is set to
        // the right-hand button value.
        if (_Screen.ratio > _Screen._ratio.boundary &&
            Global.setting.player.strong_Hand == mag.ui.menu.setting._player.button.strong_Hand.right) return true;
        //--------------------------------
        else return false;
    }

        
        
    
    public void Setting_UI_Refresh
    (
        ref UISprite Sprite,
        GameObject Music_Obj,
        GameObject Sound_Obj
    )
    {
        if(_setting.ui)
        {
            Sprite_Alpha(ref Sprite, mag.ui.button.alpha.on);
            Active(Music_Obj, true);
            Active(Sound_Obj, true);
            Active(gp.main_Root, true);
        }
        else
        {
            Sprite_Alpha(ref Sprite, mag.ui.button.alpha.off);
            Active(Music_Obj, false);
            Active(Sound_Obj, false);
            Active(gp.main_Root, false);
        }
    }
    public void Setting_UI_Refresh
    (
        ref UISprite Sprite,
        GameObject Music_Obj,
        GameObject Sound_Obj,
        GameObject Tone_Obj,
        ref UISprite Tone_Sprite
    )
    {
        // This overload also shows or hides the tone object along with the music and sound
        // buttons.
        if (_setting.ui)
        {
            Sprite_Alpha(ref Sprite, mag.ui.button.alpha.on);
            Active(Tone_Obj, true);
            Active(Music_Obj, true);
            Active(Sound_Obj, true);
            Active(gp.main_Root, true);
            // The tone sprite is refreshed only while it is visible; when UI is off it stays
            // hidden and is not updated.
            Tone_Refresh(Tone_Obj, ref Tone_Sprite);
        }
        else
        {
            Sprite_Alpha(ref Sprite, mag.ui.button.alpha.off);
            //-------------
            Active(Tone_Obj, false);
            Active(Music_Obj, false);
            Active(Sound_Obj, false);
            Active(gp.main_Root, false);
        }
    }
    public void Setting_Music_Refresh(ref UISprite Sprite)
    {
        if (_setting.music) Sprite_Alpha(ref Sprite, mag.ui.button.alpha.on);
        else Sprite_Alpha(ref Sprite, mag.ui.button.alpha.off);
    }
    public void Setting_Sound_Refresh(ref UISprite Sprite)
    {
        if (_setting.sound) Sprite_Alpha(ref Sprite, mag.ui.button.alpha.on);
        else Sprite_Alpha(ref Sprite, mag.ui.button.alpha.off);
    }
    public void Tone_Set
    (
        GameObject Object,
        ref UISprite Sprite,
        int Step
    )
    {
        Set(ref _tone.step, Step);
        Tone_Refresh(Object, ref Sprite);
    }
    public void Tone_Refresh(GameObject Object, ref UISprite Sprite)
    {
        // Lower and upper both pass 1 to Sprite_Refresh; upper is told apart by a y scale of -1,
        // which flips the sprite. Middle passes 2 with normal scale.
        if (_tone.step == _tone._step.lower)
        {
            Sprite_Refresh(ref Sprite, _tone.sprite_Name, 1);
            ScaleSetY(Object, 1);
        }
        else if (_tone.step == _tone._step.middle)
        {
            Sprite_Refresh(ref Sprite, _tone.sprite_Name, 2);
            ScaleSetY(Object, 1);
        }
        else if (_tone.step == _tone._step.upper)
        {
            Sprite_Refresh(ref Sprite, _tone.sprite_Name, 1);
            ScaleSetY(Object, -1);
        }
    }



    public void Input_UI
    (
        ref UISprite Sprite,
        GameObject Music_Obj,
        GameObject Sound_Obj
    )
    {
        Switch(ref _setting.ui);
        Setting_UI_Refresh(ref Sprite, Music_Obj, Sound_Obj);
        mag.sound.Tap();
    }
    public void Input_UI
    (
        ref UISprite Sprite, 
        GameObject Music_Obj,
        GameObject Sound_Obj,
        GameObject Tone_Obj,
        ref UISprite Tone_Sprite
    )
    {
        Switch(ref _setting.ui);
        Setting_UI_Refresh(ref Sprite,Music_Obj,Sound_Obj,Tone_Obj,ref Tone_Sprite);
        mag.sound.Tap();
    }
    public void Input_Music(ref UISprite Sprite)
    {
        Switch(ref _setting.music);
        // The fade receives the flag's new value, so the music follows the toggle straight away.
        mag.sound.Bgm__Gameplay__Fade(_setting.music);
        Setting_Music_Refresh(ref Sprite);
        mag.sound.Tap();
    }
    public void Input_Sound(ref UISprite Sprite)
    {
        Switch(ref _setting.sound);
        // The new sound flag is handed to the gameplay instrument check before the button alpha is
        // updated.
        gp.Instrument_Sound_Check(_setting.sound);
        Setting_Sound_Refresh(ref Sprite);
        mag.sound.Tap();
    }



    
}
