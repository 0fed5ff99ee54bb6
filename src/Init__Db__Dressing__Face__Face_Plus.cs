/// <summary>
/// Numbers the ids of the face face_Plus parts (_Dressing._id._face.face_Plus), which the face table names
/// and Init__Db__Dressing__Face reads. Init must run before the face table is read. Nothing asks
/// this reader for more: it reads no table of its own.
/// </summary>
public class Init__Db__Dressing__Face__Face_Plus : MyBehaviour {

	public void Init () {

		int	i = -1;

		Order(ref i, ref _Dressing._id._face.face_Plus.empty);
		Order(ref i, ref _Dressing._id._face.face_Plus.rect._1_1__Pink);
		Order(ref i, ref _Dressing._id._face.face_Plus.rect._2_1__Pink);
		Order(ref i, ref _Dressing._id._face.face_Plus.number);
	}
}
