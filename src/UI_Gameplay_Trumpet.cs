/*
 * Runs the trumpet on the gameplay screen: it spawns and tints the trumpet prefab, records
 * mouthpiece and valve presses, turns the held valve pattern and tone step into a note, and plays
 * or stops that note both locally and through the multiplayer passage. Input state lives in small
 * arrays indexed by instrument._input.timing.prev and .now, so each frame can be compared with the
 * one before it. Init must run before Open, because Init_Container sizes those arrays and
 * Instantiate writes into them. Each frame, Input_Update_Start moves now into prev and clears now.
 * Input_Mouthpiece and Input_Valve then mark what is held, Input_Update_End reacts to the
 * differences, and _Update drives the bell animation.
 */
using UnityEngine;

public class UI_Gameplay_Trumpet : MyBehaviour
{
    /// <summary>
    /// Used for local sound playback, the multiplayer sound passage, the player's handheld state
    /// and the player's equipped dressing ids.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Supplies the parent root for the spawned trumpet and the roots table where the clone is
    /// registered under the trumpet id.
    /// </summary>
    public UI_Gameplay gp;
    /// <summary>
    /// Shared instrument logic that owns the tone step, the input timing slot indices, the sound
    /// settings and the common button handling this class delegates to.
    /// </summary>
    public UI_Gameplay_Instrument instrument;

    /// <summary>
    /// Cloned by Instantiate; the clone must carry a UI_Gameplay_Trumpet_Prefab component, because
    /// cls is read from it immediately.
    /// </summary>
    public GameObject prefab;


    /// <summary>
    /// The live clone; Instantiate only builds a new one when this compares as null.
    /// </summary>
    GameObject obj;
    /// <summary>
    /// Component on the clone that holds every sprite, pivot and button reference used here;
    /// NonSerialized keeps Unity from saving or showing it.
    /// </summary>
    [System.NonSerialized]
    public UI_Gameplay_Trumpet_Prefab cls;

    /// <summary>
    /// Set by Open and cleared first thing in Close; Term_Active requires it, so input and bell
    /// updates stop as soon as Close begins.
    /// </summary>
    [System.NonSerialized]
    public bool active;


    #region Container_Available

    /// <summary>
    /// One flag per timing slot, true when the mouthpiece was reported held during that slot.
    /// </summary>
    public _Mouthpiece _mouthpiece = new _Mouthpiece();
    public class _Mouthpiece
    {
        // Input
        public bool[] inputs;
    }

    /// <summary>
    /// Inputs are indexed [timing slot][valve], with each inner array sized to number.
    /// </summary>
    public _Valve _valve = new _Valve();
    public class _Valve
    {
        // Input
        public bool[][] inputs;

        /// <summary>
        /// Valve_To_Sound_Id reads indices 0, 1 and 2 directly, so its pattern table only matches
        /// this count of three.
        /// </summary>
        public readonly int number = 3;


        // Position
        public Position position = new Position();
        public class Position
        {
            /// <summary>
            /// Local Y given to a pressed valve's pivot; a released valve goes back to 0.
            /// </summary>
            public int offset_Y = -3;
        }
    }

    public _Bell _bell = new _Bell();
    public class _Bell
    {
        /// <summary>
        /// True while the bell scale animation is running; Sprite_Bell_Refresh shows a plain scale
        /// of 1 when false.
        /// </summary>
        public bool active;
        /// <summary>
        /// Built by Init_Bell, so it is null until Init has run.
        /// </summary>
        public AnimationCurve anim_Scale_X;
        /// <summary>
        /// Elapsed animation time, reset to zero by Sprite_Bell_Start and advanced by Term_Timer in
        /// Sprite_Bell_Update.
        /// </summary>
        public float timer;


        /// <summary>
        /// Length of the bell curve; it also serves as the end value that Term_Timer checks the
        /// timer against.
        /// </summary>
        public readonly float time = 0.1f;
        /// <summary>
        /// Starting X scale of the bell curve, rising to 1.0 by the end.
        /// </summary>
        public readonly float scale_X_Offset = 0.75f;
    }


    /// <summary>
    /// Tone step recorded per timing slot, so Term_Input_Change can detect a step change between
    /// prev and now.
    /// </summary>
    int[] tones;

    #endregion


    #region Container_Sound

    /// <summary>
    /// Local note indices, independent of the global sound table; Sound_Id_Local_To_Self and
    /// Sound_Id_Local_To_Other translate them.
    /// </summary>
    public __Sound __sound = new __Sound();
    public class __Sound
    {
        // 순서 중요함 : 낮2 -> 높5
        public _Id _id = new _Id();
        public class _Id
        {
            /// <summary>
            /// Filled at runtime by Init_Sound; number is handed out after the last note, and
            /// Sound_Stop_All uses it as the upper loop bound.
            /// </summary>
            public int
            c_2,
            d_2,
            e_2,
            f_2,
            g_2,

            a_3,
            b_3,

            c_3,
            d_3,
            e_3,
            f_3,
            g_3,

            a_4,
            b_4,

            c_4,
            d_4,
            e_4,
            f_4,
            g_4,

            a_5,
            b_5,

            c_5,

            number;
        }
    }

    #endregion


    #region Init

    /// <summary>
    /// Sizes the input arrays, numbers the notes and builds the bell curve; none of it touches the
    /// prefab, so it can run before any Open.
    /// </summary>
    public void Init()
    {
        Init_Container();
        Init_Sound();
        Init_Bell();
    }


    void Init_Container()
    {
        // One entry per timing slot; the slot count and the prev/now indices both come from the
        // instrument.
        tones = new int[instrument._input.timing.number];

        _mouthpiece.inputs = new bool[instrument._input.timing.number];

        // Jagged array: the outer array is indexed by timing slot and each inner array holds one
        // flag per valve.
        _valve.inputs = new bool[instrument._input.timing.number][];
        for (int i = 0; i < _valve.inputs.Length; i++)
        {
            _valve.inputs[i] = new bool[_valve.number];
        }
    }


    void Init_Sound()
    {
        // Starts at -1 and is threaded by ref through every Order call below, so each field is
        // numbered relative to the ones handed out before it.
        int _id_assigned_number = -1;

        // These calls follow the field declaration order, from the lowest note to the highest, as
        // the Korean note on _Id requires.
        Order(ref _id_assigned_number, ref __sound._id.c_2);
        Order(ref _id_assigned_number, ref __sound._id.d_2);
        Order(ref _id_assigned_number, ref __sound._id.e_2);
        Order(ref _id_assigned_number, ref __sound._id.f_2);
        Order(ref _id_assigned_number, ref __sound._id.g_2);

        Order(ref _id_assigned_number, ref __sound._id.a_3);
        Order(ref _id_assigned_number, ref __sound._id.b_3);

        Order(ref _id_assigned_number, ref __sound._id.c_3);
        Order(ref _id_assigned_number, ref __sound._id.d_3);
        Order(ref _id_assigned_number, ref __sound._id.e_3);
        Order(ref _id_assigned_number, ref __sound._id.f_3);
        Order(ref _id_assigned_number, ref __sound._id.g_3);

        Order(ref _id_assigned_number, ref __sound._id.a_4);
        Order(ref _id_assigned_number, ref __sound._id.b_4);

        Order(ref _id_assigned_number, ref __sound._id.c_4);
        Order(ref _id_assigned_number, ref __sound._id.d_4);
        Order(ref _id_assigned_number, ref __sound._id.e_4);
        Order(ref _id_assigned_number, ref __sound._id.f_4);
        Order(ref _id_assigned_number, ref __sound._id.g_4);

        Order(ref _id_assigned_number, ref __sound._id.a_5);
        Order(ref _id_assigned_number, ref __sound._id.b_5);

        Order(ref _id_assigned_number, ref __sound._id.c_5);

        // number must stay last: Sound_Stop_All walks indices below it, so a new note has to be
        // added above this call.
        Order(ref _id_assigned_number, ref __sound._id.number);
    }


    void Init_Bell()
    {
        // A straight line from scale 0.75 at time 0 to 1.0 at time 0.1; halfway, at timer 0.05,
        // the bell X scale evaluates to 0.875.
        _bell.anim_Scale_X = AnimationCurve.Linear(0.0f, _bell.scale_X_Offset, _bell.time, 1.0f);
    }

    #endregion


    #region Open & Close

    /// <summary>
    /// Builds or reuses the trumpet, starts at the middle tone step, opens the shared instrument UI
    /// and applies the current settings to the buttons.
    /// </summary>
    public void Open()
    {
        // Reuses the existing clone when obj is still alive, so tinting and registration only
        // happen on the first build after a destroy.
        Instantiate();


        True(ref active);
        // Each open starts at the middle step, whatever step was left when the trumpet was last
        // closed.
        Set(ref instrument._tone.step, instrument._tone._step.middle);
        // Fills every timing slot with the same step, so the first Term_Input_Change after opening
        // sees no tone difference.
        Sets(ref tones, instrument._tone.step);


        instrument.Open();
        instrument.Open_Arrow_Key_Change();

        // Lets the instrument place the left anchor and the step buttons according to the player's
        // strong hand setting.
        instrument.Step_Strong_Hand(cls.anchor_Left_Obj,
                                    cls.button_Step_Pivot,
                                    cls.button_Upper_Sprite_Obj,
                                    cls.button_Lower_Sprite_Obj);


        // Pushes the stored UI, music and sound settings onto the prefab's buttons so they match
        // before any input arrives.
        Setting_Refresh();


        // Sprite
        // 트럼펫 피스톤
        PosSetY_Array(cls.trumpet_Valve_Pivots, 0.0f);
    }

    /// <summary>
    /// Shuts down in order: block further updates, silence every note, destroy the clone, then
    /// close the shared instrument UI.
    /// </summary>
    public void Close()
    {
        // Cleared first so Term_Active is false for anything that runs during or after the
        // teardown.
        False(ref active);

        // Runs while cls and the sound system are still reachable, which stops both local and
        // passage copies of every note.
        Sound_Stop_All();

        _Destory();


        instrument.Close();
        instrument.Close_Arrow_Key_Change();
    }


    /// <summary>
    /// Spawns and prepares the trumpet clone only when none exists; it positions anchors, mirrors
    /// the trumpet for handedness, resets valve and bell visuals, and tints sprites by the equipped
    /// dressing.
    /// </summary>
    void Instantiate()
    {
        if (obj == null)
        {
            // Calls Unity's Object.Instantiate overload that takes a prefab, not this
            // parameterless method of the same name.
            obj = Instantiate(prefab);
            obj.name = "Trumpet";

            ParentSet(obj, gp.root);
            Obj_Reset(obj);



            cls = obj.GetComponent<UI_Gameplay_Trumpet_Prefab>();

            // Anchor groups are pushed to the screen edges using half the screen size, with the
            // bottom and left groups at the opposite sign.
            PosSetY_Array(cls.anchor_Top_Objs, _Screen._anchor.height_Half);
            PosSetY_Array(cls.anchor_Bottom_Objs, _Screen._anchor.height_Half.Opposite());

            PosSetX_Array(cls.anchor_Left_Objs, _Screen._anchor.width_Half.Opposite());
            PosSetX_Array(cls.anchor_Right_Objs, _Screen._anchor.width_Half);

            // Runs after anchoring so the prefab initialises with its final edge positions.
            cls.Init();



            // Registers the clone in the gameplay roots table under the trumpet slot.
            gp.roots[gp._roots.id.trumpet] = obj;



            int strong_Hand_Value = 1;
            // A strong_Hand value of 0 mirrors the trumpet with an X scale of -1; any other value
            // keeps +1.
            if (Global.setting.player.strong_Hand == 0)
            {
                Set(ref strong_Hand_Value, -1);
            }
            else
            {
                Set(ref strong_Hand_Value, +1);
            }
            ScaleSetX(cls.trumpet_Root, strong_Hand_Value);


            // Clears only the now slot and then syncs every valve pivot to it, so the fresh clone
            // shows all valves up.
            False(ref _mouthpiece.inputs[instrument._input.timing.now]);
            Falses(ref _valve.inputs[instrument._input.timing.now]);
            for (int i = 0; i < _valve.inputs[instrument._input.timing.now].Length; i++)
            {
                Sprite_Valve_Refresh(i);
            }


            // Leaves the bell at a plain scale of 1 with no animation pending.
            Sprite_Bell_End();



            // Selects the tint set by the handheld dressing id; if that id matches none of the
            // trumpet ids below, no Sprite_Set runs and the prefab's own colours stay.
            int player_Dressing_Id_Handheld = mag.player.dressing_Id[_Dressing._type.handheld];

            if (player_Dressing_Id_Handheld == _Dressing._id.handheld.trumpet.golden)
            {
                Sprite_Set(_Palette._grey._60, _Palette._grey._35, _Palette._grey._5,
                           _Palette._orange.b._4, _Palette._orange.b._3, _Palette._yellow._3,
                           _Palette._grey._55, _Palette._grey._30, _Palette._grey._5,
                           _Palette._orange.b._4, _Palette._orange.b._3, _Palette._yellow._3);
            }
            else if (player_Dressing_Id_Handheld == _Dressing._id.handheld.trumpet.silver)
            {
                Sprite_Set(_Palette._grey._60, _Palette._grey._35, _Palette._grey._10,
                           _Palette._grey._60, _Palette._grey._35, _Palette._grey._10,
                           _Palette._grey._55, _Palette._grey._30, _Palette._grey._5,
                           _Palette._grey._60, _Palette._grey._35, _Palette._grey._10);
            }
            else if (player_Dressing_Id_Handheld == _Dressing._id.handheld.trumpet.green_Light)
            {
                Sprite_Set(_Palette._grey._60, _Palette._grey._35, _Palette._grey._5,
                           _Palette._green.a._4_25, _Palette._green.a._3_25, _Palette._green.light,
                           _Palette._grey._55, _Palette._grey._30, _Palette._grey._5,
                           _Palette._green.a._4_25, _Palette._green.a._3_25, _Palette._green.light);
            }
            else if (player_Dressing_Id_Handheld == _Dressing._id.handheld.trumpet.blue_Light)
            {
                Sprite_Set(_Palette._grey._60, _Palette._grey._35, _Palette._grey._5,
                           _Palette._blue.a._3_5, _Palette._blue.a._1_75, _Palette._blue.light,
                           _Palette._grey._55, _Palette._grey._30, _Palette._grey._5,
                           _Palette._blue.a._3_5, _Palette._blue.a._1_75, _Palette._blue.light);
            }
            else if (player_Dressing_Id_Handheld == _Dressing._id.handheld.trumpet.red)
            {
                Sprite_Set(_Palette._grey._60, _Palette._grey._35, _Palette._grey._5,
                           _Palette._red._4_25, _Palette._red._3, _Palette._red._2_25,
                           _Palette._grey._50, _Palette._grey._30, _Palette._grey._5,
                           _Palette._red._3, _Palette._red._2_5, _Palette._red._2);
            }

            else if (player_Dressing_Id_Handheld == _Dressing._id.handheld.trumpet.orange_B)
            {
                Sprite_Set(_Palette._grey._60, _Palette._grey._35, _Palette._grey._5,
                           _Palette._orange.b._4_5, _Palette._orange.b._3_5, _Palette._orange.b._2_5,
                           _Palette._grey._50, _Palette._grey._30, _Palette._grey._5,
                           _Palette._orange.b._4_25, _Palette._orange.b._3_5, _Palette._orange.b._2_25);
            }
            else if (player_Dressing_Id_Handheld == _Dressing._id.handheld.trumpet.green_A)
            {
                Sprite_Set(_Palette._grey._60, _Palette._grey._35, _Palette._grey._5,
                           _Palette._green.a._4_5, _Palette._green.a._3_5, _Palette._green.a._2_5,
                           _Palette._grey._50, _Palette._grey._30, _Palette._grey._5,
                           _Palette._green.a._4_5, _Palette._green.a._3_5, _Palette._green.a._2);
            }
            else if (player_Dressing_Id_Handheld == _Dressing._id.handheld.trumpet.blue_A)
            {
                Sprite_Set(_Palette._grey._60, _Palette._grey._35, _Palette._grey._5,
                           _Palette._blue.a._3_75, _Palette._blue.a._2_5, _Palette._blue.a._1,
                           _Palette._grey._50, _Palette._grey._30, _Palette._grey._5,
                           _Palette._blue.a._3_5, _Palette._blue.a._1_75, _Palette._blue.a._0_75);
            }
            else if (player_Dressing_Id_Handheld == _Dressing._id.handheld.trumpet.purple_B)
            {
                Sprite_Set(_Palette._grey._60, _Palette._grey._35, _Palette._grey._5,
                           _Palette._purple.b._2_5, _Palette._purple.b._2, _Palette._purple.b._1_25,
                           _Palette._grey._50, _Palette._grey._30, _Palette._grey._5,
                           _Palette._purple.b._2, _Palette._purple.b._1_75, _Palette._purple.b._0_75);
            }
            else if (player_Dressing_Id_Handheld == _Dressing._id.handheld.trumpet.pink_A)
            {
                Sprite_Set(_Palette._grey._60, _Palette._grey._35, _Palette._grey._5,
                           _Palette._pink.a._2_75, _Palette._pink.a._2, _Palette._pink.a._1,
                           _Palette._grey._50, _Palette._grey._30, _Palette._grey._5,
                           _Palette._pink.a._2_5, _Palette._pink.a._1_75, _Palette._pink.a._0_5);
            }
            else if (player_Dressing_Id_Handheld == _Dressing._id.handheld.trumpet.black)
            {
                // The black set uses only dark greys, with the middle part's front at grey 85
                // instead of grey 80.
                Sprite_Set(_Palette._grey._95, _Palette._grey._90, _Palette._grey._80,
                           _Palette._grey._95, _Palette._grey._90, _Palette._grey._85,
                           _Palette._grey._95, _Palette._grey._90, _Palette._grey._80,
                           _Palette._grey._95, _Palette._grey._90, _Palette._grey._80);
            }



            else if (player_Dressing_Id_Handheld == _Dressing._id.handheld.trumpet.yellow__White)
            {
                Sprite_Set(_Palette._grey._60, _Palette._grey._35, _Palette._grey._5,
                           _Palette._orange.b._4, _Palette._orange.b._3, _Palette._yellow._3,
                           _Palette._grey._50, _Palette._grey._30, _Palette._grey._5,
                           _Palette._grey._60, _Palette._grey._35, _Palette._grey._5);
            }
            else if (player_Dressing_Id_Handheld == _Dressing._id.handheld.trumpet.yellow__Orange_B)
            {
                Sprite_Set(_Palette._orange.b._4_5, _Palette._orange.b._3_75, _Palette._orange.b._2_75,
                           _Palette._orange.b._4, _Palette._orange.b._3, _Palette._yellow._3,
                           _Palette._orange.b._4, _Palette._orange.b._3, _Palette._yellow._3,
                           _Palette._orange.b._4_5, _Palette._orange.b._3_75, _Palette._orange.b._2_75);
            }
            else if (player_Dressing_Id_Handheld == _Dressing._id.handheld.trumpet.yellow__Green_Light)
            {
                Sprite_Set(_Palette._green.a._4_25, _Palette._green.a._3_25, _Palette._green.light,
                           _Palette._orange.b._4, _Palette._orange.b._3, _Palette._yellow._3,
                           _Palette._orange.b._4, _Palette._orange.b._3, _Palette._yellow._3,
                           _Palette._green.a._4_25, _Palette._green.a._3_25, _Palette._green.light);
            }
            else if (player_Dressing_Id_Handheld == _Dressing._id.handheld.trumpet.blue_Light__Blue_A)
            {
                Sprite_Set(_Palette._blue.a._4_5, _Palette._blue.a._3_75, _Palette._blue.a._1_75,
                           _Palette._blue.a._3_5, _Palette._blue.a._1_75, _Palette._blue.light,
                           _Palette._blue.a._3_5, _Palette._blue.a._1_75, _Palette._blue.light,
                           _Palette._blue.a._4_5, _Palette._blue.a._3_75, _Palette._blue.a._1_75);
            }
            else if (player_Dressing_Id_Handheld == _Dressing._id.handheld.trumpet.pink_A__Red)
            {
                Sprite_Set(_Palette._red._4, _Palette._red._3_25, _Palette._red._2_5,
                           _Palette._pink.a._2_75, _Palette._pink.a._2_25, _Palette._pink.a._1_25,
                           _Palette._pink.a._2_75, _Palette._pink.a._2_25, _Palette._pink.a._1_25,
                           _Palette._red._4, _Palette._red._3_25, _Palette._red._2_5);
            }
            else if (player_Dressing_Id_Handheld == _Dressing._id.handheld.trumpet.black__Red)
            {
                Sprite_Set(_Palette._red._4, _Palette._red._3_25, _Palette._red._2_5,
                           _Palette._grey._95, _Palette._grey._90, _Palette._grey._85,
                           _Palette._grey._95, _Palette._grey._90, _Palette._grey._85,
                           _Palette._red._4, _Palette._red._3_25, _Palette._red._2_5);
            }
        }
    }


    // Back || Middle || Front 순서
    void Sprite_Set(Color Mouthpiece_Back, Color Mouthpiece_Middle, Color Mouthpiece_Front,
                    Color Middle_Back, Color Middle_Middle, Color Middle_Front,
                    Color Valve_Back, Color Valve_Middle, Color Valve_Front,
                    Color Bell_Back, Color Bell_Middle, Color Bell_Front)
    {
        // 마우스피스
        Sprite_Color(ref cls.trumpet_Mouthpiece_Sprites[0], Mouthpiece_Back);
        // Each trumpet part has exactly three layered sprites, indexed 0 to 2 in the back, middle
        // and front order noted above.
        Sprite_Color(ref cls.trumpet_Mouthpiece_Sprites[1], Mouthpiece_Middle);
        Sprite_Color(ref cls.trumpet_Mouthpiece_Sprites[2], Mouthpiece_Front);


        // 몸체
        Sprite_Color(ref cls.trumpet_Middle_Sprites[0], Middle_Back);
        Sprite_Color(ref cls.trumpet_Middle_Sprites[1], Middle_Middle);
        Sprite_Color(ref cls.trumpet_Middle_Sprites[2], Middle_Front);


        // 피스톤
        Sprite_Color_Array(ref cls.trumpet_Valve_Back_Sprites, Valve_Back);
        // Valve colours are applied across whole arrays, so every valve gets the same three tones.
        Sprite_Color_Array(ref cls.trumpet_Valve_Middle_Sprites, Valve_Middle);
        Sprite_Color_Array(ref cls.trumpet_Valve_Front_Sprites, Valve_Front);


        // 벨
        Sprite_Color(ref cls.trumpet_Bell_Sprites[0], Bell_Back);
        Sprite_Color(ref cls.trumpet_Bell_Sprites[1], Bell_Middle);
        Sprite_Color(ref cls.trumpet_Bell_Sprites[2], Bell_Front);
    }


    /// <summary>
    /// Destroys the prefab component and then its GameObject; obj is not reassigned here, so
    /// Instantiate's null check relies on Unity reporting a destroyed object as null.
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


    #region _ : Setting_Refresh

    /// <summary>
    /// Runs the three refreshes one after another; each passes the relevant prefab button sprites
    /// to the instrument's matching refresh.
    /// </summary>
    void Setting_Refresh()
    {
        Setting_UI_Refresh();
        Setting_Music_Refresh();
        Setting_Sound_Refresh();
    }


    void Setting_UI_Refresh()
    {
        instrument.Setting_UI_Refresh(ref cls.button_UI_Sprite,
                                      cls.button_Music_Obj,
                                      cls.button_Sound_Obj);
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




    #region Update

    /// <summary>
    /// Per-frame visual update; the bell only advances while gameplay is active and the trumpet is
    /// open.
    /// </summary>
    public void _Update()
    {
        if (Term_Active())
        {
            Sprite_Bell_Update();
        }
    }


    #region Sprite

    /// <summary>
    /// Moves one valve pivot to match the now slot: pressed gives offset_Y of -3, released gives 0.
    /// Id must be below the valve count.
    /// </summary>
    void Sprite_Valve_Refresh(int Id)
    {
        float valve_Position = 0.0f;


        if (!_valve.inputs[instrument._input.timing.now][Id])
        {
            Set(ref valve_Position, 0.0f);
        }
        else
        {
            Set(ref valve_Position, _valve.position.offset_Y);
        }


        PosSetY(cls.trumpet_Valve_Pivots[Id], valve_Position);
    }


    void Sprite_Bell_Start()
    {
        // Resetting the timer means a new note restarts the bell animation from 0.75, even if the
        // previous animation had not finished.
        Zero(ref _bell.timer);

        True(ref _bell.active);
        Sprite_Bell_Refresh();
    }

    /// <summary>
    /// Stops the animation and snaps the bell back to a scale of 1.
    /// </summary>
    void Sprite_Bell_End()
    {
        False(ref _bell.active);
        Sprite_Bell_Refresh();
    }


    /// <summary>
    /// Applies the bell X scale: 1 when idle, otherwise the curve value at the current timer.
    /// </summary>
    void Sprite_Bell_Refresh()
    {
        if (!_bell.active)
        {
            ScaleSetX(cls.trumpet_Bell_Pivot, 1.0f);
        }
        else
        {
            ScaleSetX(cls.trumpet_Bell_Pivot, _bell.anim_Scale_X.Evaluate(_bell.timer));
        }
    }

    void Sprite_Bell_Update()
    {
        if (_bell.active)
        {
            // Once Term_Timer reports the timer has reached time, active is cleared, and the
            // refresh below in the same pass sets the scale to exactly 1.
            if (Term_Timer(ref _bell.timer, _bell.time))
            {
                False(ref _bell.active);
            }


            Sprite_Bell_Refresh();
        }
    }
    #endregion


    #region Sound

    /// <summary>
    /// Takes a local note index, plays its self sound, sends the matching other sound to the
    /// passage, and kicks off the bell animation.
    /// </summary>
    void Sound_Play(int Id)
    {
        int id_Local_To_Self = 0,
            id_Local_To_Other = 0;

        Set(ref id_Local_To_Self, Sound_Id_Local_To_Self(Id));
        // Local playback uses the self variant of the note.
        mag.sound.Trumpet(id_Local_To_Self);

        Set(ref id_Local_To_Other, Sound_Id_Local_To_Other(Id));
        // The passage gets the other variant, together with the player's world position and the
        // instrument's sound offset.
        mag.multi.passage.Sound(id_Local_To_Other, mag.player.phy.position.world, instrument._sound.offset);


        Sprite_Bell_Start();
    }


    /// <summary>
    /// Stops a note in both places, the local self sound and the passage copy; Sound_Stop_All calls
    /// it for every index.
    /// </summary>
    void Sound_Stop(int Id)
    {
        int id_Local_To_Self = 0,
            id_Local_To_Other = 0;

        Set(ref id_Local_To_Self, Sound_Id_Local_To_Self(Id));
        mag.sound.Stop(id_Local_To_Self);

        Set(ref id_Local_To_Other, Sound_Id_Local_To_Other(Id));
        mag.multi.passage.Sound__Stop(id_Local_To_Other);
    }

    /// <summary>
    /// Loops over every local note index below number, stopping each, including notes that are not
    /// sounding.
    /// </summary>
    void Sound_Stop_All()
    {
        for (int i = 0; i < __sound._id.number; i++)
        {
            Sound_Stop(i);
        }
    }
    #endregion


    /// <summary>
    /// Maps the three now valve flags plus the tone step to a local note. The patterns map as: none
    /// held C, 1 and 3 D, 1 and 2 E, 1 alone F, all three G, 2 and 3 A, 2 alone B, 3 alone the C
    /// one octave up. Together they cover all eight combinations of three flags.
    /// </summary>
    int Valve_To_Sound_Id()
    {
        int sound_Id = 0;


        if (!_valve.inputs[instrument._input.timing.now][0] && !_valve.inputs[instrument._input.timing.now][1] && !_valve.inputs[instrument._input.timing.now][2])
        {
            if (instrument._tone.step == instrument._tone._step.lower)
            {
                // With no valves held, the lower, middle and upper steps give c_2, c_3 and c_4.
                Set(ref sound_Id, __sound._id.c_2);
            }
            else if (instrument._tone.step == instrument._tone._step.middle)
            {
                Set(ref sound_Id, __sound._id.c_3);
            }
            else if (instrument._tone.step == instrument._tone._step.upper)
            {
                Set(ref sound_Id, __sound._id.c_4);
            }
        }
        else if (_valve.inputs[instrument._input.timing.now][0] && !_valve.inputs[instrument._input.timing.now][1] && _valve.inputs[instrument._input.timing.now][2])
        {
            // Worked example: valves 0 and 2 held at the middle step give d_3.
            if (instrument._tone.step == instrument._tone._step.lower)
            {
                Set(ref sound_Id, __sound._id.d_2);
            }
            else if (instrument._tone.step == instrument._tone._step.middle)
            {
                Set(ref sound_Id, __sound._id.d_3);
            }
            else if (instrument._tone.step == instrument._tone._step.upper)
            {
                Set(ref sound_Id, __sound._id.d_4);
            }
        }
        else if (_valve.inputs[instrument._input.timing.now][0] && _valve.inputs[instrument._input.timing.now][1] && !_valve.inputs[instrument._input.timing.now][2])
        {
            if (instrument._tone.step == instrument._tone._step.lower)
            {
                Set(ref sound_Id, __sound._id.e_2);
            }
            else if (instrument._tone.step == instrument._tone._step.middle)
            {
                Set(ref sound_Id, __sound._id.e_3);
            }
            else if (instrument._tone.step == instrument._tone._step.upper)
            {
                Set(ref sound_Id, __sound._id.e_4);
            }
        }
        else if (_valve.inputs[instrument._input.timing.now][0] && !_valve.inputs[instrument._input.timing.now][1] && !_valve.inputs[instrument._input.timing.now][2])
        {
            if (instrument._tone.step == instrument._tone._step.lower)
            {
                Set(ref sound_Id, __sound._id.f_2);
            }
            else if (instrument._tone.step == instrument._tone._step.middle)
            {
                Set(ref sound_Id, __sound._id.f_3);
            }
            else if (instrument._tone.step == instrument._tone._step.upper)
            {
                Set(ref sound_Id, __sound._id.f_4);
            }
        }
        else if (_valve.inputs[instrument._input.timing.now][0] && _valve.inputs[instrument._input.timing.now][1] && _valve.inputs[instrument._input.timing.now][2])
        {
            if (instrument._tone.step == instrument._tone._step.lower)
            {
                Set(ref sound_Id, __sound._id.g_2);
            }
            else if (instrument._tone.step == instrument._tone._step.middle)
            {
                Set(ref sound_Id, __sound._id.g_3);
            }
            else if (instrument._tone.step == instrument._tone._step.upper)
            {
                Set(ref sound_Id, __sound._id.g_4);
            }
        }

        else if (!_valve.inputs[instrument._input.timing.now][0] && _valve.inputs[instrument._input.timing.now][1] && _valve.inputs[instrument._input.timing.now][2])
        {
            // A, B and the valve-3 C carry the next suffix up: at the lower step this gives a_3,
            // where the C to G notes give their _2 forms.
            if (instrument._tone.step == instrument._tone._step.lower)
            {
                Set(ref sound_Id, __sound._id.a_3);
            }
            else if (instrument._tone.step == instrument._tone._step.middle)
            {
                Set(ref sound_Id, __sound._id.a_4);
            }
            else if (instrument._tone.step == instrument._tone._step.upper)
            {
                Set(ref sound_Id, __sound._id.a_5);
            }
        }
        else if (!_valve.inputs[instrument._input.timing.now][0] && _valve.inputs[instrument._input.timing.now][1] && !_valve.inputs[instrument._input.timing.now][2])
        {
            if (instrument._tone.step == instrument._tone._step.lower)
            {
                Set(ref sound_Id, __sound._id.b_3);
            }
            else if (instrument._tone.step == instrument._tone._step.middle)
            {
                Set(ref sound_Id, __sound._id.b_4);
            }
            else if (instrument._tone.step == instrument._tone._step.upper)
            {
                Set(ref sound_Id, __sound._id.b_5);
            }
        }
        else if (!_valve.inputs[instrument._input.timing.now][0] && !_valve.inputs[instrument._input.timing.now][1] && _valve.inputs[instrument._input.timing.now][2])
        {
            if (instrument._tone.step == instrument._tone._step.lower)
            {
                // This pattern overlaps the no-valve row one step higher: valve 3 alone at the
                // lower step gives c_3, the same note as no valves at the middle step.
                Set(ref sound_Id, __sound._id.c_3);
            }
            else if (instrument._tone.step == instrument._tone._step.middle)
            {
                Set(ref sound_Id, __sound._id.c_4);
            }
            else if (instrument._tone.step == instrument._tone._step.upper)
            {
                Set(ref sound_Id, __sound._id.c_5);
            }
        }


        // If the step equals none of lower, middle or upper, no branch sets a value and the result
        // stays 0.
        return sound_Id;
    }


    /// <summary>
    /// Translates a local note index into the global self sound id; an index that matches no note
    /// field returns 0.
    /// </summary>
    int Sound_Id_Local_To_Self(int Id)
    {
        int sound_Id = 0;


        if (Id == __sound._id.c_2)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.self.c_2);
        }
        else if (Id == __sound._id.d_2)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.self.d_2);
        }
        else if (Id == __sound._id.e_2)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.self.e_2);
        }
        else if (Id == __sound._id.f_2)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.self.f_2);
        }
        else if (Id == __sound._id.g_2)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.self.g_2);
        }

        else if (Id == __sound._id.a_3)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.self.a_3);
        }
        else if (Id == __sound._id.b_3)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.self.b_3);
        }

        else if (Id == __sound._id.c_3)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.self.c_3);
        }
        else if (Id == __sound._id.d_3)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.self.d_3);
        }
        else if (Id == __sound._id.e_3)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.self.e_3);
        }
        else if (Id == __sound._id.f_3)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.self.f_3);
        }
        else if (Id == __sound._id.g_3)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.self.g_3);
        }

        else if (Id == __sound._id.a_4)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.self.a_4);
        }
        else if (Id == __sound._id.b_4)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.self.b_4);
        }

        else if (Id == __sound._id.c_4)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.self.c_4);
        }
        else if (Id == __sound._id.d_4)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.self.d_4);
        }
        else if (Id == __sound._id.e_4)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.self.e_4);
        }
        else if (Id == __sound._id.f_4)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.self.f_4);
        }
        else if (Id == __sound._id.g_4)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.self.g_4);
        }

        else if (Id == __sound._id.a_5)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.self.a_5);
        }
        else if (Id == __sound._id.b_5)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.self.b_5);
        }

        else if (Id == __sound._id.c_5)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.self.c_5);
        }


        // Returns 0 when nothing matched, which includes the number index itself.
        return sound_Id;
    }


    /// <summary>
    /// Same translation as Sound_Id_Local_To_Self, but into the other sound ids that are sent
    /// through the multiplayer passage; no match returns 0.
    /// </summary>
    int Sound_Id_Local_To_Other(int Id)
    {
        int sound_Id = 0;


        if (Id == __sound._id.c_2)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.other.c_2);
        }
        else if (Id == __sound._id.d_2)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.other.d_2);
        }
        else if (Id == __sound._id.e_2)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.other.e_2);
        }
        else if (Id == __sound._id.f_2)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.other.f_2);
        }
        else if (Id == __sound._id.g_2)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.other.g_2);
        }

        else if (Id == __sound._id.a_3)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.other.a_3);
        }
        else if (Id == __sound._id.b_3)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.other.b_3);
        }

        else if (Id == __sound._id.c_3)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.other.c_3);
        }
        else if (Id == __sound._id.d_3)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.other.d_3);
        }
        else if (Id == __sound._id.e_3)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.other.e_3);
        }
        else if (Id == __sound._id.f_3)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.other.f_3);
        }
        else if (Id == __sound._id.g_3)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.other.g_3);
        }

        else if (Id == __sound._id.a_4)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.other.a_4);
        }
        else if (Id == __sound._id.b_4)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.other.b_4);
        }

        else if (Id == __sound._id.c_4)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.other.c_4);
        }
        else if (Id == __sound._id.d_4)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.other.d_4);
        }
        else if (Id == __sound._id.e_4)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.other.e_4);
        }
        else if (Id == __sound._id.f_4)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.other.f_4);
        }
        else if (Id == __sound._id.g_4)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.other.g_4);
        }

        else if (Id == __sound._id.a_5)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.other.a_5);
        }
        else if (Id == __sound._id.b_5)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.other.b_5);
        }

        else if (Id == __sound._id.c_5)
        {
            Set(ref sound_Id, _Sound._id.se.trumpet.other.c_5);
        }


        // As with the self table, unmatched indices fall through to 0.
        return sound_Id;
    }
    #endregion




    #region Input

    /// <summary>
    /// Forwards the UI button press to the instrument, along with the prefab's buttons and the tone
    /// display it may show or hide.
    /// </summary>
    public void Input_UI()
    {
        instrument.Input_UI(ref cls.button_UI_Sprite,
                            cls.button_Music_Obj, cls.button_Sound_Obj,
                            cls.tone_Obj, ref cls.tone_Sprite);
    }


    /// <summary>
    /// Forwards the music toggle to the instrument, which updates the passed music button sprite.
    /// </summary>
    public void Input_Music()
    {
        instrument.Input_Music(ref cls.button_Music_Sprite);
    }


    /// <summary>
    /// Forwards the sound toggle to the instrument, which updates the passed sound button sprite.
    /// </summary>
    public void Input_Sound()
    {
        instrument.Input_Sound(ref cls.button_Sound_Sprite);
    }


    /// <summary>
    /// Raises the tone step by one and stops at upper. Example: from middle it becomes upper, and
    /// at upper the call does nothing.
    /// </summary>
    public void Input_Tone_Upper()
    {
        int value = instrument._tone.step;

        if (value < instrument._tone._step.upper)
        {
            value++;


            Tone_Set(value);
        }
    }

    /// <summary>
    /// Lowers the tone step by one and stops at lower, so a press at lower is ignored.
    /// </summary>
    public void Input_Tone_Lower()
    {
        int value = instrument._tone.step;

        if (value > instrument._tone._step.lower)
        {
            value--;


            Tone_Set(value);
        }
    }


    /// <summary>
    /// Lets the instrument update its step and tone display, then records the step in the now slot
    /// so Term_Input_Change can see it this frame.
    /// </summary>
    void Tone_Set(int Step)
    {
        instrument.Tone_Set(cls.tone_Obj, ref cls.tone_Sprite, Step);
        Set(ref tones[instrument._input.timing.now], Step);
    }


    /// <summary>
    /// Begins a frame: prev receives now's tone, mouthpiece and valve state, and then the now press
    /// flags are cleared for fresh input.
    /// </summary>
    public void Input_Update_Start()
    {
        if (Term_Active())
        {
            // The tone is copied but never cleared, because the step persists between frames while
            // presses must be reported again each frame.
            Set(ref tones[instrument._input.timing.prev], tones[instrument._input.timing.now]);


            Active(ref _mouthpiece.inputs[instrument._input.timing.prev], _mouthpiece.inputs[instrument._input.timing.now]);


            Actives(ref _valve.inputs[instrument._input.timing.prev], _valve.inputs[instrument._input.timing.now]);
            // Clearing now means a mouthpiece or valve only counts as held if Input_Mouthpiece or
            // Input_Valve is called again before Input_Update_End.
            False(ref _mouthpiece.inputs[instrument._input.timing.now]);
            Falses(ref _valve.inputs[instrument._input.timing.now]);
        }
    }


    /// <summary>
    /// Ends a frame by comparing prev with now: changed valves move their sprites, and a mouthpiece
    /// start or stop plays or silences a note. While blowing, a valve or tone change swaps to the
    /// new note.
    /// </summary>
    public void Input_Update_End()
    {
        if (Term_Active())
        {
            // Piston
            for (int i = 0; i < _valve.inputs[instrument._input.timing.now].Length; i++)
            {
                // Only valves whose state changed are redrawn.
                if (_valve.inputs[instrument._input.timing.prev][i] != _valve.inputs[instrument._input.timing.now][i])
                {
                    Sprite_Valve_Refresh(i);
                }
            }



            // Mouthpiece
            if (_mouthpiece.inputs[instrument._input.timing.prev] != _mouthpiece.inputs[instrument._input.timing.now])
            {
                // Mouthpiece released this frame: every note is silenced and the player's blow
                // state is ended.
                if (!_mouthpiece.inputs[instrument._input.timing.now])
                {
                    Sound_Stop_All();



                    mag.player._state.special.handheld.Trumpet__Blow__End();
                }
                else
                {
                    int sound_Id = 0;


                    // Mouthpiece just pressed: the note comes from the valves and step held in
                    // this same frame.
                    Set(ref sound_Id, Valve_To_Sound_Id());
                    Sound_Play(sound_Id);



                    // The true argument is passed on the first note of a blow; changes while still
                    // blowing pass false instead.
                    mag.player._state.special.handheld.Trumpet__Blow__1(true);
                }
            }
            else
            {
                if (_mouthpiece.inputs[instrument._input.timing.now])
                {
                    // Valve or tone changes matter only while the mouthpiece is held; changes
                    // without blowing only move the valve sprites.
                    if (Term_Input_Change())
                    {
                        int sound_Id = 0;


                        sound_Id = Valve_To_Sound_Id();



                        // Every other note is stopped, but the new one is skipped. Example: going
                        // from the lower step with valve 3 to the middle step with no valves gives
                        // c_3 both times, so c_3 is played again without a stop first.
                        for (int i = 0; i < __sound._id.number; i++)
                        {
                            if (i != sound_Id)
                            {
                                Sound_Stop(i);
                            }
                        }
                        Sound_Play(sound_Id);
                        


                        mag.player._state.special.handheld.Trumpet__Blow__1(false); // 연속적인 Sound Change 중, 해당 사운드 인덱싱 1 필요.
                    }
                }
            }
        }
    }


    /// <summary>
    /// True when the tone step differs between prev and now or any valve flag differs; it ignores
    /// the mouthpiece, which Input_Update_End checks on its own.
    /// </summary>
    bool Term_Input_Change()
    {
        // A step change alone is enough, even if every valve stayed the same.
        if (tones[instrument._input.timing.prev] != tones[instrument._input.timing.now])
        {
            return true;
        }
        else
        {
            for (int i = 0; i < _valve.inputs[instrument._input.timing.now].Length; i++)
            {
                if (_valve.inputs[instrument._input.timing.prev][i] != _valve.inputs[instrument._input.timing.now][i])
                {
                    return true;
                }
            }


            // Same step and identical valve flags: the held note stays as it is.
            return false;
        }
    }


    /// <summary>
    /// Marks the mouthpiece held for this frame; it must be called every frame the press continues,
    /// because Input_Update_Start clears it.
    /// </summary>
    public void Input_Mouthpiece()
    {
        True(ref _mouthpiece.inputs[instrument._input.timing.now]);
    }


    /// <summary>
    /// Marks one valve held for this frame; Id must be 0, 1 or 2, the range of the inner valve
    /// array.
    /// </summary>
    public void Input_Valve(int Id)
    {
        True(ref _valve.inputs[instrument._input.timing.now][Id]);
    }
    #endregion




    #region Term

    /// <summary>
    /// Requires both the main gameplay state check and this trumpet's own active flag; either one
    /// alone is not enough.
    /// </summary>
    public bool Term_Active()
    {
        if (mag.main.Term__State(_State.gameplay.active) && active)
        {
            return true;
        }
        else
        {
            return false;
        }
    }


    /// <summary>
    /// Returns false only while the trumpet is open and the instrument's sound setting is off; when
    /// the trumpet is closed it returns true regardless of the setting.
    /// </summary>
    public bool Term_Active_Sound()
    {
        if (active && !instrument._setting.sound)
        {
            return false;
        }
        else
        {
            return true;
        }
    }
    #endregion
}
