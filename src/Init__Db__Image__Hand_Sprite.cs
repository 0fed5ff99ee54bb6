/// <summary>
/// Reads the hand sprite table into _Image.hand_Sprites[id, pose]: for the right, then the left hand,
/// the hand pivot angle, offset and angle, its sprites, one a hand depth (_Image.hand.depth, numbered
/// here), and the handheld and plus pivot positions. The body table names these ids.
/// Init numbers the ids and makes every entry; Progress then reads the table, one row a pose
/// (_Image.state order, a name cell first), one block of columns an id.
/// </summary>
public class Init__Db__Image__Hand_Sprite : MyBehaviour {

	public Init__Db__Image		image;

	private _Column[]			_columns;

	private class _Column {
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

	public void Init () {

		Id_();
		Depth_();
		Column_();

		_Image.hand_Sprites = new _Image.Hand_Sprites[_Image.hand_Sprite.id.number, _Image.state.number];

		for (int i = 0; i < _Image.hand_Sprite.id.number; i++)
			for (int s = 0; s < _Image.state.number; s++)	_Image.hand_Sprites[i, s] = new _Image.Hand_Sprites();
	}

	private void Id_ () {

		int	i = -1;

		Order(ref i, ref _Image.hand_Sprite.id.standard);
		Order(ref i, ref _Image.hand_Sprite.id.cover);
		Order(ref i, ref _Image.hand_Sprite.id.kimono);
		Order(ref i, ref _Image.hand_Sprite.id.number);
	}

	/// <summary>
	/// The first column names the pose; each id then takes one block, in id order.
	/// </summary>
	private void Column_ () {

		int	i = 0;

		_columns = new _Column[_Image.hand_Sprite.id.number];

		for (int c = 0; c < _columns.Length; c++) {

			_columns[c] = new _Column();

			Column__Side(ref i, _columns[c].right);
			Column__Side(ref i, _columns[c].left);
		}
	}

	public void Progress () {

		if (image.progress_Step == image._progress_Step.read) {

			image.Progress_Database_Read(image.db._path.image.hand_Sprite, image.db._headline.image);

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

			_Image.Hand_Sprites	a = _Image.hand_Sprites[c, Line];
			_Column	k = _columns[c];

			Progress__Side(a.right, Line, k.right);
			Progress__Side(a.left, Line, k.left);
		}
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
