/*
 * Holds the shared catalogue for character dressing and converts a dressing between its saved text
 * form and an array of per-slot ids. The catalogue includes the definition arrays for faces,
 * heads, hats, bodies, handhelds and colour palettes, the text keys and slot indices that address
 * them, and large tables of named ids. String_To_Id splits text such as "Face:A,Head:B" into
 * key/value pairs. Each slot routine then finds the pair whose key matches its data_Keys entry and
 * searches its definition array for an entry whose _common.data_Name equals the value, falling
 * back to _id._defaults for that slot. Id_To_String goes the other way, reading each slot's name
 * from _commons and joining key and name pairs. Every array and every index field is declared here
 * without a value, so data_Keys, _commons, _id._defaults and the id array must be filled and
 * indexed by the same _type values before either conversion runs.
 */
using System;
using UnityEngine;

/// <summary>
/// MyBehaviour supplies the String_Resolve, String_Merge and Set helpers and the separator
/// constants used below. Every field and method here is static, and every other member is a nested
/// type, so this state is shared by all callers rather than held per component instance.
/// </summary>
public class _Dressing : MyBehaviour {
 public static _Type _type = new _Type();
 /// <summary>
 /// Slot indices into a per-character id array: String_To_Id writes Dressings[_type.face] and the
 /// other slots, and Id_To_String reads Dressing_Id by slot. Nothing in this file assigns these
 /// fields, and each starts at zero. If they are left at zero, every String_To_Id__ call writes
 /// Dressings[0], and only the last one, the mouth colour, survives.
 /// </summary>
 public class _Type {
  public int face;
  public int head;
  public int hat;
  public int body;
  public int handheld;

  /// <summary>
  /// Colour slots index the same id array as the part slots above, so their values must differ from
  /// face, head, hat, body and handheld, or a colour lookup overwrites a part id.
  /// </summary>
  public class _Color {
   public int head;
   public int body;
   public int hair;
   public int eyeball;
   public int eyelid;
   public int nose;
   public int mouth;
  } public _Color _color = new _Color();

  /// <summary>
  /// Slot count. Id_To_String sizes its pair array with it and fills one element per row of
  /// _commons, so it must be at least _commons.Length or that loop writes past the end.
  /// </summary>
  public int number;
 }

 public static _Data_Key _data_Key = new _Data_Key();
 /// <summary>
 /// Text keys for each slot in the saved string, such as the "Head" in a "Head:" pair.
 /// String_To_Id__Find does not read these fields. It compares each pair's key with
 /// data_Keys[Type], so whatever data_Keys holds at a slot's index is the key the text must carry
 /// for that slot.
 /// </summary>
 public class _Data_Key {
  public readonly string face = "Face";
  public readonly string head = "Head";
  public readonly string hat = "Hat";
  public readonly string body = "Body";
  public readonly string handheld = "Handheld";

  /// <summary>
  /// Colour keys carry a "Color__" prefix, and keys are compared by exact ordinal equality. A
  /// "Head" pair therefore never feeds the head colour slot, and a "Color__Head" pair never feeds
  /// the head slot.
  /// </summary>
  public class _Color {
   public readonly string head = "Color__Head";
   public readonly string body = "Color__Body";
   public readonly string hair = "Color__Hair";
   public readonly string eyeball = "Color__Eyeball";
   public readonly string eyelid = "Color__Eyelid";
   public readonly string nose = "Color__Nose";
   public readonly string mouth = "Color__Mouth";
  } public _Color _color = new _Color();
 }

 /// <summary>
 /// Key text per slot, indexed by the _type values; Find reads data_Keys[Type] and Id_To_String
 /// reads data_Keys[type]. Both need an entry for every slot they touch.
 /// </summary>
 public static string[] data_Keys;

 public static _Common _common = new _Common();
 /// <summary>
 /// Record embedded in every selectable entry. data_Name is the identity used both to look an entry
 /// up in String_To_Id__Find and to write it out in Id_To_String. unlock starts true and price
 /// starts at zero unless assigned.
 /// </summary>
 public class _Common {
  public string data_Name;
  public int price;
  public bool unlock = true;
 }

 /// <summary>
 /// Jagged table indexed as [slot][id]; Id_To_String reads
 /// _commons[type][Dressing_Id[type]].data_Name. For text to survive a round trip, row i must list
 /// its entries in the same order as the array String_To_Id searches for slot i; otherwise an id
 /// found by name is written back under another entry's name.
 /// </summary>
 public static _Common[][] _commons;

 /// <summary>
 /// Definition arrays searched by the String_To_Id__ wrappers, where an entry's position in its
 /// array is its id. The wrappers read Length and _common.data_Name only when they run, so these
 /// arrays only need to be assigned before a lookup reaches them, not when this class loads.
 /// </summary>
 public static Types.Faces[] faces;
 public static Types._Face.Eyes[] face_Eyess;
 public static Types._Face.Eyes_Plus[] face_Eyes_Pluss;
 public static Types._Face.Eyes_Parts[] face_Eyes_Partss;
 public static Types._Face.Brow[] face_Brows;
 public static Types._Face.Nose[] face_Noses;
 public static Types._Face.Face_Plus[] face_Face_Pluss;
 public static Types._Face.Beard[] face_Beards;
 public static Types._Face.Mouth[] face_Mouths;
 public static Types.Heads[] heads;
 public static Types.Hats[] hats;
 public static Types.Bodys[] bodys;
 public static Types.Handhelds[] handhelds;

 // ================================
 // String <-> Id
 // ================================
 public static void String_To_Id(ref int[] Dressings, string Data) {
  // Splits Data at comma characters into pairs and each pair at colon characters. For example,
  // "Face:Smile,Hat:Cap" becomes [["Face","Smile"],["Hat","Cap"]] if String_Resolve splits on
  // those characters. The pairs are split once and shared by all twelve slot lookups.
  string[] pairs = MyBehaviour.String_Resolve(Data, MyBehaviour.chr_Comma);
  string[][] datass = new string[pairs.Length][];
  for (int pair = 0; pair < pairs.Length; pair++) {
   datass[pair] = MyBehaviour.String_Resolve(pairs[pair], MyBehaviour.chr_Colon);
  }
  // Each slot is resolved against the whole pair list on its own, so the order of pairs in the
  // text does not matter, and a slot with no pair in the text gets its default id. Dressings must
  // be long enough for every _type index used, and the results are written straight into the
  // caller's array elements. The bool results are not checked here.
  String_To_Id__Face(ref Dressings[_type.face], datass);
  String_To_Id__Head(ref Dressings[_type.head], datass);
  String_To_Id__Hat(ref Dressings[_type.hat], datass);
  String_To_Id__Body(ref Dressings[_type.body], datass);
  String_To_Id__Handheld(ref Dressings[_type.handheld], datass);
  // The colour slots are resolved after the part slots. The order only matters if two _type
  // indices collide, in which case the later write wins.
  String_To_Id__Color__Head(ref Dressings[_type._color.head], datass);
  String_To_Id__Color__Body(ref Dressings[_type._color.body], datass);
  String_To_Id__Color__Hair(ref Dressings[_type._color.hair], datass);
  String_To_Id__Color__Eyeball(ref Dressings[_type._color.eyeball], datass);
  String_To_Id__Color__Eyelid(ref Dressings[_type._color.eyelid], datass);
  String_To_Id__Color__Nose(ref Dressings[_type._color.nose], datass);
  String_To_Id__Color__Mouth(ref Dressings[_type._color.mouth], datass);
 }

 /// <summary>
 /// Outer loop walks the pairs and skips those whose key differs from data_Keys[Type]. For a
 /// matching key, the inner loop scans ids 0 to Count()-1 and writes the first id whose Data_Name
 /// equals the value. If no matching pair names a known entry, the slot falls back to
 /// _id._defaults[Type]. Both exits return true, so the result does not separate a match from a
 /// fallback.
 /// </summary>
 static bool String_To_Id__Find(ref int Id, string[][] Datass, int Type, Func<int> Count, Func<int, string> Data_Name) {
  for (int data = 0; data < Datass.Length; data++) {
   // String != is an ordinal, case-sensitive comparison, so "head" will not match "Head". A pair
   // that reaches the inner loop must have an element at index 1, because Datass[data][1] is read
   // there.
   if (Datass[data][0] != data_Keys[Type]) {
    continue;
   }
   // Count is called again on every iteration, so the array length is re-read each step, and an
   // empty array means the body never runs. Example: with entry names ["A","B","C"] and the pair
   // ["Head","B"], the scan stops at id 1 and writes 1.
   for (int id = 0; id < Count(); id++) {
    if (Datass[data][1] == Data_Name(id)) {
     MyBehaviour.Set(ref Id, id);
     // Returns at the first hit, so with repeated keys such as "Hat:X,Hat:Y" the earlier pair wins
     // when X is a known name. When X is unknown, the inner loop finishes without a hit, the outer
     // loop moves on, and Y can still match.
     return true;
    }
   }
  }
  // Reached when no pair carries this slot's key or when none of their values names an entry.
  // _id._defaults needs at least Type+1 elements for this read.
  MyBehaviour.Set(ref Id, _id._defaults[Type]);
  return true;
 }

 /// <summary>
 /// Binds the face slot to the faces array. The lambdas read the static field when they are called,
 /// so assigning a new array to faces changes what later calls search.
 /// </summary>
 public static bool String_To_Id__Face(ref int Face_Id, string[][] Datass) {
  return String_To_Id__Find(ref Face_Id, Datass, _type.face, () => faces.Length, id => faces[id]._common.data_Name);
 }

 /// <summary>
 /// Same lookup for the head slot. An id is a position in heads, so reordering heads changes which
 /// entry a stored id means, but not which entry a stored name resolves to.
 /// </summary>
 public static bool String_To_Id__Head(ref int Head_Id, string[][] Datass) {
  return String_To_Id__Find(ref Head_Id, Datass, _type.head, () => heads.Length, id => heads[id]._common.data_Name);
 }

 /// <summary>
 /// Hat slot against hats. Matching uses _common.data_Name only, so if two hats share a data_Name,
 /// the lower index is always chosen.
 /// </summary>
 public static bool String_To_Id__Hat(ref int Hat_Id, string[][] Datass) {
  return String_To_Id__Find(ref Hat_Id, Datass, _type.hat, () => hats.Length, id => hats[id]._common.data_Name);
 }

 /// <summary>
 /// Body slot against bodys. Count and Data_Name are only called after a key match, so bodys is
 /// never touched when the text has no body pair, and an unassigned bodys array only matters when
 /// such a pair is present.
 /// </summary>
 public static bool String_To_Id__Body(ref int Body_Id, string[][] Datass) {
  return String_To_Id__Find(ref Body_Id, Datass, _type.body, () => bodys.Length, id => bodys[id]._common.data_Name);
 }

 /// <summary>
 /// Handheld slot against handhelds. Text without a handheld pair leaves this slot at _id._defaults
 /// for the handheld index.
 /// </summary>
 public static bool String_To_Id__Handheld(ref int Handheld_Id, string[][] Datass) {
  return String_To_Id__Find(ref Handheld_Id, Datass, _type.handheld, () => handhelds.Length, id => handhelds[id]._common.data_Name);
 }

 /// <summary>
 /// Colour slots search the palette arrays of the static _color, a Types._Color, and not
 /// _type._color, which only holds slot indices. Palette entries match on their own
 /// _common.data_Name, just like part entries.
 /// </summary>
 public static bool String_To_Id__Color__Head(ref int Color_Head_Id, string[][] Datass) {
  return String_To_Id__Find(ref Color_Head_Id, Datass, _type._color.head, () => _color.heads.Length, id => _color.heads[id]._common.data_Name);
 }

 /// <summary>
 /// Body colour against _color.bodys, whose entries are Types._Color.Bodys. Only their
 /// _common.data_Name is read here; their colour values play no part in the lookup.
 /// </summary>
 public static bool String_To_Id__Color__Body(ref int Color_Body_Id, string[][] Datass) {
  return String_To_Id__Find(ref Color_Body_Id, Datass, _type._color.body, () => _color.bodys.Length, id => _color.bodys[id]._common.data_Name);
 }

 /// <summary>
 /// Hair colour against _color.hairs, which hold back and front colours. The lookup returns a
 /// position in that array, not a colour.
 /// </summary>
 public static bool String_To_Id__Color__Hair(ref int Color_Hair_Id, string[][] Datass) {
  return String_To_Id__Find(ref Color_Hair_Id, Datass, _type._color.hair, () => _color.hairs.Length, id => _color.hairs[id]._common.data_Name);
 }

 /// <summary>
 /// Eyeball, eyelid, nose and mouth palettes all hold Color_Common entries, so these four wrappers
 /// differ only in the array and slot index they bind. A name that appears in two palettes is
 /// resolved separately for each slot.
 /// </summary>
 public static bool String_To_Id__Color__Eyeball(ref int Color_Eyeball_Id, string[][] Datass) {
  return String_To_Id__Find(ref Color_Eyeball_Id, Datass, _type._color.eyeball, () => _color.eyeballs.Length, id => _color.eyeballs[id]._common.data_Name);
 }

 /// <summary>
 /// Eyelid colour against _color.eyelids. An eyelid entry named the same as an eyeball entry may
 /// still sit at a different position and so get a different id.
 /// </summary>
 public static bool String_To_Id__Color__Eyelid(ref int Color_Eyelid_Id, string[][] Datass) {
  return String_To_Id__Find(ref Color_Eyelid_Id, Datass, _type._color.eyelid, () => _color.eyelids.Length, id => _color.eyelids[id]._common.data_Name);
 }

 /// <summary>
 /// Nose colour against _color.noses. With no "Color__Nose" pair, or with an unknown name, the slot
 /// takes its default id.
 /// </summary>
 public static bool String_To_Id__Color__Nose(ref int Color_Nose_Id, string[][] Datass) {
  return String_To_Id__Find(ref Color_Nose_Id, Datass, _type._color.nose, () => _color.noses.Length, id => _color.noses[id]._common.data_Name);
 }

 /// <summary>
 /// Mouth colour against _color.mouths. This is the last slot String_To_Id fills, so its write
 /// survives if slot indices collide.
 /// </summary>
 public static bool String_To_Id__Color__Mouth(ref int Color_Mouth_Id, string[][] Datass) {
  return String_To_Id__Find(ref Color_Mouth_Id, Datass, _type._color.mouth, () => _color.mouths.Length, id => _color.mouths[id]._common.data_Name);
 }

 /// <summary>
 /// Builds one pair per slot for slots 0 to _commons.Length-1 and merges them. With two slots and
 /// ids [2,0], the pairs are data_Keys[0]+str_Colon+_commons[0][2].data_Name and
 /// data_Keys[1]+str_Colon+_commons[1][0].data_Name, joined with MyBehaviour.str_Comma.
 /// String_To_Id can read the result back when those string separators match the characters it
 /// splits on.
 /// </summary>
 public static string Id_To_String(int[] Dressing_Id) {
  // Sized by _type.number. If that exceeds _commons.Length, the trailing elements stay null and
  // are passed to String_Merge as they are.
  string[] pairs = new string[_type.number];
  // Loops by position, so slot i is taken to be data_Keys[i], _commons[i] and Dressing_Id[i] at
  // once. Each stored id must be a valid index into its row of _commons.
  for (int type = 0; type < _commons.Length; type++) {
   MyBehaviour.Set(ref pairs[type], data_Keys[type] + MyBehaviour.str_Colon + _commons[type][Dressing_Id[type]].data_Name);
  }
  // Every slot gets a name in the output, including slots that were filled from _defaults, so the
  // text always carries an explicit entry per slot rather than relying on defaults when read back.
  return MyBehaviour.String_Merge(pairs, MyBehaviour.str_Comma);
 }

 // ================================
 // Shared parts
 // ================================
 public class _Face_Sprite {
  public bool enable;
  public string sprite_Name = string.Empty;
  public Vector2 size = Vector2.zero;
  public Vector2 scale = Vector2.one;
  public Vector2 position = Vector2.zero;
 }

 /// <summary>
 /// Hair layer record that starts disabled with an empty sprite name. Heads and hats use it for
 /// their upper, lower and back hair layers.
 /// </summary>
 public class _Hairs {
  public bool enable;
  public string sprite_Name = string.Empty;
 }

 /// <summary>
 /// Body layer with an int sprite rather than a sprite name string. color_ gets its own Part_Color
 /// in the initializer, so it is non-null on every new instance.
 /// </summary>
 public class _Bodys {
  public bool enable;
  public int sprite;
  public Part_Color color_ = new Part_Color();

 }
 /// <summary>
 /// uppers and lowers are left unallocated while sleeve is created, so code must build both arrays
 /// before indexing them, but can use sleeve at once.
 /// </summary>
 public class _Arms {
  public _Arms_[] uppers;
  public _Arms_[] lowers;
  public _Arms_ sleeve = new _Arms_();

 }
 /// <summary>
 /// enable starts true here, unlike most enable flags in this file, which start false, so an arm
 /// piece is on until switched off.
 /// </summary>
 public class _Arms_ {
  public bool enable = true;
  public Part_Color color_ = new Part_Color();
 }
 /// <summary>
 /// Hand record with an int sprite. skin and clothe each own a separate Part_Color, so setting one
 /// never changes the other.
 /// </summary>
 public class _Hands {
  public int sprite;

  /// <summary>
  /// Skin and Clothe wrap a Part_Color each, giving the two colours distinct paths (skin.color_ and
  /// clothe.color_) rather than one shared field.
  /// </summary>
  public class Skin {
   public Part_Color color_ = new Part_Color();
  } public Skin skin = new Skin();

  public class Clothe {
   public Part_Color color_ = new Part_Color();
  } public Clothe clothe = new Clothe();
 }
 /// <summary>
 /// Upper and lower leg colours are separate Part_Color instances created with the record.
 /// </summary>
 public class _Legs {
  public class Upper {
   public Part_Color color_ = new Part_Color();
  } public Upper upper = new Upper();
  public class Lower {
   public Part_Color color_ = new Part_Color();
  } public Lower lower = new Lower();
 }
 /// <summary>
 /// Optional colour override. value starts white and enable starts false; this class does not
 /// decide whether a disabled colour is ignored, so that is up to its readers.
 /// </summary>
 public class Part_Color {
  public bool enable;
  public Color value = Color.white;
 }

 public static Types types = new Types();
 /// <summary>
 /// Types declares only nested classes and no fields, so the static types instance carries no
 /// state. The shapes it declares are used through the arrays and the _color instance of this
 /// class.
 /// </summary>
 public class Types {
  // ================================
  // Faces
  // ================================
  public class Faces {
   /// <summary>
   /// The face entry's _common.data_Name is what String_To_Id__Face matches, and the same text is
   /// expected at the matching position of the face row of _commons.
   /// </summary>
   public _Common _common = new _Common();

   /// <summary>
   /// Eye choice as an id plus a per-face position_Offset. The offset has no initializer and so
   /// starts at (0,0).
   /// </summary>
   public class Eyes {
    public int id;
    public Vector2 position_Offset;
   } public Eyes eyes = new Eyes();

   /// <summary>
   /// eyes_Plus, brow, face_Plus and mouth are bare ints on a face, while eyes, eyes_Parts, nose
   /// and beard wrap an id with extra settings such as an enable flag or offset.
   /// </summary>
   public int eyes_Plus;

  // ================================
  // Eyes Parts
  // ================================
   public class Eyes_Parts {
    public bool enable;
    public int id;

    public class Position_Offset {
     public float y;
    } public Position_Offset position_Offset = new Position_Offset();
   } public Eyes_Parts eyes_Parts = new Eyes_Parts();

   /// <summary>
   /// Plain int like eyes_Plus. It starts at zero, so a face built without setting it holds id 0.
   /// </summary>
   public int brow;

  // ================================
  // Nose
  // ================================
   public class Nose {
    public bool enable;
    public int id;
   } public Nose nose = new Nose();

   public int face_Plus;

  // ================================
  // Beard
  // ================================
   public class Beard {
    public bool enable;
    public int id;
   } public Beard beard = new Beard();

   public int mouth;

  // ================================
  // Slot
  // ================================
   public class Slot {
    public class Head {
     public Color color;
    } public Head head = new Head();
   } public Slot slot = new Slot();
  }
  // ================================

  // ================================
  // Face ( Singlation )
  // ================================
  public class _Face {
   /// <summary>
   /// Shared eye definitions. states is a three-dimensional grid and position a two-dimensional
   /// one, both left unallocated. Nothing here fixes their dimensions, so code that reads them
   /// depends on how they were built.
   /// </summary>
   public class Eyes {
    /// <summary>
    /// One eye sprite state. color_Lock sits beside color, sprite size starts at zero and scale at
    /// one, and standard and side positions are kept apart.
    /// </summary>
    public class States {
     public bool enable;
     public bool color_Lock;
     public float angle;
     public string sprite_Name = string.Empty;
     public Color color = Color.white;

     /// <summary>
     /// Two position variants per state, both starting at (0,0), held in a nested object created
     /// with the state.
     /// </summary>
     public class Position {
      public Vector2 standard = Vector2.zero;
      public Vector2 side = Vector2.zero;
     } public Position position = new Position();

     public Vector2 size = Vector2.zero;
     public Vector2 scale = Vector2.one;
    }

    /// <summary>
    /// Three-index grid of States. Each element is a reference, so a new array holds nulls until
    /// each cell is assigned.
    /// </summary>
    public States[,,] states;
    public Vector2[,] position;

   }

   /// <summary>
   /// Extra eye sprites. Each starts disabled, with white colour, zero size and position and unit
   /// scale; the array itself is unallocated.
   /// </summary>
   public class Eyes_Plus {
    public class Sprites {
     public bool enable;
     public string sprite_Name = string.Empty;
      public Color color = Color.white;
      public Vector2 size = Vector2.zero;
      public Vector2 scale = Vector2.one;
      public Vector2 position = Vector2.zero;
    }
    public Sprites[] sprites;
   }

   /// <summary>
   /// Eye part sprites carry an array of sprite names rather than one name. The position holds an
   /// array of x values but a single y.
   /// </summary>
   public class Eyes_Parts {
    public class Sprites {
     public bool enable;
     public string[] sprite_Names;
     public Color color = Color.white;
    }
    public Sprites[] sprites;
    /// <summary>
    /// x is an array and y a single float, so several horizontal placements share one vertical
    /// offset.
    /// </summary>
    public class Position {
     public float[] x;
     public float y;
    }
    public Position position = new Position();
   }

   /// <summary>
   /// Brow sprites with size, scale and a position whose y has a standard value and a separate
   /// blink_Offset. color_ is a Face_Color, so it carries a lock flag.
   /// </summary>
   public class Brow {
    public class Sprites {
     public bool enable;
     public string sprite_Name = string.Empty;
     public Vector2 size = Vector2.zero;
     public Vector2 scale = Vector2.one;

    /// <summary>
    /// Nested inside Sprites, so each brow sprite owns its own x and y values.
    /// </summary>
    public class Position {
     public float x;
     public class Y {
      public float standard;
      public float blink_Offset;
     } public Y y = new Y();
    } public Position position = new Position();
    }

    /// <summary>
    /// Brow sprite array, unallocated here; color_ is created with the Brow.
    /// </summary>
    public Sprites[] sprites;
    public Face_Color color_ = new Face_Color();
   }

   /// <summary>
   /// Nose states with size, scale, position and an extra plus vector, all defaulting to zero apart
   /// from scale, which defaults to one.
   /// </summary>
   public class Nose {
    public class States {
     public bool enable;
     public string sprite_Name = string.Empty;
     public Vector2 size = Vector2.zero;
     public Vector2 scale = Vector2.one;
     public Vector2 position = Vector2.zero;
     /// <summary>
     /// Second offset kept apart from position and starting at (0,0).
     /// </summary>
     public Vector2 plus = Vector2.zero;
    }
    public States[] states;
    public Face_Color color_ = new Face_Color();
   }

   /// <summary>
   /// Face_Plus sprites reuse _Face_Sprite. Its single colour has no initializer, so it starts
   /// transparent rather than white.
   /// </summary>
   public class Face_Plus {
    public _Face_Sprite[] sprites;
    public Color color;
   }

   /// <summary>
   /// Beard states form a two-index grid of _Face_Sprite, unallocated here, with one Face_Color for
   /// the whole beard.
   /// </summary>
   public class Beard {
    public _Face_Sprite[,] states;
    public Face_Color color_ = new Face_Color();
   }

   /// <summary>
   /// Mouth states are a one-dimensional array of _Face_Sprite, with one Face_Color.
   /// </summary>
   public class Mouth {
    public _Face_Sprite[] states;
    public Face_Color color_ = new Face_Color();
   }
  }
  // ================================
  // /Face ( Singlation )
  // ================================
 
  public class Face_Color {
   public bool lock_;
   public Color value = Color.white;
  }

  // ================================
  // Heads
  // ================================
  public class Heads {
   /// <summary>
   /// Head entry identity, matched by String_To_Id__Head and expected in the head row of _commons.
   /// </summary>
   public _Common _common = new _Common();

   /// <summary>
   /// Per-head vertical anchors for the upper body, hair, hat, nose and lower parts, plus face and
   /// eye x values. All are floats that start at zero, and every nested object is created with the
   /// Pivot.
   /// </summary>
   public class Pivot {
    public class Upper {
     public float y;
    } public Upper upper = new Upper();
    public class Hair {
     public float y;
    } public Hair hair = new Hair();
    public class Hat {
     public float y;
    } public Hat hat = new Hat();

    /// <summary>
    /// Three separate x values for the face (standard, side and front), each starting at zero.
    /// </summary>
    public class Face {
     public class X {
      public float standard;
      public float side;
      public float front;
     } public X x = new X();
    } public Face face = new Face();

    /// <summary>
    /// Eye placement as a y value plus x values given as a standard interval and a side value.
    /// </summary>
    public class Eyes {
     public float y;

     public class X {
      public float standard_Interval;
      public float side;
     } public X x = new X();
    } public Eyes eyes = new Eyes();

    public class Nose {
     public float y;
    } public Nose nose = new Nose();

    public class Lower {
     public float y;
    } public Lower lower = new Lower();
   } public Pivot pivot = new Pivot();

   /// <summary>
   /// Head sprite data: a name for the head and mouth, and a bool array of names (unallocated)
   /// alongside each name string.
   /// </summary>
   public class Sprite {
    public class Head {
     /// <summary>
     /// A bool array rather than a list of strings; it is unallocated, so its length is set by
     /// whoever fills it.
     /// </summary>
     public bool[] names;
     public string sprite_Name = string.Empty;
    } public Head head = new Head();
    public class Mouth {
     public string sprite_Name = string.Empty;
    }public Mouth mouth = new Mouth();

    /// <summary>
    /// Hair sprites with an int atlas and three hair groups: standard, cover and back. Standard and
    /// cover each hold upper, lower and back layers.
    /// </summary>
    public class Hair {
     public int atlas;
     public class Standard {
      public bool[] names;
      public _Hairs upper = new _Hairs();
      public _Hairs lower = new _Hairs();
      public _Hairs back = new _Hairs();
     } public Standard standard = new Standard();

     /// <summary>
     /// Alternative hair layers with a change flag that starts false, in the same three-layer
     /// layout as Standard.
     /// </summary>
     public class Cover {
      public bool change;
      public bool[] names;
      public _Hairs upper = new _Hairs();
      public _Hairs lower = new _Hairs();
      public _Hairs back = new _Hairs();
     } public Cover cover = new Cover();

     /// <summary>
     /// Separate back-hair sprite, off by default, with its own name flags.
     /// </summary>
     public class Back {
      public bool enable;
      public bool[] names;
      public string sprite_Name = string.Empty;
     } public Back back = new Back();
    } public Hair hair = new Hair();
   } public Sprite sprite = new Sprite();

   /// <summary>
   /// Head offset used in the slot view, a single y that starts at zero.
   /// </summary>
   public class Slot {
    public class Head {
     public float y;
    } public Head head = new Head();
   } public Slot slot = new Slot();

   /// <summary>
   /// Height value for the portrait view, starting at zero.
   /// </summary>
   public class Portrait {
    public float sprite_Height;
   } public Portrait portrait = new Portrait();

  }

  // ================================
  // Hats
  // ================================
  public class Hats {
   /// <summary>
   /// Int atlas selector for the hat, spelled altas as in the rest of this file.
   /// </summary>
   public int altas;

   public _Common _common = new _Common();

   /// <summary>
   /// One hat layer, with an enable flag, a sprite name, a colour that starts white and a bool name
   /// array.
   /// </summary>
   public class Hat {
    public bool enable;
    public string sprite_Name = string.Empty;
    public Color color = Color.white;
    public bool[] names;
   }
   /// <summary>
   /// Hat layers as an array, unallocated here. Each element is null until assigned.
   /// </summary>
   public Hat[] hat;

   /// <summary>
   /// Flags that tell hair handling what this hat needs: common, cover_Change and back. All start
   /// false.
   /// </summary>
   public class Hair {
    public bool common;
    public bool cover_Change;
    public bool back;
   } public Hair hair = new Hair();

   /// <summary>
   /// Same anchors as Heads.Pivot, plus a _lock flag and a nose_Plus array of positions, so a hat
   /// can carry its own pivot values.
   /// </summary>
   public class Pivot {
    public bool _lock;

    public class Upper {
     public float y;
    } public Upper upper = new Upper();
    public class Hair {
     public float y;
    }public Hair hair = new Hair();
    public class Hat {
     public float y;
    } public Hat hat = new Hat();

    public class Face {
     public class X {
      public float standard;
      public float side;
      public float front;
     } public X x = new X();
    } public Face face = new Face();

    public class Eyes {
     public float y;

     public class X {
      public float standard_Interval;
      public float side;
     } public X x = new X();
    }public Eyes eyes = new Eyes();

    public class Nose {
     public float y;
    } public Nose nose = new Nose();

    public class Lower {
     public float y;
    } public Lower lower = new Lower();

    /// <summary>
    /// nose_Plus holds an unallocated Vector2 array rather than a single offset.
    /// </summary>
    public class Nose_Plus {
     public Vector2[] position;
    }
    public Nose_Plus nose_Plus = new Nose_Plus();
   } 
   public Pivot pivot = new Pivot();

   /// <summary>
   /// Face settings under a hat: a depth int, per-part Disable flags and a brow colour override.
   /// </summary>
   public class Face {
    public int depth;
    /// <summary>
    /// Every flag starts false, so a new hat disables no face part until one is set.
    /// </summary>
    public class Disable {
     public bool head;
     public bool brow;
     public bool eyes;
     public bool eyes_Parts;
     public bool nose;
     public bool beard;
     public bool mouth;
     public bool face_Plus;
    }
    public Disable disable = new Disable();
    /// <summary>
    /// Brow colour under this hat as a Face_Color, with its own lock flag.
    /// </summary>
    public class Brow {
     public Face_Color color_ = new Face_Color();
    }
    public Brow brow = new Brow();
   }
   public Face face = new Face();

   /// <summary>
   /// Hat layout in the slot view: position, pivot and sprite data, each created with the Slot.
   /// </summary>
   public class Slot {
    public class Position {
     public float x;
     public float y;
    }public Position position = new Position();

    public class Pivot {
     public class Upper {
      public float y;
     } public Upper upper = new Upper();
     public class Hair {
      public float y;
     } public Hair hair = new Hair();
     public class Hat {
      public float y;
     } public Hat hat = new Hat();
    }
    public Pivot pivot = new Pivot();

    /// <summary>
    /// Slot sprite data for the head, with a standard_Joint flag, and for hair, with an int atlas
    /// and three Hat_Hair_Sprite layers.
    /// </summary>
    public class Sprite {
     public class Head {
      public bool standard_Joint;
      public string sprite_Name = string.Empty;
     } public Head head = new Head();

     /// <summary>
     /// upper, lower and back each get their own Hat_Hair_Sprite when a Hair is created.
     /// </summary>
     public class Hair {
      public int atlas;
      public Hat_Hair_Sprite upper = new Hat_Hair_Sprite();
      public Hat_Hair_Sprite lower = new Hat_Hair_Sprite();
      public Hat_Hair_Sprite back = new Hat_Hair_Sprite();
     } public Hair hair = new Hair();
    }public Sprite sprite = new Sprite();
   }
   public Slot slot = new Slot();

   /// <summary>
   /// Portrait height plus a horizontal offset for the hat portrait, both starting at zero.
   /// </summary>
   public class Portrait {
    public float sprite_Height;
    public float position_Offset_X;
   } 
   public Portrait portrait = new Portrait();

  }
  /// <summary>
  /// Hair layer for hats: enable plus a sprite name, the same fields as _Hairs but a separate type.
  /// </summary>
  public class Hat_Hair_Sprite {
   public bool enable;
   public string sprite_Name = string.Empty;
  }

  // ================================
  // Bodys
  // ================================
  public class Bodys {
   /// <summary>
   /// Body entry identity, matched by String_To_Id__Body.
   /// </summary>
   public _Common _common = new _Common();

   /// <summary>
   /// Neck sprite index with an is_Color flag. _color has no initializer, so it starts transparent.
   /// </summary>
   public class Neck {
    public int sprite;
    public bool is_Color;
    public Color _color;
   } public Neck neck = new Neck();

   /// <summary>
   /// Body sprites with an idle int and upper and lower layer arrays (unallocated), plus one back
   /// layer created with the Body.
   /// </summary>
   public class Body {
    public int idle;
    public _Bodys[] uppers;
    public _Bodys[] lowers;
    public _Bodys back = new _Bodys();
   } public Body body = new Body();

   /// <summary>
   /// Right and left arms are separate _Arms objects, each with its own sleeve.
   /// </summary>
   public class Arm {
    public _Arms right = new _Arms();
    public _Arms left = new _Arms();
   } public Arm arm = new Arm();

   /// <summary>
   /// Right and left hands are separate _Hands objects.
   /// </summary>
   public class Hand {
    public _Hands right = new _Hands();
    public _Hands left = new _Hands();
   } public Hand hand = new Hand();

   /// <summary>
   /// One leg sprite index with separate right and left colour sets.
   /// </summary>
   public class Leg {
    public int sprite;
    public _Legs right = new _Legs();
    public _Legs left = new _Legs();
   } public Leg leg = new Leg();

   /// <summary>
   /// Foot sprite index with an optional colour pair, standard and motion, both starting white;
   /// enable starts false.
   /// </summary>
   public class Foot {
    public int sprite;
    public class Color_ {
     public bool enable;
     public Color standard = Color.white;
     public Color motion = Color.white;
    }public Color_ color_ = new Color_();
   } public Foot foot = new Foot();
  }

  // ================================
  // Handhelds
  // ================================
  public class Handhelds {
   /// <summary>
   /// Handheld entry identity, matched by String_To_Id__Handheld.
   /// </summary>
   public _Common _common = new _Common();

   /// <summary>
   /// Per-handheld bool array, unallocated here.
   /// </summary>
   public bool[]  actions;

   /// <summary>
   /// Slot view data: size, angle, sprite name and a scale that starts at one.
   /// </summary>
   public class Slot {
    public int size;
    public float angle;
    public string sprite_Name = string.Empty;
    public Vector2 scale = Vector2.one;
   } public Slot slot = new Slot();

   /// <summary>
   /// Scene sprite data with a depth_Custom flag and a trilinear block holding its own depth and
   /// position.
   /// </summary>
   public class Sprite {
    public int size;
    public bool depth_Custom;
    public string sprite_Name = string.Empty;

    /// <summary>
    /// Depth int plus a position that starts at (0,0).
    /// </summary>
    public class Trilinear {
     public int depth;
     public Vector2 position = Vector2.zero;
    } public Trilinear trilinear = new Trilinear();
   } public Sprite sprite = new Sprite();

   /// <summary>
   /// Pivot position, starting at (0,0).
   /// </summary>
   public class Pivot {
    public Vector2 position = Vector2.zero;
   }
   public Pivot pivot = new Pivot();

   /// <summary>
   /// Per-state angle, position and a scalar scale that starts at 1, so an unset state leaves size
   /// unchanged if callers multiply by it.
   /// </summary>
   public class States {
    public float angle;
    public Vector2 position = Vector2.zero;
    public float   scale    = 1f;
   }
   /// <summary>
   /// Array of States, unallocated here; each element is null until assigned.
   /// </summary>
   public States[] states;
  }

  // ================================
  // Colors
  // ================================
  public class _Color {
   /// <summary>
   /// Head colour palette entry. color has no initializer, and _common.data_Name is what
   /// String_To_Id__Color__Head matches.
   /// </summary>
   public class Heads {
    public Color color;
    public _Common _common = new _Common();
   }
   public Heads[] heads;

   /// <summary>
   /// Body colour entry with standard and foot_Fly colours, both starting white, inside a nested
   /// _Color created with the entry.
   /// </summary>
   public class Bodys {
    public _Common _common = new _Common();
    public class _Color {
     public Color standard = Color.white;
     public Color foot_Fly = Color.white;
    } public _Color _color = new _Color();
   } public Bodys[] bodys;

   /// <summary>
   /// Hair colour entry with separate back and front colours, both starting white.
   /// </summary>
   public class Hairs {
    public _Common _common = new _Common();
    public class _Color {
     public Color back  = Color.white;
     public Color front = Color.white;
    }
    public _Color _color = new _Color();
   } public Hairs[] hairs;

   /// <summary>
   /// The four Color_Common palettes searched by the eyeball, eyelid, nose and mouth colour
   /// wrappers, each unallocated here.
   /// </summary>
   public Color_Common[] eyeballs;
   public Color_Common[] eyelids;
   public Color_Common[] noses;
   public Color_Common[] mouths;
  }

  /// <summary>
  /// Colour entry shared by four palettes: a main colour, a _common identity and a separate
  /// slot-view head colour. Neither colour has an initializer.
  /// </summary>
  public class Color_Common {
   public Color color;
   public _Common _common = new _Common();
   public class Slot {
    public class Head {
     public Color color;
    } public Head head = new Head();
   }
   public Slot slot = new Slot();
  }
 }
 /// <summary>
 /// Palette instance whose arrays the colour wrappers search. Its seven arrays start null until
 /// assigned.
 /// </summary>
 public static Types._Color _color = new Types._Color();

 // ================================
 // Sprite_Atlas
 // ================================
 public static UIAtlas[] altas_Hair;
 /// <summary>
 /// Hat atlas array, unallocated here, beside the hair atlas array.
 /// </summary>
 public static UIAtlas[] altas_Hat;

 /// <summary>
 /// Body slot categories plus a number field. All are ints starting at zero, so they are
 /// indistinguishable until assigned.
 /// </summary>
 public class Body_Slot_Type {
  public int common;
  public int male;
  public int female;
  public int number;
 } public static Body_Slot_Type body_Slot_Type = new Body_Slot_Type();

 /// <summary>
 /// Handheld slot categories with a number field, all starting at zero.
 /// </summary>
 public class Handheld_Slot_Type {
  public int hand;
  public int nature;
  public int food;
  public int daily;
  public int weapon;
  public int number;
 } public static Handheld_Slot_Type handheld_Slot_Type = new Handheld_Slot_Type();

 // ================================
 // Id
 // ================================
 public class Slot_Types {
  /// <summary>
  /// start, end and number are independent fields, and nothing here computes one from another, so
  /// code that changes a range must keep them consistent itself.
  /// </summary>
  public int start;
  public int end;
  public int number;
 }
 /// <summary>
 /// Range arrays for body and handheld slots, unallocated here.
 /// </summary>
 public static Slot_Types[] body_Slot_Types;
 public static Slot_Types[] handheld_Slot_Types;



 /// <summary>
 /// Named id tables grouped by category. Every field is an int that starts at zero, and none is
 /// assigned in this file. Field initializers create every nested group, so a path such as
 /// _id.hat.cap.baseball.red.yellow never hits null once _id exists.
 /// </summary>
 public class _Id {
  // --------------------------------
  public int[] numbers;
  /// <summary>
  /// Per-slot fallback ids read as _id._defaults[Type] by String_To_Id__Find. It needs an entry at
  /// every slot index the conversions use.
  /// </summary>
  public int[] _defaults;
  // --------------------------------

  public class Face {
   /// <summary>
   /// Face ids start with an empty entry and then split into groups by the part that defines them.
   /// Like all ids here, each is zero until assigned.
   /// </summary>
   public int empty;

   /// <summary>
   /// Flat list of face ids in this group. No field here is a count, so the group's size is not
   /// recorded in this class.
   /// </summary>
   public class Eyes {
    public int eyes_3;
    public int eyes_Dot;
    public int eyes_Circle;
    public int eyes_Smile_A;
    public int eyes_Smile_B;
    public int eyes_Close;
    public int eyes_Helpless_A;
    public int eyes_Hostility;
    public int eyes_Cross;
    public int eyes_Crossover;
    public int brow_Dot__Eyes_2;
    public int brow_2_5__Eyes_1_5;
    public int brow_3__Eyes_Dot;
    public int brow_3_Outside__Eyes_Dot;
    public int brow_2__Eyes_Dot_Back;
    public int brow_3__Eyes_Dot_Back;
    public int eyes_Cat_3_2;
    public int eyes_Cat_4_3;
    public int eyes_Panda;
    public int eyes_Dot_Tear;
    public int eyes_Close_Tear;
    public int mario;
    public int brow_Dot_Pink__Eyes_3;
    public int fire;
    public int glasses_No_Frame__Black_Blue;
    public int glasses_No_Frame__Black_Grey;
    public int glasses_Frame__Black_Blue;
    public int glasses_Frame__Black_Grey;
    public int glasses_Flat_Upper_Black;
   } public Eyes eyes = new Eyes();

   /// <summary>
   /// Face ids grouped under mouth. Field names encode combinations of parts but carry no data
   /// beyond one int each.
   /// </summary>
   public class Mouth {
    public int eyes_3_Mouth_Dot;
    public int eyes_Dot_Mouth_Dot_A;
    public int eyes_Dot_Mouth_Dot_B;
    public int eyes_Dot_Mouth_3_1;
    public int eyes_Dot_Mouth_3_2;
    public int eyes_Circle_Mouth_Dot;
    public int eyes_Smile_A_Mouth_Dot;
    public int eyes_Smile_A_Mouth_1_2;
    public int eyes_Smile_B_Mouth_2_1;
    public int eyes_Close_2__Mouth_2_1;
    public int eyes_Close_2_5__Mouth_2_1;
    public int eyes_Close_2__Mouth_3_2;
    public int eyes_Helpless_A_Mouth_3_1;
    public int eyes_Helpless_A_Mouth_3_2;
    public int eyes_Dot_Mouth_Notch_Right_3_2;
    public int eyes_Dot_Right_Squint__Mouth_Smile_5__1_5;
    public int eyes_2_Mouth_Smile_7_2;
    public int eyes_Dot_Mouth_Smile_7_2;
    public int eyes_2_Mouth_Sad_5_2;
    public int eyes_Hostility_Mouth_1_2;
    public int eyes_Emoji_Small_Mouth_Smile_Side_4_2;
    public int eyes_Emoji_Large_Mouth_Notch_Right_3_2;
    public int eyes_Alien_Mouth_Dot;
    public int brow_Dot_Eyes_2_Mouth_Dot;
    public int brow_Slant_2_2_Eyes_2_Mouth_Dot;
    public int eyes_Cat_3_2__Mouth_Cat_3_5__1;
    public int eyes_Cat_4_3__Mouth_Dot;
    public int brow_Arc_3_2_2_1_Inside__Eyes_Cat_4_3__Mouth_Dot;
    public int eyes_Dot_Brow_3_1_Sp1_High_Mouth_Dot;
    public int eyes_Dot_Back_Brow_3_1_Sp1_High_Mouth_Dot;
    public int eyes_Evil_Mouth_Evil_5_1;
    public int glasses_No_Frame__Black_Blue__Mouth_2_1;
    public int glasses_No_Frame__Black_Grey__Mouth_2_1;
    public int glasses_Frame__Black_Blue_Mouth_1_2;
    public int glasses_Frame__Black_Grey_Mouth_1_2;
    public int eyes_Slant_2_2_Monocle_Grey_Grey_Mouth_Asymmetry;
    public int eyes_Dot_face_Dot;
    public int eyes_Dot_Face_2_1;
   } public Mouth mouth = new Mouth();

   /// <summary>
   /// Nose-based face ids, four ints, each zero by default.
   /// </summary>
   public class Nose {
    public int eyes_3_Nose_Dot;
    public int eyes_Helpless_B_Nose_2_2;
    public int eyes_Skull_Nose_Dot_Black;
    public int eyes_Sans_Nose_Dot_Black_Mouth_Sans;
   } public Nose nose = new Nose();

   /// <summary>
   /// Beard-based face ids, two ints.
   /// </summary>
   public class Beard {
    public int eyes_Dot_Beard_n_Solid_5_2_1_1;
    public int eyes_Dot_Brow_Slant_3_2_Sp3_Beard_n_Dent_5_3_1_2;
   } public Beard beard = new Beard();

   /// <summary>
   /// Face ids for the plus group, three ints.
   /// </summary>
   public class Plus {
    public int eyes_Dot_Mouth_Dot_Pink_Face_Dot_Narrow;
    public int eyes_Dot_Mouth_Dot_Pink_Face_2_1_Narrow;
    public int brow_Pink_Eyes_2_Mouth_Dot;
   } public Plus plus = new Plus();

   /// <summary>
   /// Remaining face ids, grouped as other.
   /// </summary>
   public class Other {
    public int eyes_2_Socket;
    public int eyes_Dot_Socket_2;
    public int eyes_Dot_Socket_2_3;
    public int eyes_2_Down_Socket_2_3;
    public int eyes_Dot_Socket_Sharp;
    public int eyes_Dot_Right_Socket;
    public int brow_Arc_3_2_1_2_Inside_Eyes_Dot_Socket_2;
    public int brow_Arc_3_2_2_2_Inside_Eyes_Dot_Socket_2;
   } public Other other = new Other();
  } public Face face = new Face();

  /// <summary>
  /// Ids for the single shared face parts. Unlike the face ids above, most groups here end with a
  /// number field, which is also an int starting at zero.
  /// </summary>
  public class _Face {
   public class Eyes {
    public int empty;
    public int eyeball__Rect__1_1;
    public int eyeball__Rect__1_1__Right_Squint;
    public int eyeball__Rect__1_2;
    public int eyeball__Rect__1_3;
    public int eyeball__Rect__2_1;
    public int eyeball__Rect__2_5__1;
    public int eyeball__Circle__2_2;
    public int eyeball__Smile_A;
    public int eyeball__Smile_B;
    public int eyeball__Helpless_A;
    public int eyeball__Helpless_B;
    public int eyeball__Hostility;
    public int eyeball__Cross;
    public int eyeball__Crossover;
    public int eyeball__Right__Slant_Inside__2_2;

    /// <summary>
    /// The ids from here on combine eyeball and socket variants in one name, but remain plain ints
    /// in the same class as those above.
    /// </summary>
    public int eyeball__Rect__1_2___Socket__Top__Rect__1_1;
    public int eyeball__Rect__1_3___Socket__Top__Rect__1_1;
    public int eyeball__Rect__1_1___Socket__Top__Rect__3_1;
    public int eyeball__Rect__1_1___Socket__Top__Rect__3_1__Outside;
    public int eyeball__Rect__1_5__1___Socket__Top__Rect__2_5__1;
    public int eyeball__Rect__1_2___Socket__Slant_Outside__2_2;
    public int eyeball__Rect__1_1__Left___Socket__Top__Rect__2_1;
    public int eyeball__Rect__1_1__Left___Socket__Top__Rect__3_1;
    public int eyeball__Rect__1_1__Right___Socket__Rect__1_1__Left;
    public int eyeball__Rect__1_2___Socket__Outside__Rect__1_2;
    public int eyeball__Rect__1_1__Down___Socket__Outside__Rect__1_2;
    public int eyeball__Rect__1_1___Socket__Large__Rect__2_3;
    public int eyeball__Rect__1_2__Down___Socket__Large__Rect__2_3;
    public int eyeball__Rect__1_1___Socket__Sharp__3_2;
    public int eyeball__Rect__1_1___Tear;
    public int eyeball__Rect__2_1___Tear;
    public int emoji_Small;
    public int emoji_Large;
    public int mario;
    public int fire;
    public int cat_3_2;
    public int cat_4_3;
    public int panda;
    public int alien;
    public int evil;
    public int skull;
    public int sans;

    /// <summary>
    /// Count field for this group. It is not derived from the fields above it and stays zero until
    /// assigned.
    /// </summary>
    public int number;
   } public Eyes eyes = new Eyes();

   /// <summary>
   /// Eyes_Plus has only an empty id and a number, both zero until assigned.
   /// </summary>
   public class Eyes_Plus {
    public int empty;
    public int number;
   }
   public Eyes_Plus eyes_Plus = new Eyes_Plus();

   /// <summary>
   /// Eye part ids nest into glasses and monocle groups, each created with its parent, with one
   /// number for the whole group.
   /// </summary>
   public class Eyes_Parts {
    public int number;

    public class Glasses {
     public class No_Frame {
      public int blue_Light;
      public int grey;
     } public No_Frame no_Frame = new No_Frame();

     public class Frame {
      public int blue_Light;
      public int grey;
     } public Frame frame = new Frame();

     public class Flat {
      public int black;
     }
     public Flat flat = new Flat();
    }
    public Glasses glasses = new Glasses();

    public class Monocle {
     public int grey;
    }
    public Monocle monocle = new Monocle();
   }
   public Eyes_Parts eyes_Parts = new Eyes_Parts();

   /// <summary>
   /// Brow ids split into rect and arc groups, and arc splits further into inside and outside.
   /// Field names begin with an underscore so they can start with digits.
   /// </summary>
   public class Brow {
    public int empty;
    public class Rect {
     public int _3_1__High_2;
    } public Rect rect = new Rect();

    public class Arc {
     public class Inside {
      public int _3_2__1_2;
      public int _3_2__2_1;
      public int _3_2__2_2;
     } public Inside inside = new Inside();
     public class Outside {
      public int _3_2__2_1__Space_3;
     }public Outside outside = new Outside();
    }
    public Arc arc = new Arc();
    public int number;
   }
   public Brow brow = new Brow();

   /// <summary>
   /// Nose ids under rect, plus a count.
   /// </summary>
   public class Nose {
    public class Rect {
     public int _1_1;
     public int _1_1__Black;
     public int _1_1__Skull;
     public int _2_2;
    } public Rect rect = new Rect();
    public int number;
   }
   public Nose nose = new Nose();

   /// <summary>
   /// Face_Plus ids with an empty entry, a rect group and a count.
   /// </summary>
   public class Face_Plus {
    public int empty;
    public class Rect {
     public int _1_1__Pink;
     public int _2_1__Pink;
    }
    public Rect rect = new Rect();

    public int number;
   } public Face_Plus face_Plus = new Face_Plus();

   /// <summary>
   /// Beard ids, two named variants and a count.
   /// </summary>
   public class Beard {
    public int n_Solid__5_2;
    public int n_Dent__5_3;

    public int number;
   }
   public Beard beard = new Beard();

   /// <summary>
   /// Mouth ids in many small nested groups, each created with the Mouth, and one number for the
   /// whole set.
   /// </summary>
   public class Mouth {
    public class Empty {
     public int empty;
     public int standard;
    } public Empty empty = new Empty();
    public class Rect {
     public int _1_1;
     public int _1_1__Upper;
     public int _1_2;
     public int _2_1;
     public int _3_1;
     public int _3_2;
    } public Rect rect = new Rect();

    public class Smile {
     public int _5__1_5;
     public int _7_2;

     public class Asymmetry {
      public int _3__1_5;
      public int _4__1_5;
     } public Asymmetry asymmetry = new Asymmetry();
    } public Smile smile = new Smile();

    public class Sad {
     public int _5_2;
    } public Sad sad = new Sad();

    public class Notch_Right {
     public int _3_2;
     public int _3_5__2;
    } public Notch_Right notch_Right = new Notch_Right();

    public class Cat {
     public int _3_5__1;
    } public Cat cat = new Cat();

    public class Evil {
     public int _5_1;
    } public Evil evil = new Evil();

    public class Sans {
     public int _7_2;
    } public Sans sans = new Sans();

    public int number;
   }
   public Mouth mouth = new Mouth();
  } public _Face _face = new _Face();


  /// <summary>
  /// Head ids, with nested hair tables for male and female, a small head group and a skeleton
  /// group.
  /// </summary>
  public class Head {
   public int standard;
   public int standard_Height_9;
   public int alien_Roswell;
   public int lego;

   /// <summary>
   /// Hair ids are split by male and female, and female hair by length group. Every nested object
   /// is created eagerly, so any path resolves to an int.
   /// </summary>
   public class Hair {
    public class Male {
     public int messy_Back;
     public int sapphire;
     public int leung_Kin_Fung;
     public int haibane;
     public int paine_Wong;
     public int happy_Forever;
     public int frontier;
     public int one_Dimensional;
     public int messy_Front;
     public int blend_Loose;
     public int hightop;
     public int gumby;
     public int chen_Zhi_Long;
     public int monk;
     public int mushroom;
     public int beryl;
     public int afro;
     public int wounded;
     public int oval_Bald_A;
     public class Undercut {
      public int back;
      public int up;
     } public Undercut undercut = new Undercut();

     public class Japanese_Gangster {
      public int low;
      public int high;
     } public Japanese_Gangster japanese_Gangster = new Japanese_Gangster();

     public class Mohawk {
      public int fan;
     } public Mohawk mohawk = new Mohawk();
    } public Male male = new Male();

    /// <summary>
    /// Female hair ids are arranged as middle (common and other), short, long and other groups.
    /// </summary>
    public class Female {
     public class Middle {
      public class Common {
       public int eyes_Jagged_Neck_Neat;
       public int eyes_Jagged_Neck_Sawtooth;
       public int eyes_Jagged_Neck_Skew;
       public int her_Best_Friend;
       public int nana_Osaki;
       public int fighter_Fringe;
       public int onee_San;
       public int fujoshi;
       public int yuri_Queen;
       public int lockheart_Special;
       public int viper;
       public int action_Girl;
       public int occult_Club_Member;
       public int hyuga_Hinata;
       public int villain_Secretary;
      } public Common common = new Common();

      public class Other {
       public int gakki;
       public int untrustworthy_Attendant;
       public int dead_Mum;
       public int robot_Beryl;
       public int little_Hemp_Police;
       public int loose_Even_Neck_Skew;
       public int eighteen;
       public int jill_Valentine;
      } public Other other = new Other();
     } public Middle middle = new Middle();

     public class _Short {
      public int eyes_Jagged_Short;
      public int childhood_Friend;
      public int tomboy_Classic;
      public int tomboy_Deluxe;
      public int ocarina;
     }
     public _Short _short = new _Short();

     public class _Long {
      public int irovelian;
      public int gyaru_Fringe;
      public int little_Hemp_Standard;
      public int bitch_Curls;
      public int tsun_Tsun_Special;
      public int yanki_Mullet;
      public int mean_Girl_Leader;
      public int grudge;
      public int hime_Cut;
      public int delicious_Delinquent;
     }
     public _Long _long = new _Long();

     public class Other {
      public int nu_Liu;
      public int vivian_Wong;
      public int eyes_Jagged_Ponytail;
      public int fun_Teacher;
      public int fantasy_Princess;
      public int pigtail_Double;
      public int twintails_Deluxe;
      public int meganekko;
      public int grandma;
     } public Other other = new Other();
    } public Female female = new Female();
   } public Hair hair = new Hair();

   /// <summary>
   /// Hair ids for the small head type, under its own male and female branches.
   /// </summary>
   public class Small {
    public class Hair {
     public class Male
     {
      public int monk;
      public int besom_Front;
     } public Male male = new Male();

     public class Female {
      public class Appressed
      {
       public int mushroom_Eyes_Jagged;
       public int pigtail_Double_Fringe_Left;
      } public Appressed appressed = new Appressed();
     } public Female female = new Female();
    } public Hair hair = new Hair();
   } public Small small = new Small();

   /// <summary>
   /// Skeleton head ids, two ints.
   /// </summary>
   public class Skeleton {
    public int standard;
    public int sans;
   } public Skeleton skeleton = new Skeleton();

  } public Head head = new Head();

  // --------------------------------

  public class Hat {
   /// <summary>
   /// Hat ids begin with an empty entry, then nest by hat kind and colour.
   /// </summary>
   public int empty;
   public int leaf_Green_A;

   public class Miner
   {
    public int orange;
    public int red;
    public int blue;
    public int green;
    public int brown;
    public int pink;
   } public Miner miner = new Miner();

   public class Safety_Helmet
   {
    public int yellow;
    public int orange_B;
    public int orange_A;
    public int red;
    public int pink_B;
   } public Safety_Helmet safety_Helmet = new Safety_Helmet();

   /// <summary>
   /// Cap ids split into duckbill, baseball, peak and painter groups.
   /// </summary>
   public class Cap {
    public class Duckbill {
     public int red;
     public int orange_B;
     public int yellow;
     public int green_A;
     public int green_B;
     public int greenblue;
     public int blue_B;
     public int purple_B;
     public int pink_B;
     public int brown_B;
     public int brown_A;
     public int black;
    } public Duckbill duckbill = new Duckbill();

    /// <summary>
    /// Baseball cap ids nest two levels, with a class per first colour and a field per second
    /// colour, so an id is reached as baseball.&lt;first&gt;.&lt;second&gt;.
    /// </summary>
    public class Baseball {
     public class Red {
      public int yellow;
      public int white;
     } public Red red = new Red();
     public class Yellow {
      public int orange_A;
     } public Yellow yellow = new Yellow();
     public class Green_A {
      public int yellow;
     } public Green_A green_A = new Green_A();
     public class Blue_B {
      public int yellow;
     } public Blue_B blue_B = new Blue_B();
     public class Purple_B {
      public int green_A;
     } public Purple_B purple_B = new Purple_B();
     public class Pink_A {
      public int yellow;
      public int green_A;
      public int white;
     } public Pink_A pink_A = new Pink_A();
     public class Brown_A {
      public int yellow;
     } public Brown_A brown_A = new Brown_A();
     public class Black {
      public int red;
      public int orange_A;
      public int yellow;
      public int green_A;
      public int blue_B;
      public int purple_B;
      public int pink_A;
      public int white;
     } public Black black = new Black();
     public class White {
      public int red;
      public int orange_A;
      public int yellow;
      public int green_A;
      public int blue_B;
      public int purple_B;
      public int pink_A;
     } public White white = new White();
    } public Baseball baseball = new Baseball();

    public class Peak {
     public int brown_A;
     public int brown_B;
    } public Peak peak = new Peak();

    public class Painter {
     public int red;
     public int orange_A;
     public int orange_B;
     public int green_B;
     public int greenblue;
     public int blue_B;
     public int purple_B;
     public int pink_A;
     public int pink_B;
     public int brown_A;
     public int brown_B_2;
     public int brown_B_3;
     public int black;
     public int white;
    } public Painter painter = new Painter();
   }
   public Cap cap = new Cap();

   public class Cowboy {
    public int brown_B;
   } public Cowboy cowboy = new Cowboy();

   public class Top_Hat {
    public int black_Line_Red;
    public int black_Line_Grey;
   } public Top_Hat top_Hat = new Top_Hat();

   public class Rucker {
    public int black_Chain;
   } public Rucker rucker = new Rucker();

   /// <summary>
   /// Police hat ids are split into man and woman groups with different colour sets.
   /// </summary>
   public class Police {
    public class Man {
     public int blue_B;
     public int green_A;
     public int black;
     public int pink_B;
    } public Man man = new Man();
    public class Woman {
     public int blue_B;
     public int black;
     public int pink_B;
    } public Woman woman = new Woman();
   } public Police police = new Police();

   public class Fireman {
    public int red;
    public int orange_B;
    public int pink_A;
    public int black;
   }
   public Fireman fireman = new Fireman();

   public class Kitchen {
    public int chef;
    public int pot;
   } public Kitchen kitchen = new Kitchen();

   public class Motorcycle {
    public int red;
    public int orange_B;
    public int green_A;
    public int green_Blue;
    public int blue_B;
    public int purple_B;
    public int pink_B;
   } public Motorcycle motorcycle = new Motorcycle();

   public class Virtual_Reality {
    public int red;
    public int yellow;
    public int green_Light;
    public int blue_Light;
    public int pink_B;
   } public Virtual_Reality virtual_Reality = new Virtual_Reality();

   /// <summary>
   /// Medieval hat ids nest crown and king, small and large, beside a helmet group.
   /// </summary>
   public class Medieval {
    public class Crown {
     public class King {
      public int small;
      public int large;
     } public King king = new King();
    } public Crown crown = new Crown();

    public class Helmet {
     public int cover_Face_Arrow;
    } public Helmet helmet = new Helmet();
   } public Medieval medieval = new Medieval();

   public class Chinese {
    public class Longevity {
     public int black_Ball_Red;
    } public Longevity longevity = new Longevity();
   } public Chinese chinese = new Chinese();

   public class Farmer {
    public int triangle;
   }
   public Farmer farmer = new Farmer();

   public class Japanese {
    public class Ninja {
     public int blue_B__Red;
     public int red__Black;
     public int black__Red;
    } public Ninja ninja = new Ninja();

    public int asigaru;

    public int headband_Carnival;
    public class Fuuraibou_Straw_Hat {
     public int brown_B_Light;
     public int brown_B_Dark;
    } public Fuuraibou_Straw_Hat fuuraibou_Straw_Hat = new Fuuraibou_Straw_Hat();

    public class Japanese_Monk_Bamboo_Barrel {
     public int brown_B_Light;
     public int brown_B_Dark;
    } public Japanese_Monk_Bamboo_Barrel japanese_Monk_Bamboo_Barrel = new Japanese_Monk_Bamboo_Barrel();
   } public Japanese japanese = new Japanese();

   /// <summary>
   /// Accessory hat ids, including flower and heart groups in small and large sizes, and a hairband
   /// group nested three levels deep.
   /// </summary>
   public class Accessory {
    public int ocarina;

    public class Flower {
     public class Small {
      public int yellow;
      public int white;
      public int red;
      public int green;
      public int blue;
     } public Small small = new Small();
     public class Large {
      public int yellow;
      public int white;
      public int red;
      public int green;
      public int blue;
     }
     public Large large = new Large();
    } public Flower flower = new Flower();
    public class Heart {
     public class Small {
      public int red;
      public int pink;
     } public Small small = new Small();
     public class Large {
      public int red;
      public int pink;
     }
     public Large large = new Large();
    } public Heart heart = new Heart();

    public class Autumn_Leaves {
     public int orange_A;
    } public Autumn_Leaves autumn_Leaves = new Autumn_Leaves();

    public class Seashell {
     public int white;
    }
    public Seashell seashell = new Seashell();

    /// <summary>
    /// Hairband ids nest bowknot and then right before reaching the colour fields.
    /// </summary>
    public class Hairband {
     public class Bowknot {
      public class Right {
       public int red__White;
       public int orange_A__White;
       public int orange_B__White;
       public int green_A__White;
       public int blue_A__White;
       public int purple_B__White;
       public int pink_A__White;
       public int brown_B__White;
       public int black__White;
      } public Right right = new Right();
     } public Bowknot bowknot = new Bowknot();
    } public Hairband hairband = new Hairband();

    public class Robot_Beryl {
     public int green_Light;
     public int blue_Light;
     public int red;
     public int yellow;
    } public Robot_Beryl robot_Beryl = new Robot_Beryl();

    public class Bandage {
     public int right;
    } public Bandage bandage = new Bandage();
   } public Accessory accessory = new Accessory();

   public class Leaf {
    public class Standard {
     public int green_A_Brown_B;

    } public Standard standard = new Standard();

    public class Crown {
     public int green_A_Brown_B;
    } public Crown crown = new Crown();

    public class Barbaric {
     public int red;
    } public Barbaric barbaric = new Barbaric();
   } public Leaf leaf = new Leaf();

   /// <summary>
   /// Animal head hats nest under head, and per-animal classes hold colour fields. Dog splits one
   /// level further by breed.
   /// </summary>
   public class Animal {
    public class Head {
     public int panda;
     public class Hen {
      public int white;
      public int yellow;
     } public Hen hen = new Hen();
     public class Duck {
      public int white;
      public int yellow;
     } public Duck duck = new Duck();
     public class Rabbit {
      public int white;
     } public Rabbit rabbit = new Rabbit();
     public class Pig {
      public int skin;
      public int black;
     } public Pig pig = new Pig();
     public class Cat {
      public int brown_B_Light;
      public int brown_B_Dark;
      public int black;
      public int grey;
      public int white;
      public int red;
      public int yellow;
      public int green;
      public int greenblue;
      public int blue;
      public int purple;
      public int pink;
     } public Cat cat = new Cat();
     public class Mouse {
      public int grey;
      public int brown_B;
     } public Mouse mouse = new Mouse();
     /// <summary>
     /// Dog hat ids split into two sub-groups, each with its own colour fields.
     /// </summary>
     public class Dog {
      public class Beagle {
       public int brown_B;
       public int grey;
       public int black;
      } public Beagle beagle = new Beagle();
      public class Doge {
       public int brown_B;
       public int brown_A;
      } public Doge doge = new Doge();
     } public Dog dog = new Dog();
     public class Monkey {
      public int brown_B;
      public int grey;
      public int red;
      public int orange_A;
      public int green_B;
      public int greenblue;
      public int blue_B;
      public int purple_B;
      public int pink_A;
      public int black;
     } public Monkey monkey = new Monkey();
     public class Squirrel {
      public int brown_B;
      public int grey;
     } public Squirrel squirrel = new Squirrel();
     public class Penguin {
      public int black;
      public int blue;
     } public Penguin penguin = new Penguin();
     public class Cow {
      public int brown_B;
      public int black;
     } public Cow cow = new Cow();
     public class Horse {
      public int brown_B;
      public int black;
     } public Horse horse = new Horse();
     public class Bear {
      public int brown_B;
      public int black;
      public int pink;
     } public Bear bear = new Bear();
     public class Dinosaur {
      public int brown_B;
      public int black;
      public int green_A;
     } public Dinosaur dinosaur = new Dinosaur();
    }
    public Head head = new Head();
   } public Animal animal = new Animal();
  } public Hat hat = new Hat();

  // --------------------------------

  public class Body {
   /// <summary>
   /// Body ids shared across body types are grouped by outfit theme; deeper classes hold colour
   /// combinations as int fields.
   /// </summary>
   public class Common {
    public int skeleton;
    /// <summary>
    /// Worker outfit ids come in three garment sets with their own colour fields.
    /// </summary>
    public class Worker {
     public class Cape_Overalls_Boots {
      public int orange;
      public int red;
      public int blue;
      public int green;
      public int brown;
      public int pink;
     } public Cape_Overalls_Boots cape_Overalls_Boots = new Cape_Overalls_Boots();

     public class Overalls_Boots {
      public int orange;
      public int red;
      public int blue;
      public int green;
      public int brown;
      public int pink;
     } public Overalls_Boots overalls_Boots = new Overalls_Boots();

     public class Overalls__Shirt_Long__Shoes {
      public int blue_B__Red__Brown_B;
      public int blue_B__Green_B__Brown_B;
      public int white__Red__Brown_B;
      public int red__Orange_B__Brown_B;
     } public Overalls__Shirt_Long__Shoes overalls__Shirt_Long__Shoes = new Overalls__Shirt_Long__Shoes();
    } public Worker worker = new Worker();

    public class Researcher {
     public class Gown_Short {
      public int white__Blue_A__Blue_B__Black;
      public int white__Pink__Blue_B__Black;
      public int white__Brown_B__Brown_B__Black;
     } public Gown_Short gown_Short = new Gown_Short();

     public class Gown_Middle {
      public int white__Red__Black__Black;
      public int white__Green_A__Black__Black;
      public int white__Blue_A__Black__Black;
      public int white__Pink__Black__Black;
      public int white__Brown_A__Black__Black;
     } public Gown_Middle gown_Middle = new Gown_Middle();
    } public Researcher researcher = new Researcher();

    public class Police {
     public class Man {
      public int blue_B__Blue_B__Blue_B__Grey__Blue_B__Black;
      public int green_A__Green_A__Green_A__Grey__Green_B__Black;
      public int black__Grey__Grey__Grey__Black__Black;
     } public Man man = new Man();

     public class Woman {
      public int blue_B__Blue_B__Blue_B__Grey__Blue_B__Black;
      public int black__Grey__Grey__Grey__Black__Black;
      public int pink_B__Pink_B__Pink_B__Grey__Pink_B__Black;
     } public Woman woman = new Woman();
    } public Police police = new Police();

    public class Fireman {
     public int red__Black__Black;
     public int orange_A__Black__Red;
     public int orange_B__Black__Red;
     public int blue_B__Black__Red;
     public int brown_B__Black__Red;
     public int grey__Black__Red;
     public int black__Yellow__Red;
     public int pink_A__Black__Red;
    } public Fireman fireman = new Fireman();

    public class Chef {
     public class Apron_Short_Shirt_Long_Shoes {
      public int white__Red__Red__Black;
      public int white__Blue__Blue__Black;
     } public Apron_Short_Shirt_Long_Shoes apron_Short_Shirt_Long_Shoes = new Apron_Short_Shirt_Long_Shoes();
    } public Chef chef = new Chef();

    public class Motorcycle {
     public class Jacket_Cover_Shirt_Belt_Boots {
      public int red__Red__Black__Red__Black;
      public int orange_B__Orange_B__Black__Orange_B__Black;
      public int green_A__Green_A__Black__Green_A__Black;
      public int greenblue__Greenblue__Black__Greenblue__Black;
      public int blue_B__Blue_B__Black__Blue_B__Black;
      public int purple_B__Purple_B__Black__Purple_B__Black;
      public int pink_B__Pink_B__Black__Pink_B__Black;
     } public Jacket_Cover_Shirt_Belt_Boots jacket_Cover_Belt_Boots = new Jacket_Cover_Shirt_Belt_Boots();
    } public Motorcycle motorcycle = new Motorcycle();

    public class Western {
     public class Neckerchief_Coat_Cover_Shirt_Trousers {
      public int red__Brown_B__Brown_B__Blue_B__Brown_B;
     } public Neckerchief_Coat_Cover_Shirt_Trousers neckerchief_Coat_Cover_Shirt_Trousers = new Neckerchief_Coat_Cover_Shirt_Trousers();
    } public Western western = new Western();

    public class Medieval {
     public class Jacket_Cover_Shirt_Belt_Buckle_Boots {
      public int grey__Grey__Brown_B__Yellow_4__Brown_B;
     } public Jacket_Cover_Shirt_Belt_Buckle_Boots jacket_Cover_Shirt_Belt_Buckle_Boots = new Jacket_Cover_Shirt_Belt_Buckle_Boots();
    } public Medieval medieval = new Medieval();

    public class Chinese {
     public class Farmer {
      public class Waistcoat_Trousers_Barefoot {
       public int Black__Brown_B;
      } public Waistcoat_Trousers_Barefoot waistcoat_Trousers_Barefoot = new Waistcoat_Trousers_Barefoot();
     } public Farmer farmer = new Farmer();
    } public Chinese chinese = new Chinese();

    public class Japanese {
     public class Ninja {
      public int blue_B__blue_B;
      public int red__Red;
      public int black__Black;
     } public Ninja ninja = new Ninja();
     public class Samurai {
      public class Overalls_Shirt_Long_Cover_Boots {
       public int brown_A__Red__Red;
      } public Overalls_Shirt_Long_Cover_Boots overalls_Shirt_Long_Cover_Boots = new Overalls_Shirt_Long_Cover_Boots();
     } public Samurai samurai = new Samurai();
    } public Japanese japanese = new Japanese();

    public class Primeval {
     public class Hide {
      public int orange;
      public int brown_B;
      public int yellow;
      public int green_A;
      public int greenblue;
      public int purple_B;
      public int pink_A;
     } public Hide hide = new Hide();

     public int leaf;

    } public Primeval primeval = new Primeval();

    public class Future {
     public int red;
     public int yellow;
     public int green_Light;
     public int blue_Light;
     public int pink_B;
    } public Future future = new Future();

    /// <summary>
    /// Nude body ids include a droop pair (standard and close) beside standard and slim.
    /// </summary>
    public class Nude {
     public class Droop {
      public int standard;
      public int close;
     } public Droop droop = new Droop();
     public int standard;
     public int slim;
    } public Nude nude = new Nude();

    public class Alien {
     public int innocent;
    } public Alien alien = new Alien();
   } public Common common = new Common();

   /// <summary>
   /// Male body ids nest by style and then garment layers; only the innermost classes hold ints.
   /// </summary>
   public class Male {
    public class Casual {
     public class Common {
      public class Shirt {
       public class _Short
       {
        public class Trousers {
         public int red__Red__Brown_B;
         public int red__Blue__Brown_B;
         public int red__Blue__Grey;
         public int orange__Orange__Brown_B;
         public int orange__Blue__Brown_B;
         public int orange__Brown_B__Brown_B;
         public int yellow__Orange__Brown_B;
         public int yellow__Blue__Brown_B;
         public int green_A__Green_A__Brown_B;
         public int green_A__Blue__Brown_B;
         public int green_B__Green_B__Brown_B;
         public int green_B__Blue__Brown_B;
         public int greenblue__Greenblue__Brown_B;
         public int greenblue__Blue__Brown_B;
         public int greenblue_Light__Blue__Black;
         public int blue__Blue__Brown_B;
         public int blue__Red__Brown_B;
         public int purple__Purple__Brown_B;
         public int purple__Blue__Brown_B;
         public int purple__Red__Brown_B;
         public int brown_A__brown_A__Black;
         public int brown_A__brown_B__Black;
         public int brown_B__Black__Brown_B;
         public int brown_B__Blue__Brown_B;
         public int black__Brown_A__Black;
         public int black__Brown_B__Black;
         public int black__Blue__Brown_B;
        } public Trousers trousers = new Trousers();
       } public _Short _short = new _Short();
      } public Shirt shirt = new Shirt();

      public class Jacket {
       public class Poloneck {
        public class Shirt {
         public class Trousers {
          public int red__White__Blue_B__Black;
          public int red__Orange_B__Black__Orange_B;
          public int blue_B__White__Blue_B__Brown_B;
          public int blue_B__White__Blue_B__Black;
          public int brown_B__White__Blue_B__Brown_B;
          public int brown_B__Orange_B__Blue_B__Brown_B;
          public int brown_B__Orange_A__Blue_B__Brown_B;
          public int black__White__Blue_B__Brown_B;
          public int black__Orange_B__Blue_B__Brown_B;
          public int black__Red__Blue_B__Brown_B;
          public int black__White__Black__Black;
          public int black__Red__Black__Black;
         } public Trousers trousers = new Trousers();
        } public Shirt shirt = new Shirt();
       } public Poloneck poloneck = new Poloneck();
      } public Jacket jacket = new Jacket();
     }
     public Common common = new Common();

     public class Old {
      public class Waistcoat {
       public class Trousers {
        public int orange_B__Blue_B__Brown_B;
        public int orange_B__Brown_B__Black;
        public int brown_B__Brown_A__Brown_B;
        public int grey__Grey__Black;
        public int black__Red__Black;
        public int black__Brown_B__Black;
       } public Trousers trousers = new Trousers();

       public class Shirt {
        public class _Long {
         public class Trousers {
          public int orange_B__Orange_A__Blue_B__Brown_B;
          public int grey__Black__Brown_B__Black;
         } public Trousers trousers = new Trousers();
        } public _Long _long = new _Long();
       } public Shirt shirt = new Shirt();
      } public Waistcoat waistcoat = new Waistcoat();
     } public Old old = new Old();

     public class Children {
      public class Waistcoat {
       public class Shorts {
        public int orange_B__Orange_A__Orange_B;
        public int red__Red__Red;
        public int green_B__Green_B__Green_B;
        public int blue__Blue__Blue;
        public int purple_B__Purple_B__Purple_B;
        public int pink__Pink__Pink;
       } public Shorts shorts = new Shorts();
      } public Waistcoat waistcoat = new Waistcoat();
     } public Children children = new Children();
    }
    public Casual casual = new Casual();

    /// <summary>
    /// The nesting levels here carry no data; only the innermost Trousers and Shorts classes hold
    /// ints, and every level is created with its parent.
    /// </summary>
    public class Sport {
     public class Jacket {
      public class Poloneck {
       public class Cover {
        public class Collar {
         public class Waistcoat {
          public class Shirt {
           public class Trousers {
            public int White__Blue_A__Grey__Blue_B__Blue_B__White;
            public int White__Red__Grey__Red__Red__White;
            public int White__Pink__Grey__Pink__Pink__White;
           } public Trousers trousers = new Trousers();
          } public Shirt shirt = new Shirt();
         } public Waistcoat waistcoat = new Waistcoat();
        } public Collar collar = new Collar();
       } public Cover cover = new Cover();

       public class Pocket {
        public class Shirt {
         public class Shorts {
          public int white__Red__White__Black__Red;
          public int yellow__Orange_A__Yellow__Black__Black;
          public int yellow__Orange_B__Yellow__Black__Orange_B;
          public int white__Green_A__White__Black__Green_A;
          public int yellow__Green_B__Yellow__Black__Black;
          public int white__Blue_B__White__Black__Blue_B;
          public int white__Purple_B__White__Black__Purple_B;
          public int white__Pink_A__White__Black__Pink_A;
          public int white__Brown_B__White__Black__Brown_B;
          public int red__Black__Red__Black__Red;
          public int red__White__Red__Black__Red;
         } public Shorts shorts = new Shorts();
        } public Shirt shirt = new Shirt();
       } public Pocket pocket = new Pocket();
      } public Poloneck poloneck = new Poloneck();
     } public Jacket jacket = new Jacket();
    } public Sport sport = new Sport();

    /// <summary>
    /// Business body ids under jacket, shirt and waistcoat branches.
    /// </summary>
    public class Business {
     public class Jacket {
      public class Standard {
       public class Shirt {
        public class Trousers {
         public int white__Red__Black__Black;
         public int white__Blue_A__Black__Black;
         public int white__Purple__Black__Black;
         public int blue_A__Red__Black__Black;
         public int greenblue__Red__Black__Greenblue;
         public int purple_B__Red__Black__Purple_B;
         public int black__Red__Black__Black;
        } public Trousers trousers = new Trousers();
       } public Shirt shirt = new Shirt();

       public class Collar {
        public class Waistcoat {
         public class Trousers {
          public int black__Green_B__Green_B__Black__Black;
          public int black__Blue_B__Blue_B__Black__Black;
          public int black__Purple_B__Purple_B__Black__Black;
         } public Trousers trousers = new Trousers();
        } public Waistcoat waistcoat = new Waistcoat();
       } public Collar collar = new Collar();
      } public Standard standard = new Standard();

      public class Poloneck {
       public class Shirt {
        public class Trousers {
         public int black__Red__Black__Black;
         public int black__Black__Black__Black;
        } public Trousers trousers = new Trousers();
       } public Shirt shirt = new Shirt();
      } public Poloneck poloneck = new Poloneck();
     } public Jacket jacket = new Jacket();

     public class Shirt {
      public class Poloneck {
       public class Tie_Lower {
        public class Trousers {
         public int black__Red__Black__Black;
         public int black__Orange_B__Black__Black;
         public int black__Yellow__Black__Black;
         public int black__Green_A__Black__Black;
         public int black__Blue_A__Black__Black;
         public int black__Purple__Black__Black;
         public int black__Pink__Black__Black;
        } public Trousers trousers = new Trousers();
       } public Tie_Lower tie_Lower = new Tie_Lower();
      } public Poloneck poloneck = new Poloneck();
     } public Shirt shirt = new Shirt();

     public class Waistcoat {
      public class Shirt_Long {
       public class Trousers
       {
        public int white__Black__Black__Black;
       }
       public Trousers trousers = new Trousers();
      } public Shirt_Long shirt_Long = new Shirt_Long();
     } public Waistcoat waistcoat = new Waistcoat();
    } public Business business = new Business();

    /// <summary>
    /// Male swim ids, one int per colour.
    /// </summary>
    public class Swim {
     public class Trunks {
      public int red;
      public int orange_A;
      public int orange_B;
      public int yellow;
      public int green_A;
      public int green_B;
      public int greenblue;
      public int blue_A;
      public int blue_B;
      public int purple;
      public int pink;
      public int white;
      public int black;
     } public Trunks trunks = new Trunks();
    } public Swim swim = new Swim();

    public class Chinese {
     public class Shirt {
      public class _Long
      {
       public class Poloneck {
        public class Trousers {
         public int black__Black__Black;
        } public Trousers trousers = new Trousers();
       } public Poloneck poloneck = new Poloneck();
      } public _Long _long = new _Long();
     } public Shirt shirt = new Shirt();

     public class Coat {
      public class Poloneck {
       public class Shirt {
        public class Trousers {
         public int white__Red__Red__Black__Black;
        } public Trousers trousers = new Trousers();
       } public Shirt shirt = new Shirt();
      } public Poloneck poloneck = new Poloneck();
      public class _Long {
       public class Shirt_Bikini {
        public class Trousers {
         public int blue_A__White__Grey__Black__Black;
        } public Trousers trousers = new Trousers();
       } public Shirt_Bikini shirt_Bikini = new Shirt_Bikini();
      } public _Long _long = new _Long();
     } public Coat coat = new Coat();

     public class Scarf_Shirt_Cover_Robe {
      public int red__Black__Black;
     } public Scarf_Shirt_Cover_Robe scarf_Shirt_Cover_Robe = new Scarf_Shirt_Cover_Robe();
    } public Chinese chinese = new Chinese();

    public class Japanese {
     public class Coat_Cover_Belt_Shorts {
      public int red__Black__Brown_B;
      public int blue_A__Black__Brown_B;
      public int blue_B__Black__Brown_B;
      public int black__Red__Brown_B;
     } public Coat_Cover_Belt_Shorts coat_Cover_Belt_Shorts = new Coat_Cover_Belt_Shorts();

     public class Robe_Cover_Belt_Dress_Middle {
      public int red__Black__Brown_B;
      public int blue_A__Black__Brown_B;
      public int blue_B__Black__Brown_B;
      public int black__Red__Brown_B;
      public int black__Brown_A__Brown_B;
     } public Robe_Cover_Belt_Dress_Middle robe_Cover_Belt_Dress_Middle = new Robe_Cover_Belt_Dress_Middle();
    } public Japanese japanese = new Japanese();
   } public Male male = new Male();

   /// <summary>
   /// Female body ids nest by style and garment layers, like the male branch.
   /// </summary>
   public class Female {
    public class Casual {
     /// <summary>
     /// Dress ids split into short and long branches, each nesting further before the colour
     /// fields.
     /// </summary>
     public class Dress
     {
      public class _Short
      {
       public class Shoes
       {
        public int red__Red;
        public int red__Blue_B;
        public int red__Black;
        public int blue_A__blue_A;
        public int blue_A__Black;
        public int blue_B__Blue_B;
        public int green_A__Green_A;
        public int greenblue__Greenblue;
        public int purple_B__Purple_B;
        public int pink_B__Pink_B;
       } public Shoes shoes = new Shoes();

       public class Shirt
       {
        public class Middle
        {
         public class Collar
         {
          public class Bowtie_Lower
          {
           public int red__White__Red__Red__Red;
           public int orange_A__White__Orange_A__Orange_A__Orange_A;
           public int orange_B__White__Orange_B__Orange_B__Orange_B;
           public int green_A__White__Green_A__Green_A__Green_A;
           public int blue_A__White__Blue_A__Blue_A__Blue_A;
           public int purple_B__White__Purple_B__Purple_B__Purple_B;
           public int pink_A__White__Pink_A__Pink_A__Pink_A;
           public int brown_B__White__Brown_B__Brown_B__Brown_B;
           public int grey__White__Grey__Grey__Grey;
           public int black__White__Black__Grey__Black;
          } public Bowtie_Lower bowtie_Lower = new Bowtie_Lower();
         } public Collar collar = new Collar();
        } public Middle middle = new Middle();
       } public Shirt shirt = new Shirt();
      } public _Short _short = new _Short();

      public class _Long
      {
       public class Belt
       {
        public class Thin_Rope_Side
        {
         public int red__Pink;
         public int orange_A__Orange_B;
         public int orange_B__Orange_A;
         public int yellow__Green_A;
         public int green_A__Yellow;
         public int green_B__Green_A;
         public int greenblue__Blue_A;
         public int blue_A__Greenblue;
         public int blue_B__Blue_A;
         public int purple__Pink;
         public int pink__White;
         public int brown_A__White;
         public int brown_B__Orange_B;
         public int grey__White;
         public int black__White;
        } public Thin_Rope_Side thin_Rope_Side = new Thin_Rope_Side();

        public class Standard
        {
         public class Shirt
         {
          public class _Short
          {
           public int red__White;
           public int orange_A__White;
           public int orange_B__White;
           public int yellow__White;
           public int green_A__White;
           public int green_B__White;
           public int greenblue__White;
           public int blue_A__White;
           public int blue_B__White;
           public int purple__White;
           public int pink__White;
           public int brown_A__White;
           public int brown_B__White;
           public int grey__White;
           public int black__White;
          }
          public _Short _short = new _Short();
         } public Shirt shirt = new Shirt();
        } public Standard standard = new Standard();
       } public Belt belt = new Belt();

       public class Coat
       {
        public int pink__Pink;
        public int blue_B__Blue_A;
        public int green_A__green_A;
        public int purple_B__purple_B;
       } public Coat coat = new Coat();
      } public _Long _long = new _Long();
     } public Dress dress = new Dress();

     public class Shirt
     {
      public class _Short
      {
       public class Shorts
       {
        public int red__Pink__Brown_A;
        public int orange_A__Green_A__Red;
        public int green_A__Green_B__Yellow;
        public int blue_A__Blue_B__Pink;
        public int purple__Pink__Red;
        public int pink__Pink__Brown_B;
        public int pink__Blue__Brown_B;
       } public Shorts shorts = new Shorts();

       public class Collar
       {
        public class Trousers
        {
         public int red__White__Brown_A__White;
         public int orange_A__White__Brown_A__Brown_B;
         public int orange_B__White__Brown_A__Orange_A;
         public int green_A__White__Brown_B__Yellow;
         public int blue_A__White__Brown_A__White;
         public int purple_B__White__Brown_A__Brown_B;
         public int pink__White__Brown_A__White;
        } public Trousers trousers = new Trousers();
       } public Collar collar = new Collar();
      } public _Short _short = new _Short();
     } public Shirt shirt = new Shirt();

     public class Shirt_Cover__Collar__Skirt
     {
      public int white__Grey__White__Pink__Black;
     } public Shirt_Cover__Collar__Skirt shirt_Cover__Collar__Skirt = new Shirt_Cover__Collar__Skirt();

     /// <summary>
     /// Skirt ids reach their colour fields through six nested levels.
     /// </summary>
     public class Skirt
     {
      public class Jacket
      {
       public class Standard
       {
        public class Cover
        {
         public class Shirt
         {
          public class Low
          {
           public int pink__Pink__Black__Pink;
           public int blue_B__Blue_B__Black__Blue_B;
          } public Low low = new Low();
         } public Shirt shirt = new Shirt();
        } public Cover cover = new Cover();
       } public Standard standard = new Standard();
      } public Jacket jacket = new Jacket();
     } public Skirt skirt = new Skirt();

     public class Jacket
     {
      public class Shirt
      {
       public class Boots
       {
        public int purple_B__Purple_B__Black__Brown_B;
       } public Boots boots = new Boots();
      } public Shirt shirt = new Shirt();
     }
     public Jacket jacket = new Jacket();
    }
    public Casual casual = new Casual();

    public class Sport {
     public class Coat {
      public class Poloneck {
       public class Shirt {
        public class Trousers {
         public int red__Red__Black__Brown_A__White;
         public int orange_B__Yellow__Black__Brown_A__Orange_A;
         public int blue_A__Blue_A__Black__Brown_A__White;
         public int green_A__Green_A__Black__Brown_A__Orange_A;
         public int pink_A__Pink_A__Black__Brown_A__Yellow;
        } public Trousers trousers = new Trousers();
       } public Shirt shirt = new Shirt();
      } public Poloneck poloneck = new Poloneck();
     } public Coat coat = new Coat();
    } public Sport sport = new Sport();

    public class Business {
     public class Jacket {
      public class Standard {
       public class Shirt {
        public class Trousers {
         public int black__White__Black__Black;
         public int black__Black__Black__Black;
        } public Trousers trousers = new Trousers();
       } public Shirt shirt = new Shirt();
      } public Standard standard = new Standard();
     } public Jacket jacket = new Jacket();
    } public Business business = new Business();

    public class School {
     public class Coat {
      public class Shirt {
       public class Collar {
        public class Skirt {
         public int blue_B__White__Red__Grey__Black;
        } public Skirt skirt = new Skirt();
       } public Collar collar = new Collar();
      } public Shirt shirt = new Shirt();
     } public Coat coat = new Coat();

     public class Shirt {
      public class _Long {
       public class Collar {
        public class Tie_Upper {
         public class Trousers {
          public int black__Red__White__Red__Black__Brown_A;
          public int black__Green_B__White__Green_B__Black__Brown_A;
          public int black__Blue_B__White__Blue_B__Black__Brown_A;
          public int black__Purple__White__Purple__Black__Brown_A;
         } public Trousers trousers = new Trousers();
        } public Tie_Upper tie_Upper = new Tie_Upper();
       } public Collar collar = new Collar();
      } public _Long _long = new _Long();
     } public Shirt shirt = new Shirt();
    } public School school = new School();

    /// <summary>
    /// Female swim ids split into suit (standard and lower) and bikini, each with the same colour
    /// field names but separate values.
    /// </summary>
    public class Swim {
     public class Suit {
      public class Standard
      {
       public int red;
       public int orange_A;
       public int orange_B;
       public int yellow;
       public int green_A;
       public int green_B;
       public int greenblue;
       public int blue_A;
       public int blue_B;
       public int purple;
       public int pink;
       public int white;
       public int black;
      } public Standard standard = new Standard();

      public class Lower
      {
       public int red;
       public int orange_A;
       public int orange_B;
       public int yellow;
       public int green_A;
       public int green_B;
       public int greenblue;
       public int blue_A;
       public int blue_B;
       public int purple;
       public int pink;
       public int white;
       public int black;
      } public Lower lower = new Lower();
     } public Suit suit = new Suit();

     public class Bikini
     {
      public int red;
      public int orange_A;
      public int orange_B;
      public int yellow;
      public int green_A;
      public int green_B;
      public int greenblue;
      public int blue_A;
      public int blue_B;
      public int purple;
      public int pink;
      public int white;
      public int black;
     } public Bikini bikini = new Bikini();
    } public Swim swim = new Swim();

    /// <summary>
    /// Robe ids nest by a first colour class and then a second colour field, like the baseball
    /// caps.
    /// </summary>
    public class Japanese {
     public class Robe_Kimono_Belt_Bowknot_Long {
      public class Pink_A {
       public int pink_B;
      } public Pink_A pink_A = new Pink_A();
      public class Red {
       public int orange_B;
       public int pink_A;
      } public Red red = new Red();
      public class Orange_A {
       public int orange_B;
      } public Orange_A orange_A = new Orange_A();
      public class Orange_B {
       public int red;
       public int purple_B;
      } public Orange_B orange_B = new Orange_B();
      public class Green_A {
       public int red;
       public int orange_A;
       public int yellow;
       public int pink_A;
      } public Green_A green_A = new Green_A();
      public class Greenblue {
       public int red;
       public int orange_B;
       public int yellow;
       public int blue_A;
       public int blue_B;
       public int pink_A;
      } public Greenblue greenblue = new Greenblue();
      public class Blue_A {
       public int red;
       public int orange_B;
       public int yellow;
       public int blue_A;
       public int blue_B;
       public int purple_B;
       public int pink_A;
      } public Blue_A blue_A = new Blue_A();
      public class Purple_B {
       public int purple_B;
       public int pink_A;
      } public Purple_B purple_B = new Purple_B();
      public class White {
       public int red;
       public int orange_A;
       public int orange_B;
       public int green_A;
       public int blue_A;
       public int blue_B;
       public int purple_B;
       public int pink_A;
      } public White white = new White();
     } public Robe_Kimono_Belt_Bowknot_Long robe_Kimono_Belt_Bowknot_Long = new Robe_Kimono_Belt_Bowknot_Long();
    } public Japanese japanese = new Japanese();
   } public Female female = new Female();
  } public Body body = new Body();

  // --------------------------------

  public class Handheld {
   /// <summary>
   /// Handheld ids for the empty hand, including gesture variants, each an int starting at zero.
   /// </summary>
   public class Empty {
    public int standard;
    public int kiss;
    public int clapping;
    public int rock_Paper_Scissors;
    public int fart;
   } public Empty empty = new Empty();

   /// <summary>
   /// Flower handheld ids in three groups (single, step_2 and step_1) with the same colour field
   /// names.
   /// </summary>
   public class Flower {
    public class Single {
     public int yellow;
     public int red;
     public int green;
     public int blue;
     public int white;
    } public Single single = new Single();
    public class Step_2 {
     public int yellow;
     public int red;
     public int green;
     public int blue;
     public int white;
    } public Step_2 step_2 = new Step_2();
    public class Step_1 {
     public int yellow;
     public int red;
     public int green;
     public int blue;
     public int white;
    } public Step_1 step_1 = new Step_1();

   } public Flower flower = new Flower();

   public class Rose
   {
    public int red;
    public int pink;
    public int yellow;
    public int white;
   } public Rose rose = new Rose();

   public class Torch
   {
    public int yellow;
    public int red;
    public int green;
    public int blue;
    public int purple;
   } public Torch torch = new Torch();

   /// <summary>
   /// Cup ids, two plain ints plus nested mug, tea and glass groups.
   /// </summary>
   public class Cup {
    public int eastern;
    public int beer;

    public class Mug {
     public int white;
    } public Mug mug = new Mug();
    public class Tea {
     public int white;
    } public Tea tea = new Tea();
    public class Glass_Long {
     public int blue_A;
     public int white;
     public int brown_B;
     public int red;
     public int orange_B;
     public int yellow;
     public int green_A;
     public int purple_B;
    } public Glass_Long glass_Long = new Glass_Long();
    public class Glass_Wine {
     public int red_Dark;
     public int red;
     public int orange_B;
     public int yellow;
     public int green_A;
     public int purple_B;
    } public Glass_Wine glass_Wine = new Glass_Wine();
    public class Glass_Juice {
     public int red;
     public int orange_B;
     public int yellow;
     public int green_A;
     public int purple_B;
    } public Glass_Juice glass_Juice = new Glass_Juice();

   } public Cup cup = new Cup();

   public class Carton {
    public class Rectangle {
     public int milk;
     public int lemon_Tea;

    } public Rectangle rectangle = new Rectangle();
   } public Carton carton = new Carton();

   public class Bottle {
    public class Wine {
     public int green_B_White;
     public int brown_B_Brown_A;
     public int red_Dark_Brown_B;
     public int yellow_Black;
     public int yellow_Black_White;
    } public Wine wine = new Wine();
   } public Bottle bottle = new Bottle();

   public class Tissue {
    public int white;
   } public Tissue tissue = new Tissue();

   /// <summary>
   /// Umbrella ids are split into close and open groups with matching colour fields, spelled
   /// Umberlla as elsewhere in this file.
   /// </summary>
   public class Umberlla {
    public class Close {
     public int red;
     public int orange_A;
     public int orange_B;
     public int yellow;
     public int green_A;
     public int green_B;
     public int greenblue;
     public int blue_A;
     public int blue_B;
     public int purple_B;
     public int pink_A;
     public int brown_A;
     public int brown_B;
     public int black;
     public int white;
    } public Close close = new Close();
    public class Open {
     public int red;
     public int orange_A;
     public int orange_B;
     public int yellow;
     public int green_A;
     public int green_B;
     public int greenblue;
     public int blue_A;
     public int blue_B;
     public int purple_B;
     public int pink_A;
     public int brown_A;
     public int brown_B;
     public int black;
     public int white;
    } public Open open = new Open();
   } public Umberlla umberlla = new Umberlla();

   /// <summary>
   /// Broom ids split into hard and soft kinds, and soft further by colour. A separate _color group
   /// holds colour-only ids.
   /// </summary>
   public class Broom {
    public class Hard {
     public int brown_B;
    } public Hard hard = new Hard();
    public class Soft {
     public class Brown_B {
      public int brown_B;
      public int red;
     } public Brown_B brown_B = new Brown_B();
     public class Yellow {
      public int brown_B;
      public int black;
     } public Yellow yellow = new Yellow();
    } public Soft soft = new Soft();

    public class _Color {
     public int red;
     public int orange;
     public int yellow;
     public int green;
     public int blue;
     public int purple;
     public int pink;
     public int black;
     public int white;
    } public _Color _color = new _Color();
   } public Broom broom = new Broom();

   public class Watering_Can {
    public int red;
    public int orange_A;
    public int yellow;
    public int green_A;
    public int blue_A;
    public int purple_B;
    public int pink_A;
   } public Watering_Can watering_Can = new Watering_Can();

   /// <summary>
   /// Bottle_Bubble has a _color int beside its colour-named ids; it is an int like the rest, not a
   /// colour.
   /// </summary>
   public class Bottle_Bubble {
    public int _color;
    public int yellow;
    public int green;
    public int blue;
    public int pink;
    public int white;
   } public Bottle_Bubble bottle_Bubble = new Bottle_Bubble();

   public class Whistle
   {
    public int grey;
    public int red;
    public int orange_A;
    public int orange_B;
    public int yellow;
    public int green_A;
    public int green_B;
    public int blue_A;
    public int blue_B;
    public int purple;
    public int pink;
    public int black;
   } public Whistle whistle = new Whistle();

   public class Trumpet {
    public int golden;
    public int silver;
    public int green_Light;
    public int blue_Light;
    public int red;
    public int orange_B;
    public int green_A;
    public int blue_A;
    public int purple_B;
    public int pink_A;
    public int black;
    public int yellow__White;
    public int yellow__Orange_B;
    public int yellow__Green_Light;
    public int blue_Light__Blue_A;
    public int pink_A__Red;
    public int black__Red;
   } public Trumpet trumpet = new Trumpet();

   /// <summary>
   /// One id class reused for two handhelds. It is created twice, so light_Saber and laser_Gun have
   /// the same seven fields but independent values.
   /// </summary>
   public class _Laser_Item {
    public int red;
    public int yellow;
    public int green;
    public int blue;
    public int purple;
    public int pink;
    public int white;
   }
   /// <summary>
   /// Separate instance from light_Saber; assigning an id here does not change the one there.
   /// </summary>
   public _Laser_Item light_Saber = new _Laser_Item();
   public _Laser_Item laser_Gun = new _Laser_Item();
  } public Handheld handheld = new Handheld();

  // --------------------------------

  public class _Color {
   /// <summary>
   /// Head colour ids by colour family, with numbered shade fields. Field names begin with an
   /// underscore because they start with digits.
   /// </summary>
   public class Head {
    public int white;
    public int skin;
    public class Grey {
     public int _85;
     public int _70;
     public int _50;
     public int _30;
    } public Grey grey = new Grey();

    public class Red {
     public int _2;
     public int _1;
    } public Red red = new Red();

    public class Orange {
     public class A {
      public int _2;
      public int _1;
     } public A a = new A();
     public class B {
      public int _2;
      public int _1;
     }public B b = new B();
    } public Orange orange = new Orange();

    public class Yellow {
     public int _3;
     public int _1;
    } public Yellow yellow = new Yellow();

    public class Green {
     public class A {
      public int _3;
      public int _2;
      public int _1;
     } public A a = new A();
     public class B {
      public int _3;
      public int _2;
      public int _1;
     }public B b = new B();
    } public Green green = new Green();

    public class Greenblue {
     public int _2;
     public int _1;
    } public Greenblue greenblue = new Greenblue();

    public class Blue {
     public class A {
      public int _2;
      public int _1;
     } public A a = new A();
     public class B {
      public int _2;
      public int _1;
     }public B b = new B();
    } public Blue blue = new Blue();

    public class Purple_B {
     public int _2;
     public int _1;
    } public Purple_B purple_B = new Purple_B();
    public class Pink_A {
     public int _1;
     public int _0;
    } public Pink_A pink_A = new Pink_A();

    public class Brown {
     public class A {
      public int _2;
      public int _1;
     } public A a = new A();
     public class B {
      public int _4;
      public int _3;
      public int _2;
      public int _1;
     }public B b = new B();
    } public Brown brown = new Brown();
   } public Head head = new Head();

   /// <summary>
   /// Body colour ids use the same layout as Head but are separate classes and instances, so head
   /// and body ids can differ per shade.
   /// </summary>
   public class Body {
    public int white;
    public int skin;
    public class Grey {
     public int _85;
     public int _70;
     public int _50;
     public int _30;
    } public Grey grey = new Grey();

    public class Red {
     public int _2;
     public int _1;
    } public Red red = new Red();

    public class Orange {
     public class A {
      public int _2;
      public int _1;
     } public A a = new A();
     public class B {
      public int _2;
      public int _1;
     }public B b = new B();
    } public Orange orange = new Orange();

    public class Yellow {
     public int _3;
     public int _1;
    } public Yellow yellow = new Yellow();

    public class Green {
     public class A {
      public int _3;
      public int _2;
      public int _1;
     } public A a = new A();
     public class B {
      public int _3;
      public int _2;
      public int _1;
     }public B b = new B();
    } public Green green = new Green();

    public class Greenblue {
     public int _2;
     public int _1;
    } public Greenblue greenblue = new Greenblue();

    public class Blue {
     public class A {
      public int _2;
      public int _1;
     } public A a = new A();
     public class B {
      public int _2;
      public int _1;
     }public B b = new B();
    } public Blue blue = new Blue();

    public class Purple_B {
     public int _2;
     public int _1;
    } public Purple_B purple_B = new Purple_B();
    public class Pink_A {
     public int _1;
     public int _0;
    } public Pink_A pink_A = new Pink_A();

    public class Brown {
     public class A {
      public int _2;
      public int _1;
     } public A a = new A();
     public class B {
      public int _4;
      public int _3;
      public int _2;
      public int _1;
     }public B b = new B();
    } public Brown brown = new Brown();
   } public Body body = new Body();

   /// <summary>
   /// Hair colour ids with their own set of colour families and shade fields.
   /// </summary>
   public class Hair {
    public int white;
    public class Grey {
     public int _85;
     public int _70;
     public int _50;
     public int _30;
    } public Grey grey = new Grey();

    public class Brown_B {
     public int _5;
     public int _4;
     public int _3;
     public int _2;
    } public Brown_B brown_B = new Brown_B();

    public class Yellow {
     public int _3;
     public int _2;
     public int _1;
    } public Yellow yellow = new Yellow();

    public class Red {
     public int _4;
     public int _3;
     public int _2;
     public int _1;
    } public Red red = new Red();

    public class Orange {
     public class A {
      public int _4;
      public int _3;
      public int _2;
     } public A a = new A();
     public class B {
      public int _4;
      public int _3;
      public int _2;
     }public B b = new B();
    } public Orange orange = new Orange();

    public class Green {
     public class A {
      public int _4;
      public int _3;
      public int _2;
     } public A a = new A();
     public class B {
      public int _4;
      public int _3;
      public int _2;
     }public B b = new B();
    } public Green green = new Green();

    public class Greenblue {
     public int _4;
     public int _3;
     public int _2;
    } public Greenblue greenblue = new Greenblue();

    public class Blue {
     public class A {
      public int _3;
      public int _2;
      public int _1;
     } public A a = new A();
     public class B {
      public int _3;
      public int _2;
     }public B b = new B();
    } public Blue blue = new Blue();

    public class Purple_B {
     public int _3;
     public int _2;
     public int _1;
    } public Purple_B purple_B = new Purple_B();
    public class Pink_B {
     public int _3;
     public int _2;
     public int _1;
    } public Pink_B pink_B = new Pink_B();
    public class Brown_A {
     public int _3;
     public int _2;
     public int _1;
    } public Brown_A brown_A = new Brown_A();

   } public Hair hair = new Hair();

   /// <summary>
   /// Eyeball colour ids. Green and Blue also carry a light field beside their A and B shade
   /// groups.
   /// </summary>
   public class Eyeball {
    public int black;
    public int white;
    public class Red {
     public int _3;
     public int _2;
     public int _1;
    } public Red red = new Red();

    public class Orange {
     public class A {
      public int _3;
      public int _2;
      public int _1;
     } public A a = new A();
     public class B {
      public int _3;
      public int _2;
      public int _1;
     }public B b = new B();
    } public Orange orange = new Orange();

    public class Yellow {
     public int _3;
     public int _2;
     public int _1;
    } public Yellow yellow = new Yellow();

    public class Green {
     public int light;
     public class A {
      public int _3;
      public int _2;
      public int _1;
     } public A a = new A();
     public class B {
      public int _3;
      public int _2;
      public int _1;
     }public B b = new B();
    } public Green green = new Green();

    public class Greenblue {
     public int _2;
     public int _1;
    } public Greenblue greenblue = new Greenblue();

    public class Blue {
     public int light;
     public class A {
      public int _3;
      public int _2;
      public int _1;
     } public A a = new A();
     public class B {
      public int _3;
      public int _2;
      public int _1;
     }public B b = new B();
    } public Blue blue = new Blue();

    public class Purple_B {
     public int _2;
     public int _1;
    } public Purple_B purple_B = new Purple_B();
    public class Pink_A {
     public int _2;
     public int _1;
    } public Pink_A pink_A = new Pink_A();

    public class Brown {
     public class A {
      public int _3;
      public int _2;
      public int _1;
     } public A a = new A();
     public class B {
      public int _3;
      public int _2;
      public int _1;
     }public B b = new B();
    } public Brown brown = new Brown();

    public class Grey {
     public int _70;
     public int _50;
     public int _30;
    } public Grey grey = new Grey();

   } public Eyeball eyeball = new Eyeball();

   /// <summary>
   /// Eyelid colour ids use the same layout as Eyeball, with separate values.
   /// </summary>
   public class Eyelid {
    public int black;
    public int white;
    public class Red {
     public int _3;
     public int _2;
     public int _1;
    } public Red red = new Red();

    public class Orange {
     public class A {
      public int _3;
      public int _2;
      public int _1;
     } public A a = new A();
     public class B {
      public int _3;
      public int _2;
      public int _1;
     }public B b = new B();
    } public Orange orange = new Orange();

    public class Yellow {
     public int _3;
     public int _2;
     public int _1;
    } public Yellow yellow = new Yellow();

    public class Green {
     public int light;
     public class A {
      public int _3;
      public int _2;
      public int _1;
     } public A a = new A();
     public class B {
      public int _3;
      public int _2;
      public int _1;
     }public B b = new B();
    } public Green green = new Green();

    public class Greenblue {
     public int _2;
     public int _1;
    } public Greenblue greenblue = new Greenblue();

    public class Blue {
     public int light;
     public class A {
      public int _3;
      public int _2;
      public int _1;
     } public A a = new A();
     public class B {
      public int _3;
      public int _2;
      public int _1;
     }public B b = new B();
    } public Blue blue = new Blue();

    public class Purple_B {
     public int _2;
     public int _1;
    } public Purple_B purple_B = new Purple_B();
    public class Pink_A {
     public int _2;
     public int _1;
    } public Pink_A pink_A = new Pink_A();

    public class Brown {
     public class A {
      public int _3;
      public int _2;
      public int _1;
     } public A a = new A();
     public class B {
      public int _3;
      public int _2;
      public int _1;
     }public B b = new B();
    } public Brown brown = new Brown();

    public class Grey {
     public int _70;
     public int _50;
     public int _30;
    } public Grey grey = new Grey();

   } public Eyelid eyelid = new Eyelid();

   /// <summary>
   /// Nose colour ids are a flat list rather than nested colour families.
   /// </summary>
   public class Nose {
    public int black;
    public int red;
    public int orange_A;
    public int orange_B;
    public int yellow;
    public int green_A;
    public int green_B;
    public int greenblue;
    public int blue_A;
    public int blue_B;
    public int purple_B;
    public int pink_A;
    public int brown_A;
    public int brown_B;
    public int grey_50;
    public int white;
   } public Nose nose = new Nose();

   /// <summary>
   /// Mouth colour ids, nested by colour family with shade fields.
   /// </summary>
   public class Mouth
   {
    public int black;
    public int white;
    public class Pink_B {
     public int _1;
    } public Pink_B pink_B = new Pink_B();
    public class Red {
     public int _4;
     public int _3;
    } public Red red = new Red();
    public class Orange {
     public class A {
      public int _2;
      public int _1;
     } public A a = new A();
     public class B {
      public int _3;
      public int _2;
     }public B b = new B();
    } public Orange orange = new Orange();

    public class Yellow {
     public int _3;
     public int _1;
    } public Yellow yellow = new Yellow();

    public class Green {
     public class A {
      public int _3;
      public int _2;
     } public A a = new A();
     public class B {
      public int _3;
      public int _2;
     }public B b = new B();
    } public Green green = new Green();

    public class Greenblue {
     public int _2;
     public int _1;
    } public Greenblue greenblue = new Greenblue();

    public class Blue {
     public class A {
      public int _2;
      public int _1;
     } public A a = new A();
     public class B {
      public int _2;
      public int _1;
     }public B b = new B();
    } public Blue blue = new Blue();

    public class Purple_B {
     public int _2;
     public int _1;
    } public Purple_B purple_B = new Purple_B();

    public class Brown {
     public class A {
      public int _2;
      public int _1;
     } public A a = new A();
     public class B {
      public int _2;
      public int _1;
     }public B b = new B();
    } public Brown brown = new Brown();

    public class Grey {
     public int _70;
     public int _50;
     public int _30;
    } public Grey grey = new Grey();
   } public Mouth mouth = new Mouth();
  } public _Color _color = new _Color();
 }
 /// <summary>
 /// Single shared instance of the id tables; its _defaults array is what String_To_Id__Find falls
 /// back to.
 /// </summary>
 public static _Id _id = new _Id();
 // --------------------------------
 public static _Face _face = new _Face();
 /// <summary>
 /// Indices for face sprite grids and states. right and left start at zero, so they are equal until
 /// assigned.
 /// </summary>
 public class _Face {
  public int right;
  public int left;
  /// <summary>
  /// Eye sprite types (eyeball and socket) and eye states, each group closing with a number field
  /// that starts at zero.
  /// </summary>
  public class Eyes {
   public class Type {
    public int eyeball;
    public int socket;
    public int number;
   } public Type type = new Type();
   /// <summary>
   /// Eye state indices, one int per state plus a number; none is assigned here.
   /// </summary>
   public class State {
    public int standard;
    public int blink;
    public int tumble;
    public int kiss;
    public int defecate;
    public int sleep;
    public int shy;
    public int sneeze;
    public int number;
   } public State state = new State();
  } public Eyes eyes = new Eyes();

  /// <summary>
  /// Eye part sprite count lives in a nested Sprite object.
  /// </summary>
  public class Eyes_Parts {
   public class Sprite {
    /// <summary>
    /// Readonly with an initializer, so unlike the other number fields here it cannot be reassigned
    /// after construction.
    /// </summary>
    public readonly int number = 3;
   } public Sprite sprite = new Sprite();
  } public Eyes_Parts eyes_Parts = new Eyes_Parts();

  /// <summary>
  /// Nose direction indices (standard and side) with a number field.
  /// </summary>
  public class Nose {
   public int standard;
   public int side;
   public int number;
  } 
  public Nose nose = new Nose();

  /// <summary>
  /// Beard indices in two groups, direction and state, each with its own number field.
  /// </summary>
  public class Beard {
   public class Direction {
    public int standard;
    public int side;
    public int number;
   } public Direction direction = new Direction();
   public class State {
    public int standard;
    public int horizontal;
    public int vertical;
    public int number;
   } public State state = new State();
  }
  public Beard beard = new Beard();

  /// <summary>
  /// Mouth state indices, including a _null entry, with a number field.
  /// </summary>
  public class Mouth {
   public class State {
    public int standard;
    public int side;
    public int horizontal;
    public int vertical;
    public int sneeze;
    public int defecate;
    public int piss;
    /// <summary>
    /// The leading underscore keeps the name from clashing with the null keyword.
    /// </summary>
    public int _null;
    public int number;
   } public State state = new State();
  } public Mouth mouth = new Mouth();

  /// <summary>
  /// Face direction indices (standard, side and front) plus a number.
  /// </summary>
  public class Direction {
   public int standard;
   public int side;
   public int front;
   public int number;
  } public Direction direction = new Direction();
 }
 public static _Head _head = new _Head();
 /// <summary>
 /// Head sprite name indices. standard, side and back each nest their own fields, all zero by
 /// default.
 /// </summary>
 public class _Head {
  public class Name {
   /// <summary>
   /// Count field for head names, separate from and not computed from the nested fields.
   /// </summary>
   public int number;

   public class Standard {
    public int joint;
   } public Standard standard = new Standard();

   public class Side {
    public class Slim {
     public int standard;
     public int cover;
    } public Slim slim = new Slim();
   } public Side side = new Side();

   public class Back {
    public int bald;
   } public Back back = new Back();
  } public Name name = new Name();
 }
 public static _Hair _hair = new _Hair();
 /// <summary>
 /// Hair atlas selectors and hair sprite name indices, in two nested groups created with _Hair.
 /// </summary>
 public class _Hair {
  /// <summary>
  /// Atlas selectors for male, small and female hair; female splits further into short, long, other
  /// and a middle group.
  /// </summary>
  public class Altas {
   public int male;
   public int small;
   public class Female {
    public int _short;
    public int _long;
    public int other;
    public class Middle {
     public int common;
     public int other;
    } public Middle middle = new Middle();
   } public Female female = new Female();
  } public Altas altas = new Altas();

  /// <summary>
  /// Hair sprite name indices: a common group and a back group, each with its own number.
  /// </summary>
  public class Name {
   public class Common {
    public class Standard {
     public int slide;
    } public Standard standard = new Standard();
    public class Front {
     public int down;
    } public Front front = new Front();
    public class Back {
     public int up;
    } public Back back = new Back();
    public int number;
   } public Common common = new Common();

   public class Back {
    public class Standard {
     public int up;
     public int slide;
    } public Standard standard = new Standard();

    public int number;
   } public Back back = new Back();
  } public Name name = new Name();
 }
 public static _Hat _hat = new _Hat();
 /// <summary>
 /// Hat atlas and sprite name indices. The top-level number is separate from the number inside
 /// Name.
 /// </summary>
 public class _Hat {
  /// <summary>
  /// Zero until assigned, and independent of name.number.
  /// </summary>
  public int number;
  public class Altas {
   public int standard;
   public int accessory;
   public class Animal {
    public int farm;
    public int home;
    public int wild;
    public int large;
   } public Animal animal = new Animal();
  } public Altas altas = new Altas();
  public class Name {
   public int number;
   public class Standard {
    public int down;
    public int slide;
    public int mouth;
   } public Standard standard = new Standard();
   public class Front {
    public int down;
    public int mouth;
   } public Front front = new Front();
  } public Name name = new Name();
 }
 public static _Body _body = new _Body();
 /// <summary>
 /// Body idle indices, including a nested droop pair, and fixed sprite layer counts.
 /// </summary>
 public class _Body {
  public class Idle {
   public int standard;
   public int pocket;
   public int slim;
   public int kimono;
   public class Droop {
    public int standard;
    public int close;
   } public Droop droop = new Droop();
  } public Idle idle = new Idle();

  /// <summary>
  /// upper and lower are readonly with initializers, so these two counts cannot be reassigned after
  /// construction.
  /// </summary>
  public class Sprite {
   public class Number {
    public readonly int upper = 5;
    public readonly int lower = 2;
   } public Number number = new Number();
  } public Sprite sprite = new Sprite();
 }
 public static _Foot _foot = new _Foot();
 /// <summary>
 /// Foot colour type indices, standard and motion, both zero until assigned.
 /// </summary>
 public class _Foot {
  public class _Color {
   public class Type {
    public int standard;
    public int motion;
   } public Type type = new Type();
  } public _Color _color = new _Color();
 }
 public static _Handheld _handheld = new _Handheld();
 /// <summary>
 /// Handheld indices for trilinear depth, actions and states, each group created with _Handheld.
 /// </summary>
 public class _Handheld {
  /// <summary>
  /// back and front depth both start at zero, so they are equal until assigned.
  /// </summary>
  public class Trilinear {
   public class Depth {
    public int back;
    public int front;
   } public Depth depth = new Depth();
  } public Trilinear trilinear = new Trilinear();

  /// <summary>
  /// Action indices with a number field, plus nested give and umbrella pairs that are not counted
  /// by that field.
  /// </summary>
  public class Actions {
   public int kiss;
   public int clapping;
   public int rock_Paper_Scissors;
   public int fart;
   public int smell_Flower;
   public int drink;
   public int tissue;
   public int broom;
   public int watering;
   public int blow_Bubble;
   public int whistle;
   public int slash;
   public int gun_Shoot;
   public int trumpet;
   public int pick_Down;
   public int pick_Down_On_Border;
   public int number;

   public class Give {
    public int stand;
    public int squat;
   } public Give give = new Give();

   public class Umberlla {
    public int close;
    public int open;
   } public Umberlla umberlla = new Umberlla();
  } public Actions actions = new Actions();

  /// <summary>
  /// Handheld state indices with a number field; the nested groups (stun, run, walk and the rest)
  /// hold further ints outside that count.
  /// </summary>
  public class States {
   public int idle;
   public int pick;
   public int squat;
   public int tumble;
   public int down;
   public int dash;
   public int brake;
   public int slide;
   public int jump;
   public int fly;
   public int stand;
   public int slant;
   public int kneel;
   public int tourist_Train;
   public int watering;
   public int trumpet;
   public int gun_Shoot;
   public int number;

   public class Stun {
    public int _1;
    public int _2;
   } public Stun stun = new Stun();

   public class Run {
    public int _1;
    public int _2;
    public int _3;
    public int _4;
    public int _5;
    public int _8;
   } public Run run = new Run();

   public class Walk {
    public int back;
    public int front;
   } public Walk walk = new Walk();

   public class Press_Down {
    public int ready;
    public int down;
   } public Press_Down press_Down = new Press_Down();

   public class Action {
    public int large;
    public int small;
   } public Action action = new Action();

   public class Sit {
    public class Side {
     public int standard;
     public int jump;
    } public Side side = new Side();
    public class Front {
     public int standard;
     public int kiss;
    } public Front front = new Front();
   } public Sit sit = new Sit();

   public class Defecate {
    public class Side {
     public int action;
    } public Side side = new Side();
    public class Front {
     public int action;
     public int end;
    } public Front front = new Front();
   } public Defecate defecate = new Defecate();

   public class Give {
    public int squat_Kneel_Ready;
   } public Give give = new Give();

   public class Smell_Flower {
    public int side;
    public int front;
   } public Smell_Flower smell_Flower = new Smell_Flower();

   public class Drink {
    public int ready;
    public int action;
   } public Drink drink = new Drink();

   public class Tissue {
    public class Sneeze {
     public class Standard {
      public int ready;
      public int action;
     } public Standard standard = new Standard();
     public class Sit_Front {
      public int action;
     } public Sit_Front sit_Front = new Sit_Front();
    } public Sneeze sneeze = new Sneeze();
    public class Defecate {
     public int side;
     public int front;
    } public Defecate defecate = new Defecate();
   } public Tissue tissue = new Tissue();

   public class Umberlla {
    public int up;
    public int air_Float;
   } public Umberlla umberlla = new Umberlla();

   public class Broom {
    public int sweep;
    public class Fly {
     public int _float;
     public int move;
     public int turn;
    } public Fly fly = new Fly();
   } public Broom broom = new Broom();
   
   public class Blow_Bubble {
    public int side_Ready;
   } public Blow_Bubble blow_Bubble = new Blow_Bubble();

   public class Whistle {
    public int side;
    public int front;
    public class Standard {
     public int ready;
     public int action;
    } public Standard standard = new Standard();
   } public Whistle whistle = new Whistle();

   public class Slash {
    public int brake;
    public int sit_Front_Ready;
    public class Down {
     public int ready;
     public int action;
    } public Down down = new Down();
    public class Up {
     public int ready;
     public int action;
    } public Up up = new Up();
   } public Slash slash = new Slash();
  } public States states = new States();
 }
}
