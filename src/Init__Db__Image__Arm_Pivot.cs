/// <summary>
/// Reads the arm pivot table into _Image.arm_Pivots[id, pose]: for the right, then the left arm, the
/// upper arm angle and offset, the lower arm pivot, and the sleeve and hand pivot positions.
/// Init numbers the ids and makes every entry; Progress then reads the table (Init__Db__Image__Reader).
/// </summary>
public class Init__Db__Image__Arm_Pivot : Init__Db__Image__Reader<_Image.Arm_Pivots, Init__Db__Image__Arm_Pivot._Column> {

	/// <summary>
	/// _Column holds column indexes, not values. Column__Id fills them by numbering each field in
	/// call order, and Progress__Side uses them to pick cells from row Line of image.db.db.
	/// </summary>
	public class _Column {
		public _Side	right = new _Side();
		public _Side	left = new _Side();

		/// <summary>
		/// Each arm takes the same ten column indexes. Column__Id numbers right before left, so the
		/// right arm's ten columns come first and the left arm's ten follow.
		/// </summary>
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

	public override void Init () {

		// Id_ must run before Init_, because Init_ is sized by _Image.arm_Pivot.id.number, which
		// Id_ sets.
		Id_();

		_Image.arm_Pivots = Init_(_Image.arm_Pivot.id.number);
	}

	private void Id_ () {

		int	i = -1;

		// standard is the only pivot id ordered, so number is ordered directly after it.
		Order(ref i, ref _Image.arm_Pivot.id.standard);
		Order(ref i, ref _Image.arm_Pivot.id.number);
	}

	protected override void Column__Id (ref int I, _Column Column) {

		Column__Side(ref I, Column.right);
		Column__Side(ref I, Column.left);
	}

	public override void Progress () {

		Progress_(image.db._path.image.arm_Pivot);
	}

	protected override void Progress__Id (_Image.Arm_Pivots A, int Line, _Column Column) {

		Progress__Side(A.right, Line, Column.right);
		Progress__Side(A.left, Line, Column.left);
	}

	/// <summary>
	/// The order of these calls fixes which table column each field reads. Swapping two calls swaps
	/// the values read into them.
	/// </summary>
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

		// Angles come from one cell of the row via Float_Set. Offsets and positions instead pass
		// Line and an X and a Y column index to Vector2_Set.
		image.db.Float_Set(ref Arm.upper.pivot.angle, image.db.db[Line][Column.upper_Angle]);
		image.db.Vector2_Set(ref Arm.upper.offset, Line, Column.upper_Offset_X, Column.upper_Offset_Y);
		image.db.Vector2_Set(ref Arm.lower.pivot.position, Line, Column.lower_Position_X, Column.lower_Position_Y);
		image.db.Float_Set(ref Arm.lower.pivot.angle, image.db.db[Line][Column.lower_Angle]);
		image.db.Vector2_Set(ref Arm.sleeve.pivot.position, Line, Column.sleeve_Position_X, Column.sleeve_Position_Y);
		image.db.Vector2_Set(ref Arm.hand.pivot.position, Line, Column.hand_Position_X, Column.hand_Position_Y);
	}
}
