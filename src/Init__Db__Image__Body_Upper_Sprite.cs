/// <summary>
/// Reads the upper body sprite table into _Image.body_Upper_Sprites[id, pose]: depth and the upper
/// and middle sprites. The body table names these ids.
/// Init numbers the ids and makes every entry; Progress then reads the table, one row a pose
/// (_Image.state order, a name cell first), one block of columns an id.
/// </summary>
public class Init__Db__Image__Body_Upper_Sprite : MyBehaviour {

	public Init__Db__Image		image;

	private _Column[]			_columns;

	private class _Column {
		public int		depth;
		public int[]	upper;
		public int[]	middle;
	}

	public void Init () {

		Id_();
		Column_();

		_Image.body_Upper_Sprites = new _Image.Body_Upper_Sprites[_Image.body_Upper_Sprite.id.number, _Image.state.number];

		for (int i = 0; i < _Image.body_Upper_Sprite.id.number; i++)
			for (int s = 0; s < _Image.state.number; s++)	_Image.body_Upper_Sprites[i, s] = new _Image.Body_Upper_Sprites();
	}

	private void Id_ () {

		int	i = -1;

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
		Order(ref i, ref _Image.body_Upper_Sprite.id.number);
	}

	/// <summary>
	/// The first column names the pose; each id then takes one block, in id order.
	/// </summary>
	private void Column_ () {

		int	i = 0;

		_columns = new _Column[_Image.body_Upper_Sprite.id.number];

		for (int c = 0; c < _columns.Length; c++) {

			_columns[c] = new _Column();

			Order(ref i, ref _columns[c].depth);
			image.Column_Sprites(ref i, ref _columns[c].upper);
			image.Column_Sprites(ref i, ref _columns[c].middle);
		}
	}

	public void Progress () {

		if (image.progress_Step == image._progress_Step.read) {

			image.Progress_Database_Read(image.db._path.image.body_Upper_Sprite, image.db._headline.image);

			return;
		}

		int	start = image.db.progress;

		for (int Line = start; Line < start + image.db._progress.per_Frame; Line++) {

			Progress_(Line);

			if (image.Progress_Check_Length())	return;
		}
	}

	/// <summary>
	/// Row Line holds pose Line of every id.
	/// </summary>
	private void Progress_ (int Line) {

		string[]	row = image.db.db[Line];

		for (int c = 0; c < _columns.Length; c++) {

			_Image.Body_Upper_Sprites	a = _Image.body_Upper_Sprites[c, Line];
			_Column	k = _columns[c];

			image.db.Int_Set(ref a.depth, row[k.depth]);
			image.Sprite_Set(ref a.upper, Line, k.upper);
			image.Sprite_Set(ref a.middle, Line, k.middle);
		}
	}
}
