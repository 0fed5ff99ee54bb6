/// <summary>
/// Reads the plus sprite table into _Image.plus_Sprites[id, pose]: the body part (pivot, sprite,
/// colour), then for the right and the left hand the depth, pivot angle, sprite and colour.
/// Init numbers the ids and makes every entry; Progress then reads the table, one row a pose
/// (_Image.state order, a name cell first), one block of columns an id.
/// </summary>
public class Init__Db__Image__Plus_Sprite : MyBehaviour {

	public Init__Db__Image		image;

	private _Column[]			_columns;

	private class _Column {
		public int		body_Angle;
		public int		body_Position_X;
		public int		body_Position_Y;
		public int[]	body_Sprite;
		public int		body_Color;
		public _Hand	right = new _Hand();
		public _Hand	left = new _Hand();

		public class _Hand {
			public int		depth;
			public int		angle;
			public int[]	sprite;
			public int		color;
		}
	}

	public void Init () {

		Id_();
		Column_();

		_Image.plus_Sprites = new _Image.Plus_Sprites[_Image.plus_Sprite.id.number, _Image.state.number];

		for (int i = 0; i < _Image.plus_Sprite.id.number; i++)
			for (int s = 0; s < _Image.state.number; s++)	_Image.plus_Sprites[i, s] = new _Image.Plus_Sprites();
	}

	private void Id_ () {

		int	i = -1;

		Order(ref i, ref _Image.plus_Sprite.id.standard);
		Order(ref i, ref _Image.plus_Sprite.id.number);
	}

	/// <summary>
	/// The first column names the pose; each id then takes one block, in id order.
	/// </summary>
	private void Column_ () {

		int	i = 0;

		_columns = new _Column[_Image.plus_Sprite.id.number];

		for (int c = 0; c < _columns.Length; c++) {

			_columns[c] = new _Column();

			Order(ref i, ref _columns[c].body_Angle);
			Order(ref i, ref _columns[c].body_Position_X);
			Order(ref i, ref _columns[c].body_Position_Y);
			image.Column_Sprites(ref i, ref _columns[c].body_Sprite);
			Order(ref i, ref _columns[c].body_Color);
			Column__Hand(ref i, _columns[c].right);
			Column__Hand(ref i, _columns[c].left);
		}
	}

	public void Progress () {

		if (image.progress_Step == image._progress_Step.read) {

			image.Progress_Database_Read(image.db._path.image.plus_Sprite, image.db._headline.image);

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

			_Image.Plus_Sprites	a = _Image.plus_Sprites[c, Line];
			_Column	k = _columns[c];

			image.db.Float_Set(ref a.body.pivot.angle, row[k.body_Angle]);
			image.db.Vector2_Set(ref a.body.pivot.position, Line, k.body_Position_X, k.body_Position_Y);
			image.Sprite_Set(ref a.body.sprite, Line, k.body_Sprite);
			image.db.Color_Set(ref a.body._color, row[k.body_Color]);
			Progress__Hand(a.hand.right, Line, k.right);
			Progress__Hand(a.hand.left, Line, k.left);
		}
	}

	private void Column__Hand (ref int I, _Column._Hand Column) {

		Order(ref I, ref Column.depth);
		Order(ref I, ref Column.angle);
		image.Column_Sprites(ref I, ref Column.sprite);
		Order(ref I, ref Column.color);
	}

	private void Progress__Hand (_Image._Plus_Hand_Sprite Hand, int Line, _Column._Hand Column) {

		string[]	row = image.db.db[Line];

		image.db.Int_Set(ref Hand.depth, row[Column.depth]);
		image.db.Float_Set(ref Hand.pivot.angle, row[Column.angle]);
		image.Sprite_Set(ref Hand.sprite, Line, Column.sprite);
		image.db.Color_Set(ref Hand._color, row[Column.color]);
	}
}
