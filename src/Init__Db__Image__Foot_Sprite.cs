/// <summary>
/// Reads the foot sprite table into _Image.foot_Sprites[id, pose]: for the right, then the left foot,
/// the lower and upper sprites. The body table names these ids.
/// Init numbers the ids and makes every entry; Progress then reads the table (Init__Db__Image__Reader).
/// </summary>
public class Init__Db__Image__Foot_Sprite : Init__Db__Image__Reader<_Image.Foot_Sprites, Init__Db__Image__Foot_Sprite._Column> {

	public class _Column {
		public int[]	right_Lower;
		public int[]	right_Upper;
		public int[]	left_Lower;
		public int[]	left_Upper;
	}

	public override void Init () {

		Id_();

		_Image.foot_Sprites = Init_(_Image.foot_Sprite.id.number);
	}

	private void Id_ () {

		int	i = -1;

		Order(ref i, ref _Image.foot_Sprite.id.shoes);
		Order(ref i, ref _Image.foot_Sprite.id.boots);
		Order(ref i, ref _Image.foot_Sprite.id.alien);
		Order(ref i, ref _Image.foot_Sprite.id.fly);
		Order(ref i, ref _Image.foot_Sprite.id.number);
	}

	protected override void Column__Id (ref int I, _Column Column) {

		image.Column_Sprites(ref I, ref Column.right_Lower);
		image.Column_Sprites(ref I, ref Column.right_Upper);
		image.Column_Sprites(ref I, ref Column.left_Lower);
		image.Column_Sprites(ref I, ref Column.left_Upper);
	}

	public override void Progress () {

		Progress_(image.db._path.image.foot_Sprite);
	}

	protected override void Progress__Id (_Image.Foot_Sprites A, int Line, _Column Column) {

		image.Sprite_Set(ref A.right.lower, Line, Column.right_Lower);
		image.Sprite_Set(ref A.right.upper, Line, Column.right_Upper);
		image.Sprite_Set(ref A.left.lower, Line, Column.left_Lower);
		image.Sprite_Set(ref A.left.upper, Line, Column.left_Upper);
	}
}
