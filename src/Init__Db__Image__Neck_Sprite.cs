/// <summary>
/// Reads the neck pose table into _Image.neck_Sprites[id, pose]: pivot angle, offset and sprite.
/// Init numbers the ids and makes every entry; Progress then reads the table (Init__Db__Image__Reader).
/// </summary>
public class Init__Db__Image__Neck_Sprite : Init__Db__Image__Reader<_Image.Neck_Sprites, Init__Db__Image__Neck_Sprite._Column> {

	public class _Column {
		public int		pivot_Angle;
		public int		offset_X;
		public int		offset_Y;
		public int[]	sprite;
	}

	public override void Init () {

		Id_();

		_Image.neck_Sprites = Init_(_Image.neck_Sprite.id.number);
	}

	private void Id_ () {

		int	i = -1;

		Order(ref i, ref _Image.neck_Sprite.id.skin);
		Order(ref i, ref _Image.neck_Sprite.id.white);
		Order(ref i, ref _Image.neck_Sprite.id.number);
	}

	protected override void Column__Id (ref int I, _Column Column) {

		Order(ref I, ref Column.pivot_Angle);
		Order(ref I, ref Column.offset_X);
		Order(ref I, ref Column.offset_Y);
		image.Column_Sprites(ref I, ref Column.sprite);
	}

	public override void Progress () {

		Progress_(image.db._path.image.neck_Sprite);
	}

	protected override void Progress__Id (_Image.Neck_Sprites A, int Line, _Column Column) {

		string[]	row = image.db.db[Line];

		image.db.Float_Set(ref A.pivot.angle, row[Column.pivot_Angle]);
		image.db.Vector2_Set(ref A.offset, Line, Column.offset_X, Column.offset_Y);
		image.Sprite_Set(ref A.sprite, Line, Column.sprite);
	}
}
