/*
 * Draws a figure's head, hair, hat and face as sprites, and animates a lamp on the hat. Sprite
 * names are built by joining string pieces with a pose or direction suffix taken from the state
 * codes. Colours come from the dressing colour tables indexed by the ids the caller passes. Each
 * plain face setter calls its "_" twin and then lets the hat's disable flags hide the part, so a
 * hat can only hide a part, never show one. The hat light's Step, Alpha and Scale_Type belong to
 * the caller and go in by ref: Hat_Trilinear_Set stores the scale type and a usable alpha, and
 * Hat_Trilinear_Update then moves them frame by frame.
 */
using UnityEngine;

/// <summary>
/// Draws the head of a figure (mag.character.sprite.part): head, hair and hat by the pose's head
/// state, the face parts by the face dressing, and the hat's light. Each face setter has a
/// twin ending in _ that takes the part's objects one by one (the dressing menu's slots use it);
/// the plain one passes a Player__Image__Head's objects to it.
/// </summary>
public class Character__Sprite__Part : MyBehaviour
{
	public Manager mag;
	public Character__Manager chr;

	/// <summary>
	/// Holds the tuning for the hat lamp (fade speed, lowest alpha) and the int codes that Init
	/// assigns for its scale and depth types.
	/// </summary>
	public __Hat_Trilinear _hat_Trilinear = new __Hat_Trilinear();
	[System.Serializable]
	public class __Hat_Trilinear
	{
		public Alpha alpha = new Alpha();
		public Animation_ animation = new Animation_();
		public Depth_Type depth_Type = new Depth_Type();
		public Sprite_Name sprite_Name = new Sprite_Name();
		[System.Serializable]
		public class Alpha
		{
			/// <summary>
			/// How much of its full alpha the light gains or loses in a second.
			/// </summary>
			public float speed = 2f;
		}
		[System.Serializable]
		public class Animation_
		{
			/// <summary>
			/// The lowest alpha the lamp fades to in Hat_Trilinear_Update, which also uses it as
			/// the smallest scale.
			/// </summary>
			public float alpha_Min = 0.5f;
			public float time = 0.5f;
			public Scale_Type scale_Type = new Scale_Type();
			[System.Serializable]
			public class Scale_Type
			{
				/// <summary>
				/// Codes compared against the pose's scale type: x makes the update scale only the
				/// width, and any other value scales the whole object.
				/// </summary>
				public int full;
				public int x;
			}
		}
		[System.Serializable]
		public class Depth_Type
		{
			/// <summary>
			/// Codes compared against the pose's depth type: back puts the lamp at the first
			/// hair-back depth, and anything else puts it on the topmost hat-upper-front depth.
			/// </summary>
			public int back;
			public int front;
		}
		[System.Serializable]
		public class Sprite_Name
		{
			public string light_Spot = str_Player + str_Hat + str_Light;
			public string light_Circle = str_Player + str_Hat + str_Light + str_Circle;
		}
	}

	/// <summary>
	/// Until this runs, full and x are both 0, and so are back and front, so a 0 from a pose would
	/// match both codes of its group.
	/// </summary>
	public void Init()
	{
		int a = -1;
		Order(ref a, ref _hat_Trilinear.animation.scale_Type.full);
		Order(ref a, ref _hat_Trilinear.animation.scale_Type.x);
		// The counter is set back to -1 so the depth types are numbered from the same start as the
		// scale types and do not carry on after them.
		a = -1;
		Order(ref a, ref _hat_Trilinear.depth_Type.back);
		Order(ref a, ref _hat_Trilinear.depth_Type.front);
	}

	//---Names of the poses
	string Head_Name(int Head_State)
	{
		// The first match wins, and any code not listed (the plain standard pose included) falls
		// back to str_Standard; for example, standard_Down gives str_Standard + str_Down.
		if (Head_State == chr.state._head.standard_Plump) return str_Standard + str_Plump;
		if (Head_State == chr.state._head.standard_Down) return str_Standard + str_Down;
		if (Head_State == chr.state._head.standard_Up) return str_Standard + str_Up;
		if (Head_State == chr.state._head.side) return str_Side;
		if (Head_State == chr.state._head.front) return str_Front;
		if (Head_State == chr.state._head.front_Down) return str_Front + str_Down;
		if (Head_State == chr.state._head.back) return str_Back;
		if (Head_State == chr.state._head.back_Up) return str_Back + str_Up;
		return str_Standard;
	}
	string Hair_Name(int Hair_State)
	{
		// Hair has no plump or down pose, so those head states need their own hair code or they
		// get the plain standard hair.
		if (Hair_State == chr.state._hair.standard_Slide) return str_Standard + str_Slide;
		if (Hair_State == chr.state._hair.standard_Up) return str_Standard + str_Up;
		if (Hair_State == chr.state._hair.side) return str_Side;
		if (Hair_State == chr.state._hair.front) return str_Front;
		if (Hair_State == chr.state._hair.front_Down) return str_Front + str_Down;
		if (Hair_State == chr.state._hair.back) return str_Back;
		if (Hair_State == chr.state._hair.back_Up) return str_Back + str_Up;
		return str_Standard;
	}
	string Hat_Name(int Hat_State)
	{
		// Same table as the head's, except there is no plump pose.
		if (Hat_State == chr.state._hat.standard_Slide) return str_Standard + str_Slide;
		if (Hat_State == chr.state._hat.standard_Down) return str_Standard + str_Down;
		if (Hat_State == chr.state._hat.standard_Up) return str_Standard + str_Up;
		if (Hat_State == chr.state._hat.side) return str_Side;
		if (Hat_State == chr.state._hat.front) return str_Front;
		if (Hat_State == chr.state._hat.front_Down) return str_Front + str_Down;
		if (Hat_State == chr.state._hat.back) return str_Back;
		if (Hat_State == chr.state._hat.back_Up) return str_Back + str_Up;
		return str_Standard;
	}
	string Direction_Name(int Direction)
	{
		// Only side and front have their own suffix, and every other direction gives str_Standard;
		// the face sprite names end with this suffix.
		if (Direction == _Dressing._face.direction.side) return str_Side;
		if (Direction == _Dressing._face.direction.front) return str_Front;
		return str_Standard;
	}

	//---Head, hair, hat
	/// <summary>
	/// The head, hair and hat of the pose of State (a hat with its own hair replaces the head's
	/// hair), placed by the head's (or a locking hat's) pivots.
	/// </summary>
	public void Head_Refresh(ref Player__Image__Head Head, int[] Dressing_Id, int State, int Face_Direction)
	{
		// The hat and head records are looked up by the ids in Dressing_Id, so both ids must be
		// valid indexes into their tables.
		int _Head_Id = Dressing_Id[_Dressing._type.head];
		int _Hat_Id = Dressing_Id[_Dressing._type.hat];
		_Dressing.Types.Heads _Head = _Dressing.heads[_Head_Id];
		_Dressing.Types.Hats _Hat = _Dressing.hats[_Hat_Id];
		Character__Manager._States _State = chr._states[State];

		// A hat whose pivot is locked supplies the heights of the upper head and the hair, which
		// overrides the head's own pivots.
		float _Upper_Y = _Hat.pivot._lock ? _Hat.pivot.upper.y : _Head.pivot.upper.y;
		float _Hair_Y = _Hat.pivot._lock ? _Hat.pivot.hair.y : _Head.pivot.hair.y;
		// The pose's upper offset is added to the head top, the hair and the hat alike, so they
		// move together; for example, an upper of 10 and an offset of -2 put all of them 2 lower,
		// with the head top at 8.
		PosSetY(Head.head_Upper_Root, _Upper_Y + _State.head.upper_Position_Y_Offset);
		PosSetY(Head.hair_Pivot, _Hair_Y + _State.head.upper_Position_Y_Offset);
		PosSetY(Head.hat_Pivot, _Hat.pivot.hat.y + _State.head.upper_Position_Y_Offset);
		// The upper face root has no pivot from the dressing, only the pose offset, while the
		// lower face sits on the head's lower pivot.
		PosSetY(Head.face_Upper_Root, _State.face.upper_Position_Y_Offset);
		PosSetY(Head.face_Lower_Root, _Head.pivot.lower.y + _State.face.lower_Position_Y_Offset);

		// The skin colour is indexed by the head colour id, not the head id, and both halves of
		// the head get it.
		Color _Skin = _Dressing._color.heads[Dressing_Id[_Dressing._type._color.head]].color;
		string _Pose = Head_Name(_State.head.state);
		// Example name: str_Player + str_Head + str_Upper + str_Underline + the head's sprite name
		// + the pose suffix.
		string _Head_Up = str_Player + str_Head + str_Upper + str_Underline + _Head.sprite.head.sprite_Name + _Pose;
		string _Head_Lo = str_Player + str_Head + str_Lower + str_Underline + _Head.sprite.head.sprite_Name + _Pose;
		// The length check lets a head whose names array ends before the joint index go without
		// the suffix, where reading the index would go out of range.
		if (_Head.sprite.head.names.Length > _Dressing._head.name.standard.joint && _Head.sprite.head.names[_Dressing._head.name.standard.joint])
		{
			String_Add(ref _Head_Lo, str_Joint);
		}
		Sprite_Refresh(ref Head.head_Upper_Sprite, _Head_Up);
		Sprite_Refresh(ref Head.head_Lower_Sprite, _Head_Lo);
		Sprite_Color(ref Head.head_Upper_Sprite, _Skin);
		Sprite_Color(ref Head.head_Lower_Sprite, _Skin);

		// Hair and hat get the same resolved head, hat and state that set the pivots above.
		Hair_Refresh(ref Head, Dressing_Id, _Head, _Hat, _State);
		Hat_Refresh(ref Head, _Hat, _State);
	}
	void Hair_Refresh(ref Player__Image__Head Head, int[] Dressing_Id, _Dressing.Types.Heads _Head, _Dressing.Types.Hats _Hat, Character__Manager._States _State)
	{
		_Dressing.Types._Color.Hairs _Color = _Dressing._color.hairs[Dressing_Id[_Dressing._type._color.hair]];
		string _Pose = Hair_Name(_State.hair.state);
		// The cover hair sprites are used only when the hat asks for them and the head has a cover
		// variant.
		bool _Cover = _Hat.hair.cover_Change && _Head.sprite.hair.cover.change;
		string _Upper = _Cover ? _Head.sprite.hair.cover.upper.sprite_Name : _Head.sprite.hair.standard.upper.sprite_Name;
		string _Lower = _Cover ? _Head.sprite.hair.cover.lower.sprite_Name : _Head.sprite.hair.standard.lower.sprite_Name;
		// Hair shows when the hat keeps the common hair or when the cover variant replaces it;
		// otherwise all four hair layers are hidden.
		bool _Hair = _Hat.hair.common || _Cover;

		// The five hair layers are pointed at the head's hair atlas before their sprite names are
		// set.
		Sprite_Atlass(ref Head.hair_Upper_Back_Sprites, _Dressing.altas_Hair[_Head.sprite.hair.atlas]);
		Sprite_Atlass(ref Head.hair_Upper_Front_Sprites, _Dressing.altas_Hair[_Head.sprite.hair.atlas]);
		Sprite_Atlass(ref Head.hair_Lower_Back_Sprites, _Dressing.altas_Hair[_Head.sprite.hair.atlas]);
		Sprite_Atlass(ref Head.hair_Lower_Front_Sprites, _Dressing.altas_Hair[_Head.sprite.hair.atlas]);
		Sprite_Atlass(ref Head.hair_Back_Sprites, _Dressing.altas_Hair[_Head.sprite.hair.atlas]);

		// Hair_Layer appends str_Back or str_Front and then the pose, so a full name reads Player,
		// Hair, underscore, the upper name, Upper, Back, Back and the pose.
		Hair_Layer(ref Head.hair_Upper_Back_Sprites, str_Player + str_Hair + str_Underline + _Upper + str_Upper + str_Back, _Pose, _Hair, _Color);
		Hair_Layer(ref Head.hair_Upper_Front_Sprites, str_Player + str_Hair + str_Underline + _Upper + str_Upper + str_Front, _Pose, _Hair, _Color);
		Hair_Layer(ref Head.hair_Lower_Back_Sprites, str_Player + str_Hair + str_Underline + _Lower + str_Lower + str_Back, _Pose, _Hair, _Color);
		Hair_Layer(ref Head.hair_Lower_Front_Sprites, str_Player + str_Hair + str_Underline + _Lower + str_Lower + str_Front, _Pose, _Hair, _Color);
		// Back hair shows only if the head has it and either the hat keeps back hair or the rest
		// of the hair is shown.
		Hair_Layer(ref Head.hair_Back_Sprites, str_Player + str_Hair + str_Underline + _Head.sprite.hair.back.sprite_Name, _Pose, _Head.sprite.hair.back.enable && (_Hat.hair.back || _Hair), _Color);
	}
	/// <summary>
	/// A hair layer has a back and a front sprite (indexed by _Image._depth), tinted with the
	/// hair colour's back and front.
	/// </summary>
	void Hair_Layer(ref UISprite[] Sprites, string Name, string Pose, bool Enable, _Dressing.Types._Color.Hairs _Color)
	{
		// Every sprite in the array is switched on or off, but only the two at the back and front
		// depth indexes get a name and colour, so the array must reach both indexes.
		for (int i = 0; i < Sprites.Length; i++)
		{
			Active(Sprites[i].gameObject, Enable);
		}
		if (!Enable)
		{
			return;
		}
		Sprite_Refresh(ref Sprites[_Image._depth.back], Name + str_Back + Pose);
		Sprite_Refresh(ref Sprites[_Image._depth.front], Name + str_Front + Pose);
		// The back sprite takes the hair colour's back tint and the front sprite its front tint.
		Sprite_Color(ref Sprites[_Image._depth.back], _Color._color.back);
		Sprite_Color(ref Sprites[_Image._depth.front], _Color._color.front);
	}
	void Hat_Refresh(ref Player__Image__Head Head, _Dressing.Types.Hats _Hat, Character__Manager._States _State)
	{
		// The loop runs over the image's slots: slots past the hat's layer count are hidden, and a
		// hat with more layers than slots shows only the first ones.
		string _Pose = Hat_Name(_State.hat.state);
		for (int i = 0; i < Head.hat_Upper_Sprites.Length; i++)
		{
			bool _Enable = i < _Hat.hat.Length && _Hat.hat[i].enable;
			Active(Head.hat_Upper_Sprites[i].gameObject, _Enable);
			// Lower slots may be fewer than upper ones, so each use of them is guarded by their
			// length.
			if (i < Head.hat_Lower_Sprites.Length)
			{
				Active(Head.hat_Lower_Sprites[i].gameObject, _Enable);
			}
			if (!_Enable)
			{
				continue;
			}
			// Both sprites take the hat's atlas, then a name with the pose suffix and that layer's
			// own colour.
			Sprite_Atlas(ref Head.hat_Upper_Sprites[i], _Dressing.altas_Hat[_Hat.altas]);
			Sprite_Refresh(ref Head.hat_Upper_Sprites[i], str_Player + str_Hat + str_Underline + _Hat.hat[i].sprite_Name + _Pose);
			Sprite_Color(ref Head.hat_Upper_Sprites[i], _Hat.hat[i].color);
			if (i < Head.hat_Lower_Sprites.Length)
			{
				Sprite_Atlas(ref Head.hat_Lower_Sprites[i], _Dressing.altas_Hat[_Hat.altas]);
				// The lower sprite puts str_Lower before the underscore, so an upper and a lower
				// name share the hat layer's name and pose.
				Sprite_Refresh(ref Head.hat_Lower_Sprites[i], str_Player + str_Hat + str_Lower + str_Underline + _Hat.hat[i].sprite_Name + _Pose);
				Sprite_Color(ref Head.hat_Lower_Sprites[i], _Hat.hat[i].color);
			}
		}
	}

	/// <summary>
	/// The back hair's depth: Depth is a state._hair._back._depth (front for side poses, middle
	/// for back poses).
	/// </summary>
	public void Hair_Back_Depth(ref UISprite[] Sprites, int Depth, int Depth_Id)
	{
		// The middle code picks the middle hair depths, and any other code the back ones; these
		// are absolute depths with no base added.
		int[] _Layout = Depth == chr.state._hair._back._depth.middle ? _Sprite.depth.player_Images[Depth_Id].hair_Middles : _Sprite.depth.player_Images[Depth_Id].hair_Backs;
		// The loop stops at the shorter array, so extra sprites keep whatever depth they had.
		for (int i = 0; i < Sprites.Length && i < _Layout.Length; i++)
		{
			Sprite_Depth(ref Sprites[i], _Layout[i]);
		}
	}

	//---Eyes
	public void Eyes_Setup(ref Player__Image__Head Head, int Face_Id, int Hat_Id, int Direction)
	{
		// The positions are set first, then the hat's eye flag switches all six roots on or off
		// together.
		Eyes_Setup_(Head.eyeball_Right_Root, Head.eye_Socket_Right_Root, Head.eyes_Plus_Right_Root, Head.eyeball_Left_Root, Head.eye_Socket_Left_Root, Head.eyes_Plus_Left_Root, Face_Id, Direction);
		bool _Show = !_Dressing.hats[Hat_Id].face.disable.eyes;
		Active(Head.eyeball_Right_Root, _Show);
		Active(Head.eye_Socket_Right_Root, _Show);
		Active(Head.eyes_Plus_Right_Root, _Show);
		Active(Head.eyeball_Left_Root, _Show);
		Active(Head.eye_Socket_Left_Root, _Show);
		Active(Head.eyes_Plus_Left_Root, _Show);
	}
	/// <summary>
	/// The two eyes sit apart by the face's eye offset; sideways only the right eye shows.
	/// </summary>
	public void Eyes_Setup_(GameObject Eyeball_Right_Root, GameObject Socket_Right_Root, GameObject Plus_Right_Root,
		GameObject Eyeball_Left_Root, GameObject Socket_Left_Root, GameObject Plus_Left_Root, int Face_Id, int Direction)
	{
		// The eyes mirror each other across the centre: an offset of (6, 3) puts the right eye at
		// (6, 3) and the left at (-6, 3).
		Vector2 _Offset = _Dressing.faces[Face_Id].eyes.position_Offset;
		Vector2 _Right = new Vector2(_Offset.x, _Offset.y);
		Vector2 _Left = new Vector2(-_Offset.x, _Offset.y);
		PosSet(Eyeball_Right_Root, _Right);
		PosSet(Socket_Right_Root, _Right);
		PosSet(Plus_Right_Root, _Right);
		PosSet(Eyeball_Left_Root, _Left);
		PosSet(Socket_Left_Root, _Left);
		PosSet(Plus_Left_Root, _Left);
		// Every direction other than side shows both eyes.
		bool _Both = Direction != _Dressing._face.direction.side;
		Active(Eyeball_Left_Root, _Both);
		Active(Socket_Left_Root, _Both);
		Active(Plus_Left_Root, _Both);
	}
	public void Eyes_Refresh(ref Player__Image__Head Head, int Face_Id, int Direction, int Eyes_State, int Blink_Step, int Color_Eyeball, int Color_Eyelid)
	{
		// Any positive blink step replaces the requested eye state with the blink state; for
		// example, Blink_Step 2 shows blink.
		int _State = Blink_Step > 0 ? _Dressing._face.eyes.state.blink : Eyes_State;
		Eyes_Refresh_(Head.eyeball_Right_Pivot, Head.eyeball_Right_Obj, ref Head.eyeball_Right_Sprite,
			Head.eye_Socket_Right_Pivot, Head.eye_Socket_Right_Obj, ref Head.eye_Socket_Right_Sprite,
			Head.eyes_Plus_Right_Pivot, Head.eyes_Plus_Right_Obj, ref Head.eyes_Plus_Right_Sprite,
			Head.eyeball_Left_Pivot, Head.eyeball_Left_Obj, ref Head.eyeball_Left_Sprite,
			Head.eye_Socket_Left_Pivot, Head.eye_Socket_Left_Obj, ref Head.eye_Socket_Left_Sprite,
			Head.eyes_Plus_Left_Pivot, Head.eyes_Plus_Left_Obj, ref Head.eyes_Plus_Left_Sprite,
			Face_Id, Direction, _State, Color_Eyeball, Color_Eyelid);
	}
	/// <summary>
	/// Each eye is an eyeball over a socket (the eyelid) and the face's extra eye layer; their
	/// sprites are named by the face's eyes, the eye state and the direction.
	/// </summary>
	public void Eyes_Refresh_(
		GameObject Eyeball_Right_Pivot, GameObject Eyeball_Right_Obj, ref UISprite Eyeball_Right_Sprite,
		GameObject Socket_Right_Pivot, GameObject Socket_Right_Obj, ref UISprite Socket_Right_Sprite,
		GameObject Plus_Right_Pivot, GameObject Plus_Right_Obj, ref UISprite Plus_Right_Sprite,
		GameObject Eyeball_Left_Pivot, GameObject Eyeball_Left_Obj, ref UISprite Eyeball_Left_Sprite,
		GameObject Socket_Left_Pivot, GameObject Socket_Left_Obj, ref UISprite Socket_Left_Sprite,
		GameObject Plus_Left_Pivot, GameObject Plus_Left_Obj, ref UISprite Plus_Left_Sprite,
		int Face_Id, int Direction, int Eyes_State, int Color_Eyeball, int Color_Eyelid)
	{
		_Dressing.Types.Faces _Face = _Dressing.faces[Face_Id];
		// Example name: Player, Face, Eyes, underscore, the face's eye id, underscore, the numeric
		// eye state, and the direction suffix; the socket appends "_Socket".
		string _Name = str_Player + str_Face + str_Eyes + str_Underline + _Face.eyes.id + str_Underline + Eyes_State + Direction_Name(Direction);
		// Eyeball and eyelid colours come from two separate tables, each with its own index.
		Color _Eyeball = _Dressing._color.eyeballs[Color_Eyeball].color;
		Color _Eyelid = _Dressing._color.eyelids[Color_Eyelid].color;
		// Eye switches on only the object under each root, so a root hidden by the setup methods
		// keeps that eye hidden.
		Eye(Eyeball_Right_Obj, ref Eyeball_Right_Sprite, _Name, _Eyeball);
		Eye(Socket_Right_Obj, ref Socket_Right_Sprite, _Name + str_Underline + "Socket", _Eyelid);
		// The extra layer is named by the face's eyes_Plus and tinted white, not by the eye state.
		Eye(Plus_Right_Obj, ref Plus_Right_Sprite, str_Player + str_Face + str_Eyes + str_Plus + str_Underline + _Face.eyes_Plus + Direction_Name(Direction), Color.white);
		Eye(Eyeball_Left_Obj, ref Eyeball_Left_Sprite, _Name, _Eyeball);
		Eye(Socket_Left_Obj, ref Socket_Left_Sprite, _Name + str_Underline + "Socket", _Eyelid);
		Eye(Plus_Left_Obj, ref Plus_Left_Sprite, str_Player + str_Face + str_Eyes + str_Plus + str_Underline + _Face.eyes_Plus + Direction_Name(Direction), Color.white);
		// Both eyes use the same sprite names, and flipping the left pivots on x mirrors them;
		// this is done on every refresh.
		ScaleSetX(Eyeball_Left_Pivot, -1f);
		ScaleSetX(Socket_Left_Pivot, -1f);
		ScaleSetX(Plus_Left_Pivot, -1f);
	}
	void Eye(GameObject Obj, ref UISprite Sprite, string Name, Color _Color)
	{
		Active(Obj, true);
		Sprite_Refresh(ref Sprite, Name);
		Sprite_Color(ref Sprite, _Color);
	}

	public void Eyes_Parts_Setup(ref Player__Image__Head Head, int Face_Id, int Hat_Id, int Direction)
	{
		// Hiding goes on the pivots, so a face with parts stays hidden under a hat that disables
		// them.
		Eyes_Parts_Setup_(Head.eyes_Parts_Pivots, Face_Id, Direction);
		// Parts show only if the face has them and the hat does not disable them.
		bool _Show = _Dressing.faces[Face_Id].eyes_Parts.enable && !_Dressing.hats[Hat_Id].face.disable.eyes_Parts;
		for (int i = 0; i < Head.eyes_Parts_Pivots.Length; i++)
		{
			Active(Head.eyes_Parts_Pivots[i], _Show);
		}
	}
	public void Eyes_Parts_Setup_(GameObject[] Pivots, int Face_Id, int Direction)
	{
		float _Y = _Dressing.faces[Face_Id].eyes_Parts.position_Offset.y;
		Vector2 _Offset = _Dressing.faces[Face_Id].eyes.position_Offset;
		for (int i = 0; i < Pivots.Length; i++)
		{
			// The parts go one by each eye, right then left, and the rest between them.
			float _X = i == 0 ? _Offset.x : (i == 1 ? -_Offset.x : 0f);
			// With eye offset (6, 3) and a parts y of 2, pivot 0 goes to (6, 5), pivot 1 to (-6,
			// 5) and any others to (0, 5).
			PosSet(Pivots[i], _X, _Offset.y + _Y);
		}
	}
	public void Eyes_Parts_Refresh(ref Player__Image__Head Head, int Face_Id, int Direction)
	{
		Eyes_Parts_Refresh_(Head.eyes_Parts_Objs, ref Head.eyes_Parts_Sprites, Face_Id, Direction);
	}
	public void Eyes_Parts_Refresh_(GameObject[] Objs, ref UISprite[] Sprites, int Face_Id, int Direction)
	{
		// Objs is indexed by the Sprites count, so it must be at least as long.
		_Dressing.Types.Faces _Face = _Dressing.faces[Face_Id];
		for (int i = 0; i < Sprites.Length; i++)
		{
			// Only the face's flag is checked here; the hat's flag is applied to the pivots in
			// Eyes_Parts_Setup.
			Active(Objs[i], _Face.eyes_Parts.enable);
			// Each part's name carries its index i, so the part sprites differ by slot.
			Sprite_Refresh(ref Sprites[i], str_Player + str_Face + str_Eyes + str_Parts + str_Underline + _Face.eyes_Parts.id + str_Underline + i + Direction_Name(Direction));
		}
	}

	//---Brow
	public void Brow_Set(ref Player__Image__Head Head, int Face_Id, int Hat_Id, int Color_Hair, int Direction, int Blink_Step)
	{
		// Passes the head's brow arrays; Roots, Objs and Sprites must be the same length.
		Brow_Set_(Head.brow_Roots, Head.brow_Objs, Head.brow_Sprites, Face_Id, Hat_Id, Color_Hair, Direction, Blink_Step);
	}
	/// <summary>
	/// One brow over each eye, in the hair's front colour (or the hat's own brow colour); a
	/// blink lowers them a little.
	/// </summary>
	public void Brow_Set_(GameObject[] Roots, GameObject[] Objs, UISprite[] Sprites, int Face_Id, int Hat_Id, int Color_Hair, int Direction, int Blink_Step)
	{
		_Dressing.Types.Faces _Face = _Dressing.faces[Face_Id];
		_Dressing.Types.Hats _Hat = _Dressing.hats[Hat_Id];
		bool _Show = !_Hat.face.disable.brow;
		// A hat with a locked brow colour uses its own value; otherwise the brows take the hair
		// colour's front tint, as the beard does.
		Color _Color = _Hat.face.brow.color_.lock_ ? _Hat.face.brow.color_.value : _Dressing._color.hairs[Color_Hair]._color.front;
		Vector2 _Offset = _Face.eyes.position_Offset;
		for (int i = 0; i < Sprites.Length; i++)
		{
			// Brow 0 shows whenever brows are shown, and the others only when not sideways.
			bool _Enable = _Show && (i == 0 || Direction != _Dressing._face.direction.side);
			Active(Objs[i], _Enable);
			// Brow 0 goes to the right eye's x and all the others to the left eye's x.
			float _X = i == 0 ? _Offset.x : -_Offset.x;
			// With eye offset (6, 3) and a blink step above 0, the brows move to (6, 2) and (-6,
			// 2).
			PosSet(Roots[i], _X, _Offset.y + (Blink_Step > 0 ? -1f : 0f));
			Sprite_Refresh(ref Sprites[i], str_Player + str_Face + str_Brow + str_Underline + _Face.brow + Direction_Name(Direction));
			Sprite_Color(ref Sprites[i], _Color);
		}
	}

	//---Nose
	public void Nose_Set(ref Player__Image__Head Head, int Face_Id, int Hat_Id, int Color_Nose, int Direction)
	{
		// The "_" version shows the nose by the face's flag; the hat check after it can only hide
		// it.
		Nose_Set_(Head.nose_Pivot, Head.nose_Obj, ref Head.nose_Sprite, Face_Id, Direction, Color_Nose);
		if (_Dressing.hats[Hat_Id].face.disable.nose)
		{
			Active(Head.nose_Obj, false);
		}
	}
	public void Nose_Set_(GameObject Pivot, GameObject Obj, ref UISprite Sprite, int Face_Id, int Direction, int Color_Nose)
	{
		_Dressing.Types.Faces _Face = _Dressing.faces[Face_Id];
		Active(Obj, _Face.nose.enable);
		// The nose sprite is named by the face's nose id and the direction, and tinted from the
		// nose colour table.
		Sprite_Refresh(ref Sprite, str_Player + str_Face + str_Nose + str_Underline + _Face.nose.id + Direction_Name(Direction));
		Sprite_Color(ref Sprite, _Dressing._color.noses[Color_Nose].color);
	}

	//---Face plus (cheeks, tears ...)
	public void Face_Plus_Set(ref Player__Image__Head Head, int Face_Id, int Hat_Id, int Direction, int State)
	{
		// As with the nose, the hat flag runs after the face setup and only hides.
		Face_Plus_Set_(Head.face_Plus_Roots, Head.face_Plus_Objs, ref Head.face_Plus_Sprites, Face_Id, Direction, State);
		if (_Dressing.hats[Hat_Id].face.disable.face_Plus)
		{
			for (int i = 0; i < Head.face_Plus_Objs.Length; i++)
			{
				Active(Head.face_Plus_Objs[i], false);
			}
		}
	}
	/// <summary>
	/// State is a state._face_Plus: the face's own layer at rest, a blush when shy.
	/// </summary>
	public void Face_Plus_Set_(GameObject[] Roots, GameObject[] Objs, ref UISprite[] Sprites, int Face_Id, int Direction, int State)
	{
		_Dressing.Types.Faces _Face = _Dressing.faces[Face_Id];
		// The shy state swaps the face's own layer for a fixed "Shy" sprite, which still takes the
		// direction suffix.
		string _Name = State == chr.state._face_Plus.shy ? str_Player + str_Face + str_Plus + str_Underline + "Shy" : str_Player + str_Face + str_Plus + str_Underline + _Face.face_Plus;
		Vector2 _Offset = _Face.eyes.position_Offset;
		for (int i = 0; i < Sprites.Length; i++)
		{
			// Slot 0 always shows and the other slots show only when not sideways, the same rule
			// as the brows.
			bool _Enable = i == 0 || Direction != _Dressing._face.direction.side;
			Active(Objs[i], _Enable);
			// Only x is set, so each root keeps its own height.
			PosSetX(Roots[i], i == 0 ? _Offset.x : -_Offset.x);
			Sprite_Refresh(ref Sprites[i], _Name + Direction_Name(Direction));
		}
	}

	//---Beard
	public void Beard_Set(ref Player__Image__Head Head, int Face_Id, int Hat_Id, int Color_Hair, int Direction, int State)
	{
		// The beard takes the hair colour's front tint, and a hat can hide it.
		Beard_Set_(Head.beard_Root, Head.beard_Obj, ref Head.beard_Sprite, Face_Id, Color_Hair, Direction, State);
		if (_Dressing.hats[Hat_Id].face.disable.beard)
		{
			Active(Head.beard_Obj, false);
		}
	}
	/// <summary>
	/// State is a _Dressing._face.beard.state (standard, or pulled horizontal or vertical by the
	/// mouth).
	/// </summary>
	public void Beard_Set_(GameObject Root, GameObject Obj, ref UISprite Sprite, int Face_Id, int Color_Hair, int Direction, int State)
	{
		_Dressing.Types.Faces _Face = _Dressing.faces[Face_Id];
		Active(Obj, _Face.beard.enable);
		// Example name: Player, Face, Beard, underscore, the beard id, underscore, the numeric
		// state, and the direction suffix.
		Sprite_Refresh(ref Sprite, str_Player + str_Face + str_Beard + str_Underline + _Face.beard.id + str_Underline + State + Direction_Name(Direction));
		Sprite_Color(ref Sprite, _Dressing._color.hairs[Color_Hair]._color.front);
	}

	//---Mouth
	public void Mouth_Set(ref Player__Image__Head Head, int Face_Id, int Hat_Id, int Color_Mouth, int Direction, int State)
	{
		// The swap acts on a copy, so only the standard state seen sideways changes and every
		// other state passes through.
		int _State = State;
		// Sideways the standard mouth is drawn in profile.
		if (Direction == _Dressing._face.direction.side && State == _Dressing._face.mouth.state.standard)
		{
			_State = _Dressing._face.mouth.state.side;
		}
		// The hat check runs after the "_" version, so a disabled mouth stays hidden whatever the
		// state.
		Mouth_Set_(Head.mouth_Root, Head.mouth_Obj, ref Head.mouth_Sprite, Face_Id, _State, Color_Mouth);
		if (_Dressing.hats[Hat_Id].face.disable.mouth)
		{
			Active(Head.mouth_Obj, false);
		}
	}
	/// <summary>
	/// State is a _Dressing._face.mouth.state; _null shows no mouth.
	/// </summary>
	public void Mouth_Set_(GameObject Root, GameObject Obj, ref UISprite Sprite, int Face_Id, int State, int Color_Mouth)
	{
		_Dressing.Types.Faces _Face = _Dressing.faces[Face_Id];
		// The _null state hides the mouth and returns early, leaving the sprite's previous name
		// and colour in place.
		bool _Show = State != _Dressing._face.mouth.state._null;
		Active(Obj, _Show);
		if (!_Show)
		{
			return;
		}
		// Mouth names have no direction suffix; direction reaches the mouth only through the side
		// state chosen in Mouth_Set.
		Sprite_Refresh(ref Sprite, str_Player + str_Face + str_Mouth + str_Underline + _Face.mouth + str_Underline + State);
		Sprite_Color(ref Sprite, _Dressing._color.mouths[Color_Mouth].color);
	}

	//---Hat light (a lamp on the hat)
	/// <summary>
	/// A hat that gives light shows it as the pose of State places it, and keeps it in the light
	/// step and alpha it had.
	/// </summary>
	public void Hat_Trilinear_Set(ref Player__Image__Head Head, int[] Dressing_Id, int Depth_Id, int State, int Step, float Timer, ref int Scale_Type, ref float Alpha, Vector2 Position_World)
	{
		// Position, angle, scale type, sprite and depth all come from the pose of State, so the
		// lamp follows the pose.
		Character__Manager._States.Hat_Trilinear _Light = chr._states[State].hat_Trilinear;
		// Without a lamp hat only the root is hidden, and the other arguments are left untouched.
		bool _Enable = Term_Hat_Trilinear(Dressing_Id);
		Active(Head.hat_Trilinear_Root, _Enable);
		if (!_Enable)
		{
			return;
		}
		PosSet(Head.hat_Trilinear_Root, _Light.position_Root);
		PosSet(Head.hat_Trilinear_Obj, _Light.position_Obj);
		AngleSet(Head.hat_Trilinear_Root, _Light.angle);
		// The pose's scale type is written back to the caller, who hands it to
		// Hat_Trilinear_Update each frame.
		Set(ref Scale_Type, _Light.animation.scale_Type);
		Sprite_Refresh(ref Head.hat_Trilinear_Sprite, _Light.sprite_Name);
		Sprite_Size(ref Head.hat_Trilinear_Sprite, _Light.sprite.size.width, _Light.sprite.size.height);
		_Sprite.Player_Images _Layout = _Sprite.depth.player_Images[Depth_Id];
		// This depth is absolute: back sits at the first hair-back depth, and anything else at the
		// last, topmost hat-upper-front depth.
		Sprite_Depth(ref Head.hat_Trilinear_Sprite, _Light.sprite.depth_Type == _hat_Trilinear.depth_Type.back ? _Layout.hair_Backs[0] : _Layout.hat_Upper_Fronts[_Layout.hat_Upper_Fronts.Length - 1]);
		// Called last so that a zero alpha from the caller is turned into 1 before the sprite is
		// drawn.
		Hat_Trilinear_Active(ref Head, Dressing_Id, ref Alpha);
	}
	/// <summary>
	/// The light breathes: step 1 fades it to its lowest alpha, step 2 back to full, each over the
	/// animation time; with scale_Type x it also narrows and widens.
	/// </summary>
	public void Hat_Trilinear_Update(ref Player__Image__Head Head, int[] Dressing_Id, ref int Step, ref float Timer, ref float Time_, int Scale_Type, ref float Alpha, Vector2 Position_World)
	{
		if (!Term_Hat_Trilinear(Dressing_Id))
		{
			return;
		}
		// The rate given to TiMe is the speed scaled by the alpha range; the defaults give 2 * (1
		// - 0.5) = 1.
		float _Speed = MyExtension.TiMe(_hat_Trilinear.alpha.speed * (1f - _hat_Trilinear.animation.alpha_Min));
		// Step 1 fades the light; any other step, 0 included, brightens it, so a fresh step 0
		// starts by rising.
		if (Step == 1)
		{
			Alpha -= _Speed;
			if (Alpha <= _hat_Trilinear.animation.alpha_Min)
			{
				// Clamping at each end before flipping the step keeps Alpha between alpha_Min and
				// 1.
				Set(ref Alpha, _hat_Trilinear.animation.alpha_Min);
				Set(ref Step, 2);
			}
		}
		else
		{
			Alpha += _Speed;
			if (Alpha >= 1f)
			{
				Set(ref Alpha, 1f);
				Set(ref Step, 1);
			}
		}
		Sprite_Alpha(ref Head.hat_Trilinear_Sprite, Alpha);
		// Alpha also serves as the scale, so the lamp shrinks to alpha_Min of its size: only its
		// width with the x type, or the whole object otherwise.
		if (Scale_Type == _hat_Trilinear.animation.scale_Type.x)
		{
			ScaleSetX(Head.hat_Trilinear_Obj, Alpha);
		}
		else
		{
			ScaleSet(Head.hat_Trilinear_Obj, Alpha);
		}
	}
	public void Hat_Trilinear_Active(ref Player__Image__Head Head, int[] Dressing_Id, ref float Alpha)
	{
		// An alpha of 0 or below, such as a new caller's 0, is set to 1 so the lamp does not start
		// invisible.
		if (Alpha <= 0f)
		{
			Set(ref Alpha, 1f);
		}
		// The object is switched by the hat's lamp check, apart from the root switched in
		// Hat_Trilinear_Set.
		Active(Head.hat_Trilinear_Obj, Term_Hat_Trilinear(Dressing_Id));
		Sprite_Alpha(ref Head.hat_Trilinear_Sprite, Alpha);
	}
	/// <summary>
	/// The hats that carry a lamp (miner's, fireman's).
	/// </summary>
	bool Term_Hat_Trilinear(int[] Dressing_Id)
	{
		// The lamp check uses only the hat id taken from Dressing_Id.
		return mag.dressing.Term__Hat__Light(Dressing_Id[_Dressing._type.hat]);
	}
}
