/// <summary>
/// Reads the lower body sprite table into _Image.body_Lower_Sprites[id, pose]: depth and sprite. The
/// body table names these ids.
/// Init numbers the ids and makes every entry; Progress then reads the table (Init__Db__Image__Reader).
/// </summary>
public class Init__Db__Image__Body_Lower_Sprite : Init__Db__Image__Reader<_Image.Body_Lower_Sprites, Init__Db__Image__Body_Lower_Sprite._Column> {

	/// <summary>
	/// Column indexes for one row: depth, then the sprite columns. sprite is an int[] filled by
	/// image.Column_Sprites, so it may hold more than one column starting from I.
	/// </summary>
	public class _Column {
		public int		depth;
		public int[]	sprite;
	}

	public override void Init () {

		// Id_ must come first, because Init_ is sized by body_Lower_Sprite.id.number, which Id_
		// sets.
		Id_();

		_Image.body_Lower_Sprites = Init_(_Image.body_Lower_Sprite.id.number);
	}

	private void Id_ () {

		int	i = -1;

		// The body table names these ids, and their numbers follow this list order. A new id goes
		// above number so that number stays last.
		Order(ref i, ref _Image.body_Lower_Sprite.id.standard);
		Order(ref i, ref _Image.body_Lower_Sprite.id.skirt);
		Order(ref i, ref _Image.body_Lower_Sprite.id.coat);
		Order(ref i, ref _Image.body_Lower_Sprite.id.leaf);
		Order(ref i, ref _Image.body_Lower_Sprite.id.skeleton);
		Order(ref i, ref _Image.body_Lower_Sprite.id.dress._short);
		Order(ref i, ref _Image.body_Lower_Sprite.id.dress.middle);
		Order(ref i, ref _Image.body_Lower_Sprite.id.dress._long);
		Order(ref i, ref _Image.body_Lower_Sprite.id.robe._long);
		Order(ref i, ref _Image.body_Lower_Sprite.id.gown._short);
		Order(ref i, ref _Image.body_Lower_Sprite.id.gown.middle);
		Order(ref i, ref _Image.body_Lower_Sprite.id.hide.standard);
		Order(ref i, ref _Image.body_Lower_Sprite.id.hide.speckle);
		Order(ref i, ref _Image.body_Lower_Sprite.id.number);
	}

	protected override void Column__Id (ref int I, _Column Column) {

		// depth is numbered before the sprite columns, so its column comes first among this
		// table's columns.
		Order(ref I, ref Column.depth);
		image.Column_Sprites(ref I, ref Column.sprite);
	}

	public override void Progress () {

		Progress_(image.db._path.image.body_Lower_Sprite);
	}

	protected override void Progress__Id (_Image.Body_Lower_Sprites A, int Line, _Column Column) {

		// The row is fetched once, for the depth cell. Sprite_Set is given Line and the column
		// indexes and reads the sprite cells itself.
		string[]	row = image.db.db[Line];

		image.db.Int_Set(ref A.depth, row[Column.depth]);
		image.Sprite_Set(ref A.sprite, Line, Column.sprite);
	}
}
