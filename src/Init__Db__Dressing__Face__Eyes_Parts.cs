/// <summary>
/// Numbers the ids of the face eyes_Parts parts (_Dressing._id._face.eyes_Parts), which the face table names
/// and Init__Db__Dressing__Face reads. Init must run before the face table is read. Nothing asks
/// this reader for more: it reads no table of its own.
/// </summary>
public class Init__Db__Dressing__Face__Eyes_Parts : MyBehaviour {

	public void Init () {

		int	i = -1;

		Order(ref i, ref _Dressing._id._face.eyes_Parts.glasses.no_Frame.blue_Light);
		Order(ref i, ref _Dressing._id._face.eyes_Parts.glasses.no_Frame.grey);
		Order(ref i, ref _Dressing._id._face.eyes_Parts.glasses.frame.blue_Light);
		Order(ref i, ref _Dressing._id._face.eyes_Parts.glasses.frame.grey);
		Order(ref i, ref _Dressing._id._face.eyes_Parts.glasses.flat.black);
		Order(ref i, ref _Dressing._id._face.eyes_Parts.monocle.grey);
		Order(ref i, ref _Dressing._id._face.eyes_Parts.number);
	}
}
