/// <summary>
/// Reads the head pose table into _Image.head_Sprites[id, pose]: root and pivot angles and the offset.
/// Init numbers the ids and makes every entry; Progress then reads the table (Init__Db__Image__Reader).
/// </summary>
public class Init__Db__Image__Head_Sprite : Init__Db__Image__Reader<_Image.Head_Sprites, Init__Db__Image__Head_Sprite._Column> {

	public class _Column {
		public int		root_Angle;
		public int		pivot_Angle;
		public int		offset_X;
		public int		offset_Y;
	}

	public override void Init () {

		Id_();

		_Image.head_Sprites = Init_(_Image.head_Sprite.id.number);
	}

	private void Id_ () {

		int	i = -1;

		Order(ref i, ref _Image.head_Sprite.id.standard);
		Order(ref i, ref _Image.head_Sprite.id.number);
	}

	protected override void Column__Id (ref int I, _Column Column) {

		Order(ref I, ref Column.root_Angle);
		Order(ref I, ref Column.pivot_Angle);
		Order(ref I, ref Column.offset_X);
		Order(ref I, ref Column.offset_Y);
	}

	public override void Progress () {

		Progress_(image.db._path.image.head_Sprite);
	}

	protected override void Progress__Id (_Image.Head_Sprites A, int Line, _Column Column) {

		string[]	row = image.db.db[Line];

		image.db.Float_Set(ref A.root.angle, row[Column.root_Angle]);
		image.db.Float_Set(ref A.pivot.angle, row[Column.pivot_Angle]);
		image.db.Vector2_Set(ref A.offset, Line, Column.offset_X, Column.offset_Y);
	}
}
