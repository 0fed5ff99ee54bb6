/*
 * Sets up the eye-test paper. The top anchor is moved to half the screen anchor height, and the
 * close button's X is mirrored by the layout direction. Each glyph in five text rows is then
 * turned to 0, 90, 180 or 270 degrees. Angles are drawn from a pool of four without replacement,
 * so each run of four glyphs in a row, counted from the first, uses four different angles.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_Gameplay_Eye_Test_Paper_Prefab : MyBehaviour
{
	public GameObject anchor_Top_Obj;

	public GameObject button_Close_Obj;

	public GameObject[] text_Line_2_Objs;
	public GameObject[] text_Line_3_Objs;
	public GameObject[] text_Line_4_Objs;
	public GameObject[] text_Line_5_Objs;
	public GameObject[] text_Line_6_Objs;

	public _Layout _layout = new _Layout();
	public class _Layout
	{
		public Position_X position_X = new Position_X();
		public class Position_X
		{
			public readonly float button_Close = 91.5f;
		}
	}

	public void Init()
	{
		// Content

		PosSetY(anchor_Top_Obj, _Screen._anchor.height_Half);

		Init__Layout();

		Init__Text(text_Line_2_Objs);
		Init__Text(text_Line_3_Objs);
		Init__Text(text_Line_4_Objs);
		Init__Text(text_Line_5_Objs);
		Init__Text(text_Line_6_Objs);
	}

	private void Init__Text(GameObject[] Text_Objs)
	{
		List<float> Angle = new List<float>();
		Init__Text__Angle__Reset(ref Angle);

		for (int i = 0; i < Text_Objs.Length; i++)
		{
			int rand = Random.Range(0, Angle.Count);

			AngleSet(Text_Objs[i], Angle[rand]);

			// When only one angle is left, it is the one just used. The pool is refilled instead
			// of emptied, because the next Random.Range(0, 0) would return 0 and indexing an empty
			// list would throw.
			if (Angle.Count > 1)
			{
				Angle.RemoveAt(rand);
			}
			else
			{
				Init__Text__Angle__Reset(ref Angle);
			}
		}
	}

	private void Init__Text__Angle__Reset(ref List<float> Angles)
	{
		Angles = new List<float>();
		Angles.Add(0);
		Angles.Add(90);
		Angles.Add(180);
		Angles.Add(270);
	}

	private void Init__Layout()
	{
		int direction = Global.layout.direction;

		// Close Button
		PosSetX(button_Close_Obj,			_layout.position_X.button_Close			* direction);
	}
}
