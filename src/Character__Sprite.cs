/*
 * Draws a character figure from the pose tables. It copies a prefab to make the figure, then
 * places its pivots and draws each sprite through Draw, which shows or hides the sprite and sets
 * its name, size, place, scale, angle, depth and colour. Every depth is a layout entry plus a
 * base: a character's own block has base 0, while a menu uses its start depth as the base. The
 * limb depth codes are read from chr._images, so those tables must be filled before any pose is
 * drawn. _Set draws the body, places the head and neck roots, and then draws the neck.
 */
using UnityEngine;

/// <summary>
/// Draws a character figure (mag.character.sprite): makes a Player__Image, then sets its pivots
/// and sprites from the pose tables in _Image for an image state and a dressing, in the depth
/// block that the character (or a menu) owns. The head's parts are drawn by part, the handheld by
/// handheld.
/// </summary>
public class Character__Sprite : MyBehaviour
{
	/// <summary>
	/// Shared service whose tables are read here; chr._images[Image_State] supplies the depth codes
	/// of the arms, hands, legs and feet.
	/// </summary>
	public Manager mag;
	public Character__Manager chr;

	/// <summary>
	/// Draws the head's parts (eyes, brow, nose, beard, mouth); the menu head below makes its calls
	/// in order.
	/// </summary>
	public Character__Sprite__Part part;
	public Character__Sprite__Handheld handheld;

	/// <summary>
	/// The figure that Image__Instantiate copies (it carries a Player__Image).
	/// </summary>
	public GameObject prefab;

	/// <summary>
	/// Only passes Init on to the two helpers; the pose tables and depth codes come from other
	/// code.
	/// </summary>
	public void Init()
	{
		part.Init();
		handheld.Init();
	}

	//---Figure
	public void Image__Instantiate(ref GameObject Pivot, ref GameObject Obj, ref Player__Image Image)
	{
		// The copy is made under Pivot with the name "Image". Image must be read back from the new
		// object because the callers keep only that component.
		ObjInstantiate(ref Obj, prefab, Pivot, "Image");
		Image = Obj.GetComponent<Player__Image>();
	}

	/// <summary>
	/// The depths of a figure: a character's own block (Depth_Id is its slot), or in a menu the
	/// menu's offsets from Depth_Id as a start depth.
	/// </summary>
	public _Sprite.Player_Images Layout(bool Is_Menu, int Depth_Id)
	{
		// A menu uses one shared table whatever Depth_Id is, so Depth_Id matters only through
		// Depth_Base.
		if (Is_Menu)
		{
			return _Sprite.depth.menu.player_Images;
		}
		// Outside a menu, Depth_Id picks the character's own block, and its entries are used as
		// absolute depths.
		return _Sprite.depth.player_Images[Depth_Id];
	}
	public int Depth_Base(bool Is_Menu, int Depth_Id)
	{
		if (Is_Menu)
		{
			// In a menu, Depth_Id is the start depth, and every layout entry is an offset from it.
			return Depth_Id;
		}
		return 0;
	}
	public int Depth__Arm(bool Is_Menu, int Depth_Id, int Code)
	{
		// A code is layer * arm_Layer_Size + slot, as written by Character__Image. With size 7,
		// code 15 is layer 2 slot 1 and maps to arm_Fronts[1], and code 21 is layer 3 slot 0 and
		// maps to arm_Backs[0].
		_Sprite.Player_Images _Layout = Layout(Is_Menu, Depth_Id);
		int _Layer = Code / Character__Image.arm_Layer_Size;
		int _Slot = Code % Character__Image.arm_Layer_Size;
		// Back and tile arms are drawn behind the body, middle and front arms in front of it.
		if (_Layer == 0 || _Layer == 3)
		{
			return Depth_Base(Is_Menu, Depth_Id) + _Layout.arm_Backs[_Slot];
		}
		return Depth_Base(Is_Menu, Depth_Id) + _Layout.arm_Fronts[_Slot];
	}
	public int Depth__Leg(bool Is_Menu, int Depth_Id, int Code)
	{
		_Sprite.Player_Images _Layout = Layout(Is_Menu, Depth_Id);
		// Leg codes 0 and 1 come from _leg.depth.backs and codes 2 and 3 from middles. For
		// example, code 3 maps to leg_Middles[1].
		if (Code < 2)
		{
			return Depth_Base(Is_Menu, Depth_Id) + _Layout.leg_Backs[Code];
		}
		return Depth_Base(Is_Menu, Depth_Id) + _Layout.leg_Middles[Code - 2];
	}
	public int Depth__Foot(bool Is_Menu, int Depth_Id, int Code)
	{
		_Sprite.Player_Images _Layout = Layout(Is_Menu, Depth_Id);
		int _Base = Depth_Base(Is_Menu, Depth_Id);
		// Foot codes fall into bands of two. Codes 0-1 and 2-3 are feet drawn in front of the back
		// or middle leg. Codes 4-5 and 6-7 put a foot behind its leg, so it takes that leg's own
		// depth. Code 8 and up is the front layer, which reuses foot_Middle_Fronts; code 9 maps to
		// foot_Middle_Fronts[1].
		if (Code < 2) return _Base + _Layout.foot_Back_Fronts[Code];
		if (Code < 4) return _Base + _Layout.foot_Middle_Fronts[Code - 2];
		if (Code < 6) return _Base + _Layout.leg_Backs[Code - 4];
		if (Code < 8) return _Base + _Layout.leg_Middles[Code - 6];
		return _Base + _Layout.foot_Middle_Fronts[Code - 8];
	}

	/// <summary>
	/// Gives the figure's head, hair, hat and face their depths in the character's block (the
	/// limbs take theirs with each pose in _Set).
	/// </summary>
	public void Depth__Set(ref Player__Image Image, int[] Dressing_Id, int Depth_Id)
	{
		// Outside a menu the head takes its depths from block Depth_Id with base 0.
		Depth__Head(ref Image.head, false, Depth_Id);
	}
	/// <summary>
	/// As Depth__Set, for a figure in a menu (its start depth is given to _Set).
	/// </summary>
	public void Depth__Menu(ref Player__Image Image)
	{
		// Passing the menu start as Depth_Id makes Layout pick the menu table and Depth_Base
		// return that start.
		Depth__Head(ref Image.head, true, _Sprite.depth.menu.player_Image.start);
	}
	void Depth__Head(ref Player__Image__Head Head, bool Is_Menu, int Depth_Id)
	{
		_Sprite.Player_Images _Layout = Layout(Is_Menu, Depth_Id);
		int _Base = Depth_Base(Is_Menu, Depth_Id);
		// The lower head sits below the upper head in the head's front depths (entry 0, then entry
		// 1).
		Sprite_Depth(ref Head.head_Lower_Sprite, _Base + _Layout.head_Fronts[0]);
		Sprite_Depth(ref Head.head_Upper_Sprite, _Base + _Layout.head_Fronts[1]);
		// Hair groups share one hair_Middles table through different start entries. Lower front
		// and upper back both start at entry 2, so their i-th sprites get the same depth.
		Depths(ref Head.hair_Lower_Back_Sprites, _Base, _Layout.hair_Middles, 0);
		Depths(ref Head.hair_Lower_Front_Sprites, _Base, _Layout.hair_Middles, 2);
		Depths(ref Head.hair_Upper_Back_Sprites, _Base, _Layout.hair_Middles, 2);
		Depths(ref Head.hair_Upper_Front_Sprites, _Base, _Layout.hair_Middles, 4);
		Depths(ref Head.hat_Lower_Sprites, _Base, _Layout.hat_Lower_Fronts, 0);
		Depths(ref Head.hat_Upper_Sprites, _Base, _Layout.hat_Upper_Fronts, 0);
		Sprite_Depth(ref Head.beard_Sprite, _Base + _Layout.face_Front.beard);
		Sprite_Depth(ref Head.mouth_Sprite, _Base + _Layout.face_Front.mouth);
		Sprite_Depth(ref Head.nose_Sprite, _Base + _Layout.face_Front.nose);
		// Right and left parts of the face share one depth, so each pair sits at the same level.
		Sprite_Depth(ref Head.eyes_Plus_Right_Sprite, _Base + _Layout.face_Front.eyes_Plus);
		Sprite_Depth(ref Head.eyes_Plus_Left_Sprite, _Base + _Layout.face_Front.eyes_Plus);
		Sprite_Depth(ref Head.eye_Socket_Right_Sprite, _Base + _Layout.face_Front.eye_Socket);
		Sprite_Depth(ref Head.eye_Socket_Left_Sprite, _Base + _Layout.face_Front.eye_Socket);
		Sprite_Depth(ref Head.eyeball_Right_Sprite, _Base + _Layout.face_Front.eyeball);
		Sprite_Depth(ref Head.eyeball_Left_Sprite, _Base + _Layout.face_Front.eyeball);
		Depths(ref Head.eyes_Parts_Sprites, _Base, _Layout.eyes_Parts, 0);
		// Every face-plus sprite and every brow sprite gets one shared depth, however many there
		// are.
		for (int i = 0; i < Head.face_Plus_Sprites.Length; i++)
		{
			Sprite_Depth(ref Head.face_Plus_Sprites[i], _Base + _Layout.face_Plus);
		}
		for (int i = 0; i < Head.brow_Sprites.Length; i++)
		{
			Sprite_Depth(ref Head.brow_Sprites[i], _Base + _Layout.brow);
		}
	}
	void Depths(ref UISprite[] Sprites, int Base, int[] Layout, int Start)
	{
		// Stops at whichever runs out first, the sprites or the layout entries from Start on. With
		// 3 sprites, a layout of length 5 and Start 4, only the first sprite is set; the others
		// keep the depth they already had.
		for (int i = 0; i < Sprites.Length && Start + i < Layout.Length; i++)
		{
			Sprite_Depth(ref Sprites[i], Base + Layout[Start + i]);
		}
	}

	//---Step of a sprite animation
	public void Step_Set(ref int Step_Max, ref int Step, ref float Time, ref float Timer, int Step_Max_Set, float Time_Set)
	{
		// Sets up a new animation: the step count and the time per step come from the caller,
		// while One resets Step and Zero resets Timer.
		Set(ref Step_Max, Step_Max_Set);
		One(ref Step);
		Set(ref Time, Time_Set);
		Zero(ref Timer);
	}

	//---Pose
	/// <summary>
	/// Draws the whole figure in Image_State: body, arms, hands, legs and feet, and puts the head
	/// on the neck. Is_Menu draws with the menu's depths from Depth_Id.
	/// </summary>
	public void _Set(ref Player__Image Image, int Image_State, int State, int[] Dressing_Id, bool Is_Menu, int Depth_Id, bool Is_Dressing_Change)
	{
		// The body goes first. Its pivots place the arm and leg roots that the limb drawing only
		// turns.
		Set__Body(ref Image, Image_State, Dressing_Id, Is_Menu, Depth_Id);
		// The head and neck roots always take the standard row of the body pivot table, for
		// whatever image state is drawn. The head's sprites themselves are drawn by part.
		_Image.Body_Pivots _Pivots = _Image.body_Pivots[_Image.body_Pivot.id.standard, Image_State];
		PosSet(Image.head_Root, _Pivots.head.pivot.position);
		PosSet(Image.neck_Root, _Pivots.neck.pivot.position);
		Set__Neck(ref Image, Image_State, Dressing_Id, Is_Menu, Depth_Id);
	}

	/// <summary>
	/// The limbs and body of one pose (also used alone, for the frames of climbing).
	/// </summary>
	public void Set__Body(ref Player__Image Image, int Image_State, int[] Dressing_Id, bool Is_Menu, int Depth_Id)
	{
		// The body dressing chosen in Dressing_Id selects the clothes, the arm, hand, leg and foot
		// dressings, and the sprite rows used below.
		int _Body_Id = Dressing_Id[_Dressing._type.body];
		// The pivots must be set before the sprites. Arm and Leg set only the angle of the upper
		// roots, and their positions come from here.
		Set__Body__Pivot(Image_State,
			Image.body_Upper_Root, Image.body_Upper_Offset,
			Image.body_Middle_Root, Image.body_Middle_Offset,
			Image.body_Lower_Root, Image.body_Lower_Offset,
			Image.arm_Right_Upper_Root, Image.arm_Left_Upper_Root,
			Image.leg_Right_Upper_Root, Image.leg_Left_Upper_Root);
		Set__Body__Sprite(_Body_Id, Image_State, Dressing_Id, Is_Menu, Depth_Id,
			ref Image._body.uppers, ref Image._body.middles, ref Image._body.lowers, ref Image._body.back);
		// Arms and hands come before legs and feet, but each group has its own depths, so this
		// order does not change the draw order.
		Set__Arm__Sprite(_Body_Id, Image_State, Dressing_Id, Is_Menu, Depth_Id,
			Image.arm_Right_Upper_Root, Image.arm_Right_Upper_Offset, ref Image._arm.right.upper.back, ref Image._arm.right.upper.front,
			Image.arm_Right_Lower_Root, Image.arm_Right_Lower_Offset, ref Image._arm.right.lower.back, ref Image._arm.right.lower.front,
			Image.arm_Right_Sleeve_Root, ref Image._arm.right.sleeve,
			Image.arm_Left_Upper_Root, Image.arm_Left_Upper_Offset, ref Image._arm.left.upper.back, ref Image._arm.left.upper.front,
			Image.arm_Left_Lower_Root, Image.arm_Left_Lower_Offset, ref Image._arm.left.lower.back, ref Image._arm.left.lower.front,
			Image.arm_Left_Sleeve_Root, ref Image._arm.left.sleeve,
			Image.hand_Right_Root, Image.hand_Right_Offset, ref Image._hand.right.back, ref Image._hand.right.middle, ref Image._hand.right.front,
			Image.hand_Left_Root, Image.hand_Left_Offset, ref Image._hand.left.back, ref Image._hand.left.middle, ref Image._hand.left.front);
		Set__Leg__Sprite(_Body_Id, Image_State, Dressing_Id, Is_Menu, Depth_Id,
			Image.leg_Right_Upper_Root, Image.leg_Right_Upper_Offset, ref Image._leg.right.upper,
			Image.leg_Right_Lower_Root, Image.leg_Right_Lower_Offset, ref Image._leg.right.lower,
			Image.leg_Left_Upper_Root, Image.leg_Left_Upper_Offset, ref Image._leg.left.upper,
			Image.leg_Left_Lower_Root, Image.leg_Left_Lower_Offset, ref Image._leg.left.lower,
			Image.foot_Right_Root, Image.foot_Left_Root,
			Image.foot_Right_Lower_Root, Image.foot_Right_Upper_Root, ref Image._foot.right.lower, ref Image._foot.right.upper,
			Image.foot_Left_Lower_Root, Image.foot_Left_Upper_Root, ref Image._foot.left.lower, ref Image._foot.left.upper);
	}

	void Set__Neck(ref Player__Image Image, int Image_State, int[] Dressing_Id, bool Is_Menu, int Depth_Id)
	{
		int _Body_Id = Dressing_Id[_Dressing._type.body];
		// The neck sprite row comes from the body's neck setting, and the column from the image
		// state.
		_Image.__Sprite _Neck = _Image.neck_Sprites[_Dressing.bodys[_Body_Id].neck.sprite, Image_State].sprite;
		// The neck defaults to the head's skin colour; a body with its own neck colour overrides
		// it.
		Color _Color = _Dressing._color.heads[Dressing_Id[_Dressing._type._color.head]].color;
		if (_Dressing.bodys[_Body_Id].neck.is_Color)
		{
			_Color = _Dressing.bodys[_Body_Id].neck._color;
		}
		// The neck takes the first back depth of the body's middle part.
		Draw(ref Image.neck_Sprite, _Neck, true, Depth_Base(Is_Menu, Depth_Id) + Layout(Is_Menu, Depth_Id).body_Upper_Backs[_Image._body.middle][0], _Color);
	}

	public void Set__Body__Pivot(int Image_State,
		GameObject Upper_Root, GameObject Upper_Offset, GameObject Middle_Root, GameObject Middle_Offset, GameObject Lower_Root, GameObject Lower_Offset,
		GameObject Arm_Right_Upper_Root, GameObject Arm_Left_Upper_Root, GameObject Leg_Right_Upper_Root, GameObject Leg_Left_Upper_Root)
	{
		// Each of the three body parts gets a root position, a root angle and an offset. The four
		// limb roots get only a position here.
		_Image.Body_Pivots _Pivots = _Image.body_Pivots[_Image.body_Pivot.id.standard, Image_State];
		Pivot(Upper_Root, Upper_Offset, _Pivots.body.upper);
		Pivot(Middle_Root, Middle_Offset, _Pivots.body.middle);
		Pivot(Lower_Root, Lower_Offset, _Pivots.body.lower);
		PosSet(Arm_Right_Upper_Root, _Pivots.arm.right.pivot.position);
		PosSet(Arm_Left_Upper_Root, _Pivots.arm.left.pivot.position);
		PosSet(Leg_Right_Upper_Root, _Pivots.leg.right.pivot.position);
		PosSet(Leg_Left_Upper_Root, _Pivots.leg.left.pivot.position);
	}
	void Pivot(GameObject Root, GameObject Offset, _Image._Body_Pivot_Body Body)
	{
		PosSet(Root, Body.pivot.position);
		AngleSet(Root, Body.pivot.angle);
		PosSet(Offset, Body.offset);
	}

	/// <summary>
	/// The clothes of the body: up to five upper layers (each an upper and a middle sprite), two
	/// lower layers and the back; a layer the body does not wear is hidden.
	/// </summary>
	public void Set__Body__Sprite(int Body_Id, int Image_State, int[] Dressing_Id, bool Is_Menu, int Depth_Start,
		ref UISprite[] Uppers, ref UISprite[] Middles, ref UISprite[] Lowers, ref UISprite Back)
	{
		_Dressing.Types.Bodys.Body _Body = _Dressing.bodys[Body_Id].body;
		_Sprite.Player_Images _Layout = Layout(Is_Menu, Depth_Start);
		int _Base = Depth_Base(Is_Menu, Depth_Start);
		for (int i = 0; i < Uppers.Length; i++)
		{
			// For a layer the body does not wear, _Id is 0 and the colour is white, and Draw hides
			// the sprite because _Enable is false.
			bool _Enable = i < _Body.uppers.Length && _Body.uppers[i].enable;
			int _Id = _Enable ? _Body.uppers[i].sprite : 0;
			_Image.Body_Upper_Sprites _Upper = _Image.body_Upper_Sprites[_Id, Image_State];
			Color _Color = _Enable ? Body_Color(_Body.uppers[i].color_, Dressing_Id) : Color.white;
			// The depth index wraps with i % length. With 5 upper sprites and 3 depths, layers 3
			// and 4 reuse depths 0 and 1.
			Draw(ref Uppers[i], _Upper.upper, _Enable, _Base + _Layout.body_Upper_Fronts[_Image._body.upper][i % _Layout.body_Upper_Fronts[_Image._body.upper].Length], _Color);
			// Middle sprites exist for fewer layers than upper ones can; an upper layer past the
			// end of Middles draws only its upper sprite.
			if (i < Middles.Length)
			{
				Draw(ref Middles[i], _Upper.middle, _Enable, _Base + _Layout.body_Upper_Fronts[_Image._body.middle][i % _Layout.body_Upper_Fronts[_Image._body.middle].Length], _Color);
			}
		}
		for (int i = 0; i < Lowers.Length; i++)
		{
			bool _Enable = i < _Body.lowers.Length && _Body.lowers[i].enable;
			int _Id = _Enable ? _Body.lowers[i].sprite : 0;
			Color _Color = _Enable ? Body_Color(_Body.lowers[i].color_, Dressing_Id) : Color.white;
			Draw(ref Lowers[i], _Image.body_Lower_Sprites[_Id, Image_State].sprite, _Enable, _Base + _Layout.body_Lower_Backs[i % _Layout.body_Lower_Backs.Length], _Color);
		}
		// The back is shown or hidden only by its own enable, and it always uses sprite row
		// _Body.back.sprite.
		Draw(ref Back, _Image.body_Back_Sprites[_Body.back.sprite, Image_State].sprite, _Body.back.enable, _Base + _Layout.body_Back_Back, Body_Color(_Body.back.color_, Dressing_Id));
	}

	/// <summary>
	/// A part keeps its own colour when it has one, else it takes the chosen body colour.
	/// </summary>
	Color Body_Color(_Dressing.Part_Color Part, int[] Dressing_Id)
	{
		// For example, a sleeve whose colour is turned off takes the body colour chosen in
		// Dressing_Id, such as _color.bodys[k]._color.standard for choice k.
		if (Part.enable)
		{
			return Part.value;
		}
		return _Dressing._color.bodys[Dressing_Id[_Dressing._type._color.body]]._color.standard;
	}
	Color Skin_Color(int[] Dressing_Id)
	{
		// The skin colour is the chosen head colour; Set__Neck and Hand fall back to it as well.
		return _Dressing._color.heads[Dressing_Id[_Dressing._type._color.head]].color;
	}

	public void Set__Arm__Sprite(int Body_Id, int Image_State, int[] Dressing_Id, bool Is_Menu, int Depth_Start,
		GameObject Right_Upper_Root, GameObject Right_Upper_Offset, ref UISprite Right_Upper_Back, ref UISprite Right_Upper_Front,
		GameObject Right_Lower_Root, GameObject Right_Lower_Offset, ref UISprite Right_Lower_Back, ref UISprite Right_Lower_Front,
		GameObject Right_Sleeve_Root, ref UISprite Right_Sleeve,
		GameObject Left_Upper_Root, GameObject Left_Upper_Offset, ref UISprite Left_Upper_Back, ref UISprite Left_Upper_Front,
		GameObject Left_Lower_Root, GameObject Left_Lower_Offset, ref UISprite Left_Lower_Back, ref UISprite Left_Lower_Front,
		GameObject Left_Sleeve_Root, ref UISprite Left_Sleeve,
		GameObject Hand_Right_Root, GameObject Hand_Right_Offset, ref UISprite Hand_Right_Back, ref UISprite Hand_Right_Middle, ref UISprite Hand_Right_Front,
		GameObject Hand_Left_Root, GameObject Hand_Left_Offset, ref UISprite Hand_Left_Back, ref UISprite Hand_Left_Middle, ref UISprite Hand_Left_Front)
	{
		// Pivots and sprites come from the standard row of the tables. The depth codes come from
		// chr._images, so Character__Image.Init must already have run for this image state.
		_Image.Arm_Pivots _Pivots = _Image.arm_Pivots[_Image.arm_Pivot.id.standard, Image_State];
		_Image.Arm_Sprites _Sprites = _Image.arm_Sprites[_Image.arm_Sprite.id.standard, Image_State];
		Character__Manager._Images.Depth.Arm _Depth = chr._images[Image_State].depth.arm;
		_Dressing.Types.Bodys.Arm _Arm = _Dressing.bodys[Body_Id].arm;

		Arm(_Pivots.right, _Sprites.right, _Depth.right, _Arm.right, Dressing_Id, Is_Menu, Depth_Start,
			Right_Upper_Root, Right_Upper_Offset, ref Right_Upper_Back, ref Right_Upper_Front,
			Right_Lower_Root, Right_Lower_Offset, ref Right_Lower_Back, ref Right_Lower_Front,
			Right_Sleeve_Root, ref Right_Sleeve, Hand_Right_Root);
		Arm(_Pivots.left, _Sprites.left, _Depth.left, _Arm.left, Dressing_Id, Is_Menu, Depth_Start,
			Left_Upper_Root, Left_Upper_Offset, ref Left_Upper_Back, ref Left_Upper_Front,
			Left_Lower_Root, Left_Lower_Offset, ref Left_Lower_Back, ref Left_Lower_Front,
			Left_Sleeve_Root, ref Left_Sleeve, Hand_Left_Root);

		// Hands come after Arm, because Arm places each hand root and Hand then only turns that
		// root and its offset.
		Set__Hand__Right(Body_Id, Image_State, Dressing_Id, Is_Menu, Depth_Start, Hand_Right_Root, Hand_Right_Offset, ref Hand_Right_Back, ref Hand_Right_Middle, ref Hand_Right_Front);
		Set__Hand__Left(Body_Id, Image_State, Dressing_Id, Is_Menu, Depth_Start, Hand_Left_Root, Hand_Left_Offset, ref Hand_Left_Back, ref Hand_Left_Middle, ref Hand_Left_Front);
	}
	void Arm(_Image._Arm_Pivot Pivot, _Image._Arm_Sprite Sprites, Character__Manager._Images.Depth.Arm.Side Depth, _Dressing._Arms Dressing, int[] Dressing_Id, bool Is_Menu, int Depth_Id,
		GameObject Upper_Root, GameObject Upper_Offset, ref UISprite Upper_Back, ref UISprite Upper_Front,
		GameObject Lower_Root, GameObject Lower_Offset, ref UISprite Lower_Back, ref UISprite Lower_Front,
		GameObject Sleeve_Root, ref UISprite Sleeve, GameObject Hand_Root)
	{
		// The upper root is only turned here; Set__Body__Pivot has already placed it.
		AngleSet(Upper_Root, Pivot.upper.pivot.angle);
		PosSet(Upper_Offset, Pivot.upper.offset);
		PosSet(Lower_Root, Pivot.lower.pivot.position);
		AngleSet(Lower_Root, Pivot.lower.pivot.angle);
		PosSet(Sleeve_Root, Pivot.sleeve.pivot.position);
		PosSet(Hand_Root, Pivot.hand.pivot.position);

		// The back sprite (skin) and the front sprite (cloth) of each segment get their own depth
		// codes, so the cloth can fall behind or in front of the skin per pose.
		Arm_Part(ref Upper_Back, Sprites.uppers, Dressing.uppers, _Image._depth.back, Depth_Arm(Is_Menu, Depth_Id, Depth.upper.back), Dressing_Id);
		Arm_Part(ref Upper_Front, Sprites.uppers, Dressing.uppers, _Image._depth.front, Depth_Arm(Is_Menu, Depth_Id, Depth.upper.front), Dressing_Id);
		Arm_Part(ref Lower_Back, Sprites.lowers, Dressing.lowers, _Image._depth.back, Depth_Arm(Is_Menu, Depth_Id, Depth.lower.back), Dressing_Id);
		Arm_Part(ref Lower_Front, Sprites.lowers, Dressing.lowers, _Image._depth.front, Depth_Arm(Is_Menu, Depth_Id, Depth.lower.front), Dressing_Id);
		// The sleeve is shown only when the dressing has a sleeve and the pose has a sleeve
		// sprite.
		Draw(ref Sleeve, Sprites.sleeve, Dressing.sleeve.enable, Depth_Arm(Is_Menu, Depth_Id, Depth.sleeve), Body_Color(Dressing.sleeve.color_, Dressing_Id));
	}
	int Depth_Arm(bool Is_Menu, int Depth_Id, int Code)
	{
		return Depth__Arm(Is_Menu, Depth_Id, Code);
	}
	/// <summary>
	/// The back layer of an arm is its skin, the front layer its sleeve of cloth.
	/// </summary>
	void Arm_Part(ref UISprite Sprite, _Image.__Sprite[] Sprites, _Dressing._Arms_[] Dressing, int Layer, int Depth, int[] Dressing_Id)
	{
		// A layer the dressing lacks, or has turned off, is hidden by Draw.
		bool _Enable = Layer < Dressing.Length && Dressing[Layer].enable;
		// The back layer defaults to the skin colour, while the front layer gets the part's own
		// colour or the body colour.
		Color _Color = Layer == _Image._depth.back ? Skin_Color(Dressing_Id) : Body_Color(Dressing[Layer].color_, Dressing_Id);
		// A colour set on the dressing overrides the default. This mainly changes the back layer,
		// which would otherwise stay skin-coloured.
		if (Layer < Dressing.Length && Dressing[Layer].color_.enable)
		{
			_Color = Dressing[Layer].color_.value;
		}
		Draw(ref Sprite, Sprites[Layer], _Enable, Depth, _Color);
	}

	public void Set__Hand__Right(int Body_Id, int Image_State, int[] Dressing_Id, bool Is_Menu, int Depth_Id,
		GameObject Root, GameObject Offset, ref UISprite Back, ref UISprite Middle, ref UISprite Front)
	{
		_Dressing._Hands _Hand = _Dressing.bodys[Body_Id].hand.right;
		// The hand sprite row comes from the hand dressing, and the hand's depth code comes from
		// the same arm side in chr._images.
		Hand(_Image.hand_Sprites[_Hand.sprite, Image_State].right, _Hand, chr._images[Image_State].depth.arm.right.hand, Dressing_Id, Is_Menu, Depth_Id, Root, Offset, ref Back, ref Middle, ref Front);
	}
	public void Set__Hand__Left(int Body_Id, int Image_State, int[] Dressing_Id, bool Is_Menu, int Depth_Id,
		GameObject Root, GameObject Offset, ref UISprite Back, ref UISprite Middle, ref UISprite Front)
	{
		_Dressing._Hands _Hand = _Dressing.bodys[Body_Id].hand.left;
		Hand(_Image.hand_Sprites[_Hand.sprite, Image_State].left, _Hand, chr._images[Image_State].depth.arm.left.hand, Dressing_Id, Is_Menu, Depth_Id, Root, Offset, ref Back, ref Middle, ref Front);
	}
	void Hand(_Image._Hand_Sprite Sprite, _Dressing._Hands Dressing, int Code, int[] Dressing_Id, bool Is_Menu, int Depth_Id,
		GameObject Root, GameObject Offset, ref UISprite Back, ref UISprite Middle, ref UISprite Front)
	{
		AngleSet(Root, Sprite.hand.pivot.angle);
		PosSet(Offset, Sprite.hand.offset);
		AngleSet(Offset, Sprite.hand.angle);
		// All three hand layers share the arm's hand depth. Their order within that depth follows
		// their layer indices.
		int _Depth = Depth__Arm(Is_Menu, Depth_Id, Code);
		// The skin layers use the hand's own skin colour when it has one, else the head colour.
		// The middle layer is the glove or cloth, coloured by Body_Color.
		Color _Skin = Dressing.skin.color_.enable ? Dressing.skin.color_.value : Skin_Color(Dressing_Id);
		Color _Clothe = Body_Color(Dressing.clothe.color_, Dressing_Id);
		Hand_Sprite(ref Back, Sprite.hand.sprites, _Image.hand.depth.back, _Depth, _Skin);
		Hand_Sprite(ref Middle, Sprite.hand.sprites, _Image.hand.depth.middle, _Depth, _Clothe);
		Hand_Sprite(ref Front, Sprite.hand.sprites, _Image.hand.depth.front, _Depth, _Skin);
	}
	void Hand_Sprite(ref UISprite Sprite, _Image.__Sprite[] Sprites, int Layer, int Depth, Color _Color)
	{
		// A hand pose with fewer layers than the index hides that layer instead of reading past
		// the array.
		if (Layer < Sprites.Length)
		{
			Draw(ref Sprite, Sprites[Layer], true, Depth, _Color);
		}
		else
		{
			Active(Sprite.gameObject, false);
		}
	}

	public void Set__Leg__Sprite(int Body_Id, int Image_State, int[] Dressing_Id, bool Is_Menu, int Depth_Start,
		GameObject Right_Upper_Root, GameObject Right_Upper_Offset, ref UISprite Right_Upper,
		GameObject Right_Lower_Root, GameObject Right_Lower_Offset, ref UISprite Right_Lower,
		GameObject Left_Upper_Root, GameObject Left_Upper_Offset, ref UISprite Left_Upper,
		GameObject Left_Lower_Root, GameObject Left_Lower_Offset, ref UISprite Left_Lower,
		GameObject Foot_Right_Root, GameObject Foot_Left_Root,
		GameObject Foot_Right_Lower_Root, GameObject Foot_Right_Upper_Root, ref UISprite Foot_Right_Lower, ref UISprite Foot_Right_Upper,
		GameObject Foot_Left_Lower_Root, GameObject Foot_Left_Upper_Root, ref UISprite Foot_Left_Lower, ref UISprite Foot_Left_Upper)
	{
		// Legs use the standard pivot row, but their sprite row comes from the leg dressing.
		_Image.Leg_Pivots _Pivots = _Image.leg_Pivots[_Image.leg_Pivot.id.standard, Image_State];
		_Dressing.Types.Bodys.Leg _Leg = _Dressing.bodys[Body_Id].leg;
		_Image.Leg_Sprites _Sprites = _Image.leg_Sprites[_Leg.sprite, Image_State];
		Character__Manager._Images.Depth.Leg _Depth = chr._images[Image_State].depth.leg;

		// Legs are drawn before feet, because Leg places and turns each foot root and the foot
		// drawing only turns the foot's parts.
		Leg(_Pivots.right, _Sprites.right, _Depth.right, _Leg.right, Dressing_Id, Is_Menu, Depth_Start,
			Right_Upper_Root, Right_Upper_Offset, ref Right_Upper, Right_Lower_Root, Right_Lower_Offset, ref Right_Lower, Foot_Right_Root);
		Leg(_Pivots.left, _Sprites.left, _Depth.left, _Leg.left, Dressing_Id, Is_Menu, Depth_Start,
			Left_Upper_Root, Left_Upper_Offset, ref Left_Upper, Left_Lower_Root, Left_Lower_Offset, ref Left_Lower, Foot_Left_Root);

		Set__Foot__Sprite(Body_Id, Image_State, Dressing_Id, Is_Menu, Depth_Start,
			Foot_Right_Root, Foot_Left_Root,
			Foot_Right_Lower_Root, Foot_Right_Upper_Root, ref Foot_Right_Lower, ref Foot_Right_Upper,
			Foot_Left_Lower_Root, Foot_Left_Upper_Root, ref Foot_Left_Lower, ref Foot_Left_Upper);
	}
	void Leg(_Image._Leg_Pivot Pivot, _Image._Leg_Sprite Sprites, Character__Manager._Images.Depth.Leg.Side Depth, _Dressing._Legs Dressing, int[] Dressing_Id, bool Is_Menu, int Depth_Id,
		GameObject Upper_Root, GameObject Upper_Offset, ref UISprite Upper, GameObject Lower_Root, GameObject Lower_Offset, ref UISprite Lower, GameObject Foot_Root)
	{
		// As with the arms, the upper root is only turned, because its position came from the body
		// pivots.
		AngleSet(Upper_Root, Pivot.upper.pivot.angle);
		PosSet(Upper_Offset, Pivot.upper.sprite_Offset);
		PosSet(Lower_Root, Pivot.lower.pivot.position);
		AngleSet(Lower_Root, Pivot.lower.pivot.angle);
		PosSet(Lower_Offset, Pivot.lower.sprite_Offset);
		PosSet(Foot_Root, Pivot.foot.pivot.position);
		AngleSet(Foot_Root, Pivot.foot.pivot.angle);
		// Legs pass true for enable, so only the pose's own enable can hide them.
		Draw(ref Upper, Sprites.upper, true, Depth__Leg(Is_Menu, Depth_Id, Depth.upper), Body_Color(Dressing.upper.color_, Dressing_Id));
		Draw(ref Lower, Sprites.lower, true, Depth__Leg(Is_Menu, Depth_Id, Depth.lower), Body_Color(Dressing.lower.color_, Dressing_Id));
	}

	/// <summary>
	/// Color_Type is a _Dressing._foot._color.type: the shoes' standard colour or their colour in
	/// motion (flying).
	/// </summary>
	public void Set__Foot__Sprite(int Body_Id, int Image_State, int[] Dressing_Id, bool Is_Menu, int Depth_Id,
		GameObject Right_Root, GameObject Left_Root,
		GameObject Right_Lower_Root, GameObject Right_Upper_Root, ref UISprite Right_Lower, ref UISprite Right_Upper,
		GameObject Left_Lower_Root, GameObject Left_Upper_Root, ref UISprite Left_Lower, ref UISprite Left_Upper,
		int Color_Type = 0)
	{
		_Dressing.Types.Bodys.Foot _Foot = _Dressing.bodys[Body_Id].foot;
		_Image.Foot_Pivots _Pivots = _Image.foot_Pivots[_Image.foot_Pivot.id.standard, Image_State];
		_Image.Foot_Sprites _Sprites = _Image.foot_Sprites[_Foot.sprite, Image_State];
		Character__Manager._Images.Depth.Foot _Depth = chr._images[Image_State].depth.foot;

		// The colour is chosen in three steps. It starts as the body colour's standard. The motion
		// type switches it to foot_Fly. A foot dressing with its own colour replaces both with its
		// motion or standard colour, whichever matches Color_Type.
		Color _Color = _Dressing._color.bodys[Dressing_Id[_Dressing._type._color.body]]._color.standard;
		if (Color_Type == _Dressing._foot._color.type.motion)
		{
			_Color = _Dressing._color.bodys[Dressing_Id[_Dressing._type._color.body]]._color.foot_Fly;
		}
		if (_Foot.color_.enable)
		{
			_Color = Color_Type == _Dressing._foot._color.type.motion ? _Foot.color_.motion : _Foot.color_.standard;
		}

		// Only the angles of the foot parts are set here; the foot roots were placed by Leg.
		AngleSet(Right_Lower_Root, _Pivots.right.lower.pivot.angle);
		AngleSet(Right_Upper_Root, _Pivots.right.upper.pivot.angle);
		AngleSet(Left_Lower_Root, _Pivots.left.lower.pivot.angle);
		AngleSet(Left_Upper_Root, _Pivots.left.upper.pivot.angle);
		// Each of the four foot sprites maps its own depth code through Depth__Foot, so a pose can
		// put one foot in front of a leg and the other behind it.
		Draw(ref Right_Lower, _Sprites.right.lower, true, Depth__Foot(Is_Menu, Depth_Id, _Depth.right.lower), _Color);
		Draw(ref Right_Upper, _Sprites.right.upper, true, Depth__Foot(Is_Menu, Depth_Id, _Depth.right.upper), _Color);
		Draw(ref Left_Lower, _Sprites.left.lower, true, Depth__Foot(Is_Menu, Depth_Id, _Depth.left.lower), _Color);
		Draw(ref Left_Upper, _Sprites.left.upper, true, Depth__Foot(Is_Menu, Depth_Id, _Depth.left.upper), _Color);
	}

	/// <summary>
	/// One sprite of a pose: shown when both the dressing and the pose have it, with the pose's
	/// name, size, place, scale and angle.
	/// </summary>
	public void Draw(ref UISprite Sprite, _Image.__Sprite Pose, bool Enable, int Depth, Color _Color)
	{
		bool _Active = Enable && Pose.enable;
		// The sprite is turned on or off first, and a hidden sprite returns early, keeping its old
		// name, place and colour until it is shown again.
		Active(Sprite.gameObject, _Active);
		if (!_Active)
		{
			return;
		}
		Sprite_Refresh(ref Sprite, Pose.name);
		Sprite_Size(ref Sprite, Pose.size);
		PosSet(Sprite.gameObject, Pose.position);
		ScaleSet(Sprite.gameObject, Pose.scale);
		AngleSet(Sprite.gameObject, Pose.angle);
		// The depth and colour are set last, after the sprite has been refreshed to the pose's
		// name.
		Sprite_Depth(ref Sprite, Depth);
		Sprite_Color(ref Sprite, _Color);
	}

	//---Head in a menu
	/// <summary>
	/// The head of a menu's figure: head, hair and hat, and the face at rest facing sideways.
	/// </summary>
	public void Menu__Head__Refresh(ref Player__Image__Head Head, int[] Dressing_Id)
	{
		// The face and hat choices are passed to each part call, which uses them together with the
		// side direction.
		int _Face = Dressing_Id[_Dressing._type.face];
		int _Hat = Dressing_Id[_Dressing._type.hat];
		int _Direction = _Dressing._face.direction.side;
		// The head is drawn in the standard idle state, and each Setup call comes before the
		// matching Refresh.
		part.Head_Refresh(ref Head, Dressing_Id, chr.state._id.idle.standard, _Direction);
		part.Eyes_Setup(ref Head, _Face, _Hat, _Direction);
		part.Eyes_Refresh(ref Head, _Face, _Direction, _Dressing._face.eyes.state.standard, 0, Dressing_Id[_Dressing._type._color.eyeball], Dressing_Id[_Dressing._type._color.eyelid]);
		part.Eyes_Parts_Setup(ref Head, _Face, _Hat, _Direction);
		part.Eyes_Parts_Refresh(ref Head, _Face, _Direction);
		// Colour choices for the brow and beard both come from the hair colour slot of
		// Dressing_Id.
		part.Brow_Set(ref Head, _Face, _Hat, Dressing_Id[_Dressing._type._color.hair], _Direction, 0);
		part.Nose_Set(ref Head, _Face, _Hat, Dressing_Id[_Dressing._type._color.nose], _Direction);
		part.Face_Plus_Set(ref Head, _Face, _Hat, _Direction, chr.state._face_Plus.standard);
		part.Beard_Set(ref Head, _Face, _Hat, Dressing_Id[_Dressing._type._color.hair], _Direction, _Dressing._face.beard.state.standard);
		part.Mouth_Set(ref Head, _Face, _Hat, Dressing_Id[_Dressing._type._color.mouth], _Direction, _Dressing._face.mouth.state.standard);
	}

	/// <summary>
	/// Where a part of a figure is in the world: its place added up through its parents, each
	/// turned by the parent's facing (scale); turns of the parents are left out.
	/// </summary>
	public Vector2 Position_World(GameObject Obj)
	{
		// Worked example: a part at local (2,3) under a parent at (10,0) with scale (-1,1) gives
		// (10 + 2*-1, 0 + 3*1) = (8,3).
		Vector2 _Position = Vector2.zero;
		Transform _Transform = Obj.transform;
		while (_Transform != null)
		{
			Vector3 _Local = _Transform.localPosition;
			// The part's own scale multiplies a zero sum on the first pass, so only the parents'
			// scales affect the result.
			_Position = new Vector2(_Local.x + _Position.x * _Transform.localScale.x, _Local.y + _Position.y * _Transform.localScale.y);
			// The walk goes up to the top of the hierarchy, so every ancestor's local position is
			// included.
			_Transform = _Transform.parent;
		}
		return _Position;
	}
}
