/// <summary>
/// Reads the body pivot table into _Image.body_Pivots[id, pose]: the upper, middle and lower body
/// pivots and the head, neck, arm and leg pivot positions.
/// Init numbers the ids and makes every entry; Progress then reads the table, one row a pose
/// (_Image.state order, a name cell first), one block of columns an id.
/// </summary>
public class Init__Db__Image__Body_Pivot : MyBehaviour {

	public Init__Db__Image		image;

	private _Column[]			_columns;

	private class _Column {
		public _Body	upper = new _Body();
		public _Body	middle = new _Body();
		public _Body	lower = new _Body();
		public _Vector	head = new _Vector();
		public _Vector	neck = new _Vector();
		public _Vector	arm_Right = new _Vector();
		public _Vector	arm_Left = new _Vector();
		public _Vector	leg_Right = new _Vector();
		public _Vector	leg_Left = new _Vector();

		public class _Body {
			public int		pivot_Angle;
			public _Vector	pivot_Position = new _Vector();
			public _Vector	offset = new _Vector();
		}
	}

	private class _Vector {
		public int		x;
		public int		y;
	}

	public void Init () {

		Id_();
		Column_();

		_Image.body_Pivots = new _Image.Body_Pivots[_Image.body_Pivot.id.number, _Image.state.number];

		for (int i = 0; i < _Image.body_Pivot.id.number; i++)
			for (int s = 0; s < _Image.state.number; s++)	_Image.body_Pivots[i, s] = new _Image.Body_Pivots();
	}

	private void Id_ () {

		int	i = -1;

		Order(ref i, ref _Image.body_Pivot.id.standard);
		Order(ref i, ref _Image.body_Pivot.id.number);
	}

	/// <summary>
	/// The first column names the pose; each id then takes one block, in id order.
	/// </summary>
	private void Column_ () {

		int	i = 0;

		_columns = new _Column[_Image.body_Pivot.id.number];

		for (int c = 0; c < _columns.Length; c++) {

			_columns[c] = new _Column();

			Column__Body(ref i, _columns[c].upper);
			Column__Body(ref i, _columns[c].middle);
			Column__Body(ref i, _columns[c].lower);
			Column__Vector(ref i, _columns[c].head);
			Column__Vector(ref i, _columns[c].neck);
			Column__Vector(ref i, _columns[c].arm_Right);
			Column__Vector(ref i, _columns[c].arm_Left);
			Column__Vector(ref i, _columns[c].leg_Right);
			Column__Vector(ref i, _columns[c].leg_Left);
		}
	}

	public void Progress () {

		if (image.progress_Step == image._progress_Step.read) {

			image.Progress_Database_Read(image.db._path.image.body_Pivot, image.db._headline.image);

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

			_Image.Body_Pivots	a = _Image.body_Pivots[c, Line];
			_Column	k = _columns[c];

			Progress__Body(a.body.upper, Line, k.upper);
			Progress__Body(a.body.middle, Line, k.middle);
			Progress__Body(a.body.lower, Line, k.lower);
			image.db.Vector2_Set(ref a.head.pivot.position, Line, k.head.x, k.head.y);
			image.db.Vector2_Set(ref a.neck.pivot.position, Line, k.neck.x, k.neck.y);
			image.db.Vector2_Set(ref a.arm.right.pivot.position, Line, k.arm_Right.x, k.arm_Right.y);
			image.db.Vector2_Set(ref a.arm.left.pivot.position, Line, k.arm_Left.x, k.arm_Left.y);
			image.db.Vector2_Set(ref a.leg.right.pivot.position, Line, k.leg_Right.x, k.leg_Right.y);
			image.db.Vector2_Set(ref a.leg.left.pivot.position, Line, k.leg_Left.x, k.leg_Left.y);
		}
	}

	private void Column__Body (ref int I, _Column._Body Column) {

		Order(ref I, ref Column.pivot_Angle);
		Column__Vector(ref I, Column.pivot_Position);
		Column__Vector(ref I, Column.offset);
	}

	private void Column__Vector (ref int I, _Vector Column) {

		Order(ref I, ref Column.x);
		Order(ref I, ref Column.y);
	}

	private void Progress__Body (_Image._Body_Pivot_Body Body, int Line, _Column._Body Column) {

		image.db.Float_Set(ref Body.pivot.angle, image.db.db[Line][Column.pivot_Angle]);
		image.db.Vector2_Set(ref Body.pivot.position, Line, Column.pivot_Position.x, Column.pivot_Position.y);
		image.db.Vector2_Set(ref Body.offset, Line, Column.offset.x, Column.offset.y);
	}
}
