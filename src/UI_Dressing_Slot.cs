using UnityEngine;

/// <summary>
/// The preview in one dressing (or portrait) slot, on dressing_Slot_Prefab: one root per dressing
/// type (roots[_Dressing._type.x]), and roots[_Dressing._type.number] for the portrait background.
/// UI_Item_Slot shows the root of the slot's type and fills that part.
/// </summary>
public class UI_Dressing_Slot : MyBehaviour
{
	public GameObject[] roots;

	public UI_Dressing_Slot_Face face;
	public UI_Dressing_Slot_Head head;
	public UI_Dressing_Slot_Hat hat;
	public UI_Dressing_Slot_Body body;
	public UI_Dressing_Slot_Handheld handheld;

	public UI_Dressing_Slot_Color_Head color_Head;
	public UI_Dressing_Slot_Color_Body color_Body;
	public UI_Dressing_Slot_Color_Hair color_Hair;
	public UI_Dressing_Slot_Color_Eyeball color_Eyeball;
	public UI_Dressing_Slot_Color_Eyelid color_Eyelid;
	public UI_Dressing_Slot_Color_Nose color_Nose;
	public UI_Dressing_Slot_Color_Mouth color_Mouth;
	public UI_Dressing_Slot_Color_Background color_Background;
}
