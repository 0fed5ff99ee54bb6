/*
 * Drives an on-screen piano during gameplay: it builds the piano UI from a prefab, turns touches
 * on its keys into notes, and stops those notes when the touch ends. Each frame, Input_Start moves
 * the current key flags into the previous slot and clears the current slot. The touch handlers
 * then mark keys held, and Input_End compares the two slots to find released keys. A pressed key
 * plus the current tone step (lower, middle or upper) picks a note id. That note is played locally
 * through mag.sound and sent to other players, with its matching "other" id, through
 * mag.multi.passage. Open must run before any input handler, because the handlers rely on cls and
 * on the key index tables that Init fills.
 */
using UnityEngine;

/// <summary>
/// The piano panel's controller. Settings buttons and the tone button are delegated to the shared
/// UI_Gameplay_Instrument. This class owns the key layout, the pressed-key state and the note
/// mapping.
/// </summary>
public class UI_Gameplay_Piano : MyBehaviour {
	/// <summary>
	/// Supplies the sound player, the multiplayer passage, the local player and the main game state
	/// used below.
	/// </summary>
	public Manager mag;
	/// <summary>
	/// The gameplay UI: the piano object is parented under gp.root and registered in gp.roots, and
	/// gp.button_Action is hidden while the piano is open.
	/// </summary>
	public UI_Gameplay gp;
	public UI_Gameplay_Instrument instrument;
	public GameObject prefab;
	/// <summary>
	/// The live piano instance. It stays non-null between Open calls, so Instantiate builds the UI
	/// only once per Open/Close cycle.
	/// </summary>
	private GameObject obj;
    /// <summary>
    /// The prefab's component, holding the key sprites, the buttons and the screen anchors. It is
    /// only valid after Instantiate has run.
    /// </summary>
    [System.NonSerialized] public UI_Gameplay_Piano_Prefab cls;
	/// <summary>
	/// True between Open and Close. Term_Active and Term_Active_Sound both read it.
	/// </summary>
	[System.NonSerialized] public bool active;
    public _Keyboard _keyboard = new _Keyboard();

    /// <summary>
    /// Static layout data plus per-frame input state for the keys. Full key ids index the rows of
    /// input.keys, while the white and black ids index the prefab's separate white and black sprite
    /// arrays.
    /// </summary>
    public class _Keyboard{
		/// <summary>
		/// Set by the first key press in a frame and cleared by Input_Start, so the player's piano
		/// sprite is triggered at most once per frame.
		/// </summary>
		public bool is_Input;
        public Id id = new Id();
        public Position position = new Position();
        public Sprite_Name sprite_Name = new Sprite_Name();
        public Input input = new Input();

        /// <summary>
        /// The thirteen full key ids run in keyboard order from c to c_High. They are the column
        /// indices of input.keys and the values the note tables switch on.
        /// </summary>
        public class Id{
            public int c;
            public int c_Sharp;
            public int d;
            public int d_Sharp;
            public int e;
            public int f;
            public int f_Sharp;
            public int g;
            public int g_Sharp;
            public int a;
            public int a_Sharp;
            public int b;
            public int c_High;
            public White white = new White();
            public Black black = new Black();

            /// <summary>
            /// Positions of the eight white keys within cls.key_White_Sprite_Objs, numbered
            /// separately from the full ids.
            /// </summary>
            public class White{
                public int c;
                public int d;
                public int e;
                public int f;
                public int g;
                public int a;
                public int b;
                public int c_High;
            }

            /// <summary>
            /// Positions of the five black keys within cls.key_Black_Sprites, numbered separately
            /// from the full ids.
            /// </summary>
            public class Black{
                public int c_Sharp;
                public int d_Sharp;
                public int f_Sharp;
                public int g_Sharp;
                public int a_Sharp;
            }
        }

        public class Position{
            /// <summary>
            /// Vertical shift applied to a pressed white key's sprite. Key_Sprite_Up sets the key
            /// back to 0.
            /// </summary>
            public int offset_Y = -3;
        }

        public class Sprite_Name{
            /// <summary>
            /// Base sprite name for black keys. str_Up or str_Down is appended to select the raised
            /// or pressed image.
            /// </summary>
            public string black = "UI_Gameplay_Piano_Key_Black";
        }

        public class Input{
            /// <summary>
            /// Indexed as keys[timing slot][full key id]. Input_Start copies the now slot into
            /// prev, and Input_End compares the two to detect releases.
            /// </summary>
            public bool[][] keys;
        }
    }

    /// <summary>
    /// Must run before Open or any input handler, since the key ids and the input arrays are only
    /// filled here.
    /// </summary>
    public void Init(){
        Init_Array();
    }

    private void Init_Array(){
        // One row per input timing slot, sized from the instrument's timing count. The now and
        // prev indices used below select rows from this array.
        _keyboard.input.keys = new bool[instrument._input.timing.number][];

        // The counter starts at -1 and is handed to Order together with each key's id field, in
        // keyboard order. The ids produced this way serve as the column indices of every row.
        var Num = -1;
        Order(ref Num, ref _keyboard.id.c);
        Order(ref Num, ref _keyboard.id.c_Sharp);
        Order(ref Num, ref _keyboard.id.d);
        Order(ref Num, ref _keyboard.id.d_Sharp);
        Order(ref Num, ref _keyboard.id.e);
        Order(ref Num, ref _keyboard.id.f);
        Order(ref Num, ref _keyboard.id.f_Sharp);
        Order(ref Num, ref _keyboard.id.g);
        Order(ref Num, ref _keyboard.id.g_Sharp);
        Order(ref Num, ref _keyboard.id.a);
        Order(ref Num, ref _keyboard.id.a_Sharp);
        Order(ref Num, ref _keyboard.id.b);
        Order(ref Num, ref _keyboard.id.c_High);

        // Bumping the counter once more turns the last id into a row length. For example, ids
        // running 0 through 12 give rows of 13 flags.
        Num++;

        for (var i = 0; i < _keyboard.input.keys.Length; i++){
            _keyboard.input.keys[i] = new bool[Num];
            // Every row starts with no key held, so the first Input_End sees no releases.
            Falses(ref _keyboard.input.keys[i]);
        }

        // The counter restarts, so white keys get their own zero-based numbering for the white
        // sprite array.
        Num = -1;
        Order(ref Num, ref _keyboard.id.white.c);
        Order(ref Num, ref _keyboard.id.white.d);
        Order(ref Num, ref _keyboard.id.white.e);
        Order(ref Num, ref _keyboard.id.white.f);
        Order(ref Num, ref _keyboard.id.white.g);
        Order(ref Num, ref _keyboard.id.white.a);
        Order(ref Num, ref _keyboard.id.white.b);
        Order(ref Num, ref _keyboard.id.white.c_High);

        // The counter restarts again for the five black keys, which index cls.key_Black_Sprites.
        Num = -1;
        Order(ref Num, ref _keyboard.id.black.c_Sharp);
        Order(ref Num, ref _keyboard.id.black.d_Sharp);
        Order(ref Num, ref _keyboard.id.black.f_Sharp);
        Order(ref Num, ref _keyboard.id.black.g_Sharp);
        Order(ref Num, ref _keyboard.id.black.a_Sharp);
    }

    /// <summary>
    /// The order matters: the UI must be instantiated before anything reads cls, and the tone step
    /// must be set before instrument.Open.
    /// </summary>
    public void Open(){
        Instantiate();
        True(ref active);
        // Every opening starts on the middle tone step, so unmodified keys play the fourth-octave
        // notes.
        Set(ref instrument._tone.step, instrument._tone._step.middle);
        instrument.Open();
        instrument.Open_Arrow_Key_Change();
        instrument.Step_Strong_Hand(cls.anchor_Left_Obj, cls.button_Step_Pivot, cls.button_Upper_Sprite_Obj, cls.button_Lower_Sprite_Obj);
        Setting_Refresh();
        False(gp.button_Action);
        // All white keys are raised and all black sprites are set to the up image, so no key looks
        // pressed when the piano opens.
        PosSetY_Array(cls.key_White_Sprite_Objs, 0.0f);
        Sprites_Refresh(ref cls.key_Black_Sprites, _keyboard.sprite_Name.black + str_Up, 0);
    }

    /// <summary>
    /// Reverses Open: the UI is destroyed, the instrument's panels are closed, and the action
    /// button that Open hid is shown again.
    /// </summary>
    public void Close(){
        False(ref active);
        _Destory();
        instrument.Close();
        instrument.Close_Arrow_Key_Change();
        Active(gp.button_Action, true);
    }

    /// <summary>
    /// The object is built only when obj is null. After _Destory, Unity's overloaded equality makes
    /// the destroyed obj compare as null, so the next Open builds it again.
    /// </summary>
    private void Instantiate(){
        if (obj == null){
            obj = Instantiate(prefab);
            obj.name = "Piano";
            ParentSet(obj, gp.root);
            Obj_Reset(obj);

            cls = obj.GetComponent<UI_Gameplay_Piano_Prefab>();
            // Anchor groups are pushed to the screen edges, using half the screen height and width
            // as offsets from the centre, with negated values for the bottom and left.
            PosSetY_Array(cls.anchor_Top_Objs, _Screen._anchor.height_Half);
            PosSetY_Array(cls.anchor_Bottom_Objs, Opposite(_Screen._anchor.height_Half));
            PosSetX_Array(cls.anchor_Left_Objs, Opposite(_Screen._anchor.width_Half));
            PosSetX_Array(cls.anchor_Right_Objs, _Screen._anchor.width_Half);
            // Registers the piano under its slot in the gameplay roots table so gp can find it.
            gp.roots[gp._roots.id.piano] = obj;

            cls.Init();
        }
    }

    private void _Destory(){
        if (obj != null){
            Destroy(cls);
            Destroy(obj);
        }
    }

    /// <summary>
    /// Brings the settings, music and sound button sprites in line with the instrument's current
    /// settings after a fresh Instantiate.
    /// </summary>
    private void Setting_Refresh(){
        Setting_UI_Refresh();
        Setting_Music_Refresh();
        Setting_Sound_Refresh();
    }

    private void Setting_UI_Refresh(){
        instrument.Setting_UI_Refresh(ref cls.button_UI_Sprite, cls.button_Music_Obj, cls.button_Sound_Obj);
    }

    private void Setting_Music_Refresh(){
        instrument.Setting_Music_Refresh(ref cls.button_Music_Sprite);
    }

    private void Setting_Sound_Refresh(){
        instrument.Setting_Sound_Refresh(ref cls.button_Sound_Sprite);
    }

    /// <summary>
    /// Toggles the UI setting through the instrument, then shows or hides the key labels to match
    /// instrument._setting.ui.
    /// </summary>
    public void Input_UI(){
        instrument.Input_UI(ref cls.button_UI_Sprite, cls.button_Music_Obj, cls.button_Sound_Obj,
                            cls.tone_Obj, ref cls.tone_Sprite);
        if (cls != null)    Actives(cls.key_Text_Objs, instrument._setting.ui);
    }

    public void Input_Music(){
        instrument.Input_Music(ref cls.button_Music_Sprite);
    }

    public void Input_Sound(){
        instrument.Input_Sound(ref cls.button_Sound_Sprite);
    }

    /// <summary>
    /// Runs at the start of each input frame, only while gameplay is active and the piano is open.
    /// It copies the now row into prev, then clears the now flags, the tone button flags and
    /// is_Input, so the touch handlers that follow rebuild them.
    /// </summary>
    public void Input_Start(){
        if (Term_Active()){
            Actives(ref _keyboard.input.keys[instrument._input.timing.prev], _keyboard.input.keys[instrument._input.timing.now]);
            False(ref instrument._tone.input.upper);
            False(ref instrument._tone.input.lower);
            Falses(ref _keyboard.input.keys[instrument._input.timing.now]);
            False(ref _keyboard.is_Input);
        }
    }

    /// <summary>
    /// Runs after this frame's touch handlers. A key held in prev but not in now has just been
    /// released, so its note is stopped. Any key not held now has its sprite raised.
    /// </summary>
    public void Input_End(){
        if (Term_Active()){
            for (var i = 0; i < _keyboard.input.keys[instrument._input.timing.prev].Length; i++){
                if (_keyboard.input.keys[instrument._input.timing.prev][i] == true &&
                    _keyboard.input.keys[instrument._input.timing.now][i] == false   ){
                    Input_Key_End(i);
                }
                if (_keyboard.input.keys[instrument._input.timing.now][i] == false   ){
                    Key_Sprite_Up(i);
                }
            }

            // Key releases are handled before the tone falls back to middle, so notes that end in
            // this frame are stopped with the same octave's ids they were played with. The tone
            // returns to middle only when its button was not held this frame.
            if (instrument._tone.step == instrument._tone._step.upper){
                if (!instrument._tone.input.upper){
                    Tone_Set(instrument._tone._step.middle);
                }
            } else if (instrument._tone.step == instrument._tone._step.lower){
                if (!instrument._tone.input.lower){
                    Tone_Set(instrument._tone._step.middle);
                }
            }
        }
    }

    /// <summary>
    /// A new touch on the upper button marks it held and shifts the keyboard one octave up, so that
    /// c plays c_5.
    /// </summary>
    public void Input_Upper_Began(){
        True(ref instrument._tone.input.upper);
        Tone_Set(instrument._tone._step.upper);
    }

    /// <summary>
    /// A touch that stays on the button only marks it held, which keeps Input_End from dropping
    /// back to the middle step.
    /// </summary>
    public void Input_Upper_Stationary(){
        True(ref instrument._tone.input.upper);
    }

    /// <summary>
    /// A new touch on the lower button marks it held and shifts the keyboard one octave down, so
    /// that c plays c_3.
    /// </summary>
    public void Input_Lower_Began(){
        True(ref instrument._tone.input.lower);
        Tone_Set(instrument._tone._step.lower);
    }

    public void Input_Lower_Stationary(){
        True(ref instrument._tone.input.lower);
    }

    private void Tone_Set(int Step){
        instrument.Tone_Set(cls.tone_Obj, ref cls.tone_Sprite, Step);
    }

    /// <summary>
    /// Converts a white-key index from the touch system into the full key id. An index matching no
    /// white key is ignored.
    /// </summary>
    public void Input_Key_White_Began(int Id){
        if (Id == _keyboard.id.white.c){
            Input_Key_Began(_keyboard.id.c);
        } else if (Id == _keyboard.id.white.d){
            Input_Key_Began(_keyboard.id.d);
        } else if (Id == _keyboard.id.white.e){
            Input_Key_Began(_keyboard.id.e);
        } else if (Id == _keyboard.id.white.f){
            Input_Key_Began(_keyboard.id.f);
        } else if (Id == _keyboard.id.white.g){
            Input_Key_Began(_keyboard.id.g);
        } else if (Id == _keyboard.id.white.a){
            Input_Key_Began(_keyboard.id.a);
        } else if (Id == _keyboard.id.white.b){
            Input_Key_Began(_keyboard.id.b);
        } else if (Id == _keyboard.id.white.c_High){
            Input_Key_Began(_keyboard.id.c_High);
        }
    }

    /// <summary>
    /// Converts a black-key index into the full key id. An index matching no black key is ignored.
    /// </summary>
    public void Input_Key_Black_Began(int Id){
        if (Id == _keyboard.id.black.c_Sharp){
            Input_Key_Began(_keyboard.id.c_Sharp);
        } else if (Id == _keyboard.id.black.d_Sharp){
            Input_Key_Began(_keyboard.id.d_Sharp);
        } else if (Id == _keyboard.id.black.f_Sharp){
            Input_Key_Began(_keyboard.id.f_Sharp);
        } else if (Id == _keyboard.id.black.g_Sharp){
            Input_Key_Began(_keyboard.id.g_Sharp);
        } else if (Id == _keyboard.id.black.a_Sharp){
            Input_Key_Began(_keyboard.id.a_Sharp);
        }
    }

    /// <summary>
    /// Marks the key held in the now row, so Input_End will not treat it as released, and then
    /// sounds it.
    /// </summary>
    private void Input_Key_Began(int Id){
        True(ref _keyboard.input.keys[instrument._input.timing.now][Id]);
        Input_Key_Down(Id);
    }

    /// <summary>
    /// Presses the key visually and plays the note for the current tone step. Middle maps c to
    /// c_High onto c_4 to c_5, lower onto c_3 to c_4, and upper onto c_5 to c_6. For example, key e
    /// on the upper step plays e_5.
    /// </summary>
    private void Input_Key_Down(int Id){
        Player_Sprite();
        Key_Sprite_Down(Id);

        // Stays 0 if the tone step or the key id matches none of the branches below.
        var Sound = 0;
        if (instrument._tone.step == instrument._tone._step.middle){
            if (Id == _keyboard.id.c){
                Set(ref Sound, _Sound._id.se.piano.self.c_4);
            } else if (Id == _keyboard.id.c_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.c_4_Sharp);
            } else if (Id == _keyboard.id.d){
                Set(ref Sound, _Sound._id.se.piano.self.d_4);
            } else if (Id == _keyboard.id.d_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.d_4_Sharp);
            } else if (Id == _keyboard.id.e){
                Set(ref Sound, _Sound._id.se.piano.self.e_4);
            } else if (Id == _keyboard.id.f){
                Set(ref Sound, _Sound._id.se.piano.self.f_4);
            } else if (Id == _keyboard.id.f_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.f_4_Sharp);
            } else if (Id == _keyboard.id.g){
                Set(ref Sound, _Sound._id.se.piano.self.g_4);
            } else if (Id == _keyboard.id.g_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.g_4_Sharp);
            } else if (Id == _keyboard.id.a){
                Set(ref Sound, _Sound._id.se.piano.self.a_4);
            } else if (Id == _keyboard.id.a_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.a_4_Sharp);
            } else if (Id == _keyboard.id.b){
                Set(ref Sound, _Sound._id.se.piano.self.b_4);
            } else if (Id == _keyboard.id.c_High){
                Set(ref Sound, _Sound._id.se.piano.self.c_5);
            }
        } else if (instrument._tone.step == instrument._tone._step.lower){
            if (Id == _keyboard.id.c){
                Set(ref Sound, _Sound._id.se.piano.self.c_3);
            } else if (Id == _keyboard.id.c_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.c_3_Sharp);
            } else if (Id == _keyboard.id.d){
                Set(ref Sound, _Sound._id.se.piano.self.d_3);
            } else if (Id == _keyboard.id.d_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.d_3_Sharp);
            } else if (Id == _keyboard.id.e){
                Set(ref Sound, _Sound._id.se.piano.self.e_3);
            } else if (Id == _keyboard.id.f){
                Set(ref Sound, _Sound._id.se.piano.self.f_3);
            } else if (Id == _keyboard.id.f_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.f_3_Sharp);
            } else if (Id == _keyboard.id.g){
                Set(ref Sound, _Sound._id.se.piano.self.g_3);
            } else if (Id == _keyboard.id.g_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.g_3_Sharp);
            } else if (Id == _keyboard.id.a){
                Set(ref Sound, _Sound._id.se.piano.self.a_3);
            } else if (Id == _keyboard.id.a_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.a_3_Sharp);
            } else if (Id == _keyboard.id.b){
                Set(ref Sound, _Sound._id.se.piano.self.b_3);
            } else if (Id == _keyboard.id.c_High){
                Set(ref Sound, _Sound._id.se.piano.self.c_4);
            }
        } else if (instrument._tone.step == instrument._tone._step.upper){
            if (Id == _keyboard.id.c){
                Set(ref Sound, _Sound._id.se.piano.self.c_5);
            } else if (Id == _keyboard.id.c_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.c_5_Sharp);
            } else if (Id == _keyboard.id.d){
                Set(ref Sound, _Sound._id.se.piano.self.d_5);
            } else if (Id == _keyboard.id.d_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.d_5_Sharp);
            } else if (Id == _keyboard.id.e){
                Set(ref Sound, _Sound._id.se.piano.self.e_5);
            } else if (Id == _keyboard.id.f){
                Set(ref Sound, _Sound._id.se.piano.self.f_5);
            } else if (Id == _keyboard.id.f_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.f_5_Sharp);
            } else if (Id == _keyboard.id.g){
                Set(ref Sound, _Sound._id.se.piano.self.g_5);
            } else if (Id == _keyboard.id.g_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.g_5_Sharp);
            } else if (Id == _keyboard.id.a){
                Set(ref Sound, _Sound._id.se.piano.self.a_5);
            } else if (Id == _keyboard.id.a_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.a_5_Sharp);
            } else if (Id == _keyboard.id.b){
                Set(ref Sound, _Sound._id.se.piano.self.b_5);
            } else if (Id == _keyboard.id.c_High){
                Set(ref Sound, _Sound._id.se.piano.self.c_6);
            }
        }
        // The note plays locally first. Then the matching other-player id is sent with this
        // player's world position and the instrument's sound offset.
        mag.sound.Piano(Sound);

        var Other = Id_Self_To_Other(Sound);
        mag.multi.passage.Sound(Other, mag.player.phy.position.world, instrument._sound.offset);
    }

    /// <summary>
    /// Same white-index to full-id conversion as Input_Key_White_Began, but for a touch that stays
    /// on a key.
    /// </summary>
    public void Input_Key_White_Stationary(int Id){
        if (Id == _keyboard.id.white.c){
            Input_Key_Stationary(_keyboard.id.c);
        } else if (Id == _keyboard.id.white.d){
            Input_Key_Stationary(_keyboard.id.d);
        } else if (Id == _keyboard.id.white.e){
            Input_Key_Stationary(_keyboard.id.e);
        } else if (Id == _keyboard.id.white.f){
            Input_Key_Stationary(_keyboard.id.f);
        } else if (Id == _keyboard.id.white.g){
            Input_Key_Stationary(_keyboard.id.g);
        } else if (Id == _keyboard.id.white.a){
            Input_Key_Stationary(_keyboard.id.a);
        } else if (Id == _keyboard.id.white.b){
            Input_Key_Stationary(_keyboard.id.b);
        } else if (Id == _keyboard.id.white.c_High){
            Input_Key_Stationary(_keyboard.id.c_High);
        }
    }

    /// <summary>
    /// Same black-index to full-id conversion as Input_Key_Black_Began, but for a touch that stays
    /// on a key.
    /// </summary>
    public void Input_Key_Black_Stationary(int Id){
        if (Id == _keyboard.id.black.c_Sharp){
            Input_Key_Stationary(_keyboard.id.c_Sharp);
        } else if (Id == _keyboard.id.black.d_Sharp){
            Input_Key_Stationary(_keyboard.id.d_Sharp);
        } else if (Id == _keyboard.id.black.f_Sharp){
            Input_Key_Stationary(_keyboard.id.f_Sharp);
        } else if (Id == _keyboard.id.black.g_Sharp){
            Input_Key_Stationary(_keyboard.id.g_Sharp);
        } else if (Id == _keyboard.id.black.a_Sharp){
            Input_Key_Stationary(_keyboard.id.a_Sharp);
        }
    }

    /// <summary>
    /// Keeps a held key marked for this frame. If the key was not held in the previous frame, a
    /// finger has slid onto it, so it is sounded as a new press and the player's sprite timer
    /// restarts.
    /// </summary>
    public void Input_Key_Stationary(int Id){
        True(ref _keyboard.input.keys[instrument._input.timing.now][Id]);
        if (_keyboard.input.keys[instrument._input.timing.prev][Id] == false   &&
            _keyboard.input.keys[instrument._input.timing.now ][Id] == true      ){
            Input_Key_Down(Id);
            Set(ref mag.player._sprite.timer, 0.0f);
        }
    }

    /// <summary>
    /// Uses the same step-and-key note tables as Input_Key_Down, so a release stops the id that the
    /// press started, provided the tone step has not changed in between.
    /// </summary>
    private void Input_Key_End(int Id){
        var Sound = 0;
        if (instrument._tone.step == instrument._tone._step.middle){
            if (Id == _keyboard.id.c){
                Set(ref Sound, _Sound._id.se.piano.self.c_4);
            } else if (Id == _keyboard.id.c_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.c_4_Sharp);
            } else if (Id == _keyboard.id.d){
                Set(ref Sound, _Sound._id.se.piano.self.d_4);
            } else if (Id == _keyboard.id.d_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.d_4_Sharp);
            } else if (Id == _keyboard.id.e){
                Set(ref Sound, _Sound._id.se.piano.self.e_4);
            } else if (Id == _keyboard.id.f){
                Set(ref Sound, _Sound._id.se.piano.self.f_4);
            } else if (Id == _keyboard.id.f_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.f_4_Sharp);
            } else if (Id == _keyboard.id.g){
                Set(ref Sound, _Sound._id.se.piano.self.g_4);
            } else if (Id == _keyboard.id.g_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.g_4_Sharp);
            } else if (Id == _keyboard.id.a){
                Set(ref Sound, _Sound._id.se.piano.self.a_4);
            } else if (Id == _keyboard.id.a_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.a_4_Sharp);
            } else if (Id == _keyboard.id.b){
                Set(ref Sound, _Sound._id.se.piano.self.b_4);
            } else if (Id == _keyboard.id.c_High){
                Set(ref Sound, _Sound._id.se.piano.self.c_5);
            }
        } else if (instrument._tone.step == instrument._tone._step.lower){
            if (Id == _keyboard.id.c){
                Set(ref Sound, _Sound._id.se.piano.self.c_3);
            } else if (Id == _keyboard.id.c_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.c_3_Sharp);
            } else if (Id == _keyboard.id.d){
                Set(ref Sound, _Sound._id.se.piano.self.d_3);
            } else if (Id == _keyboard.id.d_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.d_3_Sharp);
            } else if (Id == _keyboard.id.e){
                Set(ref Sound, _Sound._id.se.piano.self.e_3);
            } else if (Id == _keyboard.id.f){
                Set(ref Sound, _Sound._id.se.piano.self.f_3);
            } else if (Id == _keyboard.id.f_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.f_3_Sharp);
            } else if (Id == _keyboard.id.g){
                Set(ref Sound, _Sound._id.se.piano.self.g_3);
            } else if (Id == _keyboard.id.g_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.g_3_Sharp);
            } else if (Id == _keyboard.id.a){
                Set(ref Sound, _Sound._id.se.piano.self.a_3);
            } else if (Id == _keyboard.id.a_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.a_3_Sharp);
            } else if (Id == _keyboard.id.b){
                Set(ref Sound, _Sound._id.se.piano.self.b_3);
            } else if (Id == _keyboard.id.c_High){
                Set(ref Sound, _Sound._id.se.piano.self.c_4);
            }
        } else if (instrument._tone.step == instrument._tone._step.upper){
            if (Id == _keyboard.id.c){
                Set(ref Sound, _Sound._id.se.piano.self.c_5);
            } else if (Id == _keyboard.id.c_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.c_5_Sharp);
            } else if (Id == _keyboard.id.d){
                Set(ref Sound, _Sound._id.se.piano.self.d_5);
            } else if (Id == _keyboard.id.d_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.d_5_Sharp);
            } else if (Id == _keyboard.id.e){
                Set(ref Sound, _Sound._id.se.piano.self.e_5);
            } else if (Id == _keyboard.id.f){
                Set(ref Sound, _Sound._id.se.piano.self.f_5);
            } else if (Id == _keyboard.id.f_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.f_5_Sharp);
            } else if (Id == _keyboard.id.g){
                Set(ref Sound, _Sound._id.se.piano.self.g_5);
            } else if (Id == _keyboard.id.g_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.g_5_Sharp);
            } else if (Id == _keyboard.id.a){
                Set(ref Sound, _Sound._id.se.piano.self.a_5);
            } else if (Id == _keyboard.id.a_Sharp){
                Set(ref Sound, _Sound._id.se.piano.self.a_5_Sharp);
            } else if (Id == _keyboard.id.b){
                Set(ref Sound, _Sound._id.se.piano.self.b_5);
            } else if (Id == _keyboard.id.c_High){
                Set(ref Sound, _Sound._id.se.piano.self.c_6);
            }
        }
        // The note stops locally, then the stop is sent to other players under the matching other
        // id.
        mag.sound.Stop(Sound);

        var Other = Id_Self_To_Other(Sound);
        mag.multi.passage.Sound__Stop(Other);
    }

    /// <summary>
    /// White keys are pressed by shifting their sprite down by offset_Y. Black keys instead swap to
    /// the down sprite, looked up through their black index.
    /// </summary>
    private void Key_Sprite_Down(int Id){
        if (Id == _keyboard.id.c){
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.c], _keyboard.position.offset_Y);
        } else if (Id == _keyboard.id.d){
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.d], _keyboard.position.offset_Y);
        } else if (Id == _keyboard.id.e){
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.e], _keyboard.position.offset_Y);
        } else if (Id == _keyboard.id.f){
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.f], _keyboard.position.offset_Y);
        } else if (Id == _keyboard.id.g){
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.g], _keyboard.position.offset_Y);
        } else if (Id == _keyboard.id.a){
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.a], _keyboard.position.offset_Y);
        } else if (Id == _keyboard.id.b){
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.b], _keyboard.position.offset_Y);
        } else if (Id == _keyboard.id.c_High){
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.c_High], _keyboard.position.offset_Y);
        } else {
            var Name = _keyboard.sprite_Name.black + str_Down;
            if (Id == _keyboard.id.c_Sharp){
                Sprite_Refresh(ref cls.key_Black_Sprites[_keyboard.id.black.c_Sharp], Name, 0);
            } else if (Id == _keyboard.id.d_Sharp){
                Sprite_Refresh(ref cls.key_Black_Sprites[_keyboard.id.black.d_Sharp], Name, 0);
            } else if (Id == _keyboard.id.f_Sharp){
                Sprite_Refresh(ref cls.key_Black_Sprites[_keyboard.id.black.f_Sharp], Name, 0);
            } else if (Id == _keyboard.id.g_Sharp){
                Sprite_Refresh(ref cls.key_Black_Sprites[_keyboard.id.black.g_Sharp], Name, 0);
            } else if (Id == _keyboard.id.a_Sharp){
                Sprite_Refresh(ref cls.key_Black_Sprites[_keyboard.id.black.a_Sharp], Name, 0);
            }
        }
    }

    /// <summary>
    /// Mirrors Key_Sprite_Down: white sprites return to Y 0, and black keys swap back to the up
    /// sprite.
    /// </summary>
    private void Key_Sprite_Up(int Id){
        if (Id == _keyboard.id.c){
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.c], 0.0f);
        } else if (Id == _keyboard.id.d){
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.d], 0.0f);
        } else if (Id == _keyboard.id.e){
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.e], 0.0f);
        } else if (Id == _keyboard.id.f){
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.f], 0.0f);
        } else if (Id == _keyboard.id.g){
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.g], 0.0f);
        } else if (Id == _keyboard.id.a){
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.a], 0.0f);
        } else if (Id == _keyboard.id.b){
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.b], 0.0f);
        } else if (Id == _keyboard.id.c_High){
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.c_High], 0.0f);
        } else {
            var Name = _keyboard.sprite_Name.black + str_Up;
            if (Id == _keyboard.id.c_Sharp){
                Sprite_Refresh(ref cls.key_Black_Sprites[_keyboard.id.black.c_Sharp], Name, 0);
            } else if (Id == _keyboard.id.d_Sharp){
                Sprite_Refresh(ref cls.key_Black_Sprites[_keyboard.id.black.d_Sharp], Name, 0);
            } else if (Id == _keyboard.id.f_Sharp){
                Sprite_Refresh(ref cls.key_Black_Sprites[_keyboard.id.black.f_Sharp], Name, 0);
            } else if (Id == _keyboard.id.g_Sharp){
                Sprite_Refresh(ref cls.key_Black_Sprites[_keyboard.id.black.g_Sharp], Name, 0);
            } else if (Id == _keyboard.id.a_Sharp){
                Sprite_Refresh(ref cls.key_Black_Sprites[_keyboard.id.black.a_Sharp], Name, 0);
            }
        }
    }

    /// <summary>
    /// Only the first key down in a frame triggers the player's piano sprite, because is_Input
    /// stays set until the next Input_Start.
    /// </summary>
    private void Player_Sprite(){
        if (_keyboard.is_Input == false){
            True(ref _keyboard.is_Input);
            mag.player._state.special.tile.instrument.Piano__Sprite();
        }
    }

    /// <summary>
    /// Handles a note-stop message that arrives as text. Data that is not an integer is ignored,
    /// and a valid code stops that piano sound.
    /// </summary>
    public void Receive(string Data){
        var Code = 0;
        if (int.TryParse(Data, out Code)){
            mag.sound.Piano__Stop(Code);
        }
    }

    /// <summary>
    /// Input is processed only while the main state is gameplay-active and this piano is open.
    /// </summary>
    public bool Term_Active(){
        if (mag.main.state == _State.gameplay.active &&
            active == true                             ){
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns false only when the piano is open and its sound setting is off. When the piano is
    /// closed, sound is always allowed.
    /// </summary>
    public bool Term_Active_Sound(){
        if (active == true  &&
            instrument._setting.sound == false){
            return false;
        }
        return true;
    }

    /// <summary>
    /// Maps each local note id from the three octave tables (c_3 to c_6, with sharps) to the id
    /// other players receive. Any unmatched value, including 0, returns 0.
    /// </summary>
    private int Id_Self_To_Other(int Self){
        var Other = 0;
        if (Self == _Sound._id.se.piano.self.a_3){
            Set(ref Other, _Sound._id.se.piano.other.a_3);
        } else if (Self == _Sound._id.se.piano.self.a_3_Sharp){
            Set(ref Other, _Sound._id.se.piano.other.a_3_Sharp);
        } else if (Self == _Sound._id.se.piano.self.a_4){
            Set(ref Other, _Sound._id.se.piano.other.a_4);
        } else if (Self == _Sound._id.se.piano.self.a_4_Sharp){
            Set(ref Other, _Sound._id.se.piano.other.a_4_Sharp);
        } else if (Self == _Sound._id.se.piano.self.a_5){
            Set(ref Other, _Sound._id.se.piano.other.a_5);
        } else if (Self == _Sound._id.se.piano.self.a_5_Sharp){
            Set(ref Other, _Sound._id.se.piano.other.a_5_Sharp);
        } else if (Self == _Sound._id.se.piano.self.b_3){
            Set(ref Other, _Sound._id.se.piano.other.b_3);
        } else if (Self == _Sound._id.se.piano.self.b_4){
            Set(ref Other, _Sound._id.se.piano.other.b_4);
        } else if (Self == _Sound._id.se.piano.self.b_5){
            Set(ref Other, _Sound._id.se.piano.other.b_5);
        } else if (Self == _Sound._id.se.piano.self.c_3){
            Set(ref Other, _Sound._id.se.piano.other.c_3);
        } else if (Self == _Sound._id.se.piano.self.c_3_Sharp){
            Set(ref Other, _Sound._id.se.piano.other.c_3_Sharp);
        } else if (Self == _Sound._id.se.piano.self.c_4){
            Set(ref Other, _Sound._id.se.piano.other.c_4);
        } else if (Self == _Sound._id.se.piano.self.c_4_Sharp){
            Set(ref Other, _Sound._id.se.piano.other.c_4_Sharp);
        } else if (Self == _Sound._id.se.piano.self.c_5){
            Set(ref Other, _Sound._id.se.piano.other.c_5);
        } else if (Self == _Sound._id.se.piano.self.c_5_Sharp){
            Set(ref Other, _Sound._id.se.piano.other.c_5_Sharp);
        } else if (Self == _Sound._id.se.piano.self.c_6){
            Set(ref Other, _Sound._id.se.piano.other.c_6);
        } else if (Self == _Sound._id.se.piano.self.d_3){
            Set(ref Other, _Sound._id.se.piano.other.d_3);
        } else if (Self == _Sound._id.se.piano.self.d_3_Sharp){
            Set(ref Other, _Sound._id.se.piano.other.d_3_Sharp);
        } else if (Self == _Sound._id.se.piano.self.d_4){
            Set(ref Other, _Sound._id.se.piano.other.d_4);
        } else if (Self == _Sound._id.se.piano.self.d_4_Sharp){
            Set(ref Other, _Sound._id.se.piano.other.d_4_Sharp);
        } else if (Self == _Sound._id.se.piano.self.d_5){
            Set(ref Other, _Sound._id.se.piano.other.d_5);
        } else if (Self == _Sound._id.se.piano.self.d_5_Sharp){
            Set(ref Other, _Sound._id.se.piano.other.d_5_Sharp);
        } else if (Self == _Sound._id.se.piano.self.e_3){
            Set(ref Other, _Sound._id.se.piano.other.e_3);
        } else if (Self == _Sound._id.se.piano.self.e_4){
            Set(ref Other, _Sound._id.se.piano.other.e_4);
        } else if (Self == _Sound._id.se.piano.self.e_5){
            Set(ref Other, _Sound._id.se.piano.other.e_5);
        } else if (Self == _Sound._id.se.piano.self.f_3){
            Set(ref Other, _Sound._id.se.piano.other.f_3);
        } else if (Self == _Sound._id.se.piano.self.f_3_Sharp){
            Set(ref Other, _Sound._id.se.piano.other.f_3_Sharp);
        } else if (Self == _Sound._id.se.piano.self.f_4){
            Set(ref Other, _Sound._id.se.piano.other.f_4);
        } else if (Self == _Sound._id.se.piano.self.f_4_Sharp){
            Set(ref Other, _Sound._id.se.piano.other.f_4_Sharp);
        } else if (Self == _Sound._id.se.piano.self.f_5){
            Set(ref Other, _Sound._id.se.piano.other.f_5);
        } else if (Self == _Sound._id.se.piano.self.f_5_Sharp){
            Set(ref Other, _Sound._id.se.piano.other.f_5_Sharp);
        } else if (Self == _Sound._id.se.piano.self.g_3){
            Set(ref Other, _Sound._id.se.piano.other.g_3);
        } else if (Self == _Sound._id.se.piano.self.g_3_Sharp){
            Set(ref Other, _Sound._id.se.piano.other.g_3_Sharp);
        } else if (Self == _Sound._id.se.piano.self.g_4){
            Set(ref Other, _Sound._id.se.piano.other.g_4);
        } else if (Self == _Sound._id.se.piano.self.g_4_Sharp){
            Set(ref Other, _Sound._id.se.piano.other.g_4_Sharp);
        } else if (Self == _Sound._id.se.piano.self.g_5){
            Set(ref Other, _Sound._id.se.piano.other.g_5);
        } else if (Self == _Sound._id.se.piano.self.g_5_Sharp){
            Set(ref Other, _Sound._id.se.piano.other.g_5_Sharp);
        }
        return Other;
    }
}
