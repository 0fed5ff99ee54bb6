/// <summary>
/// Reads the upper body sprite table into _Image.body_Upper_Sprites[id, pose]: depth and the upper
/// and middle sprites. The body table names these ids.
/// Init numbers the ids and makes every entry; Progress then reads the table (Init__Db__Image__Reader).
/// </summary>
public class Init__Db__Image__Body_Upper_Sprite : Init__Db__Image__Reader<_Image.Body_Upper_Sprites, Init__Db__Image__Body_Upper_Sprite._Column> {

	/// <summary>
	/// Column indexes for one row, numbered in this order by Column__Id: depth, then the upper
	/// sprite columns, then the middle sprite columns.
	/// </summary>
	public class _Column {
		public int		depth;
		public int[]	upper;
		public int[]	middle;
	}

	public override void Init () {

		Id_();

		// Id_ must run before Init_, because Init_ is sized by body_Upper_Sprite.id.number, which
		// Id_ sets.
		_Image.body_Upper_Sprites = Init_(_Image.body_Upper_Sprite.id.number);
	}

	private void Id_ () {

		int	i = -1;

		// These ids have their own counter. neckerchief is the twelfth call here but the first in
		// Init__Db__Image__Body_Back_Sprite, so the same names do not share numbers across the two
		// tables.
		Order(ref i, ref _Image.body_Upper_Sprite.id.clavicle);
		Order(ref i, ref _Image.body_Upper_Sprite.id.clavicle_Dark);
		Order(ref i, ref _Image.body_Upper_Sprite.id.full);
		Order(ref i, ref _Image.body_Upper_Sprite.id.waistcoat);
		Order(ref i, ref _Image.body_Upper_Sprite.id.lower);
		Order(ref i, ref _Image.body_Upper_Sprite.id.coat);
		Order(ref i, ref _Image.body_Upper_Sprite.id.collar);
		Order(ref i, ref _Image.body_Upper_Sprite.id.poloneck);
		Order(ref i, ref _Image.body_Upper_Sprite.id.robe);
		Order(ref i, ref _Image.body_Upper_Sprite.id.bikini);
		Order(ref i, ref _Image.body_Upper_Sprite.id.scarf);
		Order(ref i, ref _Image.body_Upper_Sprite.id.neckerchief);
		Order(ref i, ref _Image.body_Upper_Sprite.id.cape);
		Order(ref i, ref _Image.body_Upper_Sprite.id.oxygen_Tank);
		Order(ref i, ref _Image.body_Upper_Sprite.id.skeleton);
		// Nested ids such as tie.upper and tie.lower use the same counter as the flat ids above.
		// bowtie has only lower here.
		Order(ref i, ref _Image.body_Upper_Sprite.id.tie.upper);
		Order(ref i, ref _Image.body_Upper_Sprite.id.tie.lower);
		Order(ref i, ref _Image.body_Upper_Sprite.id.bowtie.lower);
		Order(ref i, ref _Image.body_Upper_Sprite.id.belt.standard);
		Order(ref i, ref _Image.body_Upper_Sprite.id.belt.buckle);
		Order(ref i, ref _Image.body_Upper_Sprite.id.belt.thin);
		Order(ref i, ref _Image.body_Upper_Sprite.id.belt.rope_Side);
		Order(ref i, ref _Image.body_Upper_Sprite.id.kimono.belt);
		Order(ref i, ref _Image.body_Upper_Sprite.id.kimono.bowknot);
		Order(ref i, ref _Image.body_Upper_Sprite.id.hide.standard);
		Order(ref i, ref _Image.body_Upper_Sprite.id.hide.speckle);
		// number is the last call, so every id above it counts toward the size Init_ receives.
		Order(ref i, ref _Image.body_Upper_Sprite.id.number);
	}

	protected override void Column__Id (ref int I, _Column Column) {

		// depth is numbered first. upper and middle then each reserve their sprite columns through
		// image.Column_Sprites, in that order.
		Order(ref I, ref Column.depth);
		image.Column_Sprites(ref I, ref Column.upper);
		image.Column_Sprites(ref I, ref Column.middle);
	}

	public override void Progress () {

		Progress_(image.db._path.image.body_Upper_Sprite);
	}

	protected override void Progress__Id (_Image.Body_Upper_Sprites A, int Line, _Column Column) {

		// The row is fetched once, for the depth cell. Sprite_Set is given Line and the column
		// indexes and reads upper and middle itself.
		string[]	row = image.db.db[Line];

		image.db.Int_Set(ref A.depth, row[Column.depth]);
		image.Sprite_Set(ref A.upper, Line, Column.upper);
		image.Sprite_Set(ref A.middle, Line, Column.middle);
	}
}
