/// <summary>
/// Reads the leg sprite table into _Image.leg_Sprites[id, pose]: for the right, then the left leg, the
/// upper and lower sprites. The body table names these ids.
/// Init numbers the ids and makes every entry; Progress then reads the table, one row a pose
/// (_Image.state order, a name cell first), one block of columns an id.
/// </summary>
public class Init__Db__Image__Leg_Sprite : MyBehaviour {

	public Init__Db__Image		image;

	private _Column[]			_columns;

	private class _Column {
		public int[]	right_Upper;
		public int[]	right_Lower;
		public int[]	left_Upper;
		public int[]	left_Lower;
	}

	public void Init () {

		Id_();
		Column_();

		_Image.leg_Sprites = new _Image.Leg_Sprites[_Image.leg_Sprite.id.number, _Image.state.number];

		for (int i = 0; i < _Image.leg_Sprite.id.number; i++)
			for (int s = 0; s < _Image.state.number; s++)	_Image.leg_Sprites[i, s] = new _Image.Leg_Sprites();
	}

	private void Id_ () {

		int	i = -1;

		Order(ref i, ref _Image.leg_Sprite.id.full);
		Order(ref i, ref _Image.leg_Sprite.id.bell);
		Order(ref i, ref _Image.leg_Sprite.id.lower);
		Order(ref i, ref _Image.leg_Sprite.id.empty);
		Order(ref i, ref _Image.leg_Sprite.id.number);
	}

	/// <summary>
	/// The first column names the pose; each id then takes one block, in id order.
	/// </summary>
	private void Column_ () {

		int	i = 0;

		_columns = new _Column[_Image.leg_Sprite.id.number];

		for (int c = 0; c < _columns.Length; c++) {

			_columns[c] = new _Column();

			image.Column_Sprites(ref i, ref _columns[c].right_Upper);
			image.Column_Sprites(ref i, ref _columns[c].right_Lower);
			image.Column_Sprites(ref i, ref _columns[c].left_Upper);
			image.Column_Sprites(ref i, ref _columns[c].left_Lower);
		}
	}

	public void Progress () {

		if (image.progress_Step == image._progress_Step.read) {

			image.Progress_Database_Read(image.db._path.image.leg_Sprite, image.db._headline.image);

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

		for (int c = 0; c < _columns.Length; c++) {

			_Image.Leg_Sprites	a = _Image.leg_Sprites[c, Line];
			_Column	k = _columns[c];

			image.Sprite_Set(ref a.right.upper, Line, k.right_Upper);
			image.Sprite_Set(ref a.right.lower, Line, k.right_Lower);
			image.Sprite_Set(ref a.left.upper, Line, k.left_Upper);
			image.Sprite_Set(ref a.left.lower, Line, k.left_Lower);
		}
	}
}
