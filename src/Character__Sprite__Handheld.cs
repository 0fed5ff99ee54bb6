using UnityEngine;

/// <summary>
/// Draws what a figure holds (mag.character.sprite.handheld): the item's sprite on the hand or
/// body that holds it, turned and placed by the item's pose (_Dressing handheld states), at the
/// depth that the character's state gives it, and the item's own light (trilinear).
/// </summary>
public class Character__Sprite__Handheld : MyBehaviour
{
	public Manager mag;
	public Character__Manager chr;
	public Character__Sprite sprite;

	/// <summary>
	/// handheld_Sprites[0] is the item, [1] its light.
	/// </summary>
	public static int sprite_Item = 0, sprite_Light = 1;

	public __Umberlla _umberlla = new __Umberlla();
	[System.Serializable]
	public class __Umberlla
	{
		public Type type = new Type();
		[System.Serializable]
		public class Type
		{
			public int close;
			public int change;
			public int open_Standard;
		}
	}

	/// <summary>
	/// The light of a lit item breathes between these alphas in this time.
	/// </summary>
	public float light_Alpha_Min = 0.6f, light_Time = 1f;

	public void Init()
	{
		int a = -1;
		Order(ref a, ref _umberlla.type.close);
		Order(ref a, ref _umberlla.type.change);
		Order(ref a, ref _umberlla.type.open_Standard);
	}

	/// <summary>
	/// Shows the held item (when Enable and the hand is not empty) on the part named by Pivot (a
	/// state._handheld.pivot), in the item's pose Handheld_State.
	/// </summary>
	public void Set(ref Player__Image Image, int[] Dressing_Id, bool Enable, int Pivot, int Handheld_State)
	{
		int _Id = Dressing_Id[_Dressing._type.handheld];
		bool _Show = Enable && !mag.dressing.handheld.Term__Empty(_Id);
		Active(Image.handheld_Root, _Show);
		if (!_Show)
		{
			return;
		}
		GameObject _Parent = Image.hand_Right_Root;
		if (Pivot == chr.state._handheld.pivot.arm_Left)
		{
			_Parent = Image.hand_Left_Root;
		}
		else if (Pivot == chr.state._handheld.pivot.body)
		{
			_Parent = Image.body_Middle_Root;
		}
		ParentSet(Image.handheld_Root, _Parent);
		PosSet(Image.handheld_Root, _Dressing.handhelds[_Id].pivot.position);
		Sprite_Refresh(ref Image.handheld_Sprites[sprite_Item], _Dressing.handhelds[_Id].sprite.sprite_Name);
		Sprite_Size(ref Image.handheld_Sprites[sprite_Item], _Dressing.handhelds[_Id].sprite.size);
		Transform(ref Image, Dressing_Id, Handheld_State);
		Trilinear__Refresh(ref Image, Dressing_Id);
	}

	/// <summary>
	/// Draws the item's sprites again as they are (after the figure was hidden or moved).
	/// </summary>
	public void Refresh(ref Player__Image Image)
	{
		for (int i = 0; i < Image.handheld_Sprites.Length; i++)
		{
			Sprite_Refresh(ref Image.handheld_Sprites[i]);
		}
	}

	/// <summary>
	/// The item's pose State (a _Dressing._handheld.states value): its angle, place and size in the
	/// hand.
	/// </summary>
	public void Transform(ref Player__Image Image, int[] Dressing_Id, int State)
	{
		_Dressing.Types.Handhelds _Handheld = _Dressing.handhelds[Dressing_Id[_Dressing._type.handheld]];
		if (State < 0 || State >= _Handheld.states.Length)
		{
			return;
		}
		AngleSet(Image.handheld_Angle, _Handheld.states[State].angle);
		PosSet(Image.handheld_Obj, _Handheld.states[State].position);
		ScaleSet(Image.handheld_Obj, _Handheld.states[State].scale);
	}

	/// <summary>
	/// The depth of the item for the state: behind the body, between its layers or in front of
	/// it, as chr._states[State].handheld.depth says; an item with its own order (depth_Custom)
	/// keeps it.
	/// </summary>
	public void Depth(ref Player__Image Image, int Handheld_Id, int State, bool Is_Menu = false, int Depth_Id = 0)
	{
		_Sprite.Player_Images _Layout = sprite.Layout(Is_Menu, Depth_Id);
		int _Base = sprite.Depth_Base(Is_Menu, Depth_Id);
		int _Code = chr._states[State].handheld.depth;
		int _Depth = _Layout.handheld_Fronts[1];
		if (_Code == chr.state._handheld.depth.back) _Depth = _Layout.handheld_Backs[0];
		else if (_Code == chr.state._handheld.depth.middle_Back) _Depth = _Layout.handheld_Backs[1];
		else if (_Code == chr.state._handheld.depth.middle_Middle) _Depth = _Layout.handheld_Backs[2];
		else if (_Code == chr.state._handheld.depth.tile) _Depth = _Layout.handheld_Backs[3];
		else if (_Code == chr.state._handheld.depth.middle_Front) _Depth = _Layout.handheld_Fronts[0];
		if (_Dressing.handhelds[Handheld_Id].sprite.depth_Custom)
		{
			_Depth = _Dressing.handhelds[Handheld_Id].sprite.trilinear.depth == _Dressing._handheld.trilinear.depth.back ? _Layout.handheld_Backs[0] : _Layout.handheld_Fronts[1];
		}
		Sprite_Depth(ref Image.handheld_Sprites[sprite_Item], _Base + _Depth);
		if (Image.handheld_Sprites.Length > sprite_Light)
		{
			Sprite_Depth(ref Image.handheld_Sprites[sprite_Light], _Base + _Depth + 1);
		}
	}
	/// <summary>
	/// An open umbrella is held over the head, in front of everything.
	/// </summary>
	public void Depth__Umberlla__Open(ref Player__Image Image, int Depth_Id)
	{
		_Sprite.Player_Images _Layout = _Sprite.depth.player_Images[Depth_Id];
		Sprite_Depth(ref Image.handheld_Sprites[sprite_Item], _Layout.handheld_Fronts[_Layout.handheld_Fronts.Length - 1]);
	}

	/// <summary>
	/// The umbrella Handheld_Id shut (close), half open (change) or open (open_Standard).
	/// </summary>
	public void Umberlla(ref Player__Image Image, int Handheld_Id, int Type)
	{
		string _Name = _Dressing.handhelds[Handheld_Id].sprite.sprite_Name;
		if (Type == _umberlla.type.change)
		{
			_Name = _Name + str_Close + str_Open;
		}
		Active(Image.handheld_Root, true);
		Sprite_Refresh(ref Image.handheld_Sprites[sprite_Item], _Name);
		Sprite_Size(ref Image.handheld_Sprites[sprite_Item], _Dressing.handhelds[Handheld_Id].sprite.size);
	}

	/// <summary>
	/// The frame Step of a broom's sweep.
	/// </summary>
	public void Broom__Sweep(ref Player__Image Image, int Handheld_Id, int Step)
	{
		Sprite_Refresh(ref Image.handheld_Sprites[sprite_Item], _Dressing.handhelds[Handheld_Id].sprite.sprite_Name, Step);
	}

	/// <summary>
	/// A lit item (a torch, a glowing flower) shows its light at the item's light position.
	/// </summary>
	public void Trilinear__Refresh(ref Player__Image Image, int[] Dressing_Id)
	{
		if (Image.handheld_Sprites.Length <= sprite_Light)
		{
			return;
		}
		int _Id = Dressing_Id[_Dressing._type.handheld];
		bool _Light = Term__Light(_Id);
		Active(Image.handheld_Sprites[sprite_Light].gameObject, _Light);
		if (_Light)
		{
			PosSet(Image.handheld_Sprites[sprite_Light].gameObject, _Dressing.handhelds[_Id].sprite.trilinear.position);
			Sprite_Refresh(ref Image.handheld_Sprites[sprite_Light], _Dressing.handhelds[_Id].sprite.sprite_Name + str_Light);
		}
	}
	bool Term__Light(int Handheld_Id)
	{
		return mag.dressing.handheld.Term__Flower__Light(Handheld_Id) || mag.dressing.handheld.Term__Torch(Handheld_Id) || mag.dressing.handheld.Term__Light_Saber(Handheld_Id);
	}

	/// <summary>
	/// Each frame: the light of a lit item breathes.
	/// </summary>
	public void Animation_Update(ref Player__Image Image, int[] Dressing_Id)
	{
		if (Image.handheld_Sprites.Length <= sprite_Light || !Term__Light(Dressing_Id[_Dressing._type.handheld]))
		{
			return;
		}
		// Up for light_Time, then down for light_Time.
		Image.handheld_Light_Timer = (Image.handheld_Light_Timer + Time.deltaTime) % (light_Time * 2f);
		float _Phase = Image.handheld_Light_Timer / light_Time;
		if (_Phase > 1f)
		{
			_Phase = 2f - _Phase;
		}
		Sprite_Alpha(ref Image.handheld_Sprites[sprite_Light], light_Alpha_Min + (1f - light_Alpha_Min) * _Phase);
	}

	/// <summary>
	/// Frame Step of the held item (a bubble wand, a whistle, a trumpet ...), by the name it shows.
	/// </summary>
	public void Step(ref Player__Image Image, int Step_)
	{
		string _Name = Image.handheld_Sprites[sprite_Item].spriteName;
		int _Under = _Name.LastIndexOf(str_Underline);
		int _Number;
		if (_Under > 0 && int.TryParse(_Name.Substring(_Under + 1), out _Number))
		{
			_Name = _Name.Substring(0, _Under);
		}
		Sprite_Refresh(ref Image.handheld_Sprites[sprite_Item], _Name, Step_);
	}
}
