/// <summary>
/// Reads the foot sprite table into _Image.foot_Sprites[id, pose]: for the right, then the left foot,
/// the lower and upper sprites. The body table names these ids.
/// Init numbers the ids and makes every entry; Progress then reads the table, one row a pose
/// (_Image.state order, a name cell first), one block of columns an id.
/// </summary>
public class Init__Db__Image__Foot_Sprite : MyBehaviour {

	public Init__Db__Image		image;

	private _Column[]			_columns;

	private class _Column {
		public int[]	right_Lower;
		public int[]	right_Upper;
		public int[]	left_Lower;
		public int[]	left_Upper;
	}

	public void Init () {

		Id_();
		Column_();

		_Image.foot_Sprites = new _Image.Foot_Sprites[_Image.foot_Sprite.id.number, _Image.state.number];

		for (int i = 0; i < _Image.foot_Sprite.id.number; i++)
			for (int s = 0; s < _Image.state.number; s++)	_Image.foot_Sprites[i, s] = new _Image.Foot_Sprites();
	}

	private void Id_ () {

		int	i = -1;

		Order(ref i, ref _Image.foot_Sprite.id.shoes);
		Order(ref i, ref _Image.foot_Sprite.id.boots);
		Order(ref i, ref _Image.foot_Sprite.id.alien);
		Order(ref i, ref _Image.foot_Sprite.id.fly);
		Order(ref i, ref _Image.foot_Sprite.id.number);
	}

	/// <summary>
	/// The first column names the pose; each id then takes one block, in id order.
	/// </summary>
	private void Column_ () {

		int	i = 0;

		_columns = new _Column[_Image.foot_Sprite.id.number];

		for (int c = 0; c < _columns.Length; c++) {

			_columns[c] = new _Column();

			image.Column_Sprites(ref i, ref _columns[c].right_Lower);
			image.Column_Sprites(ref i, ref _columns[c].right_Upper);
			image.Column_Sprites(ref i, ref _columns[c].left_Lower);
			image.Column_Sprites(ref i, ref _columns[c].left_Upper);
		}
	}

	public void Progress () {

		if (image.progress_Step == image._progress_Step.read) {

			image.Progress_Database_Read(image.db._path.image.foot_Sprite, image.db._headline.image);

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

			_Image.Foot_Sprites	a = _Image.foot_Sprites[c, Line];
			_Column	k = _columns[c];

			image.Sprite_Set(ref a.right.lower, Line, k.right_Lower);
			image.Sprite_Set(ref a.right.upper, Line, k.right_Upper);
			image.Sprite_Set(ref a.left.lower, Line, k.left_Lower);
			image.Sprite_Set(ref a.left.upper, Line, k.left_Upper);
		}
	}
}
