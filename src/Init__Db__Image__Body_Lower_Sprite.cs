/// <summary>
/// Reads the lower body sprite table into _Image.body_Lower_Sprites[id, pose]: depth and sprite. The
/// body table names these ids.
/// Init numbers the ids and makes every entry; Progress then reads the table, one row a pose
/// (_Image.state order, a name cell first), one block of columns an id.
/// </summary>
public class Init__Db__Image__Body_Lower_Sprite : MyBehaviour {

	public Init__Db__Image		image;

	private _Column[]			_columns;

	private class _Column {
		public int		depth;
		public int[]	sprite;
	}

	public void Init () {

		Id_();
		Column_();

		_Image.body_Lower_Sprites = new _Image.Body_Lower_Sprites[_Image.body_Lower_Sprite.id.number, _Image.state.number];

		for (int i = 0; i < _Image.body_Lower_Sprite.id.number; i++)
			for (int s = 0; s < _Image.state.number; s++)	_Image.body_Lower_Sprites[i, s] = new _Image.Body_Lower_Sprites();
	}

	private void Id_ () {

		int	i = -1;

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

	/// <summary>
	/// The first column names the pose; each id then takes one block, in id order.
	/// </summary>
	private void Column_ () {

		int	i = 0;

		_columns = new _Column[_Image.body_Lower_Sprite.id.number];

		for (int c = 0; c < _columns.Length; c++) {

			_columns[c] = new _Column();

			Order(ref i, ref _columns[c].depth);
			image.Column_Sprites(ref i, ref _columns[c].sprite);
		}
	}

	public void Progress () {

		if (image.progress_Step == image._progress_Step.read) {

			image.Progress_Database_Read(image.db._path.image.body_Lower_Sprite, image.db._headline.image);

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

			_Image.Body_Lower_Sprites	a = _Image.body_Lower_Sprites[c, Line];
			_Column	k = _columns[c];

			image.db.Int_Set(ref a.depth, row[k.depth]);
			image.Sprite_Set(ref a.sprite, Line, k.sprite);
		}
	}
}
