/*
 * Shows a fixed notice in the shared menu panel and builds its content from a prefab under the
 * menu root the first time _Start runs. _Start calls Instantiate before Refresh because Refresh
 * reads labels from cls, which only Instantiate sets. Back and Close destroy the instance, then
 * return to the main menu or close the menu.
 */
using UnityEngine;

public class UI_Menu_Message : MyBehaviour {
	public Manager mag;

	public GameObject prefab;
	private GameObject obj;
	[System.NonSerialized] public UI_Menu_Message_Prefab cls;
	[System.NonSerialized] public string title = "MESSAGE";
	[System.NonSerialized] public string text = "THIS GAME'S DATAS ARE SAVE IN YOUR DEVICE. IF DELETE THE GAME, YOUR CANDYS, WORLDS, UNLOCKED TILES AND IMAGE ITEMS WILL DELETE TOO, PLEASE KINDLY NOTE!";

	public void _Start () {
		// Transit
		mag.ui.message.Disable(_State.menu.message, true);
		Instantiate();
		mag.ui.menu.Enable(mag.ui.menu._id.message);

		// Menu Button Back / Close
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);

		// Title Screen Feedback
		mag.ui.menu.Title(title);

		// Page Reset
		mag.ui.menu.Page_Disable();

		// Bottom Reset
		mag.ui.menu.Bottom_Disable();

		// Button Roots
		Active(mag.ui.menu.item_Page_Root, false);

		// Refresh
		Refresh();

		// Sound
		mag.sound.Tap();
	}

	private void Instantiate () {
		// Skipped when an instance already exists, so repeated _Start calls reuse it and do not
		// stack copies.
		if (obj == null) {
			obj = Instantiate(prefab);
			obj.name = "Message";
			ParentSet(obj, mag.ui.menu.root);
			Obj_Reset(obj);
			cls = obj.GetComponent<UI_Menu_Message_Prefab>();
		}
	}

	public void _Destory () {
		if (obj != null) {
			Destroy(cls);
			Destroy(obj);
		}
	}

	// Input
	public void Back () {
		_Destory();
		mag.ui.menu.main.Main_();
	}

	public void Close () {
		_Destory();
		mag.ui.menu.Close();
	}

	// [Refresh]
	private void Refresh () {
		// Text
		Language_Set(cls.text_Objs, ref cls.text_Labels, text, _Language.font_Type.dynamic);
		// The label alignment is set only on the dynamic-font label, the same one Language_Set
		// filled above.
		Label_Language_Alignment(ref cls.text_Labels[_Language.font_Type.dynamic], -1);
	}
}
