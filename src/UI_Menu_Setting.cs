/*
 * Drives a settings menu: a paged main list of category buttons, plus one sub-screen for each
 * category. Every screen is drawn into shared panels owned by mag.ui.menu: a button list, sliders,
 * two toggle layouts and a choice layout. Init must run before any screen is opened, because it
 * builds every button array from the nested id, sprite-name and text tables. Each screen's entry
 * method then sets up the panel, fills its slots and shows the current values held in
 * Global.setting. Input handlers flip or set a Global.setting value, save it through the
 * PlayerPrefs helpers and redraw only the affected widget, except the sound sliders, whose touch
 * callbacks record a pending step that Sound__Update commits once touches stop arriving.
 */
using UnityEngine;

public class UI_Menu_Setting : MyBehaviour {
    /// <summary>
    /// Root object for every panel, sound, graphic, camera, player and guest call in this class;
    /// Init dereferences it at once, so it has to be assigned before Init runs.
    /// </summary>
    public Manager						mag;
    /// <summary>
    /// Its Init is called from Init only after every screen's button records exist.
    /// </summary>
    public UI_Menu_Setting_Language		language;

//=====================================
    public _Main						_main		= new _Main();
    public class _Main {
        /// <summary>
        /// Created by Main__Init with length button._id.number and indexed by the _id values, so
        /// each id must be a distinct index below number.
        /// </summary>
        public UI_Menu.Button[]			buttons;
        /// <summary>
        /// Page counter starting at 1; Main__Setup resets it with One unless the screen is
        /// re-entered with Is_Back, and Main__Input__Page shifts it.
        /// </summary>
        public int						page		= 1;
        /// <summary>
        /// The 2 is only a starting value; Main__Init replaces it with the result of Page_Max_Set
        /// for the button count and the button_1 slot objects.
        /// </summary>
        public int						page_Max	= 2;
        public Button					button		= new Button();
        public class Button {
            public _Id					_id			= new _Id();
            /// <summary>
            /// Filled at runtime by the Order calls in Main__Init, so the sequence of those calls,
            /// not anything written here, decides which slot each button takes; number is ordered
            /// last and is used as the array length.
            /// </summary>
            public class _Id {
                public int				sound;
                public int				ui;
                public int				graphic;
                public int				multiplay;
                public int				player;
                public int				language;
                public int				update;
                public int				advertise;
                public int				protect;
                public int				number;
            }
            /// <summary>
            /// Read by Main__Init, which stores each name in the matching button record; changing
            /// these fields later does not redraw anything by itself.
            /// </summary>
            public _Sprite_Name			_sprite_Name = new _Sprite_Name();
            public class _Sprite_Name {
                public string			sound		= "UI_Menu_Setting_Sound";
                public string			ui			= "UI_Menu_Setting_UI";
                public string			graphic		= "UI_Menu_Setting_Light";
                public string			multiplay	= "UI_Menu_Setting_Multiplay";
                public string			player		= "UI_Menu_Main_Profile";
                public string			language	= "UI_Menu_Language_English";
                public string			update		= "UI_Menu_Setting_Update";
                public string			advertise	= "UI_Menu_Shop_Get_Candys";
                public string			protect		= "UI_Menu_Setting_Protect";
            }
            /// <summary>
            /// Read by Main__Init__Text, the public method that writes these labels into the button
            /// records.
            /// </summary>
            public _Text				_text		= new _Text();
            public class _Text {
                public string			sound		= "SOUND";
                public string			ui			= "UI";
                public string			graphic		= "GRAPHIC";
                public string			multiplay	= "MULTIPLAY";
                public string			player		= "PLAYER";
                public string			language	= "LANGUAGE";
                public string			update		= "UPDATE";
                public string			advertise	= "AD";
                public string			protect		= "PROTECT";
            }
        }
        public _Text					_text		= new _Text();
        public class _Text {
            public string				title		= "SETTING";
        }
    }



//=====================================
    public __Sound						__sound		= new __Sound();
    /// <summary>
    /// Slider screen: three volume rows and the touch state used to turn a finger position into a
    /// step.
    /// </summary>
    public class __Sound {
        public UI_Menu.Button[]			buttons;
        public Button					button		= new Button();
        public class Button {
            public _Id					_id			= new _Id();
            /// <summary>
            /// These ids index both buttons and the sliders passed to Slider_Refresh, while
            /// Sound__Refresh draws buttons[i] into slider slot i, so id and slot must stay equal.
            /// </summary>
            public class _Id {
                public int				music;
                public int				sound;
                public int				noise;
                public int				number;
            }
            public _Sprite_Name			_sprite_Name = new _Sprite_Name();
            public class _Sprite_Name {
                public string			music		= "UI_Menu_Setting_Music";
                public string			sound		= "UI_Menu_Setting_Sound";
                public string			noise		= "UI_Menu_Setting_Noise";
            }
            public _Text				_text		= new _Text();
            public class _Text {
                public string			music		= "MUSIC";
                public string			sound		= "SOUND";
                public string			noise		= "Noise";
            }
        }
        public Input					input		= new Input();
        /// <summary>
        /// Pending slider drag. Began sets active and keep, and Stationary sets keep again. Each
        /// Sound__Update clears keep, and once it finds keep already false it commits step and
        /// clears active.
        /// </summary>
        public class Input {
            public bool					active;
            public bool					keep;
            /// <summary>
            /// Id of the slider being dragged, matching one of button._id; Sound__Update compares
            /// it against each id to choose which volume to save.
            /// </summary>
            public int					type;
            /// <summary>
            /// Step from 0 to 10 worked out in Sound__Input__Refresh; it only reaches
            /// Global.setting when Sound__Update commits it.
            /// </summary>
            public int					step;
            /// <summary>
            /// Recomputed on every touch from position_Middle, the layout direction and the slider
            /// widths; touch x is measured from this point.
            /// </summary>
            public float				position_Start;
            /// <summary>
            /// Multiplied by Global.layout.direction when position_Start is computed, so it moves
            /// to the opposite side when the direction changes sign.
            /// </summary>
            public readonly float		position_Middle = 27.0f;
        }
        public _Text					_text		= new _Text();
        public class _Text {
            public string				title		= "SOUND";
        }
    }




//=====================================
    public _UI							_ui			= new _UI();
    /// <summary>
    /// Toggle screen drawn in the toggle_1 layout; its ids index both buttons and
    /// toggle_1_Button_Sprites.
    /// </summary>
    public class _UI {
        public UI_Menu.Button[]			buttons;
        public Button					button		= new Button();
        public class Button {
            public _Id					_id			= new _Id();
            public class _Id {
                public int				coord;
                public int				clock;
                public int				battery;
                public int				name;
                public int				number;
            }
            public _Sprite_Name			_sprite_Name = new _Sprite_Name();
            public class _Sprite_Name {
                public string			coord		= "UI_Menu_Setting_Coord";
                public string			clock		= "UI_Menu_Setting_Clock";
                public string			battery		= "UI_Menu_Setting_Battery";
                public string			name		= "UI_Menu_Setting_Name";
            }
            public _Text				_text		= new _Text();
            public class _Text {
                public string			coord		= "COORD";
                public string			clock		= "CLOCK";
                public string			battery		= "BATTERY";
                public string			name		= "NAME";
            }
        }
        public _Text					_text		= new _Text();
        public class _Text {
            public string				title		= "UI";
        }
    }



//=====================================
    public _Graphic						_graphic	= new _Graphic();
    /// <summary>
    /// Toggle screen drawn in the toggle_2 layout, which Multiplayer, Update, Advertise and Protect
    /// also use.
    /// </summary>
    public class _Graphic {
        public UI_Menu.Button[]			buttons;
        public Button					button		= new Button();
        public class Button {
            public _Id					_id			= new _Id();
            public class _Id {
                public int				light;
                public int				shadow;
                public int				mask;
                public int				number;
            }
            public _Sprite_Name			_sprite_Name = new _Sprite_Name();
            public class _Sprite_Name {
                public string			light		= "UI_Menu_Setting_Light";
                public string			shadow		= "UI_Menu_Setting_Tile_Shadow";
                public string			mask		= "UI_Menu_Setting_View_Mask";
            }
            public _Text				_text		= new _Text();
            public class _Text {
                public string			light		= "LIGHT EFFECT";
                public string			shadow		= "TILE SHADOW";
                public string			mask		= "VIEW MASK";
            }
        }
        public _Text					_text		= new _Text();
        public class _Text {
            public string				title		= "GRAPHIC";
        }
    }



//=====================================
    public _Multiplayer					_multiplayer		= new _Multiplayer();
    /// <summary>
    /// Shares the toggle_2 layout with Graphic; each entry redraws every slot, so nothing left over
    /// from the other screen stays visible.
    /// </summary>
    public class _Multiplayer {
        public UI_Menu.Button[]			buttons;
        public Button					button		= new Button();
        public class Button {
            public _Id					_id			= new _Id();
            public class _Id {
                public int				guest_Name;
                public int				chat_Pop;
                public int				voice_Auto_Play;
                public int				number;
            }
            public _Sprite_Name			_sprite_Name = new _Sprite_Name();
            public class _Sprite_Name {
                public string			guest_Name	= "UI_Menu_Setting_Name";
                public string			chat_Pop	= "UI_Menu_Setting_Multiplay_Chat";
                public string			voice_Auto_Play = "UI_Menu_Setting_Multiplay_Voice";
            }
            public _Text				_text		= new _Text();
            public class _Text {
                public string			guest_Name		= "DISPLAY GUEST NAME";
                public string			chat_Pop		= "POP UP CHAT MESSAGE";
                public string			voice_Auto_Play	= "AUTO PLAY VOICE MESSAGE";
            }
        }
        public _Text					_text		= new _Text();
        public class _Text {
            public string				title		= "MULTIPLAY";
        }
    }



//=====================================
    public _Player						_player		= new _Player();
    /// <summary>
    /// Has no button array; Player__Refresh writes its sprite and texts straight into choice row 0.
    /// </summary>
    public class _Player {
        public Button					button		= new Button();
        public class Button {
            public _Sprite_Name				_sprite_Name		= new _Sprite_Name();
            public class _Sprite_Name {
                public string				strong_Hand			= "UI_Menu_Setting_Hand";
            }
            public _Text					_text				= new _Text();
            public class _Text {
                public string				strong_Hand			= "STRONG HAND";
                public string				left				= "LEFT";
                public string				right				= "RIGHT";
            }
            public Strong_Hand				strong_Hand			= new Strong_Hand();
            /// <summary>
            /// Given ids by Player__Init through Order; Player__Refresh__Slot compares the stored
            /// setting with 0 rather than with these fields.
            /// </summary>
            public class Strong_Hand{
                public int					left;
                public int					right;
            }
        }
        public _Text					_text		= new _Text();
        public class _Text {
            public string				title		= "PLAYER";
        }
    }


//=====================================
    public __Update						__update			= new __Update();
    /// <summary>
    /// Single toggle shown in slot 0 of toggle_2.
    /// </summary>
    public class __Update {
        public Button					button				= new Button();
        public class Button {
            public string				sprite_Name			= "UI_Menu_Setting_Tips";
            public string				text				= "SHOW UPDATE MESSAGE";
        }
        public _Text					_text				= new _Text();
        public class _Text {
            public string				title				= "UPDATE";
        }
    }
//=====================================
    public _Advertise					_advertise			= new _Advertise();
    /// <summary>
    /// Single toggle shown in slot 0 of toggle_2, which only responds after Global.iaped is true.
    /// </summary>
    public class _Advertise {
        public Button					button				= new Button();
        public class Button {
            public string				sprite_Name			= "UI_Menu_Shop_Get_Candys";
            public string				text				= "FREE CANDYS POP UP";
        }
        public _Text					_text				= new _Text();
        public class _Text {
            public string				title				= "ADVERTISE";
            /// <summary>
            /// Drawn only while Global.iaped is false.
            /// </summary>
            public string				message				= "AFTER YOU BUY ANYONE CANDYS PACK IN THE SHOP, TO BE ABLE TO CLOSE THIS SETTING.";
        }
    }
//=====================================
    public _Protect					_protect			= new _Protect();
    /// <summary>
    /// Single toggle in slot 0 of toggle_2, with its message always shown.
    /// </summary>
    public class _Protect {
        public Button					button				= new Button();
        public class Button {
            public string				sprite_Name			= "UI_Menu_Setting_IAP";
            /// <summary>
            /// Replaced during Init by Protect__Init__Text with _text.android.
            /// </summary>
            public string				text				= "IN APP PURCHASE";
            public _Text				_text				= new _Text();
            public class _Text {
                public string			ios					= "IN APP PURCHASE";
                public string			android				= "In-app Billing";
            }
        }
        public _Text					_text				= new _Text();
        public class _Text {
            public string				title				= "CHILD PROTECT";
            /// <summary>
            /// Drawn every time Protect__Refresh runs, whatever the toggle state.
            /// </summary>
            public string				message				= "IF CLOSE, YOU CAN NOT BUY CANDYS BY PAYING. BUT YOU CAN STILL GET FREE CANDYS BY WATCHING VIDEO ADVERTISE.";
        }
    }


//=====================================
	public void Init() {
		// Order matters here: each *__Init builds its array before its text method indexes it,
		// language.Init runs only after all records exist, and Protect__Init__Text runs last to
		// set the protect label.
		Main__Init();
        Sound__Init();
        UI__Init();
        Graphic__Init();
        Multiplayer__Init();
        Player__Init();
        language.Init();
        Protect__Init__Text();
	}
//=====================================
    void Main__Init() {
        // A shared counter starts at -1 and is passed to Order for each id in turn, so reordering
        // these calls reorders the buttons across the pages; number must stay last because it
        // sizes the array.
        int i = -1;
        Order(ref i, ref _main.button._id.sound);
        Order(ref i, ref _main.button._id.ui);
        Order(ref i, ref _main.button._id.graphic);
        Order(ref i, ref _main.button._id.multiplay);
        Order(ref i, ref _main.button._id.player);
        Order(ref i, ref _main.button._id.language);
        Order(ref i, ref _main.button._id.update);
        Order(ref i, ref _main.button._id.advertise);
        Order(ref i, ref _main.button._id.protect);
        Order(ref i, ref _main.button._id.number);
        // Creates the record array of length number; the Set calls below index it by id, so this
        // call has to follow every Order call.
        mag.ui.menu.Button__New(ref _main.buttons, _main.button._id.number);
        // The page count depends on both the number of buttons and how many slot objects the
        // button_1 panel has.
        Set(ref _main.page_Max, mag.ui.menu.Page_Max_Set(_main.button._id.number, mag.ui.menu.button_1_Button_Objs));
        Set(ref _main.buttons[_main.button._id.sound].sprite_Name, _main.button._sprite_Name.sound);
        Set(ref _main.buttons[_main.button._id.ui].sprite_Name, _main.button._sprite_Name.ui);
        Set(ref _main.buttons[_main.button._id.graphic].sprite_Name, _main.button._sprite_Name.graphic);
        Set(ref _main.buttons[_main.button._id.multiplay].sprite_Name, _main.button._sprite_Name.multiplay);
        Set(ref _main.buttons[_main.button._id.player].sprite_Name, _main.button._sprite_Name.player);
        Set(ref _main.buttons[_main.button._id.language].sprite_Name, _main.button._sprite_Name.language);
        Set(ref _main.buttons[_main.button._id.update].sprite_Name, _main.button._sprite_Name.update);
        Set(ref _main.buttons[_main.button._id.advertise].sprite_Name, _main.button._sprite_Name.advertise);
        Set(ref _main.buttons[_main.button._id.protect].sprite_Name, _main.button._sprite_Name.protect);
        // Labels are written after the sprite names; the same public method can rewrite them later
        // without rebuilding the array.
        Main__Init__Text();
    }
//=====================================
    public void Main__Init__Text() {
        // Indexes _main.buttons by id, so it needs Main__Init to have built the array first.
        Set(ref _main.buttons[_main.button._id.sound].text, _main.button._text.sound);
        Set(ref _main.buttons[_main.button._id.ui].text, _main.button._text.ui);
        Set(ref _main.buttons[_main.button._id.graphic].text, _main.button._text.graphic);
        Set(ref _main.buttons[_main.button._id.multiplay].text, _main.button._text.multiplay);
        Set(ref _main.buttons[_main.button._id.player].text, _main.button._text.player);
        Set(ref _main.buttons[_main.button._id.language].text, _main.button._text.language);
        Set(ref _main.buttons[_main.button._id.update].text, _main.button._text.update);
        Set(ref _main.buttons[_main.button._id.advertise].text, _main.button._text.advertise);
        Set(ref _main.buttons[_main.button._id.protect].text, _main.button._text.protect);
    }
//=====================================
    public void Main_(bool Is_Back = false) {
        // Entry point of the main list. Unlike the sub-screens it does not call Page_Disable,
        // because this list is paged; Is_Back lets a return from a sub-screen keep the page the
        // user was on.
        mag.ui.message.Disable(_State.menu.setting,         true);
        mag.ui.menu.Enable(mag.ui.menu._id.button_1);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_main._text.title);
        mag.ui.menu.Bottom_Disable();
        Active(mag.ui.menu.item_Page_Root, false);

        Main__Setup(Is_Back);

        mag.sound.Tap();
    }
    void Main__Setup(bool Is_Back) {
        // Only a fresh entry resets the page; when Is_Back is true _main.page is kept as it was
        // before the sub-screen opened.
        if(Is_Back == false) {
            One(ref _main.page);
        }
        mag.ui.menu.Button_1__Prompt__Disable();
        Main__Refresh();
    }
    /// <summary>
    /// Redraws the current page: Page_Set and Page_Button_Check receive page and page_Max, then
    /// every slot object is mapped to a button id for this page.
    /// </summary>
    void Main__Refresh() {
        mag.ui.menu.Page_Set(_main.page);
        mag.ui.menu.Page_Button_Check(_main.page, _main.page_Max, mag.ui.menu.button_1__Button__Page__Roots);

        for(int i = 0; i < mag.ui.menu.button_1_Button_Objs.Length; i++) {
            // n is the id shown in slot i on this page. Ids at or beyond buttons.Length occur on a
            // partly filled last page, and those slots are hidden instead of drawn; with 9
            // buttons, any slot mapped to id 9 or higher is turned off.
            int n = mag.ui.menu.Slot_To_Id(_main.page, mag.ui.menu.button_1_Button_Objs, i);
            if(n < _main.buttons.Length) {
                mag.ui.menu.Button_1__Set(i, _main.buttons, n);
            } else {
                Active(mag.ui.menu.button_1_Button_Objs[i], false);
            }
        }
    }
//=====================================
    public void Main__Input__Page(int Toggle) {
        // Toggle is added as given, for example 1 or -1, with no range check in this method before
        // the page is redrawn.
        _main.page += Toggle;
        Main__Refresh();
        mag.sound.Tap();
    }


//=====================================
    void Sound__Init() {
        // Same id scheme as Main__Init: music, sound and noise take their slots in call order, and
        // number, ordered last, sizes the array.
        int i = -1;
        Order(ref i, ref __sound.button._id.music);
        Order(ref i, ref __sound.button._id.sound);
        Order(ref i, ref __sound.button._id.noise);
        Order(ref i, ref __sound.button._id.number);
        // The array must exist before the Set calls below index it by id.
        mag.ui.menu.Button__New(ref __sound.buttons, __sound.button._id.number);
        Set(ref __sound.buttons[__sound.button._id.music].sprite_Name, __sound.button._sprite_Name.music);
        Set(ref __sound.buttons[__sound.button._id.sound].sprite_Name, __sound.button._sprite_Name.sound);
        Set(ref __sound.buttons[__sound.button._id.noise].sprite_Name, __sound.button._sprite_Name.noise);
        Sound__Init__Text();
    }
    public  void Sound__Init__Text() {
        Set(ref __sound.buttons[__sound.button._id.music].text, __sound.button._text.music);
        Set(ref __sound.buttons[__sound.button._id.sound].text, __sound.button._text.sound);
        Set(ref __sound.buttons[__sound.button._id.noise].text, __sound.button._text.noise);
    }

    public void Setting_Sound() {
        // Same entry sequence as every sub-screen: clear the message for this menu state, switch
        // the shared panel to its layout, set the back close button and title, hide paging, the
        // bottom bar and the item page root, then fill the slots and play a tap.
        mag.ui.message.Disable(_State.menu._setting.sound, true);
        mag.ui.menu.Enable(mag.ui.menu._id.slider);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(__sound._text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        Active(mag.ui.menu.item_Page_Root, false);

        Sound__Setup();
        mag.sound.Tap();
    }
    void Sound__Setup() {
        mag.ui.menu.Slider_Layout();
        // Clears any drag left from an earlier visit, so Sound__Update cannot commit a stale step
        // after the screen reopens.
        False(ref __sound.input.active);
        False(ref __sound.input.keep);
        Sound__Refresh();
    }
    void Sound__Refresh() {
        // Slot i shows button i; slot objects past the three records are hidden.
        for(int i = 0; i < mag.ui.menu.slider_Objs.Length; i++) {
            if(__sound.buttons.Length > i) {
                Active(mag.ui.menu.slider_Objs[i], true);
                Sprite_Refresh(ref mag.ui.menu.slider_Icon_Sprites[i], __sound.buttons[i].sprite_Name);
                Language_Set(mag.ui.menu.slider_Text_Objs[i], ref mag.ui.menu.slider_Text_Labels[i], __sound.buttons[i].text);
            } else {
                Active(mag.ui.menu.slider_Objs[i], false);
            }
        }

        // Each slider is drawn from the saved volume, addressed by id, which equals its slot.
        mag.ui.menu.Slider_Refresh(__sound.button._id.music, Global.setting.sound.volume.music);
        mag.ui.menu.Slider_Refresh(__sound.button._id.sound, Global.setting.sound.volume.sound);
        mag.ui.menu.Slider_Refresh(__sound.button._id.noise, Global.setting.sound.volume.noise);
    }


    /// <summary>
    /// Has to be called repeatedly while the screen is open. A touch callback sets keep, and the
    /// next call only clears it; the first call that finds keep still false commits. For example,
    /// Began, Update, Stationary, Update, Update saves on the third Update.
    /// </summary>
    public void Sound__Update() {
        if(__sound.input.active == true) {
            if(__sound.input.keep == false) {
                False(ref __sound.input.active);

                if(__sound.input.type == __sound.button._id.music) {
                    // Saves step under the music key and into Global.setting.sound.volume.music,
                    // redraws the slider from that stored value, then refreshes music playback
                    // settings.
                    PlayerPrefs_Save(Global._data_Name.setting.sound.volume.music, ref Global.setting.sound.volume.music, __sound.input.step);
                    mag.ui.menu.Slider_Refresh(__sound.button._id.music, Global.setting.sound.volume.music);
                    _Sound.Setting_Refresh_Music();

                } else if(__sound.input.type == __sound.button._id.sound) {
                    PlayerPrefs_Save(Global._data_Name.setting.sound.volume.sound, ref Global.setting.sound.volume.sound, __sound.input.step);
                    mag.ui.menu.Slider_Refresh(__sound.button._id.sound, Global.setting.sound.volume.sound);
                    _Sound.Setting_Refresh_Sound();
                    // Only the sound row plays a tap on commit, and it comes after the sound
                    // settings refresh.
                    mag.sound.Tap();

                } else if(__sound.input.type == __sound.button._id.noise) {
                    PlayerPrefs_Save(Global._data_Name.setting.sound.volume.noise, ref Global.setting.sound.volume.noise, __sound.input.step);
                    mag.ui.menu.Slider_Refresh(__sound.button._id.noise, Global.setting.sound.volume.noise);
                    _Sound.Setting_Refresh_Noise();
                }
            } else {
                // A touch arrived since the last call: clear the flag and wait, leaving active set
                // so a later call can still commit.
                False(ref __sound.input.keep);
            }
        }
    }

    void Sound__Input__Refresh(float Position_X) {
        // m is the layout direction; comparing it with right decides which end of the slider is
        // step 0.
        int		m				= Global.layout.direction;
        // The start point is position_Middle scaled by the direction, less width.Half() and
        // step_Width.Half() of the slider, recomputed on each touch.
        Set(ref __sound.input.position_Start, __sound.input.position_Middle * m - mag.ui.menu._slider.width.Half() - mag.ui.menu._slider.step_Width.Half());
        //---------
        float   x				= Position_X - __sound.input.position_Start;
        int     s				= 0;

        // When m equals right, s = round(x / step_Width), capped at 10, and any negative x gives
        // 0. For example, step_Width 20 and x 47 give 47 / 20 = 2.35, so s = 2.
        if(m == right) {
            if(x >= 0) {
                Set(ref s, Mathf.RoundToInt(x / mag.ui.menu._slider.step_Width));
                if(s > 10) {
                    Set(ref s, 10);
                }
            } else {
                Set(ref s, 0);
            }
        } else {
            // In the other direction the same count is mirrored to 10 - s after the cap, so
            // step_Width 20 and x 47 give 8. A negative x gives 10 here, not 0.
            if(x >= 0) {
                Set(ref s, Mathf.RoundToInt(x / mag.ui.menu._slider.step_Width));
                if(s > 10) {
                    Set(ref s, 10);
                }
                Set(ref s, 10 - s);
            } else {
                Set(ref s, 10);
            }
        }
        //---------
        Set(ref __sound.input.step, s);
        mag.ui.menu.Slider_Refresh(__sound.input.type, __sound.input.step);
    }
    /// <summary>
    /// type is set before the refresh because the slider redraw in Sound__Input__Refresh targets
    /// input.type.
    /// </summary>
    void Sound__Input__Began(int Type, float Position_X) {
        True(ref __sound.input.active);
        True(ref __sound.input.keep);
        Set(ref __sound.input.type, Type);
        Sound__Input__Refresh(Position_X);
    }
    /// <summary>
    /// One public entry per slider, so each slider's touch handler passes only the x position and
    /// the id is fixed here.
    /// </summary>
    public void Sound__Input__Music__Began(float Position_X) {
        Sound__Input__Began(__sound.button._id.music, Position_X);
    }
    public void Sound__Input__Sound__Began(float Position_X) {
        Sound__Input__Began(__sound.button._id.sound, Position_X);
    }
    public void Sound__Input__Noise__Began(float Position_X) {
        Sound__Input__Began(__sound.button._id.noise, Position_X);
    }

    /// <summary>
    /// Keeps a drag alive without setting active. A Stationary call with no earlier Began still
    /// redraws the slider at input.type, but nothing is committed unless active is already set.
    /// </summary>
    public void Sound__Input__Stationary(float Position_X) {
        True(ref __sound.input.keep);
        Sound__Input__Refresh(Position_X);
    }
//=====================================
    void UI__Init() {
        // Same id scheme as the other screens, with number last as the array length.
        int i = -1;
        Order(ref i, ref _ui.button._id.coord);
        Order(ref i, ref _ui.button._id.clock);
        Order(ref i, ref _ui.button._id.battery);
        Order(ref i, ref _ui.button._id.name);
        Order(ref i, ref _ui.button._id.number);
        mag.ui.menu.Button__New(ref _ui.buttons, _ui.button._id.number);
        Set(ref _ui.buttons[_ui.button._id.coord].sprite_Name, _ui.button._sprite_Name.coord);
        Set(ref _ui.buttons[_ui.button._id.clock].sprite_Name, _ui.button._sprite_Name.clock);
        Set(ref _ui.buttons[_ui.button._id.battery].sprite_Name, _ui.button._sprite_Name.battery);
        Set(ref _ui.buttons[_ui.button._id.name].sprite_Name, _ui.button._sprite_Name.name);
        UI__Init__Text();
    }
    public void UI__Init__Text() {
        Set(ref _ui.buttons[_ui.button._id.coord].text, _ui.button._text.coord);
        Set(ref _ui.buttons[_ui.button._id.clock].text, _ui.button._text.clock);
        Set(ref _ui.buttons[_ui.button._id.battery].text, _ui.button._text.battery);
        Set(ref _ui.buttons[_ui.button._id.name].text, _ui.button._text.name);
    }
    public void UI() {
        // Entry for the UI screen, which uses the toggle_1 layout; the rest follows the shared
        // sub-screen sequence.
        mag.ui.message.Disable(_State.menu._setting.ui, true);
        mag.ui.menu.Enable(mag.ui.menu._id.toggle_1);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_ui._text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        Active(mag.ui.menu.item_Page_Root, false);

        UI__Setup();
        mag.sound.Tap();
    }
    void UI__Setup() {
        mag.ui.menu.Toggle_1_Layout();
        UI__Refresh();
    }
    void UI__Refresh() {
        // Slot i shows record i; toggle_1 slots beyond the four records are hidden.
        for (int i = 0; i < mag.ui.menu.toggle_1_Objs.Length; i++) {
            if (_ui.buttons.Length > i) {
                Active(mag.ui.menu.toggle_1_Objs[i], true);
                Sprite_Refresh(ref mag.ui.menu.toggle_1_Icon_Sprites[i], _ui.buttons[i].sprite_Name);
                Language_Set(mag.ui.menu.toggle_1_Text_Objs[i], ref mag.ui.menu.toggle_1_Text_Labels[i], _ui.buttons[i].text);
            } else {
                Active(mag.ui.menu.toggle_1_Objs[i], false);
            }
        }
        // Toggle sprites are indexed by id, which again has to match the slot filled above.
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_1_Button_Sprites[_ui.button._id.coord],      Global.setting.ui.is_Coord);
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_1_Button_Sprites[_ui.button._id.clock],      Global.setting.ui.is_Clock);
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_1_Button_Sprites[_ui.button._id.battery],    Global.setting.ui.is_Battery);
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_1_Button_Sprites[_ui.button._id.name],       Global.setting.ui.is_Name);
        Active(mag.ui.menu.toggle_1_Message_Root, false);
    }
    /// <summary>
    /// Toggle is the Global.setting field itself, passed by ref, so Switch changes the live
    /// setting. The new value is then saved under Data_Name, and the toggle sprite at Id is
    /// redrawn.
    /// </summary>
    void UI__Input(ref bool Toggle, string Data_Name, int Id) {
        Switch(ref Toggle);
        PlayerPrefs_Save_Bool(Data_Name, Toggle);
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_1_Button_Sprites[Id], Toggle);
        mag.sound.Tap();
    }
    public void UI__Input__Coord() {
        UI__Input(ref Global.setting.ui.is_Coord, 				Global._data_Name.setting.ui.is_Coord, 		_ui.button._id.coord);
    }
    public void UI__Input__Clock() {
        UI__Input(ref Global.setting.ui.is_Clock, 				Global._data_Name.setting.ui.is_Clock, 		_ui.button._id.clock);
    }
    public void UI__Input__Battery() {
        UI__Input(ref Global.setting.ui.is_Battery, 			Global._data_Name.setting.ui.is_Battery, 	_ui.button._id.battery);
    }
    public void UI__Input__Name() {
        UI__Input(ref Global.setting.ui.is_Name, 				Global._data_Name.setting.ui.is_Name, 		_ui.button._id.name);
        // The name toggle also asks the player to refresh its name, after the new value has been
        // saved.
        mag.player.Name_Refresh();
    }

//=====================================
    void Graphic__Init() {
        // Light, shadow and mask take slots in call order; number sizes the array.
        int i = -1;
        Order(ref i, ref _graphic.button._id.light);
        Order(ref i, ref _graphic.button._id.shadow);
        Order(ref i, ref _graphic.button._id.mask);
        Order(ref i, ref _graphic.button._id.number);
        mag.ui.menu.Button__New(ref _graphic.buttons, _graphic.button._id.number);
        Set(ref _graphic.buttons[_graphic.button._id.light].sprite_Name, 	_graphic.button._sprite_Name.light);
        Set(ref _graphic.buttons[_graphic.button._id.shadow].sprite_Name, 	_graphic.button._sprite_Name.shadow);
        Set(ref _graphic.buttons[_graphic.button._id.mask].sprite_Name, 	_graphic.button._sprite_Name.mask);
        Graphic__Init__Text();
    }
    public void Graphic__Init__Text() {
        Set(ref _graphic.buttons[_graphic.button._id.light].text, 	    _graphic.button._text.light);
        Set(ref _graphic.buttons[_graphic.button._id.shadow].text, 		_graphic.button._text.shadow);
        Set(ref _graphic.buttons[_graphic.button._id.mask].text, 		_graphic.button._text.mask);
    }
    public void Graphic() {
        // Entry for the graphic screen, which uses the toggle_2 layout.
        mag.ui.message.Disable(_State.menu._setting.graphic, true);
        mag.ui.menu.Enable(mag.ui.menu._id.toggle_2);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_graphic._text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        Active(mag.ui.menu.item_Page_Root, false);

        Graphic__Setup();
        mag.sound.Tap();
    }
    void Graphic__Setup() {
        mag.ui.menu.Toggle_2_Layout();
        Graphic__Refresh();
    }
    void Graphic__Refresh() {
        // Slot i shows record i; toggle_2 slots beyond the three records are hidden.
        for (int i = 0; i < mag.ui.menu.toggle_2_Objs.Length; i++) {
            if (_graphic.buttons.Length > i) {
                Active(mag.ui.menu.toggle_2_Objs[i], true);
                Sprite_Refresh(ref mag.ui.menu.toggle_2_Icon_Sprites[i], _graphic.buttons[i].sprite_Name);
                Language_Set(mag.ui.menu.toggle_2_Text_Objs[i], ref mag.ui.menu.toggle_2_Text_Labels[i], _graphic.buttons[i].text);
            } else {
                Active(mag.ui.menu.toggle_2_Objs[i], false);
            }
        }
        // Toggle states are drawn after the slots so that each sprite index, taken from an id,
        // points at a visible slot.
        Graphic__Refresh__Toggle();
        Active(mag.ui.menu.toggle_2_Message_Root, false);
    }
    void Graphic__Refresh__Toggle() {
        Graphic__Refresh__Toggle__Light();
        Graphic__Refresh__Toggle__Shadow();
        Graphic__Refresh__Toggle__Mask();
    }
    void Graphic__Refresh__Toggle__Light() {
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_2_Button_Sprites[_graphic.button._id.light], Global.setting.graphic.is_Light);
    }
    void Graphic__Refresh__Toggle__Shadow() {
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_2_Button_Sprites[_graphic.button._id.shadow], Global.setting.graphic.is_Shadow);
    }
    void Graphic__Refresh__Toggle__Mask() {
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_2_Button_Sprites[_graphic.button._id.mask], Global.setting.graphic.is_Mask);
    }
    /// <summary>
    /// Same flip, save and redraw as UI__Input, but against toggle_2_Button_Sprites.
    /// </summary>
    void Graphic__Input(ref bool Value, string Data_Name, int Id) {
        Switch(ref Value);
        PlayerPrefs_Save_Bool(Data_Name, Value);
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_2_Button_Sprites[Id], Value);
        mag.sound.Tap();
    }
//---------------------------------------
    public void Graphic__Input__Light() {
        Graphic__Input(ref Global.setting.graphic.is_Light, 				Global._data_Name.setting.graphic.is_Light, 		_graphic.button._id.light);
        // Light and shadow changes are applied through mag.graphic.Refresh_Now after the new value
        // is stored.
        mag.graphic.Refresh_Now();
    }
    public void Graphic__Input__Shadow() {
        Graphic__Input(ref Global.setting.graphic.is_Shadow, 				Global._data_Name.setting.graphic.is_Shadow, 		_graphic.button._id.shadow);
        mag.graphic.Refresh_Now();
    }
    public void Graphic__Input__Mask() {
        Graphic__Input(ref Global.setting.graphic.is_Mask, 					Global._data_Name.setting.graphic.is_Mask, 			_graphic.button._id.mask);
        // The mask change calls view_Mask.Enable after the flip, whatever the new value is.
        mag.camera.view_Mask.Enable();
    }

//=====================================
    void Multiplayer__Init() {
        // Guest name, chat pop and voice auto play take slots in call order; number sizes the
        // array.
        int i = -1;
        Order(ref i, ref _multiplayer.button._id.guest_Name);
        Order(ref i, ref _multiplayer.button._id.chat_Pop);
        Order(ref i, ref _multiplayer.button._id.voice_Auto_Play);
        Order(ref i, ref _multiplayer.button._id.number);
        mag.ui.menu.Button__New(ref _multiplayer.buttons, _multiplayer.button._id.number);
        Set(ref _multiplayer.buttons[_multiplayer.button._id.guest_Name].sprite_Name, 	    _multiplayer.button._sprite_Name.guest_Name);
        Set(ref _multiplayer.buttons[_multiplayer.button._id.chat_Pop].sprite_Name, 		_multiplayer.button._sprite_Name.chat_Pop);
        Set(ref _multiplayer.buttons[_multiplayer.button._id.voice_Auto_Play].sprite_Name,  _multiplayer.button._sprite_Name.voice_Auto_Play);
        Multiplayer__Init__Text();
    }
    public void Multiplayer__Init__Text() {
        Set(ref _multiplayer.buttons[_multiplayer.button._id.guest_Name].text,          _multiplayer.button._text.guest_Name);
        Set(ref _multiplayer.buttons[_multiplayer.button._id.chat_Pop].text,            _multiplayer.button._text.chat_Pop);
        Set(ref _multiplayer.buttons[_multiplayer.button._id.voice_Auto_Play].text,     _multiplayer.button._text.voice_Auto_Play);
    }
    public void Multiplayer() {
        // Entry for the multiplayer screen, which redraws every toggle_2 slot from its own
        // records.
        mag.ui.message.Disable(_State.menu._setting.multiplayer, true);
        mag.ui.menu.Enable(mag.ui.menu._id.toggle_2);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_multiplayer._text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        Active(mag.ui.menu.item_Page_Root, false);

        Multiplayer__Setup();
        mag.sound.Tap();
    }
    void Multiplayer__Setup() {
        mag.ui.menu.Toggle_2_Layout();

        // Slot filling is done inline here instead of in a separate refresh method; slots beyond
        // the three records are hidden.
        for (int i = 0; i < mag.ui.menu.toggle_2_Objs.Length; i++) {
            if (_multiplayer.buttons.Length > i) {
                Active(mag.ui.menu.toggle_2_Objs[i], true);
                Sprite_Refresh(ref mag.ui.menu.toggle_2_Icon_Sprites[i], _multiplayer.buttons[i].sprite_Name);
                Language_Set(mag.ui.menu.toggle_2_Text_Objs[i], ref mag.ui.menu.toggle_2_Text_Labels[i], _multiplayer.buttons[i].text);
            } else {
                Active(mag.ui.menu.toggle_2_Objs[i], false);
            }
        }
        Multiplayer__Refresh__Toggle();
        Active(mag.ui.menu.toggle_2_Message_Root, false);
    }
    void Multiplayer__Refresh__Toggle() {
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_2_Button_Sprites[_multiplayer.button._id.guest_Name],     Global.setting.multiplayer.guest_Name);
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_2_Button_Sprites[_multiplayer.button._id.chat_Pop],       Global.setting.multiplayer.chat_Pop);
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_2_Button_Sprites[_multiplayer.button._id.voice_Auto_Play], Global.setting.multiplayer.voice_Auto_Play);
    }
    /// <summary>
    /// Same flip, save and redraw pattern as Graphic__Input, on the same toggle_2 sprites.
    /// </summary>
    void Multiplayer__Input(ref bool Value, string Data_Name, int Id) {
        Switch(ref Value);
        PlayerPrefs_Save_Bool(Data_Name, Value);
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_2_Button_Sprites[Id], Value);
        mag.sound.Tap();
    }
//---------------------------------------
    public void Multiplayer__Input__Guest_Name() {
        Multiplayer__Input(ref Global.setting.multiplayer.guest_Name, 			Global._data_Name.setting.multiplayer.guest_Name, 			_multiplayer.button._id.guest_Name);
        // Only the guest name toggle triggers a follow-up refresh, of guest names.
        mag.guest.Name_Refresh();
    }
    public void Multiplayer__Input__Chat() {
        Multiplayer__Input(ref Global.setting.multiplayer.chat_Pop, 			Global._data_Name.setting.multiplayer.chat_Pop, 			_multiplayer.button._id.chat_Pop);
    }
    public void Multiplayer__Input__Voice() {
        Multiplayer__Input(ref Global.setting.multiplayer.voice_Auto_Play, 		Global._data_Name.setting.multiplayer.voice_Auto_Play, 		_multiplayer.button._id.voice_Auto_Play);
    }

//=====================================
    void Player__Init() {
        // Assigns the two choice ids in call order; this screen builds no record array.
        int i = -1;
        Order(ref i, ref _player.button.strong_Hand.left);
        Order(ref i, ref _player.button.strong_Hand.right);
    }
    public void Player() {
        mag.ui.message.Disable(_State.menu._setting.player, true);
        mag.ui.menu.Enable(mag.ui.menu._id.choice);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_player._text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        Active(mag.ui.menu.item_Page_Root, false);

        Player__Setup();
        mag.sound.Tap();
    }
    void Player__Setup() {
        // Lays out the choice panel before Player__Refresh writes into it.
        mag.ui.menu.Choice_Layout();
        Player__Refresh();
    }
    void Player__Refresh() {
        // Only choice row 0 is used, and rows 1 and 2 are hidden; these indexes need choice_Objs
        // to hold at least three entries.
        Active(mag.ui.menu.choice_Objs[1], false);
        Active(mag.ui.menu.choice_Objs[2], false);

        Sprite_Refresh(ref mag.ui.menu.choice_Icon_Sprites[0], _player.button._sprite_Name.strong_Hand);
        Language_Set(mag.ui.menu.choice_Text_Objs[0], ref mag.ui.menu.choice_Text_Labels[0], _player.button._text.strong_Hand);
        Language_Set(mag.ui.menu.choice_Slot_Text_Objs[0][0], ref mag.ui.menu.choice_Slot_Text_Labels[0][0], _player.button._text.left);
        Language_Set(mag.ui.menu.choice_Slot_Text_Objs[0][1], ref mag.ui.menu.choice_Slot_Text_Labels[0][1], _player.button._text.right);

        Player__Refresh__Slot();
    }
    void Player__Refresh__Slot() {
        // A stored value of 0 lights slot 0 (left) and any other value lights slot 1. Each sprite
        // name is the choice base name plus str_On or str_Off.
        if(Global.setting.player.strong_Hand == 0) {
            Sprite_Refresh(ref mag.ui.menu.choice_Slot_Sprites[0][0],     mag.ui.menu._choice.sprite_Name + str_On);
            Sprite_Refresh(ref mag.ui.menu.choice_Slot_Sprites[0][1],     mag.ui.menu._choice.sprite_Name + str_Off);
        } else {
            Sprite_Refresh(ref mag.ui.menu.choice_Slot_Sprites[0][0],     mag.ui.menu._choice.sprite_Name + str_Off);
            Sprite_Refresh(ref mag.ui.menu.choice_Slot_Sprites[0][1],     mag.ui.menu._choice.sprite_Name + str_On);
        }
    }
    public void Player__Input__Strong_Hand(int Id) {
        // Saving, the redraw and the gameplay notification happen only when the choice changes;
        // pressing the choice already selected just plays the tap.
        if(Global.setting.player.strong_Hand != Id) {
            PlayerPrefs_Save(Global._data_Name.setting.player.strong_Hand, ref Global.setting.player.strong_Hand, Id);
            Player__Refresh__Slot();
            // Tells the gameplay video UI to update its strong hand button after the new hand is
            // saved.
            mag.ui.menu.mag.ui.gameplay.video.Button__Strong_Hand();
        }
        mag.sound.Tap();
    }


//=====================================
    public void _Update() {
        // Entry for the update screen, which uses only slot 0 of toggle_2.
        mag.ui.message.Disable(_State.menu._setting.update, true);
        mag.ui.menu.Enable(mag.ui.menu._id.toggle_2);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(__update._text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        Active(mag.ui.menu.item_Page_Root, false);

        Update__Setup();
        mag.sound.Tap();
    }

    void Update__Setup() {
        mag.ui.menu.Toggle_2_Layout();
        Update__Refresh();
    }

    void Update__Refresh() {
        // Every slot except 0 is hidden, whatever the previous screen drew there.
        for(int i = 0; i < mag.ui.menu.toggle_2_Objs.Length; i++) {
            if(i == 0) {
                Active(mag.ui.menu.toggle_2_Objs[i], true);
            } else {
                Active(mag.ui.menu.toggle_2_Objs[i], false);
            }
        }
        Active(mag.ui.menu.toggle_2_Message_Root, false);
        Sprite_Refresh(ref mag.ui.menu.toggle_2_Icon_Sprites[0], __update.button.sprite_Name);
        Language_Set(mag.ui.menu.toggle_2_Text_Objs[0], ref mag.ui.menu.toggle_2_Text_Labels[0], __update.button.text);
        Update__Refresh__Toggle();
    }

    void Update__Refresh__Toggle() {
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_2_Button_Sprites[0], Global.setting.update.show_Message);
    }

    /// <summary>
    /// Flips show_Message in place, saves it, then redraws slot 0's toggle.
    /// </summary>
    public void Update__Input__Show_Message() {
        Switch(ref Global.setting.update.show_Message);
        PlayerPrefs_Save_Bool(Global._data_Name.setting.update.show_Message, Global.setting.update.show_Message);
        Update__Refresh__Toggle();
        mag.sound.Tap();
    }


//=====================================
    public void Advertise() {
        // Entry for the advertise screen, which uses only slot 0 of toggle_2 plus the message
        // area.
        mag.ui.message.Disable(_State.menu._setting.advertise, true);
        mag.ui.menu.Enable(mag.ui.menu._id.toggle_2);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_advertise._text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        Active(mag.ui.menu.item_Page_Root, false);

        Advertise__Setup();
        mag.sound.Tap();
    }

    void Advertise__Setup() {
        mag.ui.menu.Toggle_2_Layout();
        Advertise__Refresh();
    }

    void Advertise__Refresh() {
        for(int i = 0; i < mag.ui.menu.toggle_2_Objs.Length; i++) {
            if(i == 0) {
                Active(mag.ui.menu.toggle_2_Objs[i], true);
            } else {
                Active(mag.ui.menu.toggle_2_Objs[i], false);
            }
        }
        // The root is shown at this point; the check on Global.iaped below sets its final
        // visibility.
        Active(mag.ui.menu.toggle_2_Message_Root, true);
        Sprite_Refresh(ref mag.ui.menu.toggle_2_Icon_Sprites[0], _advertise.button.sprite_Name);
        Language_Set(mag.ui.menu.toggle_2_Text_Objs[0], ref mag.ui.menu.toggle_2_Text_Labels[0], _advertise.button.text);
        Advertise__Refresh__Toggle();
        // Not_IAP
        if(Global.iaped == false) {
            Active(mag.ui.menu.toggle_2_Message_Root, true);
            Language_Set(mag.ui.menu.toggle_2_Message_Objs, ref mag.ui.menu.toggle_2_Message_Labels, _advertise._text.message, _Language.font_Type.dynamic);
        } else {
            Active(mag.ui.menu.toggle_2_Message_Root, false);
        }
    }

    void Advertise__Refresh__Toggle() {
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_2_Button_Sprites[0], Global.setting.advertise.is_Ad_Pop);
    }

    public void Advertise__Input__Ad_Pop() {
        // The toggle responds only once Global.iaped is true; before that a press changes nothing
        // and plays no tap.
        if(Global.iaped == true) {
            Switch(ref Global.setting.advertise.is_Ad_Pop);
            PlayerPrefs_Save_Bool(Global._data_Name.setting.advertise.is_Ad_Pop, Global.setting.advertise.is_Ad_Pop);
            Advertise__Refresh__Toggle();
            mag.sound.Tap();
        }
    }


//=====================================
    public void Protect__Init__Text() {
		// Sets the protect button label to the _text.android string, replacing the default text.
		Set(ref _protect.button.text, _protect.button._text.android);
    }

    public void Protect() {
        // Entry for the protect screen, which uses only slot 0 of toggle_2 and always shows its
        // message.
        mag.ui.message.Disable(_State.menu._setting.protect, true);
        mag.ui.menu.Enable(mag.ui.menu._id.toggle_2);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_protect._text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        Active(mag.ui.menu.item_Page_Root, false);

        Protect__Setup();
        mag.sound.Tap();
    }

    void Protect__Setup() {
        mag.ui.menu.Toggle_2_Layout();
        Protect__Refresh();
    }

    void Protect__Refresh() {
        for(int i = 0; i < mag.ui.menu.toggle_2_Objs.Length; i++) {
            if(i == 0) {
                Active(mag.ui.menu.toggle_2_Objs[i], true);
            } else {
                Active(mag.ui.menu.toggle_2_Objs[i], false);
            }
        }
        Active(mag.ui.menu.toggle_2_Message_Root, true);
        // Slot index used for the single protect row.
        int o = 0;
        Sprite_Refresh(ref mag.ui.menu.toggle_2_Icon_Sprites[o], _protect.button.sprite_Name);
        Language_Set(mag.ui.menu.toggle_2_Text_Objs[o], ref mag.ui.menu.toggle_2_Text_Labels[o], _protect.button.text);
        Protect__Refresh__Toggle();
        Active(mag.ui.menu.toggle_2_Message_Root, true);
        // The message is drawn with the dynamic font type on every refresh, whatever the toggle
        // state.
        Language_Set(mag.ui.menu.toggle_2_Message_Objs, ref mag.ui.menu.toggle_2_Message_Labels, _protect._text.message, _Language.font_Type.dynamic);
    }

    void Protect__Refresh__Toggle() {
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_2_Button_Sprites[0], Global.setting.protect.is_IAP);
    }

    public void Protect__Input__IAP() {
        // Unlike the advertise toggle, this one has no iaped condition: every press flips, saves
        // and redraws.
        Switch(ref Global.setting.protect.is_IAP);
        PlayerPrefs_Save_Bool(Global._data_Name.setting.protect.is_IAP, Global.setting.protect.is_IAP);
        Protect__Refresh__Toggle();
        mag.sound.Tap();
    }
}
