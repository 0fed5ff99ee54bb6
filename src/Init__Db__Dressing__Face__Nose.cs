/// <summary>
/// Numbers the ids of the face nose parts (_Dressing._id._face.nose), which the face table names
/// and Init__Db__Dressing__Face reads. Init must run before the face table is read. Nothing asks
/// this reader for more: it reads no table of its own.
/// </summary>
public class Init__Db__Dressing__Face__Nose : MyBehaviour {

	public void Init () {

		int	i = -1;

		Order(ref i, ref _Dressing._id._face.nose.rect._1_1);
		Order(ref i, ref _Dressing._id._face.nose.rect._1_1__Black);
		Order(ref i, ref _Dressing._id._face.nose.rect._1_1__Skull);
		Order(ref i, ref _Dressing._id._face.nose.rect._2_2);
		Order(ref i, ref _Dressing._id._face.nose.number);
	}
}
