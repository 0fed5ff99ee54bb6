/// <summary>
/// Reads the leg pivot table into _Image.leg_Pivots[id, pose]: the legs' pivot position, then for the
/// right and the left leg the upper and lower sprite offsets and pivots and the foot pivot.
/// Init numbers the ids and makes every entry; Progress then reads the table, one row a pose
/// (_Image.state order, a name cell first), one block of columns an id.
/// </summary>
public class Init__Db__Image__Leg_Pivot : MyBehaviour {

	public Init__Db__Image		image;

	private _Column[]			_columns;

	private class _Column {
		public int		position_X;
		public int		position_Y;
		public _Side	right = new _Side();
		public _Side	left = new _Side();

		public class _Side {
			public int		upper_Offset_X;
			public int		upper_Offset_Y;
			public int		upper_Angle;
			public int		lower_Offset_X;
			public int		lower_Offset_Y;
			public int		lower_Position_X;
			public int		lower_Position_Y;
			public int		lower_Angle;
			public int		foot_Position_X;
			public int		foot_Position_Y;
			public int		foot_Angle;
		}
	}

	public void Init () {

		Id_();
		Column_();

		_Image.leg_Pivots = new _Image.Leg_Pivots[_Image.leg_Pivot.id.number, _Image.state.number];

		for (int i = 0; i < _Image.leg_Pivot.id.number; i++)
			for (int s = 0; s < _Image.state.number; s++)	_Image.leg_Pivots[i, s] = new _Image.Leg_Pivots();
	}

	private void Id_ () {

		int	i = -1;

		Order(ref i, ref _Image.leg_Pivot.id.standard);
		Order(ref i, ref _Image.leg_Pivot.id.number);
	}

	/// <summary>
	/// The first column names the pose; each id then takes one block, in id order.
	/// </summary>
	private void Column_ () {

		int	i = 0;

		_columns = new _Column[_Image.leg_Pivot.id.number];

		for (int c = 0; c < _columns.Length; c++) {

			_columns[c] = new _Column();

			Order(ref i, ref _columns[c].position_X);
			Order(ref i, ref _columns[c].position_Y);
			Column__Side(ref i, _columns[c].right);
			Column__Side(ref i, _columns[c].left);
		}
	}

	public void Progress () {

		if (image.progress_Step == image._progress_Step.read) {

			image.Progress_Database_Read(image.db._path.image.leg_Pivot, image.db._headline.image);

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

			_Image.Leg_Pivots	a = _Image.leg_Pivots[c, Line];
			_Column	k = _columns[c];

			image.db.Vector2_Set(ref a.pivot.position, Line, k.position_X, k.position_Y);
			Progress__Side(a.right, Line, k.right);
			Progress__Side(a.left, Line, k.left);
		}
	}

	private void Column__Side (ref int I, _Column._Side Column) {

		Order(ref I, ref Column.upper_Offset_X);
		Order(ref I, ref Column.upper_Offset_Y);
		Order(ref I, ref Column.upper_Angle);
		Order(ref I, ref Column.lower_Offset_X);
		Order(ref I, ref Column.lower_Offset_Y);
		Order(ref I, ref Column.lower_Position_X);
		Order(ref I, ref Column.lower_Position_Y);
		Order(ref I, ref Column.lower_Angle);
		Order(ref I, ref Column.foot_Position_X);
		Order(ref I, ref Column.foot_Position_Y);
		Order(ref I, ref Column.foot_Angle);
	}

	private void Progress__Side (_Image._Leg_Pivot Leg, int Line, _Column._Side Column) {

		string[]	row = image.db.db[Line];

		image.db.Vector2_Set(ref Leg.upper.sprite_Offset, Line, Column.upper_Offset_X, Column.upper_Offset_Y);
		image.db.Float_Set(ref Leg.upper.pivot.angle, row[Column.upper_Angle]);
		image.db.Vector2_Set(ref Leg.lower.sprite_Offset, Line, Column.lower_Offset_X, Column.lower_Offset_Y);
		image.db.Vector2_Set(ref Leg.lower.pivot.position, Line, Column.lower_Position_X, Column.lower_Position_Y);
		image.db.Float_Set(ref Leg.lower.pivot.angle, row[Column.lower_Angle]);
		image.db.Vector2_Set(ref Leg.foot.pivot.position, Line, Column.foot_Position_X, Column.foot_Position_Y);
		image.db.Float_Set(ref Leg.foot.pivot.angle, row[Column.foot_Angle]);
	}
}
