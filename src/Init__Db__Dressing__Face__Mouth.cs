/// <summary>
/// Numbers the ids of the face mouth parts (_Dressing._id._face.mouth), which the face table names
/// and Init__Db__Dressing__Face reads. Init must run before the face table is read. Nothing asks
/// this reader for more: it reads no table of its own.
/// </summary>
public class Init__Db__Dressing__Face__Mouth : MyBehaviour {

	public void Init () {

		int	i = -1;

		Order(ref i, ref _Dressing._id._face.mouth.empty.empty);
		Order(ref i, ref _Dressing._id._face.mouth.empty.standard);
		Order(ref i, ref _Dressing._id._face.mouth.rect._1_1);
		Order(ref i, ref _Dressing._id._face.mouth.rect._1_1__Upper);
		Order(ref i, ref _Dressing._id._face.mouth.rect._1_2);
		Order(ref i, ref _Dressing._id._face.mouth.rect._2_1);
		Order(ref i, ref _Dressing._id._face.mouth.rect._3_1);
		Order(ref i, ref _Dressing._id._face.mouth.rect._3_2);
		Order(ref i, ref _Dressing._id._face.mouth.smile._5__1_5);
		Order(ref i, ref _Dressing._id._face.mouth.smile._7_2);
		Order(ref i, ref _Dressing._id._face.mouth.smile.asymmetry._3__1_5);
		Order(ref i, ref _Dressing._id._face.mouth.smile.asymmetry._4__1_5);
		Order(ref i, ref _Dressing._id._face.mouth.sad._5_2);
		Order(ref i, ref _Dressing._id._face.mouth.notch_Right._3_2);
		Order(ref i, ref _Dressing._id._face.mouth.notch_Right._3_5__2);
		Order(ref i, ref _Dressing._id._face.mouth.cat._3_5__1);
		Order(ref i, ref _Dressing._id._face.mouth.evil._5_1);
		Order(ref i, ref _Dressing._id._face.mouth.sans._7_2);
		Order(ref i, ref _Dressing._id._face.mouth.number);
	}
}
