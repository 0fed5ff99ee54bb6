/// <summary>
/// Reads the neck pose table into _Image.neck_Sprites[id, pose]: pivot angle, offset and sprite.
/// Init numbers the ids and makes every entry; Progress then reads the table, one row a pose
/// (_Image.state order, a name cell first), one block of columns an id.
/// </summary>
public class Init__Db__Image__Neck_Sprite : MyBehaviour {

	public Init__Db__Image		image;

	private _Column[]			_columns;

	private class _Column {
		public int		pivot_Angle;
		public int		offset_X;
		public int		offset_Y;
		public int[]	sprite;
	}

	public void Init () {

		Id_();
		Column_();

		_Image.neck_Sprites = new _Image.Neck_Sprites[_Image.neck_Sprite.id.number, _Image.state.number];

		for (int i = 0; i < _Image.neck_Sprite.id.number; i++)
			for (int s = 0; s < _Image.state.number; s++)	_Image.neck_Sprites[i, s] = new _Image.Neck_Sprites();
	}

	private void Id_ () {

		int	i = -1;

		Order(ref i, ref _Image.neck_Sprite.id.skin);
		Order(ref i, ref _Image.neck_Sprite.id.white);
		Order(ref i, ref _Image.neck_Sprite.id.number);
	}

	/// <summary>
	/// The first column names the pose; each id then takes one block, in id order.
	/// </summary>
	private void Column_ () {

		int	i = 0;

		_columns = new _Column[_Image.neck_Sprite.id.number];

		for (int c = 0; c < _columns.Length; c++) {

			_columns[c] = new _Column();

			Order(ref i, ref _columns[c].pivot_Angle);
			Order(ref i, ref _columns[c].offset_X);
			Order(ref i, ref _columns[c].offset_Y);
			image.Column_Sprites(ref i, ref _columns[c].sprite);
		}
	}

	public void Progress () {

		if (image.progress_Step == image._progress_Step.read) {

			image.Progress_Database_Read(image.db._path.image.neck_Sprite, image.db._headline.image);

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

			_Image.Neck_Sprites	a = _Image.neck_Sprites[c, Line];
			_Column	k = _columns[c];

			image.db.Float_Set(ref a.pivot.angle, row[k.pivot_Angle]);
			image.db.Vector2_Set(ref a.offset, Line, k.offset_X, k.offset_Y);
			image.Sprite_Set(ref a.sprite, Line, k.sprite);
		}
	}
}
