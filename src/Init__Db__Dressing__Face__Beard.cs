/// <summary>
/// Numbers the ids of the face beard parts (_Dressing._id._face.beard), which the face table names
/// and Init__Db__Dressing__Face reads. Init must run before the face table is read. Nothing asks
/// this reader for more: it reads no table of its own.
/// </summary>
public class Init__Db__Dressing__Face__Beard : MyBehaviour {

	public void Init () {

		int	i = -1;

		Order(ref i, ref _Dressing._id._face.beard.n_Solid__5_2);
		Order(ref i, ref _Dressing._id._face.beard.n_Dent__5_3);
		Order(ref i, ref _Dressing._id._face.beard.number);
	}
}
