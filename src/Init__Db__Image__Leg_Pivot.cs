/// <summary>
/// Reads the leg pivot table into _Image.leg_Pivots[id, pose]: the legs' pivot position, then for the
/// right and the left leg the upper and lower sprite offsets and pivots and the foot pivot.
/// Init numbers the ids and makes every entry; Progress then reads the table (Init__Db__Image__Reader).
/// </summary>
public class Init__Db__Image__Leg_Pivot : Init__Db__Image__Reader<_Image.Leg_Pivots, Init__Db__Image__Leg_Pivot._Column> {

	/// <summary>
	/// Holds, for one id, the column index of each value in a pose row; Column__Id fills it once in
	/// Init, and Progress__Id looks up every cell through it.
	/// </summary>
	public class _Column {
		public int		position_X;
		public int		position_Y;
		public _Side	right = new _Side();
		public _Side	left = new _Side();

		/// <summary>
		/// One leg's eleven columns; right and left each get their own instance, so one id's block
		/// spans 2 + 11 + 11 = 24 columns.
		/// </summary>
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

	public override void Init () {

		Id_();

		// Id_ must run first: Init_ sizes the id dimension from id.number, which Id_ sets after
		// the last id.
		_Image.leg_Pivots = Init_(_Image.leg_Pivot.id.number);
	}

	private void Id_ () {

		int	i = -1;

		Order(ref i, ref _Image.leg_Pivot.id.standard);
		Order(ref i, ref _Image.leg_Pivot.id.number);
	}

	/// <summary>
	/// The order of these calls is the left-to-right order of a block's columns in the table;
	/// moving one shifts every index after it, while Progress__Id reads by field and does not need
	/// to change.
	/// </summary>
	protected override void Column__Id (ref int I, _Column Column) {

		Order(ref I, ref Column.position_X);
		Order(ref I, ref Column.position_Y);
		Column__Side(ref I, Column.right);
		Column__Side(ref I, Column.left);
	}

	public override void Progress () {

		Progress_(image.db._path.image.leg_Pivot);
	}

	protected override void Progress__Id (_Image.Leg_Pivots A, int Line, _Column Column) {

		image.db.Vector2_Set(ref A.pivot.position, Line, Column.position_X, Column.position_Y);
		Progress__Side(A.right, Line, Column.right);
		Progress__Side(A.left, Line, Column.left);
	}

	/// <summary>
	/// Advances the shared counter I, so the left side's columns start right after the right side's
	/// last one.
	/// </summary>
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

		// The angles are parsed from this row's cells; the Vector2 pairs are read by Line with
		// their X and Y column indices.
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
