using UnityEngine;

/// <summary>
/// Calculator opened from a calculator tile: the keys enter a number, an operator and a second
/// number, and equal shows the result, as on a pocket calculator (operators chain left to right).
/// </summary>
public class UI_Gameplay_Calculator : MyBehaviour
{
	public Manager mag;
	public UI_Gameplay gp;

	public GameObject prefab;

	private GameObject obj;

	[System.NonSerialized]
	public UI_Gameplay_Calculator_Prefab cls;

	public _Key _key = new _Key();
	public class _Key
	{
		public _Id _id = new _Id();
		public class _Id
		{
			public int _0, _1, _2, _3, _4, _5, _6, _7, _8, _9;
			public int point;
			public int add, subtract, multiply, divide;
			public int equal;
			public int clear;
		}
	}

	/// <summary>
	/// entry is the number being typed, as shown; value holds the left operand and operation the
	/// pending operator (-1 for none). is_New starts a fresh entry on the next digit.
	/// </summary>
	public _Calculate _calculate = new _Calculate();
	public class _Calculate
	{
		public string entry;
		public double value;
		public int operation;
		public bool is_New;
		public bool is_Error;

		public readonly int digit_Limit = 10;
	}

	public _Text _text = new _Text();
	public class _Text
	{
		public string zero = "0";
		public string point = ".";
		public string minus = "-";
		public string error = "E";
	}

	public void Init()
	{
		int idx = -1;

		// The order of these calls decides the ids, which index cls.key_Objs.
		Order(ref idx, ref _key._id._0);
		Order(ref idx, ref _key._id._1);
		Order(ref idx, ref _key._id._2);
		Order(ref idx, ref _key._id._3);
		Order(ref idx, ref _key._id._4);
		Order(ref idx, ref _key._id._5);
		Order(ref idx, ref _key._id._6);
		Order(ref idx, ref _key._id._7);
		Order(ref idx, ref _key._id._8);
		Order(ref idx, ref _key._id._9);
		Order(ref idx, ref _key._id.point);
		Order(ref idx, ref _key._id.add);
		Order(ref idx, ref _key._id.subtract);
		Order(ref idx, ref _key._id.multiply);
		Order(ref idx, ref _key._id.divide);
		Order(ref idx, ref _key._id.equal);
		Order(ref idx, ref _key._id.clear);
	}

	public void Open(int Tile_id)
	{
		// A repeated Open while the calculator state is set does nothing.
		if (!mag.main.Term__State(_State.gameplay.calculator))
		{
			mag.main.State__Set(_State.gameplay.calculator);
			mag.ui.gameplay.Enable(false);
			mag.ui.Color__Menu();
			Instantiate();
			Setup(Tile_id);
			Clear();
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
			obj.name = "Calculator";
			ParentSet(obj, mag.ui.gameplay.root);
			Obj_Reset(obj);

			cls = obj.GetComponent<UI_Gameplay_Calculator_Prefab>();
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

	/// <summary>
	/// The body takes the colour of the calculator tile; a tile matching no branch keeps the
	/// prefab's colour.
	/// </summary>
	private void Setup(int Tile_id)
	{
		Color color = default(Color);
		bool is_Color = true;

		if (Tile_id == _Tile.id.office.calculator.grey) color = _Palette._grey._60;
		else if (Tile_id == _Tile.id.office.calculator.brown_A) color = _Palette._brown.a._3;
		else if (Tile_id == _Tile.id.office.calculator.black) color = _Palette._grey._15;
		else if (Tile_id == _Tile.id.office.calculator.brown_B) color = _Palette._brown.b._3;
		else if (Tile_id == _Tile.id.office.calculator.red) color = _Palette._red._3;
		else if (Tile_id == _Tile.id.office.calculator.orange_A) color = _Palette._orange.a._2;
		else if (Tile_id == _Tile.id.office.calculator.orange_B) color = _Palette._orange.b._2;
		else if (Tile_id == _Tile.id.office.calculator.yellow) color = _Palette._yellow._2;
		else if (Tile_id == _Tile.id.office.calculator.green_A) color = _Palette._green.a._2;
		else if (Tile_id == _Tile.id.office.calculator.green_B) color = _Palette._green.b._2;
		else if (Tile_id == _Tile.id.office.calculator.blue_A) color = _Palette._blue.a._2;
		else if (Tile_id == _Tile.id.office.calculator.purple_B) color = _Palette._purple.b._2;
		else if (Tile_id == _Tile.id.office.calculator.pink_A) color = _Palette._pink.a._2;
		else if (Tile_id == _Tile.id.office.calculator.white) color = _Palette.white;
		else is_Color = false;

		if (is_Color)
			Sprite_Color_Array(ref cls.body_Sprites, color);
	}

	public void Input_Key(int Id)
	{
		if (Id == _key._id.clear)
		{
			Clear();
		}
		else if (_calculate.is_Error)
		{
			// After an error only clear does anything.
		}
		else if (Id == _key._id.point)
		{
			Input_Point();
		}
		else if (Id == _key._id.equal)
		{
			Calculate();
			Set(ref _calculate.operation, -1);
		}
		else if (Id == _key._id.add || Id == _key._id.subtract || Id == _key._id.multiply || Id == _key._id.divide)
		{
			// A second operator right after the first only replaces it.
			if (!_calculate.is_New)
				Calculate();
			Set(ref _calculate.operation, Id);
			True(ref _calculate.is_New);
		}
		else
		{
			// Digits: the key ids run from _0 to _9, so the id is the digit.
			Input_Digit(Id - _key._id._0);
		}

		Refresh();
		mag.sound.Tap();
	}

	private void Input_Digit(int Digit)
	{
		if (_calculate.is_New)
		{
			Set(ref _calculate.entry, Digit.ToString());
			False(ref _calculate.is_New);
		}
		else if (_calculate.entry.Replace(_text.point, string.Empty).Replace(_text.minus, string.Empty).Length < _calculate.digit_Limit)
		{
			if (_calculate.entry == _text.zero)
				Set(ref _calculate.entry, Digit.ToString());
			else
				Set(ref _calculate.entry, _calculate.entry + Digit.ToString());
		}
	}

	private void Input_Point()
	{
		if (_calculate.is_New)
		{
			Set(ref _calculate.entry, _text.zero + _text.point);
			False(ref _calculate.is_New);
		}
		else if (!_calculate.entry.Contains(_text.point))
		{
			Set(ref _calculate.entry, _calculate.entry + _text.point);
		}
	}

	/// <summary>
	/// Applies the pending operator to the left operand and the entry; the result becomes both the
	/// new left operand and the entry shown.
	/// </summary>
	private void Calculate()
	{
		double entry = Entry_Value();
		double result = entry;

		if (_calculate.operation == _key._id.add) result = _calculate.value + entry;
		else if (_calculate.operation == _key._id.subtract) result = _calculate.value - entry;
		else if (_calculate.operation == _key._id.multiply) result = _calculate.value * entry;
		else if (_calculate.operation == _key._id.divide)
		{
			if (entry == 0)
			{
				True(ref _calculate.is_Error);
				return;
			}
			result = _calculate.value / entry;
		}

		_calculate.value = result;
		Set(ref _calculate.entry, Number_To_String(result));
		True(ref _calculate.is_New);

		if (_calculate.entry == null)
			True(ref _calculate.is_Error);
	}

	private double Entry_Value()
	{
		double value = 0;
		double.TryParse(_calculate.entry, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value);
		return value;
	}

	/// <summary>
	/// The shortest form that fits the display; null when the whole part alone is too long.
	/// </summary>
	private string Number_To_String(double Value)
	{
		string text = Value.ToString("0.#########", System.Globalization.CultureInfo.InvariantCulture);
		int whole = Whole_Length(text);
		if (whole > _calculate.digit_Limit)
			return null;
		int decimals = _calculate.digit_Limit - whole;
		if (decimals > 9) decimals = 9;
		text = System.Math.Round(Value, decimals).ToString("0.#########", System.Globalization.CultureInfo.InvariantCulture);
		if (text == _text.minus + _text.zero) text = _text.zero;
		return text;
	}

	private int Whole_Length(string Text)
	{
		string whole = Text.Replace(_text.minus, string.Empty);
		int point = whole.IndexOf(_text.point);
		return point < 0 ? whole.Length : point;
	}

	private void Clear()
	{
		Set(ref _calculate.entry, _text.zero);
		_calculate.value = 0;
		Set(ref _calculate.operation, -1);
		True(ref _calculate.is_New);
		False(ref _calculate.is_Error);

		Refresh();
	}

	private void Refresh()
	{
		if (cls == null)
			return;

		if (_calculate.is_Error)
			Label_Text(ref cls.display_Label, _text.error);
		else
			Label_Text(ref cls.display_Label, _calculate.entry);
	}
}
