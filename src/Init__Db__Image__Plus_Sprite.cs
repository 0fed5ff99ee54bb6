/// <summary>
/// Reads the plus sprite table into _Image.plus_Sprites[id, pose]: the body part (pivot, sprite,
/// colour), then for the right and the left hand the depth, pivot angle, sprite and colour.
/// Init numbers the ids and makes every entry; Progress then reads the table (Init__Db__Image__Reader).
/// </summary>
public class Init__Db__Image__Plus_Sprite : Init__Db__Image__Reader<_Image.Plus_Sprites, Init__Db__Image__Plus_Sprite._Column> {

	/// <summary>
	/// Column indices of one id's block: the body values come first, then the right hand, then the
	/// left, in the same order that Column__Id numbers them.
	/// </summary>
	public class _Column {
		public int		body_Angle;
		public int		body_Position_X;
		public int		body_Position_Y;
		public int[]	body_Sprite;
		public int		body_Color;
		public _Hand	right = new _Hand();
		public _Hand	left = new _Hand();

		/// <summary>
		/// One hand's columns; sprite holds an array of column indices, which image.Column_Sprites
		/// fills, rather than a single index.
		/// </summary>
		public class _Hand {
			public int		depth;
			public int		angle;
			public int[]	sprite;
			public int		color;
		}
	}

	public override void Init () {

		Id_();

		// Id_ sets id.number, which Init_ needs to size the id dimension, so Id_ runs first.
		_Image.plus_Sprites = Init_(_Image.plus_Sprite.id.number);
	}

	private void Id_ () {

		int	i = -1;

		Order(ref i, ref _Image.plus_Sprite.id.standard);
		Order(ref i, ref _Image.plus_Sprite.id.number);
	}

	/// <summary>
	/// These calls must follow the table's column order; Column__Hand shares the counter I, so the
	/// left hand's columns begin after the right hand's.
	/// </summary>
	protected override void Column__Id (ref int I, _Column Column) {

		Order(ref I, ref Column.body_Angle);
		Order(ref I, ref Column.body_Position_X);
		Order(ref I, ref Column.body_Position_Y);
		image.Column_Sprites(ref I, ref Column.body_Sprite);
		Order(ref I, ref Column.body_Color);
		Column__Hand(ref I, Column.right);
		Column__Hand(ref I, Column.left);
	}

	public override void Progress () {

		Progress_(image.db._path.image.plus_Sprite);
	}

	protected override void Progress__Id (_Image.Plus_Sprites A, int Line, _Column Column) {

		string[]	row = image.db.db[Line];

		image.db.Float_Set(ref A.body.pivot.angle, row[Column.body_Angle]);
		image.db.Vector2_Set(ref A.body.pivot.position, Line, Column.body_Position_X, Column.body_Position_Y);
		image.Sprite_Set(ref A.body.sprite, Line, Column.body_Sprite);
		// The colour cell is parsed by Color_Set into the body's colour.
		image.db.Color_Set(ref A.body._color, row[Column.body_Color]);
		Progress__Hand(A.hand.right, Line, Column.right);
		Progress__Hand(A.hand.left, Line, Column.left);
	}

	private void Column__Hand (ref int I, _Column._Hand Column) {

		Order(ref I, ref Column.depth);
		Order(ref I, ref Column.angle);
		image.Column_Sprites(ref I, ref Column.sprite);
		Order(ref I, ref Column.color);
	}

	private void Progress__Hand (_Image._Plus_Hand_Sprite Hand, int Line, _Column._Hand Column) {

		string[]	row = image.db.db[Line];

		// Depth is read as a whole number, unlike the angles, which are read as floats.
		image.db.Int_Set(ref Hand.depth, row[Column.depth]);
		image.db.Float_Set(ref Hand.pivot.angle, row[Column.angle]);
		image.Sprite_Set(ref Hand.sprite, Line, Column.sprite);
		image.db.Color_Set(ref Hand._color, row[Column.color]);
	}
}
