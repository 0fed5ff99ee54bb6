/// <summary>
/// Reads the arm sprite table into _Image.arm_Sprites[id, pose]: for the right, then the left arm, the
/// upper and lower arm sprites, one a depth (_Image._depth), and the sleeve sprite.
/// Init numbers the ids and makes every entry; Progress then reads the table (Init__Db__Image__Reader).
/// </summary>
public class Init__Db__Image__Arm_Sprite : Init__Db__Image__Reader<_Image.Arm_Sprites, Init__Db__Image__Arm_Sprite._Column> {

	public class _Column {
		public _Side	right = new _Side();
		public _Side	left = new _Side();

		public class _Side {
			public int[][]	uppers;
			public int[][]	lowers;
			public int[]	sleeve;
		}
	}

	public override void Init () {

		Id_();

		_Image.arm_Sprites = Init_(_Image.arm_Sprite.id.number);
	}

	private void Id_ () {

		int	i = -1;

		Order(ref i, ref _Image.arm_Sprite.id.standard);
		Order(ref i, ref _Image.arm_Sprite.id.number);
	}

	protected override void Column__Id (ref int I, _Column Column) {

		Column__Side(ref I, Column.right);
		Column__Side(ref I, Column.left);
	}

	public override void Progress () {

		Progress_(image.db._path.image.arm_Sprite);
	}

	protected override void Progress__Id (_Image.Arm_Sprites A, int Line, _Column Column) {

		Progress__Side(A.right, Line, Column.right);
		Progress__Side(A.left, Line, Column.left);
	}

	private void Column__Side (ref int I, _Column._Side Column) {

		image.Column_Spritess(ref I, ref Column.uppers);
		image.Column_Spritess(ref I, ref Column.lowers);
		image.Column_Sprites(ref I, ref Column.sleeve);
	}

	private void Progress__Side (_Image._Arm_Sprite Arm, int Line, _Column._Side Column) {

		image.Sprite_Sets(ref Arm.uppers, Line, Column.uppers);
		image.Sprite_Sets(ref Arm.lowers, Line, Column.lowers);
		image.Sprite_Set(ref Arm.sleeve, Line, Column.sleeve);
	}
}
