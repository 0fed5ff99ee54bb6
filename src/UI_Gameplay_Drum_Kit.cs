/*
 * Runs the on-screen drum kit during gameplay: Open spawns the kit prefab, picks a standard
 * coloured look or a wood look from the tile under the player, and hands the setting buttons to
 * the shared instrument; Close tears it down. Each Input_ method for a piece notifies the player
 * state and starts that piece's animation, then Input_Hit plays the local sound, sends the remote
 * one and shows a ring effect. _Update moves those animations forward every frame. Init must run
 * before Open, because Open, _Update and the inputs all index the cymbals and drums arrays it
 * creates.
 */
using UnityEngine;

public class UI_Gameplay_Drum_Kit : MyBehaviour
{
    public Manager mag;
    public UI_Gameplay gp;
    public UI_Gameplay_Instrument instrument;
    public GameObject prefab;
    /// <summary>
    /// Spawned kit instance; Instantiate only builds a new one while this compares equal to null.
    /// </summary>
    GameObject obj;
    [System.NonSerialized]
    public UI_Gameplay_Drum_Kit_Prefab cls;
    /// <summary>
    /// Scratch pivot shared by _Update and Input_Cymbal; each one sets it before using it within
    /// the same call.
    /// </summary>
    GameObject cymbal_Pivot;
    [System.NonSerialized]
    public bool active;

    /// <summary>
    /// One entry per cymbal, indexed by the ids in _cymbal._id and sized in Init_Cymbal.
    /// </summary>
    public Cymbals[] cymbals;
    #region Class - Cymbals
    /// <summary>
    /// Swing state of one cymbal: active while the swing plays, timer as its elapsed time, and the
    /// two curves sampled at that time.
    /// </summary>
    public class Cymbals
    {
        public bool active;
        public int step;
        public float timer;

        public AnimationCurve anim_Angle = new AnimationCurve();
        public AnimationCurve anim_Scale_Y = new AnimationCurve();
    }
    #endregion
    public _Cymbal _cymbal = new _Cymbal();
    #region Class - _Cymbal - 1st
    public class _Cymbal
    {
        public _Id _id = new _Id();

        /// <summary>
        /// Length of a cymbal swing; it sets both the curve keys and the moment _Update ends the
        /// swing.
        /// </summary>
        public readonly float time = 1.5f;
        #region Class - _Id - 2nd
        public class _Id
        {
            public int hi_Hats;
            public int crash;
            public int ride;
        }
        #endregion
    }
    #endregion

    /// <summary>
    /// One entry per drum, indexed by the ids in _drum._id and sized in Init_Drum.
    /// </summary>
    public Drums[] drums;
    #region Class - Drums
    public class Drums
    {
        public bool active;
        public float timer;
    }
    #endregion
    public _Drum _drum = new _Drum();
    #region Class - _Drum - 1st
    public class _Drum
    {
        public _Id _id = new _Id();

        /// <summary>
        /// How long a struck drum stays offset before _Update returns its pivot to Y 0.
        /// </summary>
        public readonly float time = 0.1f;
        #region Class - _Id ... 2nd
        public class _Id
        {
            public int tom_Snare;
            public int bass;
            public int tom_Small;
            public int tom_Medium;
            public int tom_Floor;
        }
        #endregion
    }
    #endregion

    public _Sprite_Name _sprite_Name = new _Sprite_Name();
    #region Class - _Sprite_Name - 1st
    public class _Sprite_Name
    {
        /// <summary>
        /// Base sprite names for the front of each drum; the wood look appends str_Wood to them.
        /// </summary>
        public readonly string 
            tom_Snare = "UI_Gameplay_Drum_Kit_Tom_Snare_Front", 
            bass = "UI_Gameplay_Drum_Kit_Bass_Front", 
            tom_Small = "UI_Gameplay_Drum_Kit_Tom_Small_Front", 
            tom_Medium = "UI_Gameplay_Drum_Kit_Tom_Medium_Front", 
            tom_Floor = "UI_Gameplay_Drum_Kit_Tom_Floor_Front";
    }
    #endregion

    #region Initialize
    public void Init()
    {
        Init_Cymbal();
        Init_Drum();
    }

    void Init_Cymbal()
    {
        // Order is given the counter and each id field in turn, so the call order decides which
        // slot each cymbal gets.
        int ii = -1;
        Order(ref ii, ref _cymbal._id.hi_Hats); 
        Order(ref ii, ref _cymbal._id.crash); 
        Order(ref ii, ref _cymbal._id.ride);
        // The array length is one more than the last counter value Order leaves behind.
        ii++;

        cymbals = new Cymbals[ii];
        for (int i = 0; i < cymbals.Length; i++)
        {
            cymbals[i] = new Cymbals();
        }

        // With time 1.5 the keys fall at 0, 0.5, 1.0 and 1.5, so a hit first tilts the hi-hats to
        // -15, swings through 10 and -5, and settles at 0, while Y scale goes 1.2, 0.85, 1.1, 1.
        cymbals[_cymbal._id.hi_Hats].anim_Angle.AddKey(new Keyframe(0, -15));
        cymbals[_cymbal._id.hi_Hats].anim_Angle.AddKey(new Keyframe(_cymbal.time * 1 / 3, 10));
        cymbals[_cymbal._id.hi_Hats].anim_Angle.AddKey(new Keyframe(_cymbal.time * 2 / 3, -5));
        cymbals[_cymbal._id.hi_Hats].anim_Angle.AddKey(new Keyframe(_cymbal.time, 0));
        cymbals[_cymbal._id.hi_Hats].anim_Scale_Y.AddKey(new Keyframe(0, 1.2F));
        cymbals[_cymbal._id.hi_Hats].anim_Scale_Y.AddKey(new Keyframe(_cymbal.time * 1 / 3, 0.85F));
        cymbals[_cymbal._id.hi_Hats].anim_Scale_Y.AddKey(new Keyframe(_cymbal.time * 2 / 3, 1.1F));
        cymbals[_cymbal._id.hi_Hats].anim_Scale_Y.AddKey(new Keyframe(_cymbal.time, 1));

        cymbals[_cymbal._id.crash].anim_Angle.AddKey(new Keyframe(0, -15));
        cymbals[_cymbal._id.crash].anim_Angle.AddKey(new Keyframe(_cymbal.time * 1 / 3, 10));
        cymbals[_cymbal._id.crash].anim_Angle.AddKey(new Keyframe(_cymbal.time * 2 / 3, -5));
        cymbals[_cymbal._id.crash].anim_Angle.AddKey(new Keyframe(_cymbal.time, 0));
        cymbals[_cymbal._id.crash].anim_Scale_Y.AddKey(new Keyframe(0, 1.2F));
        cymbals[_cymbal._id.crash].anim_Scale_Y.AddKey(new Keyframe(_cymbal.time * 1 / 3, 0.85F));
        cymbals[_cymbal._id.crash].anim_Scale_Y.AddKey(new Keyframe(_cymbal.time * 2 / 3, 1.1F));
        cymbals[_cymbal._id.crash].anim_Scale_Y.AddKey(new Keyframe(_cymbal.time, 1));

        // The ride uses the mirror image of the angle curve (15, -10, 5, 0), so it swings the
        // other way; its scale curve is the same as the other two cymbals'.
        cymbals[_cymbal._id.ride].anim_Angle.AddKey(new Keyframe(0, 15));
        cymbals[_cymbal._id.ride].anim_Angle.AddKey(new Keyframe(_cymbal.time * 1 / 3, -10));
        cymbals[_cymbal._id.ride].anim_Angle.AddKey(new Keyframe(_cymbal.time * 2 / 3, 5));
        cymbals[_cymbal._id.ride].anim_Angle.AddKey(new Keyframe(_cymbal.time, 0));
        cymbals[_cymbal._id.ride].anim_Scale_Y.AddKey(new Keyframe(0, 1.2F));
        cymbals[_cymbal._id.ride].anim_Scale_Y.AddKey(new Keyframe(_cymbal.time * 1 / 3, 0.85F));
        cymbals[_cymbal._id.ride].anim_Scale_Y.AddKey(new Keyframe(_cymbal.time * 2 / 3, 1.1F));
        cymbals[_cymbal._id.ride].anim_Scale_Y.AddKey(new Keyframe(_cymbal.time, 1));
    }

    void Init_Drum()
    {
        // Fills the five drum ids in this order, the same way Init_Cymbal fills the cymbal ids.
        int ii = -1;
        Order(ref ii, ref _drum._id.tom_Snare); 
        Order(ref ii, ref _drum._id.bass); 
        Order(ref ii, ref _drum._id.tom_Small); 
        Order(ref ii, ref _drum._id.tom_Medium); 
        Order(ref ii, ref _drum._id.tom_Floor);
        ii++;

        // Each drum needs only a flag and a timer, because a hit is a fixed Y offset rather than a
        // curve.
        drums = new Drums[ii];
        for (int i = 0; i < drums.Length; i++)
        {
            drums[i] = new Drums();
        }
    }
    #endregion

    #region Open, Instantiate
    /// <summary>
    /// Instantiate has to come first, because Setting_Refresh reads button sprites from cls.
    /// </summary>
    public void Open()
    {
        Instantiate();
        True(ref active);
        instrument.Open();
        Setting_Refresh();
    }

    /// <summary>
    /// Unlike Open, no cls member is read here, so the kit is destroyed before the instrument
    /// closes.
    /// </summary>
    public void Close()
    {
        False(ref active);
        _Destory();
        instrument.Close();
    }

    /// <summary>
    /// Everything below runs only when no instance exists, so a repeat Open on a live kit keeps its
    /// current look and animation state.
    /// </summary>
    void Instantiate()
    {
        if (obj == null)
        {
            obj = Instantiate(prefab);
            obj.name = "Drum_Kit";
            MyBehaviour.ParentSet(obj, gp.root);
            MyBehaviour.Obj_Reset(obj);

            cls = obj.GetComponent<UI_Gameplay_Drum_Kit_Prefab>();

            // Moves each anchor group to its screen edge: top and bottom to plus and minus half
            // the height, left and right to minus and plus half the width.
            PosSetY_Array(cls.anchor_Top_Objs, _Screen._anchor.height_Half);
            PosSetY_Array(cls.anchor_Bottom_Objs, _Screen._anchor.height_Half.Opposite());
            PosSetX_Array(cls.anchor_Left_Objs, _Screen._anchor.width_Half.Opposite());
            PosSetX_Array(cls.anchor_Right_Objs, _Screen._anchor.width_Half);

            // This runs after the anchor placement above, so the prefab's own Init overwrites the
            // left anchors' X with its direction-aware value.
            cls.Init();

            // Registers the instance in the gameplay root table under the drum kit slot.
            gp.roots[gp._roots.id.drum_Kit] = obj;

            // The animations are set back to rest, with flags cleared and pivots reset, so the new
            // instance starts idle.
            for (int i = 0; i < cymbals.Length; i++)
            {
                False(ref cymbals[i].active);
            }
            Obj_Reset(cls.hi_Hats_Pivot);
            Obj_Reset(cls.cymbal_Crash_Pivot);
            Obj_Reset(cls.cymbal_Ride_Pivot);

            for (int i = 0; i < drums.Length; i++)
            {
                False(ref drums[i].active);
            }
            PosSetY(cls.tom_Snare_Pivot, 0);
            PosSetY(cls.bass_Pivot, 0);
            PosSetY(cls.tom_Small_Pivot, 0);
            PosSetY(cls.tom_Medium_Pivot, 0);
            PosSetY(cls.tom_Floor_Pivot, 0);

            // Takes the depth of the red drum kit tile as the layer to check, then reads the tile
            // id at the player's locked grid position on that layer; this id chooses the look
            // below.
            int depth = _Tile.tiles[_Tile.id.stage.drum_Kit.red].depth;
            int st = mag.tile.tiles[mag.player._physics._lock.position.x, mag.player._physics._lock.position.y, depth].id;
            // When the tile passes the standard-back test, every layer of each drum is shown with
            // coloured sprites; any other tile gets the wood look in the else branch.
            if (mag.tile_Sprite._stage.Term_Drum_Kit_Back_Standard(st)) 
            {
                Actives(cls.tom_Snare_Objs, true);
                Actives(cls.bass_Objs, true);
                Actives(cls.tom_Small_Objs, true);
                Actives(cls.tom_Medium_Objs, true);
                Active(cls.tom_Floor_Front_Standard, true);
                Active(cls.tom_Floor_Front_Wood, false);
                Actives(cls.leaf_Objs, false);

                // Sprite and Color Refresh...
                for (int i = 0; i < cls.tom_Snare_Objs.Length; i++)
                {
                    // Layers count down: with three layers, i = 0, 1, 2 ask Sprite_Refresh for
                    // variants 3, 2, 1 of each base name.
                    int n = cls.tom_Snare_Objs.Length - i;
                    Sprite_Refresh(ref cls.tom_Snare_Sprites[i], _sprite_Name.tom_Snare, n);
                    Sprite_Refresh(ref cls.bass_Sprites[i], _sprite_Name.bass, n);
                    Sprite_Refresh(ref cls.tom_Small_Sprites[i], _sprite_Name.tom_Small, n);
                    Sprite_Refresh(ref cls.tom_Medium_Sprites[i], _sprite_Name.tom_Medium, n);
                    Sprite_Refresh(ref cls.tom_Floor_Front_Sprites[i], _sprite_Name.tom_Floor, n);
                }

                // On the multicolour tile each drum gets its own colour family across its three
                // layers; the fixed indexes 0 to 2 need at least three sprites per drum.
                if (st == _Tile.id.stage.drum_Kit.color)
                {
                    Sprite_Color(ref cls.tom_Snare_Sprites[0], _Palette._red._4);
                    Sprite_Color(ref cls.tom_Snare_Sprites[1], _Palette._red._3);
                    Sprite_Color(ref cls.tom_Snare_Sprites[2], _Palette._red._2);
                    Sprite_Color(ref cls.bass_Sprites[0], _Palette._grey._95);
                    Sprite_Color(ref cls.bass_Sprites[1], _Palette._grey._90);
                    Sprite_Color(ref cls.bass_Sprites[2], _Palette._grey._85);
                    Sprite_Color(ref cls.tom_Small_Sprites[0], _Palette._blue.b._4);
                    Sprite_Color(ref cls.tom_Small_Sprites[1], _Palette._blue.b._3);
                    Sprite_Color(ref cls.tom_Small_Sprites[2], _Palette._blue.b._2);
                    Sprite_Color(ref cls.tom_Medium_Sprites[0], _Palette._orange.b._4);
                    Sprite_Color(ref cls.tom_Medium_Sprites[1], _Palette._orange.b._3);
                    Sprite_Color(ref cls.tom_Medium_Sprites[2], _Palette._yellow._3);
                    Sprite_Color(ref cls.tom_Floor_Front_Sprites[0], _Palette._green.b._5);
                    Sprite_Color(ref cls.tom_Floor_Front_Sprites[1], _Palette._green.b._4);
                    Sprite_Color(ref cls.tom_Floor_Front_Sprites[2], _Palette._green.b._3);
                }
                else
                {
                    // On the single-colour tiles all five drums share one colour per layer, chosen
                    // from the tile id's family.
                    for (int i = 0; i < cls.tom_Snare_Objs.Length; i++)
                    {
                        // Stays white for a tile id not listed below, or for a layer index above
                        // 2.
                        Color color = _Palette.white;
                        if (st == _Tile.id.stage.drum_Kit.red)
                        {
                            if (i == 0) color = _Palette._red._4;
                            else if (i == 1) color = _Palette._red._3;
                            else if (i == 2) color = _Palette._red._2;
                        }
                        else if (st == _Tile.id.stage.drum_Kit.orange_A)
                        {
                            if (i == 0) color = _Palette._orange.a._4;
                            else if (i == 1) color = _Palette._orange.a._3;
                            else if (i == 2) color = _Palette._orange.a._2;
                        }
                        else if (st == _Tile.id.stage.drum_Kit.yellow)
                        {
                            if (i == 0) color = _Palette._orange.b._4;
                            else if (i == 1) color = _Palette._orange.b._3;
                            else if (i == 2) color = _Palette._yellow._3;
                        }
                        else if (st == _Tile.id.stage.drum_Kit.green_B)
                        {
                            if (i == 0) color = _Palette._green.b._5;
                            else if (i == 1) color = _Palette._green.b._4;
                            else if (i == 2) color = _Palette._green.b._3;
                        }
                        else if (st == _Tile.id.stage.drum_Kit.blue_B)
                        {
                            if (i == 0) color = _Palette._blue.b._4;
                            else if (i == 1) color = _Palette._blue.b._3;
                            else if (i == 2) color = _Palette._blue.b._2;
                        }
                        else if (st == _Tile.id.stage.drum_Kit.purple_B)
                        {
                            if (i == 0) color = _Palette._purple.b._4;
                            else if (i == 1) color = _Palette._purple.b._3;
                            else if (i == 2) color = _Palette._purple.b._2;
                        }
                        else if (st == _Tile.id.stage.drum_Kit.pink_A)
                        {
                            if (i == 0) color = _Palette._pink.a._3;
                            else if (i == 1) color = _Palette._pink.a._2;
                            else if (i == 2) color = _Palette._pink.a._1;
                        }
                        else if (st == _Tile.id.stage.drum_Kit.black)
                        {
                            if (i == 0) color = _Palette._grey._95;
                            else if (i == 1) color = _Palette._grey._90;
                            else if (i == 2) color = _Palette._grey._85;
                        }

                        // The same layer colour goes to all five drums.
                        Sprite_Color(ref cls.tom_Snare_Sprites[i], color);
                        Sprite_Color(ref cls.bass_Sprites[i], color);
                        Sprite_Color(ref cls.tom_Small_Sprites[i], color);
                        Sprite_Color(ref cls.tom_Medium_Sprites[i], color);
                        Sprite_Color(ref cls.tom_Floor_Front_Sprites[i], color);
                    }
                }
            }
            else 
            {
                // Wood look: only layer 0 of the snare, bass, small and medium toms stays visible,
                // and the floor tom swaps its standard front for the wood front.
                for (int i = 0; i < cls.tom_Snare_Objs.Length; i++)
                {
                    if (i == 0)
                    {
                        Active(cls.tom_Snare_Objs[i], true);
                        Active(cls.bass_Objs[i], true);
                        Active(cls.tom_Small_Objs[i], true);
                        Active(cls.tom_Medium_Objs[i], true);
                    }
                    else
                    {
                        Active(cls.tom_Snare_Objs[i], false);
                        Active(cls.bass_Objs[i], false);
                        Active(cls.tom_Small_Objs[i], false);
                        Active(cls.tom_Medium_Objs[i], false);
                    }

                    Active(cls.tom_Floor_Front_Standard, false);
                    Active(cls.tom_Floor_Front_Wood, true);
                }
                Actives(cls.leaf_Objs, true);

                // Layer 0 takes the wood sprite, named as base name plus str_Wood with variant 0.
                Sprite_Refresh(ref cls.tom_Snare_Sprites[0], _sprite_Name.tom_Snare + str_Wood, 0);
                Sprite_Refresh(ref cls.bass_Sprites[0], _sprite_Name.bass + str_Wood, 0);
                Sprite_Refresh(ref cls.tom_Small_Sprites[0], _sprite_Name.tom_Small + str_Wood, 0);
                Sprite_Refresh(ref cls.tom_Medium_Sprites[0], _sprite_Name.tom_Medium + str_Wood, 0);
                Sprite_Refresh(ref cls.tom_Floor_Front_Sprites[0], _sprite_Name.tom_Floor + str_Wood, 0);

                // Colour is reset to white so the wood sprites are drawn with their own colours.
                Sprite_Color(ref cls.tom_Snare_Sprites[0], _Palette.white);
                Sprite_Color(ref cls.bass_Sprites[0], _Palette.white);
                Sprite_Color(ref cls.tom_Small_Sprites[0], _Palette.white);
                Sprite_Color(ref cls.tom_Medium_Sprites[0], _Palette.white);
                Sprite_Color(ref cls.tom_Floor_Front_Sprites[0], _Palette.white);
            }
        }
    }

    /// <summary>
    /// Removes the component and then the instance. Unity defers the destruction and afterwards
    /// makes obj compare equal to null, so a later Open builds a fresh kit.
    /// </summary>
    void _Destory()
    {
        if (obj != null)
        {
            Destroy(cls);
            Destroy(obj);
        }
    }
    #endregion

    /// <summary>
    /// Moves each running cymbal swing and each drum offset forward by one step; it reads cls, so
    /// it must only run while the kit is open.
    /// </summary>
    public void _Update()
    {
        for (int i = 0; i < cymbals.Length; i++)
        {
            if (cymbals[i].active)
            {
                // Maps the array index back to its pivot, because the cymbal slots hold only
                // timing state.
                if (i == _cymbal._id.hi_Hats) cymbal_Pivot = cls.hi_Hats_Pivot;
                else if (i == _cymbal._id.crash) cymbal_Pivot = cls.cymbal_Crash_Pivot;
                else if (i == _cymbal._id.ride) cymbal_Pivot = cls.cymbal_Ride_Pivot;

                // Once Term_Timer returns true for this timer against the 1.5 duration, the pivot
                // is reset and the swing stops; until then the pose is sampled from both curves at
                // the current timer.
                if (Term_Timer(ref cymbals[i].timer, _cymbal.time, true))
                {
                    Obj_Reset(cymbal_Pivot);
                    False(ref cymbals[i].active);
                }
                else
                {
                    AngleSet(cymbal_Pivot, cymbals[i].anim_Angle.Evaluate(cymbals[i].timer));
                    ScaleSetY(cymbal_Pivot, cymbals[i].anim_Scale_Y.Evaluate(cymbals[i].timer));
                }
            }
        }

        for (int i = 0; i < drums.Length; i++)
        {
            // The && means only active drums call Term_Timer, so idle timers are never touched.
            if (drums[i].active && Term_Timer(ref drums[i].timer, _drum.time, true))
            {
                False(ref drums[i].active);
                if (i == _drum._id.tom_Snare) PosSetY(cls.tom_Snare_Pivot, 0);
                else if (i == _drum._id.bass) PosSetY(cls.bass_Pivot, 0);
                else if (i == _drum._id.tom_Small) PosSetY(cls.tom_Small_Pivot, 0);
                else if (i == _drum._id.tom_Medium) PosSetY(cls.tom_Medium_Pivot, 0);
                else if (i == _drum._id.tom_Floor) PosSetY(cls.tom_Floor_Pivot, 0);
            }
        }
    }

    /// <summary>
    /// Sets a pivot's angle and Y scale from the cymbal's curves at its current timer.
    /// </summary>
    void Cymbal_Refresh(GameObject Pivot, int Cymbal_Id)
    {
        AngleSet(Pivot, cymbals[Cymbal_Id].anim_Angle.Evaluate(cymbals[Cymbal_Id].timer));
        ScaleSetY(Pivot, cymbals[Cymbal_Id].anim_Scale_Y.Evaluate(cymbals[Cymbal_Id].timer));
    }

    #region Setting
    /// <summary>
    /// Brings the three setting buttons in line with the instrument's current settings; called from
    /// Open once cls exists.
    /// </summary>
    void Setting_Refresh()
    {
        Setting_UI_Refresh();
        Setting_Music_Refresh();
        Setting_Sound_Refresh();
    }

    void Setting_UI_Refresh()
    {
        instrument.Setting_UI_Refresh(ref cls.button_UI_Sprite, cls.button_Music_Obj, cls.button_Sound_Obj);
    }

    void Setting_Music_Refresh()
    {
        instrument.Setting_Music_Refresh(ref cls.button_Music_Sprite);
    }

    void Setting_Sound_Refresh()
    {
        instrument.Setting_Sound_Refresh(ref cls.button_Sound_Sprite);
    }
    #endregion

    #region Input
    /// <summary>
    /// These three forward button presses to the shared instrument with this kit's button sprites,
    /// so that it can toggle its settings and redraw them.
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
    /// The part shared by every hit: the local sound by its self id, the other id sent through
    /// mag.multi.passage with the player's world position, a ring effect at the touch point, and
    /// then the caller's Is_Effect flag is cleared.
    /// </summary>
    void Input_Hit(int Sound_Self, int Sound_Other, Vector3 Position, ref bool Is_Effect)
    {
        mag.sound.Drum_Kit(Sound_Self);
        mag.multi.passage.Sound(Sound_Other, mag.player.phy.position.world);
        Input_Effect(Position);
        False(ref Is_Effect);
    }

    /// <summary>
    /// Every Input_ method for a piece follows the same order: notify the player state, start the
    /// piece's animation, then run the shared hit steps.
    /// </summary>
    public void Input_Hi_Hats(Vector3 Position, ref bool Is_Effect)
    {
        mag.player._state.special.tile.instrument.Drum_Kit__Hit();
        Input_Cymbal(_cymbal._id.hi_Hats);
        Input_Hit(_Sound._id.se.drum_Kit.self.hi_Hats, _Sound._id.se.drum_Kit.other.hi_Hats, Position, ref Is_Effect);
    }

    public void Input_Cymbal_Crash(Vector3 Position, ref bool Is_Effect)
    {
        mag.player._state.special.tile.instrument.Drum_Kit__Hit();
        Input_Cymbal(_cymbal._id.crash);
        Input_Hit(_Sound._id.se.drum_Kit.self.crash, _Sound._id.se.drum_Kit.other.crash, Position, ref Is_Effect);
    }

    public void Input_Tom_Snare(Vector3 Position, ref bool Is_Effect)
    {
        mag.player._state.special.tile.instrument.Drum_Kit__Hit();
        // The snare and toms dip to Y -1 on a hit, while the bass below moves to +1.
        Input_Drum(_drum._id.tom_Snare, cls.tom_Snare_Pivot, -1);
        Input_Hit(_Sound._id.se.drum_Kit.self.snare, _Sound._id.se.drum_Kit.other.snare, Position, ref Is_Effect);
    }

    public void Input_Bass(Vector3 Position, ref bool Is_Effect)
    {
        mag.player._state.special.tile.instrument.Drum_Kit__Hit();
        // The bass pivot rises to +1 for the hit and goes back to 0 after _drum.time.
        Input_Drum(_drum._id.bass, cls.bass_Pivot, 1);
        Input_Hit(_Sound._id.se.drum_Kit.self.kick, _Sound._id.se.drum_Kit.other.kick, Position, ref Is_Effect);
    }

    public void Input_Tom_Small(Vector3 Position, ref bool Is_Effect)
    {
        mag.player._state.special.tile.instrument.Drum_Kit__Hit();
        Input_Drum(_drum._id.tom_Small, cls.tom_Small_Pivot, -1);
        Input_Hit(_Sound._id.se.drum_Kit.self.tom_Small, _Sound._id.se.drum_Kit.other.tom_Small, Position, ref Is_Effect);
    }

    public void Input_Tom_Medium(Vector3 Position, ref bool Is_Effect)
    {
        mag.player._state.special.tile.instrument.Drum_Kit__Hit();
        Input_Drum(_drum._id.tom_Medium, cls.tom_Medium_Pivot, -1);
        Input_Hit(_Sound._id.se.drum_Kit.self.tom_Medium, _Sound._id.se.drum_Kit.other.tom_Medium, Position, ref Is_Effect);
    }

    public void Input_Tom_Floor(Vector3 Position, ref bool Is_Effect)
    {
        mag.player._state.special.tile.instrument.Drum_Kit__Hit();
        Input_Drum(_drum._id.tom_Floor, cls.tom_Floor_Pivot, -1);
        Input_Hit(_Sound._id.se.drum_Kit.self.tom_Floor, _Sound._id.se.drum_Kit.other.tom_Floor, Position, ref Is_Effect);
    }

    public void Input_Cymbal_Ride(Vector3 Position, ref bool Is_Effect)
    {
        mag.player._state.special.tile.instrument.Drum_Kit__Hit();
        Input_Cymbal(_cymbal._id.ride);
        Input_Hit(_Sound._id.se.drum_Kit.self.ride, _Sound._id.se.drum_Kit.other.ride, Position, ref Is_Effect);
    }

    /// <summary>
    /// Only x and y are passed, because the effect is placed in 2D; z is dropped.
    /// </summary>
    void Input_Effect(Vector3 Position)
    {
        Vector2 temp_Vector_2 = new Vector2(Position.x, Position.y);
        mag.ui.eff._Set(mag.ui.eff._id.ring, temp_Vector_2, mag.ui.eff._ring._id.drum_Kit);
    }

    /// <summary>
    /// A repeat hit restarts the swing from the first key rather than continuing the current one.
    /// </summary>
    void Input_Cymbal(int Cymbal_Id)
    {
        True(ref cymbals[Cymbal_Id].active);
        Zero(ref cymbals[Cymbal_Id].step);
        Zero(ref cymbals[Cymbal_Id].timer);
        if (Cymbal_Id == _cymbal._id.hi_Hats) cymbal_Pivot = cls.hi_Hats_Pivot;
        else if (Cymbal_Id == _cymbal._id.crash) cymbal_Pivot = cls.cymbal_Crash_Pivot;
        else if (Cymbal_Id == _cymbal._id.ride) cymbal_Pivot = cls.cymbal_Ride_Pivot;
        // Applies the timer-0 pose right away (for the hi-hats, angle -15 and scale 1.2), so the
        // hit shows before the next _Update.
        Cymbal_Refresh(cymbal_Pivot, Cymbal_Id);
    }

    /// <summary>
    /// Offsets the pivot at once and restarts the timer; _Update puts the pivot back to Y 0 after
    /// 0.1.
    /// </summary>
    void Input_Drum(int Drum_Id, GameObject Pivot, float Value)
    {
        True(ref drums[Drum_Id].active);
        Zero(ref drums[Drum_Id].timer);
        PosSetY(Pivot, Value);
    }
    #endregion

    #region Term
    /// <summary>
    /// True only when the main state is active gameplay and the kit is open.
    /// </summary>
    public bool Term_Active()
    {
        if (mag.main.state == _State.gameplay.active)
            if (active) 
                return true;
        return false;
    }

    /// <summary>
    /// Returns false only when the kit is open and the instrument's sound setting is off; in every
    /// other case, including a closed kit, it returns true.
    /// </summary>
    public bool Term_Active_Sound()
    {
        if (active)
            if (instrument._setting.sound == false)
                return false;
        return true;
    }
    #endregion
}
