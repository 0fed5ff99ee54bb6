/// <summary>
/// Numbers the ids of the face eyes parts (_Dressing._id._face.eyes), which the face table names
/// and Init__Db__Dressing__Face reads. Init must run before the face table is read. Nothing asks
/// this reader for more: it reads no table of its own.
/// </summary>
public class Init__Db__Dressing__Face__Eyes : MyBehaviour {

	/// <summary>
	/// Init threads one counter i through every Order call. Each eye id's number therefore comes
	/// from its place in this list, not from its name.
	/// </summary>
	public void Init () {

		// The counter starts at -1 and every Order call takes it by ref. The value one call leaves
		// behind is where the next call starts.
		int	i = -1;

		// empty is the first call, so it gets the first number the counter hands out. Any id
		// placed above it would take that number instead.
		Order(ref i, ref _Dressing._id._face.eyes.empty);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Rect__1_1);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Rect__1_1__Right_Squint);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Rect__1_2);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Rect__1_3);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Rect__2_1);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Rect__2_5__1);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Circle__2_2);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Smile_A);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Smile_B);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Helpless_A);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Helpless_B);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Hostility);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Cross);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Crossover);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Right__Slant_Inside__2_2);
		// From here on the ids pair an eyeball with a socket. Inserting or moving an id anywhere
		// in this list shifts the number of every id below it, so an eye number stored before such
		// a change would then point at a different id.
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Rect__1_2___Socket__Top__Rect__1_1);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Rect__1_3___Socket__Top__Rect__1_1);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Rect__1_1___Socket__Top__Rect__3_1);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Rect__1_1___Socket__Top__Rect__3_1__Outside);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Rect__1_5__1___Socket__Top__Rect__2_5__1);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Rect__1_2___Socket__Slant_Outside__2_2);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Rect__1_1__Left___Socket__Top__Rect__2_1);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Rect__1_1__Left___Socket__Top__Rect__3_1);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Rect__1_1__Right___Socket__Rect__1_1__Left);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Rect__1_2___Socket__Outside__Rect__1_2);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Rect__1_1__Down___Socket__Outside__Rect__1_2);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Rect__1_1___Socket__Large__Rect__2_3);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Rect__1_2__Down___Socket__Large__Rect__2_3);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Rect__1_1___Socket__Sharp__3_2);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Rect__1_1___Tear);
		Order(ref i, ref _Dressing._id._face.eyes.eyeball__Rect__2_1___Tear);
		// The emoji and themed ids after this line share the same counter as the eyeball ids, so
		// their numbers continue on from the last eyeball entry.
		Order(ref i, ref _Dressing._id._face.eyes.emoji_Small);
		Order(ref i, ref _Dressing._id._face.eyes.emoji_Large);
		Order(ref i, ref _Dressing._id._face.eyes.mario);
		Order(ref i, ref _Dressing._id._face.eyes.fire);
		Order(ref i, ref _Dressing._id._face.eyes.cat_3_2);
		Order(ref i, ref _Dressing._id._face.eyes.cat_4_3);
		Order(ref i, ref _Dressing._id._face.eyes.panda);
		Order(ref i, ref _Dressing._id._face.eyes.alien);
		Order(ref i, ref _Dressing._id._face.eyes.evil);
		Order(ref i, ref _Dressing._id._face.eyes.skull);
		Order(ref i, ref _Dressing._id._face.eyes.sans);
		// number must stay the final call so that its value comes after every eye id. New eye ids
		// go above this line, or number would fall in the middle of the list.
		Order(ref i, ref _Dressing._id._face.eyes.number);
	}
}
