/// <summary>
/// Reads the body pivot table into _Image.body_Pivots[id, pose]: the upper, middle and lower body
/// pivots and the head, neck, arm and leg pivot positions.
/// Init numbers the ids and makes every entry; Progress then reads the table (Init__Db__Image__Reader).
/// </summary>
public class Init__Db__Image__Body_Pivot : Init__Db__Image__Reader<_Image.Body_Pivots, Init__Db__Image__Body_Pivot._Column> {

	/// <summary>
	/// Column__Id numbers these fields in a fixed order. First come upper, middle and lower, each
	/// taking five columns (angle, position x and y, offset x and y). Then come six x and y pairs,
	/// for 27 column indexes in all.
	/// </summary>
	public class _Column {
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

	/// <summary>
	/// _Vector is a pair of column indexes, x then y. It is not a position; Progress__Id hands both
	/// indexes to Vector2_Set.
	/// </summary>
	public class _Vector {
		public int		x;
		public int		y;
	}

	public override void Init () {

		// Id_ must come first, because Init_ is sized by body_Pivot.id.number, which Id_ sets.
		Id_();

		_Image.body_Pivots = Init_(_Image.body_Pivot.id.number);
	}

	private void Id_ () {

		int	i = -1;

		Order(ref i, ref _Image.body_Pivot.id.standard);
		Order(ref i, ref _Image.body_Pivot.id.number);
	}

	/// <summary>
	/// The order of these calls is the table's column layout. For example, head's x comes right
	/// after lower's offset y, at the sixteenth column index.
	/// </summary>
	protected override void Column__Id (ref int I, _Column Column) {

		Column__Body(ref I, Column.upper);
		Column__Body(ref I, Column.middle);
		Column__Body(ref I, Column.lower);
		Column__Vector(ref I, Column.head);
		Column__Vector(ref I, Column.neck);
		Column__Vector(ref I, Column.arm_Right);
		Column__Vector(ref I, Column.arm_Left);
		Column__Vector(ref I, Column.leg_Right);
		Column__Vector(ref I, Column.leg_Left);
	}

	public override void Progress () {

		Progress_(image.db._path.image.body_Pivot);
	}

	/// <summary>
	/// The flat _Column maps onto nested targets in A. upper, middle and lower go under A.body, and
	/// the arm and leg sides go under A.arm and A.leg.
	/// </summary>
	protected override void Progress__Id (_Image.Body_Pivots A, int Line, _Column Column) {

		Progress__Body(A.body.upper, Line, Column.upper);
		Progress__Body(A.body.middle, Line, Column.middle);
		Progress__Body(A.body.lower, Line, Column.lower);
		image.db.Vector2_Set(ref A.head.pivot.position, Line, Column.head.x, Column.head.y);
		image.db.Vector2_Set(ref A.neck.pivot.position, Line, Column.neck.x, Column.neck.y);
		image.db.Vector2_Set(ref A.arm.right.pivot.position, Line, Column.arm_Right.x, Column.arm_Right.y);
		image.db.Vector2_Set(ref A.arm.left.pivot.position, Line, Column.arm_Left.x, Column.arm_Left.y);
		image.db.Vector2_Set(ref A.leg.right.pivot.position, Line, Column.leg_Right.x, Column.leg_Right.y);
		image.db.Vector2_Set(ref A.leg.left.pivot.position, Line, Column.leg_Left.x, Column.leg_Left.y);
	}

	/// <summary>
	/// Each body part takes five consecutive columns. If upper's angle gets column c, middle's
	/// angle gets c+5 and lower's gets c+10.
	/// </summary>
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

		// The angle is a single cell read through Float_Set. Position and offset each read an x
		// and y column from the same line through Vector2_Set.
		image.db.Float_Set(ref Body.pivot.angle, image.db.db[Line][Column.pivot_Angle]);
		image.db.Vector2_Set(ref Body.pivot.position, Line, Column.pivot_Position.x, Column.pivot_Position.y);
		image.db.Vector2_Set(ref Body.offset, Line, Column.offset.x, Column.offset.y);
	}
}
