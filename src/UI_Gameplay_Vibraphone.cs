/*
 * Runs the vibraphone screen. Open builds the keyboard prefab under the gameplay root, colours it
 * from the stage tile the player stands on, and hands the shared buttons and octave arrows to the
 * instrument helper; Close tears it all down. Within a frame the caller is expected to run
 * Input_Start first, then the Began and Stationary handlers for whatever is touched, then
 * Input_End. Input_End compares this frame's key flags with last frame's to stop released notes,
 * and it drops a raised or lowered octave whose button was let go. A press plays the local sample
 * chosen by key and octave, sends the matching other id to the multiplayer passage, and starts a
 * short bounce of that key that _Update animates. Init must run once before Open, because it sizes
 * the per-frame key buffers and the keys array that Open reads.
 */
using UnityEngine;

using System.Collections;						// 配列


public class UI_Gameplay_Vibraphone : MyBehaviour
{
	public Manager					mag;
	public UI_Gameplay				gp;
	public UI_Gameplay_Instrument	instrument;
	
	public GameObject				prefab;
	/// <summary>
	/// The spawned keyboard instance; Instantiate builds it only while this reads as null.
	/// </summary>
	GameObject						obj;
	[System.NonSerialized]
	public UI_Gameplay_Vibraphone_Prefab	cls;

	/// <summary>
	/// Set by Open and cleared by Close; Term_Active and Term_Active_Sound both read it.
	/// </summary>
	[System.NonSerialized]
	public bool						active;




	public _Keyboard				_keyboard = new _Keyboard();
	public class _Keyboard
	{
		/// <summary>
		/// Raised by the first key press in a frame so the player's hit animation starts once per
		/// frame; Input_Start lowers it again.
		/// </summary>
		public bool	is_Input;

		public Input input = new Input();
		public class Input
		{
			/// <summary>
			/// Outer index is a timing slot (instrument._input.timing.now or prev), inner index is
			/// a key id; true means that key was held in that slot's frame.
			/// </summary>
			public bool[][]		keys;
		}
	}

	public Keys[]	keys;
	/// <summary>
	/// Bounce state for one key: whether it is animating, how many steps it has taken, and the
	/// timer toward the next step.
	/// </summary>
	public class Keys
	{
		public bool	active;
		public int	step;
		public float	timer;
	}

	public _Key			_key = new _Key();
	public class _Key
	{
		public Id id = new Id();
		/// <summary>
		/// Key ids, assigned in Init_Key; they index keys, cls.key_Pivots, cls.key_Text_Labels and
		/// the inner input buffers, so they must stay below the key count.
		/// </summary>
		public class Id
		{
			public int	c;
			public int	d;
			public int	e;
			public int	f;
			public int	g;
			public int	a;
			public int	b;
			public int	c_High;
		}

		/// <summary>
		/// A bounce stops once step reaches this value.
		/// </summary>
		public int step_Max = 8;
		/// <summary>
		/// Passed to Term_Timer_Step as the step interval.
		/// </summary>
		public float	time = 0.05f;
		/// <summary>
		/// How far a key pivot moves up or down on each bounce step.
		/// </summary>
		public float	position_Offset_Y = 0.25f;
	}




	public void Init() 
	{
		Init_Keyboard_Timing();
		Init_Key();
	}

	void Init_Keyboard_Timing()
	{
		// One buffer per timing slot; the inner arrays are created in Init_Key, which therefore
		// has to run after this.
		_keyboard.input.keys = new bool[instrument._input.timing.number][];
	}

	void Init_Key()
	{
		// max starts at -1 and is passed by ref through all eight Order calls together with each
		// key id; one more than the final max becomes the length of every key array.
		int		max = -1;
		Order( ref max, ref _key.id.c );
		Order( ref max, ref _key.id.d );
		Order( ref max, ref _key.id.e );
		Order( ref max, ref _key.id.f );
		Order( ref max, ref _key.id.g );
		Order( ref max, ref _key.id.a );
		Order( ref max, ref _key.id.b );
		Order( ref max, ref _key.id.c_High );
		max ++;
		int	key = max;

		// Each timing slot gets its own cleared array, so prev and now never share storage.
		for( int i = 0; i < _keyboard.input.keys.Length; i ++ )
		{
			_keyboard.input.keys[ i ] = new bool[ key ];
			Falses( ref _keyboard.input.keys[ i ] );
		}

		keys = new Keys[ key ];
		for( int i = 0; i < keys.Length; i ++ )
		{
			keys[ i ] = new Keys();
			
			False( ref keys[ i ].active );
		}
	}




	// 開く.
	public void Open()
	{
		// Runs first because every later step here reads cls, which only Instantiate fills.
		Instantiate();
		True( ref active );
		// Every opening starts in the middle octave, whatever octave was left selected last time.
		Set( ref instrument._tone.step, instrument._tone._step.middle );

		instrument.Open();
		instrument.Open_Arrow_Key_Change();
		instrument.Step_Strong_Hand( cls.anchor_Left_Obj,
									cls.button_Step_Pivot, 
									cls.button_Upper_Sprite_Obj, cls.button_Lower_Sprite_Obj );

		Setting_Refresh();

		Key_Init();
	}

	// 閉じる.
	public void Close()
	{
		False( ref active );
		
		_Destory();

		instrument.Close();
		instrument.Close_Arrow_Key_Change();
	}



	// 生成.
	void Instantiate()
	{
		// The whole build, colouring included, runs only when no instance exists. A second Open
		// while one is alive reuses it unchanged.
		if( obj == null )
		{
			obj = Instantiate( prefab ) as GameObject;
			obj.name = "Vibraphone";
			ParentSet( obj, gp.root );
			Obj_Reset( obj );
			cls = obj.GetComponent< UI_Gameplay_Vibraphone_Prefab >();

			// Edge anchors are pushed to half the screen height or width, with Opposite for the
			// bottom and left edges.
			PosSetY_Array( cls.anchor_Top_Objs, _Screen._anchor.height_Half );
			PosSetY_Array( cls.anchor_Bottom_Objs, _Screen._anchor.height_Half.Opposite() );
			PosSetX_Array( cls.anchor_Left_Objs, _Screen._anchor.width_Half.Opposite() );
			PosSetX_Array( cls.anchor_Right_Objs, _Screen._anchor.width_Half );

			// Registers the instance in the gameplay roots table under the vibraphone id.
			gp.roots[ gp._roots.id.vibraphone ] = obj;

			// A fresh keyboard starts with every bounce stopped and every pivot at rest height.
			for( int i = 0; i < keys.Length; i ++ ) False( ref keys[ i ].active );

			PosSetY_Array( cls.key_Pivots, 0 );

			//-------- -------- -------- -------- --------

			int		tile = _Tile.tiles[ _Tile.id.stage.vibraphone.brown_B ].depth;
			// The depth of the brown_B tile type is used as the layer when reading the tile id at
			// the player's locked grid position; that id picks the frame colours below.
			int		tile_Id = mag.tile.tiles[ mag.player._physics._lock.position.x, mag.player._physics._lock.position.y, tile ].id;

			//-------- -------- -------- -------- --------

			Sprite_Color_Array( ref cls.key_1_1_Sprites, _Palette._red._1_75 );
			// Each of the eight keys gets three sprite shades and a label colour. Labels are
			// indexed by key id, so the ids from Init_Key must follow the prefab's label order.
			Sprite_Color_Array( ref cls.key_1_2_Sprites, _Palette.red );
			Sprite_Color_Array( ref cls.key_1_3_Sprites, _Palette._red._4 );
			Label_Color( ref cls.key_Text_Labels[ _key.id.c ], _Palette._red._0_5 );

			Sprite_Color_Array( ref cls.key_2_1_Sprites, _Palette._orange.b._1_5 );
			Sprite_Color_Array( ref cls.key_2_2_Sprites, _Palette._orange.b._3 );
			Sprite_Color_Array( ref cls.key_2_3_Sprites, _Palette._orange.a._3_25 );
			Label_Color( ref cls.key_Text_Labels[ _key.id.d ], _Palette._orange.b._0_5 );

			Sprite_Color_Array( ref cls.key_3_1_Sprites, _Palette._yellow._0_5 );
			Sprite_Color_Array( ref cls.key_3_2_Sprites, _Palette._yellow._3 );
			Sprite_Color_Array( ref cls.key_3_3_Sprites, _Palette._orange.b._3 );
			Label_Color( ref cls.key_Text_Labels[ _key.id.e ], _Palette._orange.b._3 );

			Sprite_Color_Array( ref cls.key_4_1_Sprites, _Palette._green.a._1_75 );
			Sprite_Color_Array( ref cls.key_4_2_Sprites, _Palette._green.a._3 );
			Sprite_Color_Array( ref cls.key_4_3_Sprites, _Palette._green.a._4_5 );
			Label_Color( ref cls.key_Text_Labels[ _key.id.f ], _Palette._green.a._0 );

			Sprite_Color_Array( ref cls.key_5_1_Sprites, _Palette._blue.a._1_25 );
			Sprite_Color_Array( ref cls.key_5_2_Sprites, _Palette._blue.a._2 );
			Sprite_Color_Array( ref cls.key_5_3_Sprites, _Palette._blue.a._4 );
			Label_Color( ref cls.key_Text_Labels[ _key.id.g ], _Palette._blue.a._0_5 );

			Sprite_Color_Array( ref cls.key_6_1_Sprites, _Palette._blue.b._1_75 );
			Sprite_Color_Array( ref cls.key_6_2_Sprites, _Palette._blue.b._3 );
			Sprite_Color_Array( ref cls.key_6_3_Sprites, _Palette._blue.b._4 );
			Label_Color( ref cls.key_Text_Labels[ _key.id.a ], _Palette._blue.b._0_75 );

			Sprite_Color_Array( ref cls.key_7_1_Sprites, _Palette._purple.b._1_25 );
			Sprite_Color_Array( ref cls.key_7_2_Sprites, _Palette._purple.b._2_25 );
			Sprite_Color_Array( ref cls.key_7_3_Sprites, _Palette._purple.b._3 );
			Label_Color( ref cls.key_Text_Labels[ _key.id.b ], _Palette._purple.b._0_25 );

			Sprite_Color_Array( ref cls.key_8_1_Sprites, _Palette._pink.a._1 );
			Sprite_Color_Array( ref cls.key_8_2_Sprites, _Palette._pink.a._2 );
			Sprite_Color_Array( ref cls.key_8_3_Sprites, _Palette._pink.a._3 );
			Label_Color( ref cls.key_Text_Labels[ _key.id.c_High ], _Palette._pink.a._0_25 );

			//-------- -------- -------- -------- --------

			if( tile_Id == _Tile.id.stage.vibraphone.brown_B ||
				tile_Id == _Tile.id.stage.vibraphone.green_A ||
				tile_Id == _Tile.id.stage.vibraphone.blue_A ||
				tile_Id == _Tile.id.stage.vibraphone.pink_A )
			{
				// brown_B, green_A, blue_A and pink_A share one middle-frame colour pair, while
				// white and black get their own. Any other tile id leaves the prefab's colours as
				// they are.
				Sprite_Color_Array( ref cls.keyboard_Middle_1_Sprites, _Palette._brown.b._3 );
				Sprite_Color_Array( ref cls.keyboard_Middle_2_Sprites, _Palette._brown.b._5 );
			}
			else if( tile_Id == _Tile.id.stage.vibraphone.white )
			{
				Sprite_Color_Array( ref cls.keyboard_Middle_1_Sprites, _Palette._brown.b._1 );
				Sprite_Color_Array( ref cls.keyboard_Middle_2_Sprites, _Palette._brown.b._3 );
			}
			else if( tile_Id == _Tile.id.stage.vibraphone.black )
			{
				Sprite_Color_Array( ref cls.keyboard_Middle_1_Sprites, _Palette._grey._90 );
				Sprite_Color_Array( ref cls.keyboard_Middle_2_Sprites, _Palette._grey._95 );
			}

			if( tile_Id == _Tile.id.stage.vibraphone.brown_B )
			{
				// Side colours differ for each of the six recognised tiles. An unrecognised tile
				// keeps the prefab's side colours.
				Sprite_Color_Array( ref cls.keyboard_Side_1_Sprites, _Palette.skin );
				Sprite_Color_Array( ref cls.keyboard_Side_2_Sprites, _Palette._brown.b._2 );
				Sprite_Color_Array( ref cls.keyboard_Side_3_Sprites, _Palette._brown.b._3 );
			}
			else if( tile_Id == _Tile.id.stage.vibraphone.white )
			{
				Sprite_Color_Array( ref cls.keyboard_Side_1_Sprites, _Palette.white );
				Sprite_Color_Array( ref cls.keyboard_Side_2_Sprites, _Palette._grey._30 );
				Sprite_Color_Array( ref cls.keyboard_Side_3_Sprites, _Palette._grey._60 );
			}
			else if( tile_Id == _Tile.id.stage.vibraphone.black )
			{
				Sprite_Color_Array( ref cls.keyboard_Side_1_Sprites, _Palette._grey._85 );
				Sprite_Color_Array( ref cls.keyboard_Side_2_Sprites, _Palette._grey._90 );
				Sprite_Color_Array( ref cls.keyboard_Side_3_Sprites, _Palette._grey._95 );
			}
			else if( tile_Id == _Tile.id.stage.vibraphone.green_A )
			{
				Sprite_Color_Array( ref cls.keyboard_Side_1_Sprites, _Palette._green.a._2 );
				Sprite_Color_Array( ref cls.keyboard_Side_2_Sprites, _Palette._green.a._3 );
				Sprite_Color_Array( ref cls.keyboard_Side_3_Sprites, _Palette._green.a._4 );
			}
			else if( tile_Id == _Tile.id.stage.vibraphone.blue_A )
			{
				Sprite_Color_Array( ref cls.keyboard_Side_1_Sprites, _Palette._blue.a._1 );
				Sprite_Color_Array( ref cls.keyboard_Side_2_Sprites, _Palette._blue.a._2 );
				Sprite_Color_Array( ref cls.keyboard_Side_3_Sprites, _Palette._blue.a._3_25 );
			}
			else if( tile_Id == _Tile.id.stage.vibraphone.pink_A )
			{
				Sprite_Color_Array( ref cls.keyboard_Side_1_Sprites, _Palette._pink.a._1 );
				Sprite_Color_Array( ref cls.keyboard_Side_2_Sprites, _Palette._pink.a._1_75 );
				Sprite_Color_Array( ref cls.keyboard_Side_3_Sprites, _Palette._pink.a._2_25 );
			}

			// Called only after all colours are set, and only on a newly built instance.
			cls.Init();
		}
	}

	// 破壊.
	void _Destory()
	{
		// Unity's == null reports a destroyed object as null, which is what lets the next Open
		// build a fresh keyboard.
		if( obj != null )
		{
			Destroy( cls );
			Destroy( obj );
		}
	}




	// 設定の反映.
	void Setting_Refresh()
	{
		// Brings the UI, music and sound buttons in line with the instrument's current settings
		// after the prefab is built.
		Setting_UI_Refresh();
		Setting_Music_Refresh();
		Setting_Sound_Refresh();
	}

	// UI.
	void Setting_UI_Refresh()
	{
		instrument.Setting_UI_Refresh( ref cls.button_UI_Sprite, 
										cls.button_Music_Obj, cls.button_Sound_Obj );
	}

	// 音楽.
	void Setting_Music_Refresh()
	{
		instrument.Setting_Music_Refresh( ref cls.button_Music_Sprite );
	}

	// サウンド.
	void Setting_Sound_Refresh()
	{
		instrument.Setting_Sound_Refresh( ref cls.button_Sound_Sprite );
	}




	// 更新.
	public void _Update() 
	{
		// 鍵盤.
		Key_Update();
	}




	void Key_Init()
	{
		// Stops every bounce and returns every pivot to height 0, so no key stays raised from an
		// earlier session.
		for( int i = 0; i < keys.Length; i ++ )
		{
			Key_End( i );
		}
	}

	void Key_Hit( int Id )
	{
		// Restarting from step 0 and timer 0 means a key hit again mid-bounce begins a new bounce
		// rather than continuing the old one.
		True( ref keys[ Id ].active );

		Set( ref keys[ Id ].step, 0 );
		Set( ref keys[ Id ].timer, 0 );

		// Applies step 0 at once, so the key drops on the same frame it is pressed.
		Key_Step( Id );
	}

	void Key_Update()
	{
		for( int i = 0; i < keys.Length; i ++ )
		{
			// Only keys whose bounce is running are advanced; idle keys cost nothing each frame.
			if( keys[ i ].active )
			{
				Key_Run( i );
			}
		}
	}

	void Key_Run( int Id )
	{
		// step and timer go to Term_Timer_Step by ref with _key.time as the interval; work happens
		// only when it returns true.
		if( Term_Timer_Step( ref keys[ Id ].step, ref keys[ Id ].timer, _key.time, true ) )
		{
			// With step_Max 8, steps below 8 move the key and step 8 ends the bounce.
			if( keys[ Id ].step < _key.step_Max )
			{
				Key_Step( Id );
			}
			else
			{
				Key_End( Id );
			}
		}
	}

	void Key_Step( int Id )
	{
		// Even steps put the pivot at -0.25 and odd steps at +0.25, so the key alternates down and
		// up. Step 0 goes down and step 1 goes up.
		int		step = keys[ Id ].step % 2;
		if( step == 0 )
		{
			PosSetY( cls.key_Pivots[ Id ], _key.position_Offset_Y.Opposite() );
		}
		else
		{
			PosSetY( cls.key_Pivots[ Id ], _key.position_Offset_Y );
		}
	}

	void Key_End( int Id )
	{
		False( ref keys[ Id ].active );

		// Height 0 is the rest position that PosSetY_Array also uses when the keyboard is built.
		PosSetY( cls.key_Pivots[ Id ], 0 );
	}




	// 入力.
	public void Input_UI() 
	{ 
		instrument.Input_UI( ref cls.button_UI_Sprite, 
								cls.button_Music_Obj, cls.button_Sound_Obj,
								cls.tone_Obj, ref cls.tone_Sprite );
		// Key labels are shown or hidden to follow the instrument's UI setting after the UI button
		// is handled.
		if( cls != null ) Actives( cls.key_Text_Objs, instrument._setting.ui );
	}

	public void Input_Music() 
	{ 
		instrument.Input_Music( ref cls.button_Music_Sprite );
	}

	public void Input_Sound() 
	{ 
		instrument.Input_Sound( ref cls.button_Sound_Sprite );
	}



	public void Input_Start() 
	{
		// Runs only while gameplay is active and the keyboard is open. It moves this frame's key
		// flags into prev, clears now, and lowers both tone flags so the touch handlers that
		// follow can set them again.
		if( Term_Active() )
		{
			// 入力配列の更新.
			Actives( ref _keyboard.input.keys[ instrument._input.timing.prev ], 
					_keyboard.input.keys[ instrument._input.timing.now ], 0 );

			// 現在の音階の選択で得た入力結果をリセットする.
			False( ref instrument._tone.input.upper );
			False( ref instrument._tone.input.lower );

			// 入力配列の初期化.
			Falses( ref _keyboard.input.keys[ instrument._input.timing.now ] );

			// 手の演出.
			False( ref _keyboard.is_Input );
		}
	}

	public void Input_End()
	{
		// A key counts as released when it was held in prev but is not set in now, meaning no
		// Began or Stationary call marked it this frame.
		if( Term_Active() )
		{
			// 鍵盤の離し処理.
			for( int key = 0; key < _keyboard.input.keys[ instrument._input.timing.prev ].Length; key ++ )
			{
				if( _keyboard.input.keys[ instrument._input.timing.prev ][ key ] )
				{
					if( !_keyboard.input.keys[ instrument._input.timing.now ][ key ] )
					{
						Input_Key_End( key );
					}
				}
			}


			// 現在の音階の選択のキャンセル処理.
			if( instrument._tone.step == instrument._tone._step.upper )
			{
				// An octave button not touched this frame drops the tone back to middle, so the
				// raised or lowered octave lasts only while its button is held.
				if( !instrument._tone.input.upper )
				{
					Tone_Set( instrument._tone._step.middle );
				}
			}
			else if( instrument._tone.step == instrument._tone._step.lower )
			{
				if( !instrument._tone.input.lower )
				{
					Tone_Set( instrument._tone._step.middle );
				}
			}
		}
	}


	// UI.
	public void Input_Upper_Began()
	{
		// 音階の音(高)の発生割り当て.
		True( ref instrument._tone.input.upper );
		// Began both marks the upper button as held and switches the octave; Stationary only marks
		// it held, which keeps Input_End from cancelling it.
		Tone_Set( instrument._tone._step.upper );
	}
	public void Input_Upper_Stationary()
	{
		// 音階の音(高)の発生割り当て.
		True( ref instrument._tone.input.upper );
	}


	// UI.
	public void Input_Lower_Began()
	{
		// 音階の音(低)の発生割り当て.
		True( ref instrument._tone.input.lower );
		Tone_Set( instrument._tone._step.lower );
	}
	public void Input_Lower_Stationary()
	{
		// 音階の音(低)の発生割り当て.
		True( ref instrument._tone.input.lower );
	}


	void Tone_Set( int Step )
	{
		// Every tone change goes through the instrument helper together with this keyboard's tone
		// object and sprite.
		instrument.Tone_Set( cls.tone_Obj, ref cls.tone_Sprite, Step );
	}


	// 鍵盤.
	public void Input_Key_Began( int Id, Vector3 Position, ref bool Is_Effect )
	{
		// 鍵盤の押し処理.
		True( ref _keyboard.input.keys[ instrument._input.timing.now ][ Id ] );

		// 鍵盤の指した処理.
		Input_Key_Down( Id );

		// 演出.
		Input_Effect( Position );

		// タイミングの演出.
		False( ref Is_Effect );
	}
	/// <summary>
	/// Same as the overload above, without the timing-effect flag.
	/// </summary>
	public void Input_Key_Began( int Id, Vector3 Position )
	{
		// 鍵盤の押し処理.
		True( ref _keyboard.input.keys[ instrument._input.timing.now ][ Id ] );

		// 鍵盤の指した処理.
		Input_Key_Down( Id );

		// 演出.
		Input_Effect( Position );
	}

	// 鍵盤.
	public void Input_Key_Stationary( int Id, Vector3 Position )
	{
		// 鍵盤の押し処理.
		True( ref _keyboard.input.keys[ instrument._input.timing.now ][ Id ] );

		// 鍵盤の指した処理.
		if( !_keyboard.input.keys[ instrument._input.timing.prev ][ Id ] )
		{
			// Only a key that was not held last frame counts as a new press here. Sliding a finger
			// onto a key plays it, while holding the same key does not replay it.
			if( _keyboard.input.keys[ instrument._input.timing.now ][ Id ] )
			{
				Input_Key_Down( Id );

				// 演出.
				Input_Effect( Position );

				// プレイヤーのスプライトのタイマーをリセット.
				Zero( ref mag.player._sprite.timer );
			}
		}
	}

	// 鍵盤.
	void Input_Key_Down( int Id )
	{
		// Starts the player's hit animation, at most once per frame.
		Player_Sprite();

		//-------- -------- -------- -------- --------

		Key_Hit( Id );

		//-------- -------- -------- -------- --------

		int		se = 0;
		// The sample follows both key and octave. In the middle octave c gives c_3 and c_High
		// gives c_4; lower shifts every key down one octave (c to c_2) and upper shifts up one (c
		// to c_4). An id matching no key leaves se at 0.
		if( instrument._tone.step == instrument._tone._step.middle )
		{
			if( Id == _key.id.c )			Set( ref se, _Sound._id.se.vibraphone.self.c_3 );
			else if( Id == _key.id.d )		Set( ref se, _Sound._id.se.vibraphone.self.d_3 );
			else if( Id == _key.id.e )		Set( ref se, _Sound._id.se.vibraphone.self.e_3 );
			else if( Id == _key.id.f )		Set( ref se, _Sound._id.se.vibraphone.self.f_3 );
			else if( Id == _key.id.g )		Set( ref se, _Sound._id.se.vibraphone.self.g_3 );
			else if( Id == _key.id.a )		Set( ref se, _Sound._id.se.vibraphone.self.a_3 );
			else if( Id == _key.id.b )		Set( ref se, _Sound._id.se.vibraphone.self.b_3 );
			else if( Id == _key.id.c_High )	Set( ref se, _Sound._id.se.vibraphone.self.c_4 );
		}
		else if( instrument._tone.step == instrument._tone._step.lower )
		{
			if( Id == _key.id.c )			Set( ref se, _Sound._id.se.vibraphone.self.c_2 );
			else if( Id == _key.id.d )		Set( ref se, _Sound._id.se.vibraphone.self.d_2 );
			else if( Id == _key.id.e )		Set( ref se, _Sound._id.se.vibraphone.self.e_2 );
			else if( Id == _key.id.f )		Set( ref se, _Sound._id.se.vibraphone.self.f_2 );
			else if( Id == _key.id.g )		Set( ref se, _Sound._id.se.vibraphone.self.g_2 );
			else if( Id == _key.id.a )		Set( ref se, _Sound._id.se.vibraphone.self.a_2 );
			else if( Id == _key.id.b )		Set( ref se, _Sound._id.se.vibraphone.self.b_2 );
			else if( Id == _key.id.c_High )	Set( ref se, _Sound._id.se.vibraphone.self.c_3 );
		}
		else if( instrument._tone.step == instrument._tone._step.upper )
		{
			if( Id == _key.id.c )			Set( ref se, _Sound._id.se.vibraphone.self.c_4 );
			else if( Id == _key.id.d )		Set( ref se, _Sound._id.se.vibraphone.self.d_4 );
			else if( Id == _key.id.e )		Set( ref se, _Sound._id.se.vibraphone.self.e_4 );
			else if( Id == _key.id.f )		Set( ref se, _Sound._id.se.vibraphone.self.f_4 );
			else if( Id == _key.id.g )		Set( ref se, _Sound._id.se.vibraphone.self.g_4 );
			else if( Id == _key.id.a )		Set( ref se, _Sound._id.se.vibraphone.self.a_4 );
			else if( Id == _key.id.b )		Set( ref se, _Sound._id.se.vibraphone.self.b_4 );
			else if( Id == _key.id.c_High )	Set( ref se, _Sound._id.se.vibraphone.self.c_5 );
		}
		// The local sample is played first, then the same note is sent to the multiplayer passage.
		mag.sound.Vibraphone( se );

		int	other = Id_Self_To_Other( se );
		// The other-player id goes out with the player's world position and the instrument's sound
		// offset.
		mag.multi.passage.Sound( other, 
			mag.player.phy.position.world, instrument._sound.offset );
	}

	// 鍵盤.
	void Input_Key_End( int Id )
	{
		// The sample is resolved from the octave as it is now. It must match the one chosen on
		// press, or a different note is stopped, so Input_End runs this before it sets the tone back
		// to middle.
		int		se = 0;
		if( instrument._tone.step == instrument._tone._step.middle )
		{
			if( Id == _key.id.c )			Set( ref se, _Sound._id.se.vibraphone.self.c_3 );
			else if( Id == _key.id.d )		Set( ref se, _Sound._id.se.vibraphone.self.d_3 );
			else if( Id == _key.id.e )		Set( ref se, _Sound._id.se.vibraphone.self.e_3 );
			else if( Id == _key.id.f )		Set( ref se, _Sound._id.se.vibraphone.self.f_3 );
			else if( Id == _key.id.g )		Set( ref se, _Sound._id.se.vibraphone.self.g_3 );
			else if( Id == _key.id.a )		Set( ref se, _Sound._id.se.vibraphone.self.a_3 );
			else if( Id == _key.id.b )		Set( ref se, _Sound._id.se.vibraphone.self.b_3 );
			else if( Id == _key.id.c_High )	Set( ref se, _Sound._id.se.vibraphone.self.c_4 );
		}
		else if( instrument._tone.step == instrument._tone._step.lower )
		{
			if( Id == _key.id.c )			Set( ref se, _Sound._id.se.vibraphone.self.c_2 );
			else if( Id == _key.id.d )		Set( ref se, _Sound._id.se.vibraphone.self.d_2 );
			else if( Id == _key.id.e )		Set( ref se, _Sound._id.se.vibraphone.self.e_2 );
			else if( Id == _key.id.f )		Set( ref se, _Sound._id.se.vibraphone.self.f_2 );
			else if( Id == _key.id.g )		Set( ref se, _Sound._id.se.vibraphone.self.g_2 );
			else if( Id == _key.id.a )		Set( ref se, _Sound._id.se.vibraphone.self.a_2 );
			else if( Id == _key.id.b )		Set( ref se, _Sound._id.se.vibraphone.self.b_2 );
			else if( Id == _key.id.c_High )	Set( ref se, _Sound._id.se.vibraphone.self.c_3 );
		}
		else if( instrument._tone.step == instrument._tone._step.upper )
		{
			if( Id == _key.id.c )			Set( ref se, _Sound._id.se.vibraphone.self.c_4 );
			else if( Id == _key.id.d )		Set( ref se, _Sound._id.se.vibraphone.self.d_4 );
			else if( Id == _key.id.e )		Set( ref se, _Sound._id.se.vibraphone.self.e_4 );
			else if( Id == _key.id.f )		Set( ref se, _Sound._id.se.vibraphone.self.f_4 );
			else if( Id == _key.id.g )		Set( ref se, _Sound._id.se.vibraphone.self.g_4 );
			else if( Id == _key.id.a )		Set( ref se, _Sound._id.se.vibraphone.self.a_4 );
			else if( Id == _key.id.b )		Set( ref se, _Sound._id.se.vibraphone.self.b_4 );
			else if( Id == _key.id.c_High )	Set( ref se, _Sound._id.se.vibraphone.self.c_5 );
		}
		// The local sample is stopped before the stop is sent to the multiplayer passage.
		mag.sound.Stop( se );


		int	other = Id_Self_To_Other( se );
		// Only the other-player id is sent; no position is needed to stop a note.
		mag.multi.passage.Sound__Stop( other );
	}

	// 演出.
	void Input_Effect( Vector3 Position )
	{
		// The effect layer takes a 2D position, so the touch z is dropped.
		Vector2		position = new Vector2( Position.x, Position.y );
		mag.ui.eff._Set( mag.ui.eff._id.ring, position, mag.ui.eff._ring._id.temple_Block );
	}




	// プレイヤーのスプライト.
	void Player_Sprite()
	{
		// is_Input is lowered only in Input_Start, so a chord pressed in one frame starts the
		// animation once.
		if( !_keyboard.is_Input )
		{
			True( ref _keyboard.is_Input );
			mag.player._state.special.tile.instrument.Vibraphone__Hit();
		}
	}




	public void Receive( string Data )
	{
		int		se = 0;
		// Data is read as a decimal sample id. Text that does not parse stops nothing.
		if( int.TryParse( Data, out se ) )
		{
			//-------- ビブラフォン(鉄琴).

			mag.sound.Vibraphone__Stop( se );
		}
	}




	public bool Term_Active()
	{
		// True only when the main state is gameplay active and the keyboard is open; Input_Start
		// and Input_End do nothing otherwise.
		if( mag.main.state == _State.gameplay.active && active )
		{
			return true;
		}
		return false;
	}

	public bool Term_Active_Sound()
	{
		// Reports false only when the keyboard is open and sound is turned off. While closed it
		// reports true whatever the setting.
		if( active &&
			!instrument._setting.sound )
		{
			return false;
		}
		return true;
	}




	// ビブラフォン(鉄琴).
	int Id_Self_To_Other( int Self )
	{
		int		se = 0;

		// Maps each of the 22 local samples (c_2 to c_5) to the id of the same pitch in the other
		// set.
		if( Self == _Sound._id.se.vibraphone.self.a_2 )			Set( ref se, _Sound._id.se.vibraphone.other.a_2 );
		else if( Self == _Sound._id.se.vibraphone.self.a_3 )	Set( ref se, _Sound._id.se.vibraphone.other.a_3 );
		else if( Self == _Sound._id.se.vibraphone.self.a_4 )	Set( ref se, _Sound._id.se.vibraphone.other.a_4 );
		else if( Self == _Sound._id.se.vibraphone.self.b_2 )	Set( ref se, _Sound._id.se.vibraphone.other.b_2 );
		else if( Self == _Sound._id.se.vibraphone.self.b_3 )	Set( ref se, _Sound._id.se.vibraphone.other.b_3 );
		else if( Self == _Sound._id.se.vibraphone.self.b_4 )	Set( ref se, _Sound._id.se.vibraphone.other.b_4 );
		else if( Self == _Sound._id.se.vibraphone.self.c_2 )	Set( ref se, _Sound._id.se.vibraphone.other.c_2 );
		else if( Self == _Sound._id.se.vibraphone.self.c_3 )	Set( ref se, _Sound._id.se.vibraphone.other.c_3 );
		else if( Self == _Sound._id.se.vibraphone.self.c_4 )	Set( ref se, _Sound._id.se.vibraphone.other.c_4 );
		else if( Self == _Sound._id.se.vibraphone.self.c_5 )	Set( ref se, _Sound._id.se.vibraphone.other.c_5 );
		else if( Self == _Sound._id.se.vibraphone.self.d_2 )	Set( ref se, _Sound._id.se.vibraphone.other.d_2 );
		else if( Self == _Sound._id.se.vibraphone.self.d_3 )	Set( ref se, _Sound._id.se.vibraphone.other.d_3 );
		else if( Self == _Sound._id.se.vibraphone.self.d_4 )	Set( ref se, _Sound._id.se.vibraphone.other.d_4 );
		else if( Self == _Sound._id.se.vibraphone.self.e_2 )	Set( ref se, _Sound._id.se.vibraphone.other.e_2 );
		else if( Self == _Sound._id.se.vibraphone.self.e_3 )	Set( ref se, _Sound._id.se.vibraphone.other.e_3 );
		else if( Self == _Sound._id.se.vibraphone.self.e_4 )	Set( ref se, _Sound._id.se.vibraphone.other.e_4 );
		else if( Self == _Sound._id.se.vibraphone.self.f_2 )	Set( ref se, _Sound._id.se.vibraphone.other.f_2 );
		else if( Self == _Sound._id.se.vibraphone.self.f_3 )	Set( ref se, _Sound._id.se.vibraphone.other.f_3 );
		else if( Self == _Sound._id.se.vibraphone.self.f_4 )	Set( ref se, _Sound._id.se.vibraphone.other.f_4 );
		else if( Self == _Sound._id.se.vibraphone.self.g_2 )	Set( ref se, _Sound._id.se.vibraphone.other.g_2 );
		else if( Self == _Sound._id.se.vibraphone.self.g_3 )	Set( ref se, _Sound._id.se.vibraphone.other.g_3 );
		else if( Self == _Sound._id.se.vibraphone.self.g_4 )	Set( ref se, _Sound._id.se.vibraphone.other.g_4 );
		
		// Returns 0 when Self matches none of the local samples.
		return se;
	}
}
