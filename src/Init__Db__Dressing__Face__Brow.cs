/// <summary>
/// Numbers the ids of the face brow parts (_Dressing._id._face.brow), which the face table names
/// and Init__Db__Dressing__Face reads. Init must run before the face table is read. Nothing asks
/// this reader for more: it reads no table of its own.
/// </summary>
public class Init__Db__Dressing__Face__Brow : MyBehaviour {

	public void Init () {

		int	i = -1;

		Order(ref i, ref _Dressing._id._face.brow.empty);
		Order(ref i, ref _Dressing._id._face.brow.rect._3_1__High_2);
		Order(ref i, ref _Dressing._id._face.brow.arc.inside._3_2__1_2);
		Order(ref i, ref _Dressing._id._face.brow.arc.inside._3_2__2_1);
		Order(ref i, ref _Dressing._id._face.brow.arc.inside._3_2__2_2);
		Order(ref i, ref _Dressing._id._face.brow.arc.outside._3_2__2_1__Space_3);
		Order(ref i, ref _Dressing._id._face.brow.number);
	}
}
