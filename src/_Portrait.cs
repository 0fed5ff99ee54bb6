/*
 * Encodes and decodes a player portrait between an int array, one id per slot, and a text of
 * key:name pairs. Init must run first: it numbers the slots, builds the table of 80 background
 * colours and their default, then normalises and parses the account's stored portrait into id.
 * Decoding splits the text and lets _Dressing extractors fill the face, head, hat and facial
 * colour slots, while the background is matched here by data name; encoding looks each id up in
 * the same tables and joins the pairs again. All state is static, so the tables Init builds serve
 * every later call.
 */
using UnityEngine;

public class _Portrait : MyBehaviour {
//参数
	public static int[] id;
	/// <summary>
	/// After Init this refers to the same array as types._color.backgrounds, one table reached by
	/// two names; an entry's index is its background id.
	/// </summary>
	public static Types._Color.Backgrounds[] _color_Backgrounds;
	/// <summary>
	/// Holds the slot numbers set in Init; each is an index into a portrait array, and number is
	/// that array's length.
	/// </summary>
	public static _Type _type=new _Type();
	public class _Type {
		public int face;
		public int head;
		public int hat;
		public int number;
		public _Color _color=new _Color();
		public class _Color {
			public int head;
			public int hair;
			public int eyeball;
			public int eyelid;
			public int nose;
			public int mouth;
			public int background;
		}
	}
	public static _Data_Key _data_Key=new _Data_Key();
	public class _Data_Key {
		public _Color _color=new _Color();
		public class _Color {
			/// <summary>
			/// This key labels the background entry both when Id_To_String writes it and when
			/// String_To_Id__Color__Background reads it, so changing it makes stored portraits fall
			/// back to the default background.
			/// </summary>
			public readonly string background="Color__Background";
   }
	}
	public static Types types=new Types();
	public class Types {
		public _Color _color=new _Color();
		public class _Color {
			public Backgrounds[] backgrounds;
			public class Backgrounds {
				public string data_Name;
				public Color color;
			}
		}
	}
	public static _Id _id=new _Id();
	public class _Id {
		/// <summary>
		/// One entry per slot; Init sets only the background entry, to White's id, so every other
		/// entry keeps 0.
		/// </summary>
		public int[] _defaults;
		public _Color _color=new _Color();
		public class _Color {
			public Background background=new Background();
			/// <summary>
			/// Each field holds the index its colour got in the backgrounds table; the values
			/// follow Init's call order, not the order of declaration.
			/// </summary>
			public class Background {
				public int white;
				public int number;
				public Grey grey=new Grey();
				public class Grey {
					public int _85;
					public int _70;
					public int _50;
					public int _30;
				}
				public Red red=new Red();
				public class Red {
					public int _5;
					public int _4;
					public int _3;
					public int _2;
					public int _1;
				}
				public Orange orange=new Orange();
				public class Orange {
					public A a=new A();
					public class A {
						public int _5;
						public int _4;
						public int _3;
						public int _2;
						public int _1;
					}
					public B b=new B();
					public class B {
						public int _5;
						public int _4;
						public int _3;
						public int _2;
						public int _1;
					}
				}
				public Yellow yellow=new Yellow();
				public class Yellow {
					public int _5;
					public int _4;
					public int _3;
					public int _2;
					public int _1;
				}
				public Green green=new Green();
				public class Green {
					public A a=new A();
					public class A {
						public int _5;
						public int _4;
						public int _3;
						public int _2;
						public int _1;
					}
					public B b=new B();
					public class B {
						public int _5;
						public int _4;
						public int _3;
						public int _2;
						public int _1;
					}
				}
				public Greenblue greenblue=new Greenblue();
				public class Greenblue {
					public int _5;
					public int _4;
					public int _3;
					public int _2;
					public int _1;
				}
				public Blue blue=new Blue();
				public class Blue {
					public A a=new A();
					public class A {
						public int _5;
						public int _4;
						public int _3;
						public int _2;
						public int _1;
					}
					public B b=new B();
					public class B {
						public int _5;
						public int _4;
						public int _3;
						public int _2;
						public int _1;
					}
				}
				public Purple purple=new Purple();
				public class Purple {
					public A a=new A();
					public class A {
						public int _5;
						public int _4;
						public int _3;
						public int _2;
						public int _1;
					}
					public B b=new B();
					public class B {
						public int _5;
						public int _4;
						public int _3;
						public int _2;
						public int _1;
					}
				}
				public Pink pink=new Pink();
				public class Pink {
					public A a=new A();
					public class A {
						public int _5;
						public int _4;
						public int _3;
						public int _2;
						public int _1;
					}
					public B b=new B();
					public class B {
						public int _5;
						public int _4;
						public int _3;
						public int _2;
						public int _1;
					}
				}
				public Brown brown=new Brown();
				public class Brown {
					public A a=new A();
					public class A {
						public int _5;
						public int _4;
						public int _3;
						public int _2;
						public int _1;
					}
					public B b=new B();
					public class B {
						public int _5;
						public int _4;
						public int _3;
						public int _2;
						public int _1;
					}
				}
			}
		}
	}

//初始化
	/// <summary>
	/// Numbers the slots and the background colours (each named after its _Palette colour), and
	/// reads the player's portrait (Global.account.portrait) into id; a slot the text lacks takes
	/// its default.
	/// </summary>
	public static void Init() {
		// The call order fixes the slot numbers, and Term__Type_Dressing treats face through
		// _color.mouth as one run; number is taken last because it sizes every per-slot array, so
		// it must stay the final call.
		int n=-1;
		Order(ref n,ref _type.face);
		Order(ref n,ref _type.head);
		Order(ref n,ref _type.hat);
		Order(ref n,ref _type._color.head);
		Order(ref n,ref _type._color.hair);
		Order(ref n,ref _type._color.eyeball);
		Order(ref n,ref _type._color.eyelid);
		Order(ref n,ref _type._color.nose);
		Order(ref n,ref _type._color.mouth);
		Order(ref n,ref _type._color.background);
		Order(ref n,ref _type.number);

		// Each entry's id equals its position in this list: with this order White is 0, Grey_85 to
		// Grey_30 are 1 to 4, Red_5 to Red_1 are 5 to 9, and Brown_B_1 is 79.
		System.Collections.Generic.List<Types._Color.Backgrounds> list=new System.Collections.Generic.List<Types._Color.Backgrounds>();
		_Id._Color.Background b=_id._color.background;
		Init__Background(list,ref b.white,"White",_Palette.white);
		Init__Background(list,ref b.grey._85,"Grey_85",_Palette._grey._85);
		Init__Background(list,ref b.grey._70,"Grey_70",_Palette._grey._70);
		Init__Background(list,ref b.grey._50,"Grey_50",_Palette._grey._50);
		Init__Background(list,ref b.grey._30,"Grey_30",_Palette._grey._30);
		Init__Background__Shades(list,ref b.red._5,ref b.red._4,ref b.red._3,ref b.red._2,ref b.red._1,"Red",_Palette._red);
		Init__Background__Shades(list,ref b.orange.a._5,ref b.orange.a._4,ref b.orange.a._3,ref b.orange.a._2,ref b.orange.a._1,"Orange_A",_Palette._orange.a);
		Init__Background__Shades(list,ref b.orange.b._5,ref b.orange.b._4,ref b.orange.b._3,ref b.orange.b._2,ref b.orange.b._1,"Orange_B",_Palette._orange.b);
		Init__Background__Shades(list,ref b.yellow._5,ref b.yellow._4,ref b.yellow._3,ref b.yellow._2,ref b.yellow._1,"Yellow",_Palette._yellow);
		Init__Background__Shades(list,ref b.green.a._5,ref b.green.a._4,ref b.green.a._3,ref b.green.a._2,ref b.green.a._1,"Green_A",_Palette._green.a);
		Init__Background__Shades(list,ref b.green.b._5,ref b.green.b._4,ref b.green.b._3,ref b.green.b._2,ref b.green.b._1,"Green_B",_Palette._green.b);
		Init__Background__Shades(list,ref b.greenblue._5,ref b.greenblue._4,ref b.greenblue._3,ref b.greenblue._2,ref b.greenblue._1,"Greenblue",_Palette._greenblue);
		Init__Background__Shades(list,ref b.blue.a._5,ref b.blue.a._4,ref b.blue.a._3,ref b.blue.a._2,ref b.blue.a._1,"Blue_A",_Palette._blue.a);
		Init__Background__Shades(list,ref b.blue.b._5,ref b.blue.b._4,ref b.blue.b._3,ref b.blue.b._2,ref b.blue.b._1,"Blue_B",_Palette._blue.b);
		Init__Background__Shades(list,ref b.purple.a._5,ref b.purple.a._4,ref b.purple.a._3,ref b.purple.a._2,ref b.purple.a._1,"Purple_A",_Palette._purple.a);
		Init__Background__Shades(list,ref b.purple.b._5,ref b.purple.b._4,ref b.purple.b._3,ref b.purple.b._2,ref b.purple.b._1,"Purple_B",_Palette._purple.b);
		Init__Background__Shades(list,ref b.pink.a._5,ref b.pink.a._4,ref b.pink.a._3,ref b.pink.a._2,ref b.pink.a._1,"Pink_A",_Palette._pink.a);
		Init__Background__Shades(list,ref b.pink.b._5,ref b.pink.b._4,ref b.pink.b._3,ref b.pink.b._2,ref b.pink.b._1,"Pink_B",_Palette._pink.b);
		Init__Background__Shades(list,ref b.brown.a._5,ref b.brown.a._4,ref b.brown.a._3,ref b.brown.a._2,ref b.brown.a._1,"Brown_A",_Palette._brown.a);
		Init__Background__Shades(list,ref b.brown.b._5,ref b.brown.b._4,ref b.brown.b._3,ref b.brown.b._2,ref b.brown.b._1,"Brown_B",_Palette._brown.b);
		// After 5 single colours and 15 groups of 5 shades, list.Count, and so b.number, is 80.
		Set(ref b.number,list.Count);
		types._color.backgrounds=list.ToArray();
		_color_Backgrounds=types._color.backgrounds;

		// The defaults must exist before the stored portrait is parsed below, because the
		// background extractor falls back to _id._defaults when no name matches.
		_id._defaults=new int[_type.number];
		Set(ref _id._defaults[_type._color.background],b.white);

		// The stored text is first rewritten by Term__Check__String into the form Id_To_String
		// produces and then parsed; only the local copy changes, not Global.account.portrait.
		string portrait=Global.account.portrait;
		Term__Check__String(ref portrait);
		id=String_To_Id(portrait);
	}
	/// <summary>
	/// Set receives List.Count before the Add, so the id handed in equals the index the new entry
	/// takes; the data name stored here is what portrait texts carry.
	/// </summary>
	private static void Init__Background(System.Collections.Generic.List<Types._Color.Backgrounds> List,ref int Id,string Data_Name,Color Color_) {
		Set(ref Id,List.Count);
		Types._Color.Backgrounds background=new Types._Color.Backgrounds();
		background.data_Name=Data_Name;
		background.color=Color_;
		List.Add(background);
	}
	/// <summary>
	/// Adds five entries in the order _5 to _1, each named Data_Name plus its suffix, e.g. "Red_3",
	/// and records each index in the matching ref field.
	/// </summary>
	private static void Init__Background__Shades(System.Collections.Generic.List<Types._Color.Backgrounds> List,ref int _5,ref int _4,ref int _3,ref int _2,ref int _1,string Data_Name,_Palette.Shades Shades) {
		Init__Background(List,ref _5,Data_Name+"_5",Shades._5);
		Init__Background(List,ref _4,Data_Name+"_4",Shades._4);
		Init__Background(List,ref _3,Data_Name+"_3",Shades._3);
		Init__Background(List,ref _2,Data_Name+"_2",Shades._2);
		Init__Background(List,ref _1,Data_Name+"_1",Shades._1);
	}

//函数-条款
	public static bool Term__Check__String(ref string String) {//将字符串转换为Id，检查项1
		// flag turns true when any extractor reports true; since String_To_Id__Color__Background
		// returns true on both of its paths, flag is true on every normal return.
		bool flag=false;
		// The text is split into entries on chr_Comma and each entry on chr_Colon, giving
		// y[entry][0] as the key and y[entry][1] as the name.
		string[] x=String_Resolve(String,chr_Comma);
		string[][] y=new string[x.Length][];
		for(int _=0;_<x.Length;_++) {
			y[_]=String_Resolve(x[_],chr_Colon);
		}
		int[] Ids=new int[_type.number];
		if(_Dressing.String_To_Id__Face(ref Ids[_type.face],y))	True(ref flag);
		if(_Dressing.String_To_Id__Head(ref Ids[_type.head],y))	True(ref flag);
		if(_Dressing.String_To_Id__Hat(ref Ids[_type.hat],y))		True(ref flag);
		if(_Dressing.String_To_Id__Color__Head(ref Ids[_type._color.head],y))				True(ref flag);
		if(_Dressing.String_To_Id__Color__Hair(ref Ids[_type._color.hair],y))				True(ref flag);
		if(_Dressing.String_To_Id__Color__Eyeball(ref Ids[_type._color.eyeball],y))	True(ref flag);
		if(_Dressing.String_To_Id__Color__Eyelid(ref Ids[_type._color.eyelid],y))			True(ref flag);
		if(_Dressing.String_To_Id__Color__Nose(ref Ids[_type._color.nose],y))					True(ref flag);
		if(_Dressing.String_To_Id__Color__Mouth(ref Ids[_type._color.mouth],y))				True(ref flag);
		if(String_To_Id__Color__Background(ref Ids[_type._color.background],y))				True(ref flag);
		// The caller's string is replaced with the re-encoded ids, so keys and names no extractor
		// recognises drop out, and an absent background comes back as White.
		String=Id_To_String(Ids);
		return flag;
	}
	public static int[] String_To_Id(string Data) {//将字符串转换为Id，转换1
		// Same parse as Term__Check__String, but the extractors' results are ignored and the input
		// text is left as it is.
		int[] Ids=new int[_type.number];
		string[] x=String_Resolve(Data,chr_Comma);
		string[][] y=new string[x.Length][];
		for(int _=0;_<x.Length;_++) {
			y[_]=String_Resolve(x[_],chr_Colon);
		}
		_Dressing.String_To_Id__Face(ref Ids[_type.face],y);
		_Dressing.String_To_Id__Head(ref Ids[_type.head],y);
		_Dressing.String_To_Id__Hat(ref Ids[_type.hat],y);
		_Dressing.String_To_Id__Color__Head(ref Ids[_type._color.head],y);
		_Dressing.String_To_Id__Color__Hair(ref Ids[_type._color.hair],y);
		_Dressing.String_To_Id__Color__Eyeball(ref Ids[_type._color.eyeball],y);
		_Dressing.String_To_Id__Color__Eyelid(ref Ids[_type._color.eyelid],y);
		_Dressing.String_To_Id__Color__Nose(ref Ids[_type._color.nose],y);
		_Dressing.String_To_Id__Color__Mouth(ref Ids[_type._color.mouth],y);
		String_To_Id__Color__Background(ref Ids[_type._color.background],y);

		return Ids;
	}
	private static bool String_To_Id__Color__Background(ref int Color_Background_Id,string[][] Datass) {//提取色彩ID，提取1
		// Entries are scanned in order and the first whose key is the background key and whose
		// name matches a table entry wins; e.g. "Color__Background:Red_3" yields 7, since Red_5 is
		// 5 and Red_3 comes two later.
		if(Datass.Length>0) {
			for(int _=0;_<Datass.Length;_++) {
				if(Datass[_][0]==_data_Key._color.background) {
					for(int color_Background_Id=0;color_Background_Id<_color_Backgrounds.Length;color_Background_Id++) {
						if(Datass[_][1]==_color_Backgrounds[color_Background_Id].data_Name) {
							Set(ref Color_Background_Id,color_Background_Id);
							return true;
						}
					}
				}
			}
		}
		// Reached when the key is absent or no name matches, so the slot gets the default, White's
		// id 0, and the method still returns true.
		Set(ref Color_Background_Id,_id._defaults[_type._color.background]);
		return true;
	}
	/// <summary>
	/// Each id indexes its table directly, so it must lie within that table; Datas is indexed by
	/// slot number, so the joined text lists slots in Init's order whatever order the input had.
	/// </summary>
	public static string Id_To_String(int[] Portraits) {//将Id转换为字符串，转换2
		string[] Datas=new string[_type.number];
		Id_To_String_(ref Datas,_type.face,_Dressing.data_Keys[_Dressing._type.face],_Dressing.faces[Portraits[_type.face]]._common.data_Name);
		Id_To_String_(ref Datas,_type.head,_Dressing.data_Keys[_Dressing._type.head],_Dressing.heads[Portraits[_type.head]]._common.data_Name);
		Id_To_String_(ref Datas,_type.hat,_Dressing.data_Keys[_Dressing._type.hat],_Dressing.hats[Portraits[_type.hat]]._common.data_Name);
		Id_To_String_(ref Datas,_type._color.head,_Dressing.data_Keys[_Dressing._type._color.head],_Dressing._color.heads[Portraits[_type._color.head]]._common.data_Name);
		Id_To_String_(ref Datas,_type._color.hair,_Dressing.data_Keys[_Dressing._type._color.hair],_Dressing._color.hairs[Portraits[_type._color.hair]]._common.data_Name);
		Id_To_String_(ref Datas,_type._color.eyeball,_Dressing.data_Keys[_Dressing._type._color.eyeball],_Dressing._color.eyeballs[Portraits[_type._color.eyeball]]._common.data_Name);
		Id_To_String_(ref Datas,_type._color.eyelid,_Dressing.data_Keys[_Dressing._type._color.eyelid],_Dressing._color.eyelids[Portraits[_type._color.eyelid]]._common.data_Name);
		Id_To_String_(ref Datas,_type._color.nose,_Dressing.data_Keys[_Dressing._type._color.nose],_Dressing._color.noses[Portraits[_type._color.nose]]._common.data_Name);
		Id_To_String_(ref Datas,_type._color.mouth,_Dressing.data_Keys[_Dressing._type._color.mouth],_Dressing._color.mouths[Portraits[_type._color.mouth]]._common.data_Name);
	
		Id_To_String_(ref Datas,_type._color.background,_data_Key._color.background,_color_Backgrounds[Portraits[_type._color.background]].data_Name);
		return String_Merge(Datas,str_Comma);
	}
	private static void Id_To_String_(ref string[] Datas,int Portrait_Id,string Data_Key,string Data_Name) {
		// Each entry is the key, str_Colon, then the data name; e.g. background id 0 becomes
		// Color__Background, the separator, then White.
		Set(ref Datas[Portrait_Id],Data_Key+str_Colon+Data_Name);
	}
	/// <summary>
	/// True for slot numbers from face to _color.mouth as Inside_Equal bounds them; with Init's
	/// order that run covers face, head, hat and the six colour slots, leaving background and
	/// number out.
	/// </summary>
	public static bool Term__Type_Dressing(int Portrait_Id) {//类型等于形象范畴
/*范围*/	if(MyExtension.Inside_Equal(Portrait_Id,_type.face,_type._color.mouth)) {
			return true;
		}
		return false;
	}
}
