/// <summary>
/// Reads the arm pivot table into _Image.arm_Pivots[id, pose]: for the right, then the left arm, the
/// upper arm angle and offset, the lower arm pivot, and the sleeve and hand pivot positions.
/// Init numbers the ids and makes every entry; Progress then reads the table, one row a pose
/// (_Image.state order, a name cell first), one block of columns an id.
/// </summary>
public class Init__Db__Image__Arm_Pivot : MyBehaviour {

	public Init__Db__Image		image;

	private _Column[]			_columns;

	private class _Column {
		public _Side	right = new _Side();
		public _Side	left = new _Side();

		public class _Side {
			public int		upper_Angle;
			public int		upper_Offset_X;
			public int		upper_Offset_Y;
			public int		lower_Position_X;
			public int		lower_Position_Y;
			public int		lower_Angle;
			public int		sleeve_Position_X;
			public int		sleeve_Position_Y;
			public int		hand_Position_X;
			public int		hand_Position_Y;
		}
	}

	public void Init () {

		Id_();
		Column_();

		_Image.arm_Pivots = new _Image.Arm_Pivots[_Image.arm_Pivot.id.number, _Image.state.number];

		for (int i = 0; i < _Image.arm_Pivot.id.number; i++)
			for (int s = 0; s < _Image.state.number; s++)	_Image.arm_Pivots[i, s] = new _Image.Arm_Pivots();
	}

	private void Id_ () {

		int	i = -1;

		Order(ref i, ref _Image.arm_Pivot.id.standard);
		Order(ref i, ref _Image.arm_Pivot.id.number);
	}

	/// <summary>
	/// The first column names the pose; each id then takes one block, in id order.
	/// </summary>
	private void Column_ () {

		int	i = 0;

		_columns = new _Column[_Image.arm_Pivot.id.number];

		for (int c = 0; c < _columns.Length; c++) {

			_columns[c] = new _Column();

			Column__Side(ref i, _columns[c].right);
			Column__Side(ref i, _columns[c].left);
		}
	}

	public void Progress () {

		if (image.progress_Step == image._progress_Step.read) {

			image.Progress_Database_Read(image.db._path.image.arm_Pivot, image.db._headline.image);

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

			_Image.Arm_Pivots	a = _Image.arm_Pivots[c, Line];
			_Column	k = _columns[c];

			Progress__Side(a.right, Line, k.right);
			Progress__Side(a.left, Line, k.left);
		}
	}

	private void Column__Side (ref int I, _Column._Side Column) {

		Order(ref I, ref Column.upper_Angle);
		Order(ref I, ref Column.upper_Offset_X);
		Order(ref I, ref Column.upper_Offset_Y);
		Order(ref I, ref Column.lower_Position_X);
		Order(ref I, ref Column.lower_Position_Y);
		Order(ref I, ref Column.lower_Angle);
		Order(ref I, ref Column.sleeve_Position_X);
		Order(ref I, ref Column.sleeve_Position_Y);
		Order(ref I, ref Column.hand_Position_X);
		Order(ref I, ref Column.hand_Position_Y);
	}

	private void Progress__Side (_Image._Arm_Pivot Arm, int Line, _Column._Side Column) {

		image.db.Float_Set(ref Arm.upper.pivot.angle, image.db.db[Line][Column.upper_Angle]);
		image.db.Vector2_Set(ref Arm.upper.offset, Line, Column.upper_Offset_X, Column.upper_Offset_Y);
		image.db.Vector2_Set(ref Arm.lower.pivot.position, Line, Column.lower_Position_X, Column.lower_Position_Y);
		image.db.Float_Set(ref Arm.lower.pivot.angle, image.db.db[Line][Column.lower_Angle]);
		image.db.Vector2_Set(ref Arm.sleeve.pivot.position, Line, Column.sleeve_Position_X, Column.sleeve_Position_Y);
		image.db.Vector2_Set(ref Arm.hand.pivot.position, Line, Column.hand_Position_X, Column.hand_Position_Y);
	}
}
