/*
 * Pool of UI sprite effects. Init assigns the ids, fills the atlas indices and creates the minimum
 * pool, and it must run before _Set or _Update. _Set reuses the first inactive slot up to
 * active_Id_Max or grows the pool, resets the slot and then configures it for its kind. _Update
 * runs each active slot's per-kind animation and ends it when finished. End lowers active_Id_Max,
 * and Update__Recover then destroys surplus trailing objects.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class UI_Effect : MyBehaviour
{
	public Manager mag;

	public GameObject root;

	public GameObject prefab;

	public UIAtlas[] altas;

	public _Id _id = new _Id();

	public _Init _init = new _Init();

	public _Altas _altas = new _Altas();

	public List<Effect> effects = new List<Effect>();

	public _Common _common = new _Common();

	public __Input __input = new __Input();

	public _Ring _ring = new _Ring();

	/// <summary>
	/// Highest list index that may hold an active effect, or -1 when none do; every scan runs from
	/// 0 to this index.
	/// </summary>
	private int active_Id_Max;

	public void Init()
	{
		Init__Id();
		Init__Altas();
		Init__Parameter();
		Ring_Init();
	}

	private void Init__Id()
	{
		int Id = -1;
		// All three calls share one counter, so their order fixes which value each id receives.
		Order(ref Id, ref _id.input);
		Order(ref Id, ref _id.unlock_Slot);
		Order(ref Id, ref _id.ring);
	}

	private void Init__Altas()
	{
		int Id = -1;
		Order(ref Id, ref _altas.point);
		Order(ref Id, ref _altas.trilinear);
	}

	private void Init__Parameter()
	{
		Set(ref active_Id_Max, -1);
		for (int i = 0; i < _init.effect_Number; i++)
		{
			Add();
		}
	}

	public void _Set(int Effect_Id, Vector2 Position, int Type = 0)
	{
		int List_Id = -1;
		Set__List_Id(ref List_Id);
		Set__Init(List_Id, Effect_Id, Position, Type);
		Set__Id(Effect_Id, List_Id);
	}

	private void Set__List_Id(ref int List_Id)
	{
		// Example: with active_Id_Max 2 and slots 0 to 2 all active, no free slot is found, so
		// active_Id_Max becomes 3 and slot 3 is used.
		if (active_Id_Max >= 0)
		{
			for (int i = 0; i <= active_Id_Max; i++)
			{
				// The Count guard keeps a slot index at or below active_Id_Max from reading past
				// the end of the list.
				if (i < effects.Count && !effects[i].active)
				{
					Set(ref List_Id, i);
					break;
				}
			}
			if (List_Id == -1)
			{
				active_Id_Max++;
				Set(ref List_Id, active_Id_Max);
			}
		}
		else
		{
			Zero(ref active_Id_Max);
			Set(ref List_Id, active_Id_Max);
		}
	}

	private void Set__Init(int List_Id, int Effect_Id, Vector2 Position, int Type)
	{
		// A slot index one past the end makes Add append a new object before it is set up.
		if (List_Id >= effects.Count)
		{
			Add();
		}
		Active(effects[List_Id].root, true);
		PosSet(effects[List_Id].root, Position);
		// Every state field is reset so a reused slot keeps nothing from its previous run.
		ScaleOne(effects[List_Id].obj);
		True(ref effects[List_Id].active);
		Set(ref effects[List_Id].effect_Id, Effect_Id);
		Set(ref effects[List_Id].type, Type);
		Zero(ref effects[List_Id].step);
		Zero(ref effects[List_Id].timer);
		Zero(ref effects[List_Id].time);
		Zero(ref effects[List_Id].scale.speed);
		One(ref effects[List_Id]._sprite.step);
		Zero(ref effects[List_Id]._sprite.timer);
		Zero(ref effects[List_Id]._sprite.time);
		Zero(ref effects[List_Id]._sprite.alpha_Speed);
	}

	private void Set__Id(int Effect_Id, int Id)
	{
		// The kind of effect selects the setup routine; each one matches a branch in
		// Update__Effect.
		if (Effect_Id == _id.input)
		{
			_Input(Id);
		}
		else if (Effect_Id == _id.unlock_Slot)
		{
			Unlock_Slot(Id);
		}
		else if (Effect_Id == _id.ring)
		{
			Ring(Id);
		}
	}

	/// <summary>
	/// A new slot starts inactive and hidden; its parts come from the Effect__Prefab component on
	/// the new object.
	/// </summary>
	private void Add()
	{
		effects.Add(new Effect());
		int a = effects.Count - 1;
		ObjInstantiate(ref effects[a].root, prefab, root, "Effect");
		effects[a].root.layer = LayerMask.NameToLayer(_Sprite.layer.ui);
		effects[a].cls = effects[a].root.GetComponent<Effect__Prefab>();
		effects[a].obj = effects[a].cls._object;
		effects[a].sprite = effects[a].cls.sprite;
		False(ref effects[a].active);
		Active(effects[a].root, false);
	}

	private void Remove(int Id)
	{
		if (effects.Count > Id)
		{
			Object.Destroy(effects[Id].root);
			effects.RemoveAt(Id);
		}
	}

	public void _Update()
	{
		// Inactive slots inside the range are skipped rather than removed, so indices stay stable.
		if (active_Id_Max >= 0)
		{
			for (int i = 0; i <= active_Id_Max; i++)
			{
				if (effects[i].active)
				{
					Update__Effect(i);
				}
			}
		}
		Update__Recover();
	}

	private void Update__Effect(int Id)
	{
		if (effects[Id].effect_Id == _id.input)
		{
			_Input__Update(Id);
		}
		else if (effects[Id].effect_Id == _id.unlock_Slot)
		{
			Update__Standard(Id);
		}
		else if (effects[Id].effect_Id == _id.ring)
		{
			Ring__Update(Id);
		}
	}

	private void Update__Standard(int Id)
	{
		// When Term_Timer_Step reports a step change, the frame number either passes step_Max and
		// the effect ends, or the sprite is redrawn with that frame.
		if (Term_Timer_Step(ref effects[Id]._sprite.step, ref effects[Id]._sprite.timer, effects[Id]._sprite.time, true))
		{
			if (effects[Id]._sprite.step > effects[Id]._sprite.step_Max)
			{
				End(Id);
			}
			else
			{
				Update__Refresh__Standard(Id);
			}
		}
	}

	private void Update__Refresh__Standard(int Id)
	{
		Sprite_Refresh(ref effects[Id].sprite, effects[Id].sprite_Name, effects[Id]._sprite.step);
	}

	private void Update__Recover()
	{
		// Only objects beyond the minimum pool are candidates; at most one is destroyed per call,
		// and only when it lies past active_Id_Max.
		if (effects.Count <= _init.effect_Number)
		{
			return;
		}
		int Last_Id = List_Id(effects.Count);
		if (Last_Id > active_Id_Max)
		{
			Remove(Last_Id);
		}
	}

	private void End(int List_Id)
	{
		False(ref effects[List_Id].active);
		End__Check__Active_Id(List_Id);
	}

	private void End__Check__Active_Id(int List_Id)
	{
		Active(effects[List_Id].root, false);
		// Ending a slot below the current maximum leaves the range unchanged.
		if (List_Id < active_Id_Max)
		{
			return;
		}
		// Scans down for the highest still-active slot. Example: with maximum 3, slot 3 ending,
		// slot 2 inactive and slot 1 active, active_Id_Max becomes 1; if nothing is active it
		// becomes -1.
		for (int num = List_Id; num >= 0; num--)
		{
			if (effects[num].active)
			{
				Set(ref active_Id_Max, num);
				return;
			}
			Active(effects[num].root, false);
		}
		Set(ref active_Id_Max, -1);
	}

	private void _Input(int Id)
	{
		PosSet(effects[Id].obj, _common.position);
		ScaleOne(effects[Id].obj);
		Sprite_Atlas(ref effects[Id].sprite, altas[_altas.trilinear]);
		Sprite_Refresh(ref effects[Id].sprite, __input.sprite_Name, 0);
		Sprite_Size(ref effects[Id].sprite, __input.sprite.size);
		Sprite_Depth(ref effects[Id].sprite, _Sprite.depth.effect_Front.front);
		Sprite_Color(ref effects[Id].sprite, _Palette.white);
		Sprite_Alpha(ref effects[Id].sprite, 1f);
	}

	private void _Input__Update(int Id)
	{
		// The flash starts at scale one and shrinks each frame by the input scale speed until its
		// X scale reaches zero.
		ScaleAdd(effects[Id].obj, MyExtension.Opposite(MyExtension.TiMe(mag.input._effect.scale_Speed)));
		if (MyExtension.ScaleX(effects[Id].obj) <= 0f)
		{
			End(Id);
		}
	}

	private void Unlock_Slot(int Id)
	{
		// Position, frame count, frame interval and sprite name come from mag.effect's tile
		// settings; sprite_Name is stored so Update__Refresh__Standard can redraw later frames.
		PosSet(effects[Id].obj, mag.effect._tile.__tile.position);
		Sprite_Atlas(ref effects[Id].sprite, altas[_altas.point]);
		Set(ref effects[Id].sprite_Name, mag.effect._tile.__tile.sprite_Name);
		Sprite_Size(ref effects[Id].sprite, mag.effect._tile.__tile.sprite.size);
		Sprite_Depth(ref effects[Id].sprite, _Sprite.depth.effect_Front.front);
		Sprite_Color(ref effects[Id].sprite, _Palette.white);
		Sprite_Alpha(ref effects[Id].sprite, 1f);
		Set(ref effects[Id]._sprite.step_Max, mag.effect._tile.__tile.sprite.step_Max);
		Set(ref effects[Id]._sprite.time, mag.effect._tile.__tile.sprite.interval);
		// The first frame (step 1) is drawn at once, before any update runs.
		Update__Refresh__Standard(Id);
	}

	private void Ring_Init()
	{
		int Id = -1;
		Order(ref Id, ref _ring._id.drum_Kit);
		Order(ref Id, ref _ring._id.taiko.dong);
		Order(ref Id, ref _ring._id.taiko.ka);
		Order(ref Id, ref _ring._id.temple_Block);
	}

	private void Ring(int Id)
	{
		PosSet(effects[Id].obj, _common.position);
		// A ring grows from scale zero.
		ScaleZero(effects[Id].obj);
		Sprite_Atlas(ref effects[Id].sprite, altas[_altas.trilinear]);
		Sprite_Refresh(ref effects[Id].sprite, _ring.sprite_Name, 0);
		Sprite_Size(ref effects[Id].sprite, _ring.sprite.size);
		Sprite_Depth(ref effects[Id].sprite, _Sprite.depth.effect_Front.front);
		Sprite_Color(ref effects[Id].sprite, _Palette.white);
		Sprite_Alpha(ref effects[Id].sprite, 1f);
		// The && chain stops at the first matching type. If none matches, time and both speeds
		// keep the zeros set by Set__Init.
		if (!Term__Ring__Type(Id, _ring._id.drum_Kit, _ring._drum_Kit.time, _ring._drum_Kit.scale_Speed, _ring._drum_Kit.alpha_Speed) && !Term__Ring__Type(Id, _ring._id.taiko.dong, _ring._taiko.time, _ring._taiko._dong.scale_Speed, _ring._taiko._dong.alpha_Speed) && !Term__Ring__Type(Id, _ring._id.taiko.ka, _ring._taiko.time, _ring._taiko._ka.scale_Speed, _ring._taiko._ka.alpha_Speed))
		{
			Term__Ring__Type(Id, _ring._id.temple_Block, _ring._temple_Block.time, _ring._temple_Block.scale_Speed, _ring._temple_Block.alpha_Speed);
		}
	}

	private bool Term__Ring__Type(int Id, int Type, float Time, float Scale_Speed, float Alpha_Speed)
	{
		if (effects[Id].type == Type)
		{
			Set(ref effects[Id].time, Time);
			Set(ref effects[Id].scale.speed, Scale_Speed);
			Set(ref effects[Id]._sprite.alpha_Speed, Alpha_Speed);
			return true;
		}
		return false;
	}

	private void Ring__Update(int Id)
	{
		// Growth continues in both steps. Step 0 waits for the type's time, and step 1 fades the
		// alpha by alpha_Speed.
		ScaleAdd(effects[Id].obj, MyExtension.TiMe(effects[Id].scale.speed));
		if (effects[Id].step == 0)
		{
			Term_Timer_Step(ref effects[Id].step, ref effects[Id].timer, effects[Id].time, true);
			return;
		}
		if (effects[Id].step == 1)
		{
			float num = effects[Id].sprite.alpha - MyExtension.TiMe(effects[Id]._sprite.alpha_Speed);
			// Once the next alpha would be zero or below, the ring ends instead of being drawn
			// faintly.
			if (num > 0f)
			{
				Sprite_Alpha(ref effects[Id].sprite, num);
			}
			else
			{
				End(Id);
			}
		}
	}
}
