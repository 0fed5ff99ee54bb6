/// <summary>
/// Reads the back body sprite table into _Image.body_Back_Sprites[id, pose]: depth and sprite.
/// Init numbers the ids and makes every entry; Progress then reads the table (Init__Db__Image__Reader).
/// </summary>
public class Init__Db__Image__Body_Back_Sprite : Init__Db__Image__Reader<_Image.Body_Back_Sprites, Init__Db__Image__Body_Back_Sprite._Column> {

	public class _Column {
		public int		depth;
		public int[]	sprite;
	}

	public override void Init () {

		Id_();

		_Image.body_Back_Sprites = Init_(_Image.body_Back_Sprite.id.number);
	}

	private void Id_ () {

		int	i = -1;

		Order(ref i, ref _Image.body_Back_Sprite.id.neckerchief);
		Order(ref i, ref _Image.body_Back_Sprite.id.cape);
		Order(ref i, ref _Image.body_Back_Sprite.id.oxygen_Tank);
		Order(ref i, ref _Image.body_Back_Sprite.id.kimono_Bowknot);
		Order(ref i, ref _Image.body_Back_Sprite.id.number);
	}

	protected override void Column__Id (ref int I, _Column Column) {

		Order(ref I, ref Column.depth);
		image.Column_Sprites(ref I, ref Column.sprite);
	}

	public override void Progress () {

		Progress_(image.db._path.image.body_Back_Sprite);
	}

	protected override void Progress__Id (_Image.Body_Back_Sprites A, int Line, _Column Column) {

		string[]	row = image.db.db[Line];

		image.db.Int_Set(ref A.depth, row[Column.depth]);
		image.Sprite_Set(ref A.sprite, Line, Column.sprite);
	}
}
