/// <summary>
/// Reads the hand sprite table into _Image.hand_Sprites[id, pose]: for the right, then the left hand,
/// the hand pivot angle, offset and angle, its sprites, one a hand depth (_Image.hand.depth, numbered
/// here), and the handheld and plus pivot positions. The body table names these ids.
/// Init numbers the ids and makes every entry; Progress then reads the table (Init__Db__Image__Reader).
/// </summary>
public class Init__Db__Image__Hand_Sprite : Init__Db__Image__Reader<_Image.Hand_Sprites, Init__Db__Image__Hand_Sprite._Column> {

	public class _Column {
		public _Side	right = new _Side();
		public _Side	left = new _Side();

		public class _Side {
			public int		pivot_Angle;
			public int		offset_X;
			public int		offset_Y;
			public int		angle;
			public int[][]	sprites;
			public int		handheld_Position_X;
			public int		handheld_Position_Y;
			public int		plus_Position_X;
			public int		plus_Position_Y;
		}
	}

	public override void Init () {

		Id_();
		Depth_();

		_Image.hand_Sprites = Init_(_Image.hand_Sprite.id.number);
	}

	private void Id_ () {

		int	i = -1;

		Order(ref i, ref _Image.hand_Sprite.id.standard);
		Order(ref i, ref _Image.hand_Sprite.id.cover);
		Order(ref i, ref _Image.hand_Sprite.id.kimono);
		Order(ref i, ref _Image.hand_Sprite.id.number);
	}

	protected override void Column__Id (ref int I, _Column Column) {

		Column__Side(ref I, Column.right);
		Column__Side(ref I, Column.left);
	}

	public override void Progress () {

		Progress_(image.db._path.image.hand_Sprite);
	}

	protected override void Progress__Id (_Image.Hand_Sprites A, int Line, _Column Column) {

		Progress__Side(A.right, Line, Column.right);
		Progress__Side(A.left, Line, Column.left);
	}

	private void Depth_ () {

		int	i = -1;

		Order(ref i, ref _Image.hand.depth.back);
		Order(ref i, ref _Image.hand.depth.middle);
		Order(ref i, ref _Image.hand.depth.front);
		Order(ref i, ref _Image.hand.depth.number);
	}

	private void Column__Side (ref int I, _Column._Side Column) {

		Order(ref I, ref Column.pivot_Angle);
		Order(ref I, ref Column.offset_X);
		Order(ref I, ref Column.offset_Y);
		Order(ref I, ref Column.angle);
		image.Column_Spritess(ref I, ref Column.sprites, _Image.hand.depth.number);
		Order(ref I, ref Column.handheld_Position_X);
		Order(ref I, ref Column.handheld_Position_Y);
		Order(ref I, ref Column.plus_Position_X);
		Order(ref I, ref Column.plus_Position_Y);
	}

	private void Progress__Side (_Image._Hand_Sprite Hand, int Line, _Column._Side Column) {

		string[]	row = image.db.db[Line];

		image.db.Float_Set(ref Hand.hand.pivot.angle, row[Column.pivot_Angle]);
		image.db.Vector2_Set(ref Hand.hand.offset, Line, Column.offset_X, Column.offset_Y);
		image.db.Float_Set(ref Hand.hand.angle, row[Column.angle]);
		image.Sprite_Sets(ref Hand.hand.sprites, Line, Column.sprites);
		image.db.Vector2_Set(ref Hand.handheld.pivot.position, Line, Column.handheld_Position_X, Column.handheld_Position_Y);
		image.db.Vector2_Set(ref Hand.plus.pivot.position, Line, Column.plus_Position_X, Column.plus_Position_Y);
	}
}
