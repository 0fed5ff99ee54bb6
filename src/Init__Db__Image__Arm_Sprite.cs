/// <summary>
/// Reads the arm sprite table into _Image.arm_Sprites[id, pose]: for the right, then the left arm, the
/// upper and lower arm sprites, one a depth (_Image._depth), and the sleeve sprite.
/// Init numbers the ids and makes every entry; Progress then reads the table, one row a pose
/// (_Image.state order, a name cell first), one block of columns an id.
/// </summary>
public class Init__Db__Image__Arm_Sprite : MyBehaviour {

	public Init__Db__Image		image;

	private _Column[]			_columns;

	private class _Column {
		public _Side	right = new _Side();
		public _Side	left = new _Side();

		public class _Side {
			public int[][]	uppers;
			public int[][]	lowers;
			public int[]	sleeve;
		}
	}

	public void Init () {

		Id_();
		Column_();

		_Image.arm_Sprites = new _Image.Arm_Sprites[_Image.arm_Sprite.id.number, _Image.state.number];

		for (int i = 0; i < _Image.arm_Sprite.id.number; i++)
			for (int s = 0; s < _Image.state.number; s++)	_Image.arm_Sprites[i, s] = new _Image.Arm_Sprites();
	}

	private void Id_ () {

		int	i = -1;

		Order(ref i, ref _Image.arm_Sprite.id.standard);
		Order(ref i, ref _Image.arm_Sprite.id.number);
	}

	/// <summary>
	/// The first column names the pose; each id then takes one block, in id order.
	/// </summary>
	private void Column_ () {

		int	i = 0;

		_columns = new _Column[_Image.arm_Sprite.id.number];

		for (int c = 0; c < _columns.Length; c++) {

			_columns[c] = new _Column();

			Column__Side(ref i, _columns[c].right);
			Column__Side(ref i, _columns[c].left);
		}
	}

	public void Progress () {

		if (image.progress_Step == image._progress_Step.read) {

			image.Progress_Database_Read(image.db._path.image.arm_Sprite, image.db._headline.image);

			return;
		}

		int	start = image.db.progress;

		for (int Line = start; Line < start + image.db._progress.per_Frame; Line++) {

			Progress_(Line);

			if (image.Progress_Check_Length())	return;
		}
	}

	/// <summary>
	/// Row Line holds pose Line of every id.
	/// </summary>
	private void Progress_ (int Line) {

		for (int c = 0; c < _columns.Length; c++) {

			_Image.Arm_Sprites	a = _Image.arm_Sprites[c, Line];
			_Column	k = _columns[c];

			Progress__Side(a.right, Line, k.right);
			Progress__Side(a.left, Line, k.left);
		}
	}

	private void Column__Side (ref int I, _Column._Side Column) {

		image.Column_Spritess(ref I, ref Column.uppers);
		image.Column_Spritess(ref I, ref Column.lowers);
		image.Column_Sprites(ref I, ref Column.sleeve);
	}

	private void Progress__Side (_Image._Arm_Sprite Arm, int Line, _Column._Side Column) {

		image.Sprite_Sets(ref Arm.uppers, Line, Column.uppers);
		image.Sprite_Sets(ref Arm.lowers, Line, Column.lowers);
		image.Sprite_Set(ref Arm.sleeve, Line, Column.sleeve);
	}
}
