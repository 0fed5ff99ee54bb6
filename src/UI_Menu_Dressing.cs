/*
 * Drives a dressing menu. The player picks a category on one of three type pages (shape, handheld,
 * color), browses that category's items ten per page, equips unlocked items on a preview character
 * and buys locked ones with candy. Init__First builds the id numbering, the lookup tables, the
 * preview and the slot instances, and Init__Second then preselects the handheld category. _Start
 * lays out the menu for the current direction and loads the player's dressing ids, and _Update
 * animates the preview each frame. Input handlers change the shared type, item and dressing_Id
 * state, then call Refresh or Item__Refresh so cursors, visible slots and prices follow.
 */
using UnityEngine;

public class UI_Menu_Dressing : MyBehaviour{
	//Main
		public Manager	mag;

		/// <summary>
		/// image_Pivot is passed by ref to Image__Instantiate in Image__Init, together with
		/// image_Obj and image, which are filled there rather than in the inspector.
		/// </summary>
		public GameObject	image_Root		, 
							image_Pivot		;
		[System.NonSerialized]
		public GameObject	image_Obj;
		[System.NonSerialized]
		public Player__Image	image;

		[Header("Type")]
		public GameObject[]	type_Page_Objs			;//All object of page type (type_Page)
		/// <summary>
		/// Built in Init__Type__Object as one row per type page, indexed by the type._page ids; the
		/// rows point at the same objects as the three inspector arrays below.
		/// </summary>
		public GameObject[][]	type_Slot_Objs		;//All object of slot type
		/// <summary>
		/// Cleared to null by Init__Type__Object once its objects are copied into type_Slot_Objs.
		/// </summary>
		public GameObject[]	type_Slot_Page_Shape_Objs;//All object of slot type of page shape (type_Page_Shape)
		public GameObject[]	type_Slot_Page_Handheld_Objs;//All object of slot type of page handheld (type_Page_Handheld)
		public GameObject[]	type_Slot_Page_Color_Objs;//All object of slot type of page color (type_Page_Color)
		/// <summary>
		/// Indexed by type page id; Layout__Type__Page resizes each background to cover that page's
		/// row of slots.
		/// </summary>
		public UISprite[]	type_Slot_Page_Bg_Sprites;//Sprite back ground of all combination object of slot type of page type
		public GameObject	type_Cursor				;
		public GameObject[]	type__Button__Page__Roots		,
							type__Button__Page__Objs		;

		[Header("Item")]
		public GameObject	item_Root		,
							item_Slot_Root	;
		public GameObject	item_Cursor_Obj;
		public UISprite		item_Cursor_Sprite;
		public GameObject[]	item_Slot_Roots;
		public UISprite[]	item_Slot_Border_Sprites;
		public UISprite[]	item_Slot_Bg_Sprites;
		[System.NonSerialized]
		public GameObject[]		item_Slot_Objs;
		[System.NonSerialized]
		public UI_Dressing_Slot[]	item_Slot_Clss;
		public GameObject[]		item_Slot_Currency_Objs;
		public GameObject[]		item_Slot_Lock_Objs;
		public UILabel[]		item_Slot_Price_Labels;
		public GameObject[]		item__Button__Page__Roots;
		public GameObject[]		item__Button__Page__Objs;

		[System.NonSerialized]
		public int[]	dressing_Id;

//Type
	public Type	type = new Type();
	
	/// <summary>
	/// Holds the type-page state. page is the visible page, selects keeps one chosen category per
	/// page so each page remembers its own choice, and slot_Names gives the icon name for each page
	/// and category.
	/// </summary>
	public class Type{
		public int			page;
		public int[]		selects;
		public string[][]	slot_Names;

		public _Page	_page	= new _Page();
		/// <summary>
		/// Page ids assigned by Init__Type__Parameter. number is assigned last, so it equals the
		/// page count and sizes selects and slot_Names.
		/// </summary>
		public class _Page{
			public int	shape;
			public int	handheld;
			public int	_color;
			public int	number;
		}
		public _Id	_id	= new _Id();
		/// <summary>
		/// Category ids within each page. Each group is numbered separately from the start, so the
		/// same value appears on different pages and a category is only identified by page plus id.
		/// </summary>
		public class _Id{
			public Shape		shape		= new Shape();
			public Handheld		handheld	= new Handheld();
			public _Color		_color		= new _Color();

			public class Shape{
				public int		face;
				public int		head;
				public int		hat;
				public Body 	body		= new Body();

				public class Body{
					public int	common;
					public int	male;
					public int	female;
				}
			}
			public class Handheld{
				public int		hand;
				public int		nature;
				public int		food;
				public int		daily;
				public int		weapon;
			}
			public class _Color{
				public int		head;
				public int		body;
				public int		hair;
				public int		eyeball;
				public int		eyelid;
				public int		nose;
				public int		mouth;
			}
		}
		public int	init_Select_Shape_Type	= 2;//0:Face, 1:Head, 2:Hat, 3:Body
		public _Slot_Name	_slot_Name	= new _Slot_Name();
		public class _Slot_Name{
			public Shape	shape		= new Shape();
			public Handheld	handheld	= new Handheld();
			public _Color	_color		= new _Color();

			public class Shape{
				public string		face			= "UI_Dressing_Type_Icon_Face";
				public string		head			= "UI_Dressing_Type_Icon_Head";
				public string		hat				= "UI_Dressing_Type_Icon_Hat";
				public Body 		body			= new Body();

				public class Body{
					public string	common			= "UI_Dressing_Type_Icon_Body";
					public string	male			= "UI_Dressing_Type_Icon_Male";
					public string	female			= "UI_Dressing_Type_Icon_Female";
				}
			}
			public class Handheld{
				public string		hand			= "UI_Dressing_Type_Icon_Hand";
				public string		nature			= "UI_Dressing_Type_Icon_Nature";
				public string		food			= "UI_Dressing_Type_Icon_Drink";
				public string		daily			= "UI_Dressing_Type_Icon_Daily";
				public string		weapon			= "UI_Dressing_Type_Icon_Hit";
			}
			public class _Color{
				public string		head			= "UI_Dressing_Type_Icon_Color_Head";
				public string		body			= "UI_Dressing_Type_Icon_Color_Body";
				public string		hair			= "UI_Dressing_Type_Icon_Color_Hair";
				public string		eyeball			= "UI_Dressing_Type_Icon_Color_Eyeball";
				public string		eyelid			= "UI_Dressing_Type_Icon_Color_Eyelid";
				public string		nose			= "UI_Dressing_Type_Icon_Color_Nose";
				public string		mouth			= "UI_Dressing_Type_Icon_Color_Mouth";
			}
		}
	}

//Item
	public Item	item = new Item();

	/// <summary>
	/// slot_Id is the last tapped visible slot, and Input__Buy uses it to place the unlock effect.
	/// buy_Id and buy_Price hold the pending purchase between Buy__Confirm and Input__Buy.
	/// page.select is 1-based.
	/// </summary>
	public class Item{
		public int		slot_Id;
		public int		buy_Id;
		public int		buy_Price;
		public Page	page = new Page();
		public class Page{
			public int	select;
			public int	number;
		}

		/// <summary>
		/// Visible slots per item page, laid out as two rows of slot_Number / 2, which is five
		/// each.
		/// </summary>
		public readonly int	slot_Number	= 10;
	}

//Animation
	public _Animation	_animation = new _Animation();

	/// <summary>
	/// The curves are filled by Idle__Standard__Animation__Setup in Image__Animation__Reset and
	/// then read every frame by Image__Update.
	/// </summary>
	public class _Animation{
		public int			type;
		public float		timer;

		public Arm	arm = new Arm();
		public class Arm{
			public Right	right	= new Right();
			public class Right{
				public Root		root	= new Root();
				public class Root{
					public AnimationCurve	angle	;
				}
				public Lower	lower	= new Lower();
				public class Lower{
					public AnimationCurve	angle	;
				}
			}
			public Left	left	= new Left();
			public class Left{
				public Root		root	= new Root();
				public class Root{
					public AnimationCurve	angle	;
				}
				public Lower	lower	= new Lower();
				public class Lower{
					public AnimationCurve	angle	;
				}
			}
		}
	}

//Layout
	public _Layout	_layout	= new _Layout();

	public class _Layout{
		/// <summary>
		/// Copied from the shared menu layout in Init__Layout; it is the X spacing between slots
		/// and also sets the size of the type background sprites.
		/// </summary>
		public int			position_X_Interval	;

		public Type			type				= new Type();
		public class Type{
			public float	page_Position_X			= 69;
		}

		public Image			image				= new Image();
		public class Image{
			public readonly	float		position_X			= -57.5f;
		}

		public Item				item				= new Item();
		public class Item{
			public Position_X			position_X				= new Position_X();
			public class Position_X{
				public readonly	float		panel					= 25.5f;
				public readonly	float		page_Button				= 52;
			}
		}
	}

	/// <summary>
	/// Order matters here. Page and category ids must exist before type_Slot_Objs and slot_Names
	/// can be indexed by them. Init__Layout runs last, and its Item__Page__Set reads dressing_Id,
	/// which still holds zeros at this point because Setup has not run yet.
	/// </summary>
	public void			Init__First(){
		Init__Type__Parameter();
		Init__Type__Object();
		Init__Type__Slot_Name();

		Init__Item__Cursor();

		Image__Init();
		Init__Slot__Instantiate();

		mag.ui.item_Slot.Bg_Color(ref item_Slot_Bg_Sprites);
		PosSet_Array(item_Slot_Lock_Objs, mag.ui.item_Slot.lock_Position, 0);
		Init__Layout();//Layout
	}

	void			Init__Type__Parameter(){
		// Allocated here, but only filled from the player in Setup.
		dressing_Id						= new int[_Dressing._type.number];

		// a is the running counter for Order. Each Set(ref a, -1) restarts it, so every group
		// below is numbered on its own.
		int	a	= -1;

		Order(ref a, ref type._page.shape);
		Order(ref a, ref type._page.handheld);
		Order(ref a, ref type._page._color);
		Order(ref a, ref type._page.number);
		Set(ref a, -1);

		// Face, head and hat must stay first and in this order, with the three body entries after
		// them in a row. Type_Select_To_Body_Slot_Type subtracts a hardcoded 3, and
		// Term_Dressing_Type_Body tests the range common..female, so both depend on this layout.
		Order(ref a, ref type._id.shape.face);
		Order(ref a, ref type._id.shape.head);
		Order(ref a, ref type._id.shape.hat);
		Order(ref a, ref type._id.shape.body.common);
		Order(ref a, ref type._id.shape.body.male);
		Order(ref a, ref type._id.shape.body.female);
		Set(ref a, -1);
		
		Order(ref a, ref type._id.handheld.hand);
		Order(ref a, ref type._id.handheld.nature);
		Order(ref a, ref type._id.handheld.food);
		Order(ref a, ref type._id.handheld.daily);
		Order(ref a, ref type._id.handheld.weapon);
		Set(ref a, -1);

		Order(ref a, ref type._id._color.head);
		Order(ref a, ref type._id._color.body);
		Order(ref a, ref type._id._color.hair);
		Order(ref a, ref type._id._color.eyeball);
		Order(ref a, ref type._id._color.eyelid);
		Order(ref a, ref type._id._color.nose);
		Order(ref a, ref type._id._color.mouth);
		
		// The shape page starts on init_Select_Shape_Type, and the other pages start on their
		// first category. Init__Second may later replace the handheld choice.
		type.selects					= new int[type._page.number];
		Set(ref type.selects[type._page.shape], type.init_Select_Shape_Type);
		Zero(ref type.selects[type._page.handheld]);
		Zero(ref type.selects[type._page._color]);
	}

	void			Init__Type__Object(){
		// The outer array is sized by type_Page_Objs.Length but indexed by page ids, so it needs
		// at least as many page objects as there are pages.
		type_Slot_Objs					= new GameObject[type_Page_Objs.Length][];
		type_Slot_Objs[type._page.shape]	= new GameObject[type_Slot_Page_Shape_Objs.Length];
		type_Slot_Objs[type._page.handheld]	= new GameObject[type_Slot_Page_Handheld_Objs.Length];
		type_Slot_Objs[type._page._color]	= new GameObject[type_Slot_Page_Color_Objs.Length];

		for(int i = 0; i < type_Slot_Objs[type._page.shape].Length; i++){
			type_Slot_Objs[type._page.shape][i]	= type_Slot_Page_Shape_Objs[i];
		}
		for(int i = 0; i < type_Slot_Objs[type._page.handheld].Length; i++){
			type_Slot_Objs[type._page.handheld][i]	= type_Slot_Page_Handheld_Objs[i];
		}
		for(int i = 0; i < type_Slot_Objs[type._page._color].Length; i++){
			type_Slot_Objs[type._page._color][i]	= type_Slot_Page_Color_Objs[i];
		}

		// Because the sources are nulled, a second call would fail on their Length. This method is
		// meant to run once.
		type_Slot_Page_Shape_Objs		= null;
		type_Slot_Page_Handheld_Objs	= null;
		type_Slot_Page_Color_Objs		= null;
	}

	void			Init__Type__Slot_Name(){
		type.slot_Names					= new string[type._page.number][];
		// Each row is sized by that page's slot object count. Since rows are indexed by category
		// id, the shape, handheld and color slot arrays need at least 6, 5 and 7 entries.
		type.slot_Names[type._page.shape]	= new string[type_Slot_Objs[type._page.shape].Length];
		type.slot_Names[type._page.handheld]	= new string[type_Slot_Objs[type._page.handheld].Length];
		type.slot_Names[type._page._color]	= new string[type_Slot_Objs[type._page._color].Length];

		//Shape
		Set(ref type.slot_Names[type._page.shape][type._id.shape.face],			type._slot_Name.shape.face);
		Set(ref type.slot_Names[type._page.shape][type._id.shape.head],			type._slot_Name.shape.head);
		Set(ref type.slot_Names[type._page.shape][type._id.shape.hat],			type._slot_Name.shape.hat);
		Set(ref type.slot_Names[type._page.shape][type._id.shape.body.common],	type._slot_Name.shape.body.common);
		Set(ref type.slot_Names[type._page.shape][type._id.shape.body.male],	type._slot_Name.shape.body.male);
		Set(ref type.slot_Names[type._page.shape][type._id.shape.body.female],	type._slot_Name.shape.body.female);

		//Handheld
		Set(ref type.slot_Names[type._page.handheld][type._id.handheld.hand],	type._slot_Name.handheld.hand);
		Set(ref type.slot_Names[type._page.handheld][type._id.handheld.nature],	type._slot_Name.handheld.nature);
		Set(ref type.slot_Names[type._page.handheld][type._id.handheld.food],	type._slot_Name.handheld.food);
		Set(ref type.slot_Names[type._page.handheld][type._id.handheld.daily],	type._slot_Name.handheld.daily);
		Set(ref type.slot_Names[type._page.handheld][type._id.handheld.weapon],	type._slot_Name.handheld.weapon);

		//Color
		Set(ref type.slot_Names[type._page._color][type._id._color.head],		type._slot_Name._color.head);
		Set(ref type.slot_Names[type._page._color][type._id._color.body],		type._slot_Name._color.body);
		Set(ref type.slot_Names[type._page._color][type._id._color.hair],		type._slot_Name._color.hair);
		Set(ref type.slot_Names[type._page._color][type._id._color.eyeball],	type._slot_Name._color.eyeball);
		Set(ref type.slot_Names[type._page._color][type._id._color.eyelid],		type._slot_Name._color.eyelid);
		Set(ref type.slot_Names[type._page._color][type._id._color.nose],		type._slot_Name._color.nose);
		Set(ref type.slot_Names[type._page._color][type._id._color.mouth],		type._slot_Name._color.mouth);
	}

	void			Init__Item__Cursor(){
		Sprite_Depth(ref item_Cursor_Sprite,	_Sprite.depth.menu.dressing.cursor);
	}

	/// <summary>
	/// Each root gets a slot instance with its own border and background sprite. The parallel
	/// inspector arrays must therefore be at least as long as item_Slot_Roots.
	/// </summary>
	void			Init__Slot__Instantiate(){
		item_Slot_Objs				= new GameObject[item_Slot_Roots.Length];
		item_Slot_Clss				= new UI_Dressing_Slot[item_Slot_Roots.Length];

		for(int i = 0; i < item_Slot_Roots.Length; i++){
			mag.ui.item_Slot.Dressing_Instantiate(item_Slot_Roots[i],
						ref item_Slot_Objs[i], ref item_Slot_Clss[i],
						item_Slot_Border_Sprites[i], item_Slot_Bg_Sprites[i], _Sprite.depth.menu.dressing.slot.start);
		}
	}

	void			Init__Layout(){
		//Set
		Set(ref _layout.position_X_Interval, mag.ui.menu.layout.slot.position_X_Interval);

		//Item, Position Y
		for(int i = 0; i < item_Slot_Roots.Length; i++){
			// Only the first slot_Number roots are used, and extra roots are hidden. With
			// slot_Number 10, i = 4 gives 5 <= 5 and takes position_Y, while i = 5 gives 6 > 5 and
			// takes the negated Y, which splits the slots into two rows of five.
			if(i < item.slot_Number){
				float	temp_In_Y	= 0;
				if(i + 1 <= item.slot_Number / 2	){//Column 1
					Set(ref temp_In_Y, mag.ui.menu.layout.slot.position_Y);
				}else{//Column 2
					Set(ref temp_In_Y, Opposite(mag.ui.menu.layout.slot.position_Y));
				}
				PosSetY(item_Slot_Roots[i], temp_In_Y);
			}else{
				Active(item_Slot_Roots[i], false);
			}
		}

		// Computes the initial item page, which Refresh__Panel later shows without recomputing it.
		Item__Page__Set();
	}

	/// <summary>
	/// Must run after Init__First, since it writes into type.selects. It selects the first handheld
	/// category whose start..end range holds the player's current handheld id. If none holds it,
	/// the selection stays at category 0.
	/// </summary>
	public void			Init__Second(){
		for(int i = 0; i < _Dressing.handheld_Slot_Types.Length; i++){
			//Check Inside
			if(Inside_Equal(mag.player.dressing_Id[_Dressing._type.handheld],
					_Dressing.handheld_Slot_Types[i].start, _Dressing.handheld_Slot_Types[i].end)){
				//Set
				Set(ref type.selects[type._page.handheld], i);
				break;
			}
		}
	}

	/// <summary>
	/// Opens the menu: it closes the message for the dressing state, hides the gameplay UI, shows
	/// the dressing menu with its item panel offset, and then builds the content through Setup.
	/// </summary>
	public void			_Start(){
		//Message
		mag.ui.message.Disable(_State.menu.dressing, true);

		//UI__Gameplay
		mag.ui.gameplay.Enable(false);
		mag.ui.menu.Enable(mag.ui.menu._id.dressing);
		mag.ui.menu.Item_Page_Setup(_layout.item.position_X.panel, true);
		Setup();

		mag.sound.Tap();
	}

		/// <summary>
		/// Loads the player's dressing ids and face sprite names into the menu preview. It then
		/// resets blinking, lays out everything for the current direction, rebuilds the preview
		/// sprites, head and idle animation, and finally refreshes both panels.
		/// </summary>
		void			Setup(){
			Sets(ref dressing_Id, mag.player.dressing_Id);
			//Set Sprite Name for Pivot Object (Script Player_Image) below.
			Set(ref mag.ui.menu.image.face.sprite_Name.eyes, mag.player._sprite.face.state.eyes);
			Set(ref mag.ui.menu.image.face.sprite_Name.nose, mag.player._sprite.face.state.nose);
			Set(ref mag.ui.menu.image.face.sprite_Name.beard, mag.player._sprite.face.state.beard);
			Set(ref mag.ui.menu.image.face.sprite_Name.mouth, mag.player._sprite.face.state.mouth);
			//Below
			mag.character.state.common.Blink_Reset(ref mag.ui.menu.image.blink.step, ref mag.ui.menu.image.blink.timer);
			// Layout runs on every open, not only at init, so a direction change between openings
			// is applied.
			Layout();
			Image__Sprite__Set();
			Image__Refresh();
			Image__Animation__Reset();//type, timer, angle
			Refresh__Panel();
		}

		void				Layout(){
			// Every X position below is multiplied by direction. A value of -1 mirrors the type
			// rows, the preview and the item panel, and ScaleSetX also flips the preview image.
			int	direction	= Global.layout.direction;

			Layout__Type(direction);
			Layout__Image(direction);
			Layout__Item(direction);
		}

		void			Layout__Type(int	Direction){
			Layout_Page_Button(type__Button__Page__Roots, type__Button__Page__Objs, _layout.type.page_Position_X);
			Layout__Type__Page(type._page.shape, Direction);
			Layout__Type__Page(type._page.handheld, Direction);
			Layout__Type__Page(type._page._color, Direction);
		}
			void			Layout__Type__Page(int	Type_Page, int	Direction){
				// Start_Position_X puts the first slot half the row span away from the centre on
				// the opposite side, so the row of slots is centred on its parent.
				float	Start_Position_X	= Half(type_Slot_Objs[Type_Page].Length - 1) * Opposite(_layout.position_X_Interval) * Direction;
				for(int i = 0; i < type_Slot_Objs[Type_Page].Length; i++){
					float	X	= Start_Position_X + _layout.position_X_Interval * i * Direction;
					PosSetX(type_Slot_Objs[Type_Page][i], X);
				}

				//Bg
				int	width	= type_Slot_Objs[Type_Page].Length * _layout.position_X_Interval + 1;
				int	height	= _layout.position_X_Interval + 1;
				Sprite_Size(ref type_Slot_Page_Bg_Sprites[Type_Page], width, height);
			}

		void			Layout__Image(int		Direction){
			PosSetX(image_Root, _layout.image.position_X * Direction);
			ScaleSetX(image_Root, Direction);
		}

		void			Layout__Item(int		Direction){
			PosSetX(item_Root, _layout.item.position_X.panel * Direction);
			Layout_Page_Button(item__Button__Page__Roots, item__Button__Page__Objs, _layout.item.position_X.page_Button);
			// Centres one row of slot_Number / 2 slots; both rows share the same start X.
			float	Start_Position_X	= Half(item.slot_Number / 2 - 1) * Opposite(_layout.position_X_Interval) * Direction;
			//Item
			for(int i = 0; i < item_Slot_Roots.Length; i++){
				if(i < item.slot_Number){
					int	temp_I	= i;
					// Slots in the second half reuse the first row's X values. With 10 slots, i =
					// 7 becomes column 2, the same X as slot 2.
					if(temp_I >= item.slot_Number / 2){
						temp_I -= item.slot_Number / 2;
					}
					float	X	= Start_Position_X + _layout.position_X_Interval * temp_I * Direction;
					PosSetX(item_Slot_Roots[i], X);
				}else{
					Active(item_Slot_Roots[i], false);
				}
			}
		}

	/// <summary>
	/// Runs every frame. It needs Image__Init and Setup to have run first, since it reads the
	/// preview image, dressing_Id and the animation curves.
	/// </summary>
	public void			_Update(){
		Image__Update();
	}

		/// <summary>
		/// Used when the type page or category changes, so the item page is recomputed to show the
		/// current dressing of the new category.
		/// </summary>
		void			Refresh(){
			Type__Refresh();
			Item__Page__Set();
			Item__Refresh();
		}

		/// <summary>
		/// Differs from Refresh by skipping Item__Page__Set, so item.page keeps the values it last
		/// had.
		/// </summary>
		void			Refresh__Panel(){
			Type__Refresh();
			Item__Refresh();
		}

	void			Image__Init(){
		mag.character.sprite.Image__Instantiate(ref image_Pivot, ref image_Obj, ref image);
		mag.character.sprite.Depth__Menu(ref image);
	}

	void 			Image__Update(){
		// Blink state lives in the shared menu image data, which Setup resets before the first
		// call.
		mag.character.state.common.Blink_Run(ref image.head,
			ref mag.ui.menu.image.blink.step, ref mag.ui.menu.image.blink.timer,
			mag.ui.menu.image.face.sprite_Name.eyes, mag.ui.menu.image.face.direction, dressing_Id);
		mag.character.state.standard.ground.Idle__Standard__Animation__Run(image,
			_animation.type, ref _animation.timer,
			_animation.arm.right.root.angle, _animation.arm.right.lower.angle, _animation.arm.left.root.angle, _animation.arm.left.lower.angle);
		mag.character.sprite.handheld.Animation_Update(ref image, dressing_Id);
	}

	void 			Image__Sprite__Set(){
		// The idle image is chosen from the current body and handheld ids, so it is rebuilt after
		// any dressing change.
		mag.character.sprite._Set(ref image, mag.character.image.state.Image(mag.character.state._id.idle.standard, dressing_Id[_Dressing._type.body], dressing_Id[_Dressing._type.handheld]),
										mag.character.state._id.idle.standard, dressing_Id, true, _Sprite.depth.menu.player_Image.start, true);
										
		mag.character.sprite.handheld.Depth(ref image, dressing_Id[_Dressing._type.handheld],
												mag.character.state._id.idle.standard, true, 0);
	}

	void 			Image__Refresh(){
		//Head
		mag.character.sprite.Menu__Head__Refresh(ref image.head, dressing_Id);
	}

	/// <summary>
	/// Called on open and after a body change by tap, because the setup reads dressing_Id when it
	/// picks the animation type and fills the four arm curves.
	/// </summary>
	void 			Image__Animation__Reset(){
		//Type
		mag.character.state.standard.ground.Idle__Standard__Animation__Setup(image, dressing_Id, ref _animation.type, ref _animation.timer,
												ref _animation.arm.right.root.angle, ref _animation.arm.right.lower.angle,
												ref _animation.arm.left.root.angle, ref _animation.arm.left.lower.angle);
	}

	void 			Type__Refresh(){
		//Set
		int	Page_Select	= type.page + 1;
		//Page_Button
		mag.ui.menu.Page_Button_Check(Page_Select, type._page.number, type__Button__Page__Roots);
		//Page: Active And Not Active
		for(int i = 0; i < type_Page_Objs.Length; i++){
			if(i == type.page){
				True(type_Page_Objs[i]);
			}else{
				False(type_Page_Objs[i]);
			}
		}
		//Cursor
		True(type_Cursor);
		// Moves the cursor under the selected category's slot object on the visible page, then
		// resets its local transform so it sits on that slot.
		ParentSet(type_Cursor, type_Slot_Objs[type.page][type.selects[type.page]]);
		Obj_Reset(type_Cursor);
	}

	public void		Input__Type__Page(int		Toggle){//Toggle: "Negative" Or "Positive"
		// type.page is not bounded here, so Toggle must keep it between 0 and type._page.number -
		// 1, or the array lookups in Refresh go out of range.
		type.page	+= Toggle;
		Refresh();
		mag.sound.Tap();
	}

	public void		Input__Type__Set(int		Slot){
		//Set Select Slot Of Each Page
		Set(ref type.selects[type.page], Slot);
		Refresh();
		mag.sound.Tap();
	}

		/// <summary>
		/// Finds where the current dressing sits in the selected category to choose the item page,
		/// and how many items the category has to count pages. Body and handheld ids are global, so
		/// the category start is subtracted. Other categories use their id as is.
		/// </summary>
		void			Item__Page__Set(){
			//Set
				int	Slot_Id				= 0;
				int	Slot_Number			= 0;

			int	Type_Select			= type.selects[type.page];
			// The body and handheld checks must come before the plain shape check, because a body
			// category is also on the shape page.
			int	Dressing_Type		= Type_Select_To_Dressing_Type(type.page, Type_Select);
			//Body
			if(type.page == type._page.shape && Term_Dressing_Type_Body(Type_Select)){
				int	Body_Slot_Type		= Type_Select_To_Body_Slot_Type(Type_Select);
				Item__Slot_Id(ref Slot_Id, _Dressing._type.body, _Dressing.body_Slot_Types, Body_Slot_Type);//Set Slot_Id
				Set(ref Slot_Number, _Dressing.body_Slot_Types[Body_Slot_Type].number);
			//Handheld
			}else if(type.page == type._page.handheld){
				Item__Slot_Id(ref Slot_Id, _Dressing._type.handheld, _Dressing.handheld_Slot_Types, Type_Select);//Set Slot_Id
				Set(ref Slot_Number, _Dressing.handheld_Slot_Types[Type_Select].number);
			//Shape-Other, Color
			}else if(type.page == type._page.shape || type.page == type._page._color){
				Set(ref Slot_Id, dressing_Id[Dressing_Type]);
				Set(ref Slot_Number, _Dressing._id.numbers[Dressing_Type]);
			}

			//Set
			Set(ref item.page.select, Slot_Id / item.slot_Number + 1);
			// Page count rounded up. 25 items give 3 pages, 10 give 1, and 0 gives (-1) / 10 + 1 =
			// 1, because integer division truncates toward zero.
			Set(ref item.page.number, (Slot_Number - 1) / item.slot_Number + 1);
		}

		void			Item__Refresh(){
			//Item__Page_Number
			mag.ui.menu.Item_Page_Set(item.page.select, item.page.number);
			//Item__Page_Button__Active
			mag.ui.menu.Item_Page_Active(item.page.select, item.page.number, item__Button__Page__Roots, mag.ui.menu.item__Page__Button__Double__Roots);
			//Slot
			Item__Refresh__Slot();
			//Cursor
			Item__Refresh__Cursor();
		}

			void			Item__Refresh__Slot(){
				//Set
				int	Type_Select			= type.selects[type.page];
				int	Dressing_Type		= Type_Select_To_Dressing_Type(type.page, Type_Select);

				//Find
				for(int i = 0; i < item.slot_Number; i++){
					// Converts visible slot i on the current page into an index within the
					// category.
					int	id	= mag.ui.menu.Slot_To_Id(item.page.select, item.slot_Number, i);

					//Set
					int	Dressing_Type_Id	= id;
					int	Start				= 0;
					int	End					= 0;

					if(type.page == type._page.shape && Term_Dressing_Type_Body(Type_Select)){//Body
						int		Body_Slot_Type	= Type_Select_To_Body_Slot_Type(Type_Select);
						Set(ref Start, _Dressing.body_Slot_Types[Body_Slot_Type].start);
						Set(ref End, _Dressing.body_Slot_Types[Body_Slot_Type].end);
						// Body and handheld items share one id space per dressing type. Each
						// category is the range start..end, so the global id is start plus the
						// in-category index, and the slot is hidden once it passes end.
						Set(ref Dressing_Type_Id, Start + id);
					}else if(type.page == type._page.handheld){
						Set(ref Start, _Dressing.handheld_Slot_Types[Type_Select].start);
						Set(ref End, _Dressing.handheld_Slot_Types[Type_Select].end);
						Set(ref Dressing_Type_Id, Start + id);
					}else if(type.page == type._page.shape || type.page == type._page._color){//Face, Head, Hat, Color.
						// For these categories the in-category index is the dressing id itself,
						// and the valid range is 0 to count - 1.
						Set(ref End, _Dressing._id.numbers[Dressing_Type] - 1);
					}

					//Check Inside
					if(Inside_Equal(Dressing_Type_Id, Start, End)){
						//Show
						True(item_Slot_Roots[i]);
						mag.ui.item_Slot.Dressing_Set(ref item_Slot_Clss[i],
							type.page, Type_Select, Dressing_Type_Id, _Sprite.depth.menu.player_Image.start);
							

						// Locked items show the currency icon and price. Unlocked items hide the
						// currency object, and item_Slot_Lock_Objs is not touched here.
						if(!_Dressing._commons[Dressing_Type][Dressing_Type_Id].unlock){//Locked
							True(item_Slot_Currency_Objs[i]);
							Label_Text(ref item_Slot_Price_Labels[i], _Dressing._commons[Dressing_Type][Dressing_Type_Id].price.ToString());
						}else{//Unlocked
							False(item_Slot_Currency_Objs[i]);
						}
					}else{
						//Not_Show
						False(item_Slot_Roots[i]);
					}
				}
			}

			void			Item__Refresh__Cursor(){
				//Set
				int	Start_Id		= (item.page.select - 1) * item.slot_Number;	//Example: Page 2: 10 - 19.
				int	End_Id			= Start_Id + item.slot_Number - 1;
				int	Current_Id		= -1;
				int	Type_Select			= type.selects[type.page];
				int	Dressing_Type		= Type_Select_To_Dressing_Type(type.page, Type_Select);
				//Body
				if(type.page == type._page.shape && Term_Dressing_Type_Body(Type_Select)){
					int	Body_Slot_Type		= Type_Select_To_Body_Slot_Type(Type_Select);
					Item__Slot_Id(ref Current_Id, _Dressing._type.body, _Dressing.body_Slot_Types, Body_Slot_Type);//Set Slot_Id
				//Handheld
				}else if(type.page == type._page.handheld){
					Item__Slot_Id(ref Current_Id, _Dressing._type.handheld, _Dressing.handheld_Slot_Types, Type_Select);//Set Slot_Id
				//Other
				}else if(type.page == type._page.shape || type.page == type._page._color){
					Set(ref Current_Id, dressing_Id[Dressing_Type]);
				}

				//Check Inside
				if(Inside_Equal(Current_Id, Start_Id, End_Id)){
					// Example: Current_Id 23 on page 3, whose range is 20..29, puts the cursor on
					// slot 23 % 10 = 3.
					int	local_Id	= Current_Id % item.slot_Number;
					//Show
					Active(item_Cursor_Obj, true);
					ParentSet(item_Cursor_Obj, item_Slot_Roots[local_Id]);
					PosZero(item_Cursor_Obj);
				}else{
					//Not_Show
					Active(item_Cursor_Obj, false);
				}
			}

			/// <summary>
			/// If the current id of dressing type Type lies in category Type_Select's start..end
			/// range, Slot_Id becomes its offset from start. Example: start 40 and current 47 give
			/// 7. Otherwise Slot_Id keeps whatever the caller passed in.
			/// </summary>
			void			Item__Slot_Id(ref int	Slot_Id, int	Type, _Dressing.Slot_Types[]	Slot_Types, int	Type_Select){
				for(int i = 0; i < Slot_Types.Length; i++){
					//Check
					if(Inside_Equal(dressing_Id[Type], Slot_Types[Type_Select].start, Slot_Types[Type_Select].end)){
						//Set
						Set(ref Slot_Id, dressing_Id[Type] - Slot_Types[Type_Select].start);
						break;
					}
				}
			}

	public void		Input__Item__Set(int		Slot){
		//Set
		Set(ref item.slot_Id, Slot);
		//Id
		int	id_Local	= mag.ui.menu.Slot_To_Id(item.page.select, item.slot_Number, Slot);
		int	id_Global	= id_Local;
		int	Type_Select			= type.selects[type.page];
		int	Dressing_Type		= Type_Select_To_Dressing_Type(type.page, Type_Select);

		if(type.page == type._page.shape){
			//Body
			if(Term_Dressing_Type_Body(Type_Select)){
				int	Body_Slot_Type		= Type_Select_To_Body_Slot_Type(Type_Select);
				Set(ref id_Global, _Dressing.body_Slot_Types[Body_Slot_Type].start + id_Local);
			}
		}else if(type.page == type._page.handheld){
			Set(ref id_Global, _Dressing.handheld_Slot_Types[Type_Select].start + id_Local);
		}

		// Tapping the item already worn does nothing apart from the sound. Only a real change
		// rebuilds the preview and notifies the tutorial.
		if(_Dressing._commons[Dressing_Type][id_Global].unlock){//Unlocked
			//Not Same Slot
			if(dressing_Id[Dressing_Type] != id_Global){
				//Dressing
				Set(ref dressing_Id[Dressing_Type], id_Global);
				Image__Sprite__Set();
				Image__Refresh();
				Item__Refresh();
				// The idle animation depends on the body, so only a body change has to rebuild the
				// curves.
				if(Dressing_Type == _Dressing._type.body){
					Image__Animation__Reset();
				}
				mag.tutorial.Input_Dressing_Select();
			}
		}else{//Locked
			// The tutorial can block the purchase prompt; when it does, tapping a locked item only
			// plays the sound.
			if(mag.tutorial.Term_Lock()){
				//Show Buy Confirm
				Buy__Confirm(id_Global);
			}
		}
		mag.sound.Tap();
	}

	public void		Input__Item__Page(int		Toggle){//Toggle: "Negative" Or "Positive"
		// Unlike the double-step handler, this adds Toggle without clamping, so the page buttons
		// must keep select between 1 and page.number.
		item.page.select	+= Toggle;
		Item__Refresh();
		mag.sound.Tap();
	}

	public void		Input__Item__Page__Double(int		Toggle){//Toggle: "Negative" Or "Positive"
		// Moves by double_Toggle pages in one step, bounded by 1 and item.page.number.
		Check_Target_Inside(ref item.page.select, item.page.select + mag.ui.menu.page.double_Toggle * Toggle, 1, item.page.number);
		Item__Refresh();
		mag.sound.Tap();
	}

	/// <summary>
	/// Stores the id and its price for Input__Buy. The dressing type comes from the current page
	/// and selection, so these must not change between this call and the purchase.
	/// </summary>
	public void		Buy__Confirm(int	Id){
		//Set
		Set(ref item.buy_Id, Id);
		int	Type_Select			= type.selects[type.page];
		int	Dressing_Type		= Type_Select_To_Dressing_Type(type.page, Type_Select);
		Set(ref item.buy_Price,	_Dressing._commons[Dressing_Type][item.buy_Id].price);

		mag.ui.message.Buy(_State.menu._dressing.buy);
	}

	public void		Input__Buy(){
		//Check Currency
		if(Global.currency.candy >= item.buy_Price){
			//Enough
			mag.ui.currency.Change(Opposite(item.buy_Price), true);
			int	Type_Select			= type.selects[type.page];
			int	Dressing_Type		= Type_Select_To_Dressing_Type(type.page, Type_Select);
			// Unlocks the item through the data layer and then equips it directly, skipping the
			// unlocked check in Input__Item__Set.
			mag.data.unlock.Dressing(Dressing_Type, item.buy_Id, true);
			mag.ui.message.Disable(_State.menu.dressing, true);
			//Dressing
			Set(ref dressing_Id[Dressing_Type], item.buy_Id);
			Image__Sprite__Set();
			Image__Refresh();
			Item__Refresh();
			Vector2	Pos_ItemRoot		= PosXY(item_Root);
			Vector2	Pos_ItemSlotRoot	= PosXY(item_Slot_Root);
			Vector2	Pos_ItemSlot		= PosXY(item_Slot_Roots[item.slot_Id]);
			// The slot's position is local to its parents, so adding the item root and slot root
			// offsets places the unlock effect on the tapped slot in the menu's space.
			// item.slot_Id must still be the slot that opened this purchase.
			Vector2	Position			= Pos_ItemRoot + Pos_ItemSlotRoot + Pos_ItemSlot;
			mag.ui.eff._Set(mag.ui.eff._id.unlock_Slot, Position, 0);
			mag.sound.Tile__Add();
		}else{
			//Not Enough
			Candy_Not_Enough__Confirm();
		}
	}

	public void		Input__Buy__Close(){
		mag.ui.message.Disable(_State.menu.dressing, true);
		mag.sound.Tap();
	}

		void			Candy_Not_Enough__Confirm(){
			mag.ui.message.Confirm(_State.menu._dressing.candy_Not_Enough,
				mag.ui.message.unlock.texts.candy_Not_Enough.title,
				mag.ui.message.unlock.texts.candy_Not_Enough.content,
				-1);
			mag.sound.Tap();
		}
			public void		Candy_Not_Enough__Confirm__Yes(){
				mag.ui.menu.get_Candy.Activate(mag.ui.menu.get_Candy.states.dressing_Buy);
				mag.sound.Tap();
			}
			public void		Candy_Not_Enough__Confirm__No(){
				// Declining the candy offer reopens the buy prompt for the same stored item rather
				// than closing the dialog.
				Buy__Confirm(item.buy_Id);
				mag.sound.Tap();
			}

	/// <summary>
	/// Maps a page and category to a _Dressing._type index used by dressing_Id and _Dressing
	/// tables. All three body categories map to the single body type. A pair that matches no case
	/// returns 0.
	/// </summary>
	public int		Type_Select_To_Dressing_Type(int	Page, int	Type_Select){
		//Set
		int	Slot	= 0;
		//Shape
		if(Page == type._page.shape){
			//Face
			if(Type_Select == type._id.shape.face){
				Set(ref Slot, _Dressing._type.face);
			}else if(Type_Select == type._id.shape.head){
				Set(ref Slot, _Dressing._type.head);
			}else if(Type_Select == type._id.shape.hat){
				Set(ref Slot, _Dressing._type.hat);
			}else if(Term_Dressing_Type_Body(Type_Select)){
				Set(ref Slot, _Dressing._type.body);
			}
		}else if(Page == type._page.handheld){
			Set(ref Slot, _Dressing._type.handheld);
		}else if(Page == type._page._color){
			if(Type_Select == type._id._color.head){
				Set(ref Slot, _Dressing._type._color.head);
			}else if(Type_Select == type._id._color.body){
				Set(ref Slot, _Dressing._type._color.body);
			}else if(Type_Select == type._id._color.hair){
				Set(ref Slot, _Dressing._type._color.hair);
			}else if(Type_Select == type._id._color.eyeball){
				Set(ref Slot, _Dressing._type._color.eyeball);
			}else if(Type_Select == type._id._color.eyelid){
				Set(ref Slot, _Dressing._type._color.eyelid);
			}else if(Type_Select == type._id._color.nose){
				Set(ref Slot, _Dressing._type._color.nose);
			}else if(Type_Select == type._id._color.mouth){
				Set(ref Slot, _Dressing._type._color.mouth);
			}
		}

		//Result
		return Slot;
	}

	/// <summary>
	/// Example: common 3 gives 0, male 4 gives 1, and female 5 gives 2. Only valid for values where
	/// Term_Dressing_Type_Body is true.
	/// </summary>
	public int		Type_Select_To_Body_Slot_Type(int	Type_Select){//Shape: Select Slot -> Body Slot (0: Common, 1: Male, 2: Female)
		int					Slot		= Type_Select - 3;		//_Id.shape.body.common	= 3

		//Result
		return Slot;
	}

	/// <summary>
	/// True for any id in the inclusive range body.common..body.female. This relies on the three
	/// body ids being numbered one after another.
	/// </summary>
	public bool		Term_Dressing_Type_Body(int	Type_Id){
		//Inside
		if(Inside_Equal(Type_Id, type._id.shape.body.common, type._id.shape.body.female)){
			return true;
		}
		return false;
	}
}
