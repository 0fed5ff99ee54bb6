/// <summary>
/// What every image table reader (Init__Db__Image__Head_Sprite and the others beside it) shares.
/// Init__Database hands each its image and runs every reader's Init at the image step, then their
/// Progress, one table a reader, in Init__Db__Image.id order.
/// </summary>
public abstract class Init__Db__Image__Reader : MyBehaviour {

	public Init__Db__Image		image;

	public abstract void Init ();

	public abstract void Progress ();
}

/// <summary>
/// Reads one table into Sprites[id, pose]: one row a pose (_Image.state order, a name cell first),
/// one block of Block columns an id, in id order. The reader numbers a block's columns in
/// Column__Id and reads one id of a row in Progress__Id.
/// </summary>
public abstract class Init__Db__Image__Reader<Sprites, Block> : Init__Db__Image__Reader where Sprites : new() where Block : new() {

	private Block[]			_columns;

	private Sprites[,]		sprites;

	/// <summary>
	/// Numbers the columns (the first column names the pose; each id then takes one block) and
	/// makes every entry, Id_Number ids by _Image.state.number poses.
	/// </summary>
	protected Sprites[,] Init_ (int Id_Number) {

		int	i = 0;

		_columns = new Block[Id_Number];

		for (int c = 0; c < _columns.Length; c++) {

			_columns[c] = new Block();

			Column__Id(ref i, _columns[c]);
		}

		sprites = new Sprites[Id_Number, _Image.state.number];

		for (int c = 0; c < Id_Number; c++)
			for (int s = 0; s < _Image.state.number; s++)	sprites[c, s] = new Sprites();

		return sprites;
	}

	protected abstract void Column__Id (ref int I, Block Column);

	/// <summary>
	/// The first call reads the table at Path; each one after reads _progress.per_Frame rows.
	/// Row Line holds pose Line of every id.
	/// </summary>
	protected void Progress_ (string Path) {

		if (image.progress_Step == image._progress_Step.read) {

			image.Progress_Database_Read(Path, image.db._headline.image);

			return;
		}

		int	start = image.db.progress;

		for (int Line = start; Line < start + image.db._progress.per_Frame; Line++) {

			for (int c = 0; c < _columns.Length; c++)	Progress__Id(sprites[c, Line], Line, _columns[c]);

			if (image.Progress_Check_Length())	return;
		}
	}

	protected abstract void Progress__Id (Sprites A, int Line, Block Column);
}
