using UnityEngine;

/// <summary>
/// Shows a handheld item in a dressing slot, as its slot entry (_Dressing.handhelds[Id].slot)
/// describes it: sprite name, size, angle and scale.
/// </summary>
public class UI_Item_Slot_Handheld : MyBehaviour
{
	public void Set(ref UI_Dressing_Slot_Handheld Cls, int Id)
	{
		_Dressing.Types.Handhelds.Slot _slot = _Dressing.handhelds[Id].slot;
		int _item = Character__Sprite__Handheld.sprite_Item;

		Sprite_Refresh(ref Cls.sprites[_item], _slot.sprite_Name);
		Sprite_Size(ref Cls.sprites[_item], _slot.size);
		AngleSet(Cls.sprites[_item].gameObject, _slot.angle);
		ScaleSet(Cls.sprites[_item].gameObject, _slot.scale);
	}
}
