/*
 * Sorts a handheld dressing id into item groups such as flowers, roses, torches, drinks, brooms,
 * umbrellas and toy instruments, with one boolean test per group. Most tests pass a first and a
 * last id from _Dressing._id to MyExtension.Inside_Equal, so they rely on the ids of one item
 * family lying between those two bounds. The other tests compare exact ids or OR together finer
 * tests. None of the tests reads a field of this class, so they can be called in any order, and
 * the only state held here is the bullet settings.
 */
using UnityEngine;

public class Dressing__Handheld : MyBehaviour {
	/// <summary>
	/// Built when the component is constructed, so callers can read _bullet._laser_Gun without a
	/// null check unless something reassigns it.
	/// </summary>
	public _Bullet _bullet=new _Bullet();	//見本文件末端.
	/**********終極比對**********/
	public bool Term__Empty(int Id){
		// The bounds come from the hand entry of handheld_Slot_Types rather than from
		// _Dressing._id, so any id in the hand slot type's start-to-end span is reported as empty.
		if( MyExtension.Inside_Equal(Id, _Dressing.handheld_Slot_Types[_Dressing.handheld_Slot_Type.hand].start,
			_Dressing.handheld_Slot_Types[_Dressing.handheld_Slot_Type.hand].end) )
		{
			return true;
		}
		return false;
	}
	public bool Term__Flower__Give(int Id){
		// Accepts single flowers and roses but not the step_1 or step_2 flower ids;
		// Term__Flower__Smell_Flower below applies exactly the same test.
		if( Term__Flower__Single(Id) || Term__Rose(Id) ){
			return true;
		}
		return false;
	}
	public bool Term__Flower__Smell_Flower(int Id){
		// Same set as Term__Flower__Give, single flowers or roses, and it stops at the first
		// match.
		if( Term__Flower__Single(Id) || Term__Rose(Id) ){
			return true;
		}
		return false;
	}
	public bool Term__Flower(int Id){
		// Covers the three flower stages but not roses, so a rose id returns false here while
		// Term__Flower__Give returns true.
		if( Term__Flower__Single(Id) || Term__Flower__Step_2(Id) || Term__Flower__Step_1(Id) ){
			return true;
		}
		return false;
	}
	public bool Term__Flower__Single(int Id){
		// The range runs from the yellow single flower to the white one, and a new colour whose id
		// falls outside these two bounds will not match.
		if( MyExtension.Inside_Equal(Id, _Dressing._id.handheld.flower.single.yellow,
			_Dressing._id.handheld.flower.single.white) ){
			return true;
		}
		return false;
	}
	public bool Term__Flower__Step_2(int Id){
		if( MyExtension.Inside_Equal(Id, _Dressing._id.handheld.flower.step_2.yellow,
			_Dressing._id.handheld.flower.step_2.white) ){
			return true;
		}
		return false;
	}
	public bool Term__Flower__Step_1(int Id){
		if( MyExtension.Inside_Equal(Id, _Dressing._id.handheld.flower.step_1.yellow,
			_Dressing._id.handheld.flower.step_1.white) ){
			return true;
		}
		return false;
	}
	public bool Term__Flower__Light(int Id){
		// Exact matches on two colours only, not a range, so every other single flower colour
		// returns false.
		if( (Id == _Dressing._id.handheld.flower.single.green) || (Id == _Dressing._id.handheld.flower.single.blue) ){
			return true;
		}
		return false;
	}
	public bool Term__Rose(int Id){
		if( MyExtension.Inside_Equal(Id, _Dressing._id.handheld.rose.red, _Dressing._id.handheld.rose.white) ){
			return true;
		}
		return false;
	}
	public bool Term__Torch(int Id){
		if( MyExtension.Inside_Equal(Id, _Dressing._id.handheld.torch.yellow, _Dressing._id.handheld.torch.purple) ){
			return true;
		}
		return false;
	}
	public bool Term__Drink(int Id){
		// The lower bound is a mug id and the upper bound a wine bottle id, so every id between
		// them counts as a drink, cups and bottles alike, and the result depends on the numeric
		// order of those ids.
		if( MyExtension.Inside_Equal(Id, _Dressing._id.handheld.cup.mug.white, _Dressing._id.handheld.bottle.wine.yellow_Black_White) ){
			return true;
		}
		return false;
	}
	public bool Term__Cup_Glass__Long(int Id){
		if( MyExtension.Inside_Equal(Id, _Dressing._id.handheld.cup.glass_Long.blue_A, _Dressing._id.handheld.cup.glass_Long.purple_B) ){
			return true;
		}
		return false;
	}
	public bool Term__Cup_Glass__Wine(int Id){
		if( MyExtension.Inside_Equal(Id, _Dressing._id.handheld.cup.glass_Wine.red_Dark, _Dressing._id.handheld.cup.glass_Wine.purple_B) ){
			return true;
		}
		return false;
	}
	public bool Term__Cup_Glass__Juice(int Id){
		if( MyExtension.Inside_Equal(Id, _Dressing._id.handheld.cup.glass_Juice.red, _Dressing._id.handheld.cup.glass_Juice.purple_B) ){
			return true;
		}
		return false;
	}
	public bool Term__Broom(int Id){
		// True when any of the three broom kinds matches; hard brooms are a single id, and the
		// other two kinds are ranges.
		if( Term__Broom__Hard(Id) || Term__Broom__Soft(Id) || Term__Broom__Color(Id) ){
			return true;
		}
		return false;
	}
	public bool Term__Broom__Hard(int Id){
		// Hard brooms are matched by one exact id rather than by a range.
		if( Id == _Dressing._id.handheld.broom.hard.brown_B ){
			return true;
		}
		return false;
	}
	public bool Term__Broom__Soft(int Id){
		// Soft broom ids are nested two colour levels deep, and the range runs from
		// brown_B.brown_B to yellow.black.
		if( MyExtension.Inside_Equal(Id, _Dressing._id.handheld.broom.soft.brown_B.brown_B, _Dressing._id.handheld.broom.soft.yellow.black) ){
			return true;
		}
		return false;
	}
	public bool Term__Broom__Color(int Id){
		if( MyExtension.Inside_Equal(Id, _Dressing._id.handheld.broom._color.red, _Dressing._id.handheld.broom._color.white) ){
			return true;
		}
		return false;
	}
	public bool Term__Umberlla(int Id){
		// An umbrella counts whether it is closed or open, because the closed range and the open
		// range are tested separately.
		if( Term__Umberlla__Close(Id) || Term__Umberlla__Open(Id) ){
			return true;
		}
		return false;
	}
	public bool Term__Umberlla__Close(int Id){
		if( MyExtension.Inside_Equal(Id, _Dressing._id.handheld.umberlla.close.red, _Dressing._id.handheld.umberlla.close.white) ){
			return true;
		}
		return false;
	}
	public bool Term__Umberlla__Open(int Id){
		if( MyExtension.Inside_Equal(Id, _Dressing._id.handheld.umberlla.open.red, _Dressing._id.handheld.umberlla.open.white) ){
			return true;
		}
		return false;
	}
	public bool Term__Umberlla__Color__Red(int Id){
		// Each colour test matches that colour in both its closed and open form, so callers can
		// check colour without knowing the umbrella's state; for example, either red id returns
		// true here.
		if( (Id == _Dressing._id.handheld.umberlla.close.red) || (Id == _Dressing._id.handheld.umberlla.open.red) ){
			return true;
		}
		return false;
	}
	public bool Term__Umberlla__Color__Orange_A(int Id){
		if( (Id == _Dressing._id.handheld.umberlla.close.orange_A) || (Id == _Dressing._id.handheld.umberlla.open.orange_A) ){
			return true;
		}
		return false;
	}
	public bool Term__Umberlla__Color__Orange_B(int Id){
		if( (Id == _Dressing._id.handheld.umberlla.close.orange_B) || (Id == _Dressing._id.handheld.umberlla.open.orange_B) ){
			return true;
		}
		return false;
	}
	public bool Term__Umberlla__Color__Yellow(int Id){
		if( (Id == _Dressing._id.handheld.umberlla.close.yellow) || (Id == _Dressing._id.handheld.umberlla.open.yellow) ){
			return true;
		}
		return false;
	}
	public bool Term__Umberlla__Color__Green_A(int Id){
		if( (Id == _Dressing._id.handheld.umberlla.close.green_A) || (Id == _Dressing._id.handheld.umberlla.open.green_A) ){
			return true;
		}
		return false;
	}
	public bool Term__Umberlla__Color__Green_B(int Id){
		if( (Id == _Dressing._id.handheld.umberlla.close.green_B) || (Id == _Dressing._id.handheld.umberlla.open.green_B) ){
			return true;
		}
		return false;
	}
	public bool Term__Umberlla__Color__Greenblue(int Id){
		if( (Id == _Dressing._id.handheld.umberlla.close.greenblue) || (Id == _Dressing._id.handheld.umberlla.open.greenblue) ){
			return true;
		}
		return false;
	}
	public bool Term__Umberlla__Color__Blue_A(int Id){
		if( (Id == _Dressing._id.handheld.umberlla.close.blue_A) || (Id == _Dressing._id.handheld.umberlla.open.blue_A) ){
			return true;
		}
		return false;
	}
	public bool Term__Umberlla__Color__Blue_B(int Id){
		if( (Id == _Dressing._id.handheld.umberlla.close.blue_B) || (Id == _Dressing._id.handheld.umberlla.open.blue_B) ){
			return true;
		}
		return false;
	}
	public bool Term__Umberlla__Color__Purple_B(int Id){
		if( (Id == _Dressing._id.handheld.umberlla.close.purple_B) || (Id == _Dressing._id.handheld.umberlla.open.purple_B) ){
			return true;
		}
		return false;
	}
	public bool Term__Umberlla__Color__Pink_A(int Id){
		if( (Id == _Dressing._id.handheld.umberlla.close.pink_A) || (Id == _Dressing._id.handheld.umberlla.open.pink_A) ){
			return true;
		}
		return false;
	}
	public bool Term__Umberlla__Color__Brown_A(int Id){
		if( (Id == _Dressing._id.handheld.umberlla.close.brown_A) || (Id == _Dressing._id.handheld.umberlla.open.brown_A) ){
			return true;
		}
		return false;
	}
	public bool Term__Umberlla__Color__Brown_B(int Id){
		if( (Id == _Dressing._id.handheld.umberlla.close.brown_B) || (Id == _Dressing._id.handheld.umberlla.open.brown_B) ){
			return true;
		}
		return false;
	}
	public bool Term__Umberlla__Color__Black(int Id){
		if( (Id == _Dressing._id.handheld.umberlla.close.black) || (Id == _Dressing._id.handheld.umberlla.open.black) ){
			return true;
		}
		return false;
	}
	public bool Term__Umberlla__Color__White(int Id){
		if( (Id == _Dressing._id.handheld.umberlla.close.white) || (Id == _Dressing._id.handheld.umberlla.open.white) ){
			return true;
		}
		return false;
	}
	public bool Term__Watering_Can(int Id){
		if( MyExtension.Inside_Equal(Id, _Dressing._id.handheld.watering_Can.red, _Dressing._id.handheld.watering_Can.pink_A) ){
			return true;
		}
		return false;
	}
	public bool Term__Bottle_Bubble(int Id){
		// The lower bound is the _color field of bottle_Bubble and the upper bound is its white
		// id.
		if( MyExtension.Inside_Equal(Id, _Dressing._id.handheld.bottle_Bubble._color, _Dressing._id.handheld.bottle_Bubble.white) ){
			return true;
		}
		return false;
	}
	public bool Term__Whistle(int Id){
		if( MyExtension.Inside_Equal(Id, _Dressing._id.handheld.whistle.grey, _Dressing._id.handheld.whistle.black) ){
			return true;
		}
		return false;
	}
	public bool Term__Trumpet(int Id){
		if( MyExtension.Inside_Equal(Id, _Dressing._id.handheld.trumpet.golden, _Dressing._id.handheld.trumpet.black__Red) ){
			return true;
		}
		return false;
	}	
	public bool Term__Light_Saber(int Id){
		if( MyExtension.Inside_Equal(Id, _Dressing._id.handheld.light_Saber.red, _Dressing._id.handheld.light_Saber.white) ){
			return true;
		}
		return false;
	}
	public bool Term__Laser_Gun(int Id){
		if( MyExtension.Inside_Equal(Id, _Dressing._id.handheld.laser_Gun.red, _Dressing._id.handheld.laser_Gun.white) ){
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Holds settings only; the readonly fields are fixed once the object is built, so changing
	/// them means editing the initializers.
	/// </summary>
	public class _Bullet{
		public _Laser_Gun _laser_Gun=new _Laser_Gun();
		public class _Laser_Gun{
			public readonly int angle_Offset=1;		//激光槍射出的激光的轉向角度.
			public readonly int speed=250;			//激光槍射出的激光的速率.
		}
	}
}
