/// <summary>
/// Reads the foot pivot table into _Image.foot_Pivots[id, pose]: for the right, then the left foot, the
/// lower and upper pivot angles.
/// Init numbers the ids and makes every entry; Progress then reads the table (Init__Db__Image__Reader).
/// </summary>
public class Init__Db__Image__Foot_Pivot : Init__Db__Image__Reader<_Image.Foot_Pivots, Init__Db__Image__Foot_Pivot._Column> {

	public class _Column {
		public int		right_Lower;
		public int		right_Upper;
		public int		left_Lower;
		public int		left_Upper;
	}

	public override void Init () {

		Id_();

		_Image.foot_Pivots = Init_(_Image.foot_Pivot.id.number);
	}

	private void Id_ () {

		int	i = -1;

		Order(ref i, ref _Image.foot_Pivot.id.standard);
		Order(ref i, ref _Image.foot_Pivot.id.number);
	}

	protected override void Column__Id (ref int I, _Column Column) {

		Order(ref I, ref Column.right_Lower);
		Order(ref I, ref Column.right_Upper);
		Order(ref I, ref Column.left_Lower);
		Order(ref I, ref Column.left_Upper);
	}

	public override void Progress () {

		Progress_(image.db._path.image.foot_Pivot);
	}

	protected override void Progress__Id (_Image.Foot_Pivots A, int Line, _Column Column) {

		string[]	row = image.db.db[Line];

		image.db.Float_Set(ref A.right.lower.pivot.angle, row[Column.right_Lower]);
		image.db.Float_Set(ref A.right.upper.pivot.angle, row[Column.right_Upper]);
		image.db.Float_Set(ref A.left.lower.pivot.angle, row[Column.left_Lower]);
		image.db.Float_Set(ref A.left.upper.pivot.angle, row[Column.left_Upper]);
	}
}
