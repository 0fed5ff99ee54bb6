/*
 * Shows the eye test paper overlay. Open sets its game state, hides the gameplay UI, creates the
 * prefab if none exists and lowers the frame rate in single mode; Close destroys it and restores
 * the UI and frame rate.
 */
using UnityEngine;

public class UI_Gameplay_Eye_Test_Paper : MyBehaviour
{
	public Manager mag;
	public UI_Gameplay gp;

	public GameObject prefab;

	private GameObject obj;

	[System.NonSerialized]
	public UI_Gameplay_Eye_Test_Paper_Prefab cls;

	public void Open()
	{
		// Skipped when already open; it takes no tile id and has no Setup step.
		if (!mag.main.Term__State(_State.gameplay.eye_Test_Paper))
		{
			mag.main.State__Set(_State.gameplay.eye_Test_Paper);
			mag.ui.gameplay.Enable(false);
			mag.ui.Color__Menu();
			Instantiate();
			mag.sound.Tap();

			if (mag.multi.Term_Single_Mode())
				FPS_Slow();
		}
	}
	private void Instantiate()
	{
		if (obj == null)
		{
			obj = Instantiate(prefab);
			obj.name = "Eye_Test_Paper";
			ParentSet(obj, mag.ui.gameplay.root);
			Obj_Reset(obj);

			cls = obj.GetComponent<UI_Gameplay_Eye_Test_Paper_Prefab>();
			cls.Init();
		}
	}

	public void _Destory()
	{
		if (obj != null)
		{
			Destroy(cls);
			Destroy(obj);
		}
	}
	public void Close()
	{
		_Destory();
		mag.ui.message.Disable(_State.gameplay.active, false);
		mag.ui.gameplay.Enable(true);
		FPS_Fast();
	}
}
