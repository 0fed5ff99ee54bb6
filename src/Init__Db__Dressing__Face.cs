/*
 * Loads the face dressing table into _Dressing.faces, one entry per face id. Init assigns the face
 * ids and the column indices, reads the face CSV into db.db and allocates the faces array.
 * Progress is then called repeatedly and converts a batch of rows on each call. Each row's text
 * cells are turned into part ids by string matching, with a fallback id when a cell matches none
 * of the listed names, and the row's common data is also stored in _Dressing._commons. Init must
 * run before Progress, because every lookup in Progress indexes rows through _column and writes
 * into arrays that Init creates.
 */
using UnityEngine;

/// <summary>
/// Order, Set, True and str_Underline are not declared in this class, so they come from the
/// MyBehaviour base chain.
/// </summary>
public class Init__Db__Dressing__Face: MyBehaviour{
  //============================================================
  //================
  //====  Init
  //================
  //============================================================
  //  Init
  //============================================================
  public Init__Database db;
  public Init__Db__Dressing__Face__Eyes eyes;
  public Init__Db__Dressing__Face__Eyes_Plus eyes_Plus;
  public Init__Db__Dressing__Face__Eyes_Parts eyes_Parts;
  public Init__Db__Dressing__Face__Brow brow;
  public Init__Db__Dressing__Face__Nose nose;
  public Init__Db__Dressing__Face__Face_Plus face_Plus;
  public Init__Db__Dressing__Face__Beard beard;
  public Init__Db__Dressing__Face__Mouth mouth;
  /// <summary>
  /// Holds the column index of each field of a face row, not its value. Column_ fills it during
  /// Init, and every Progress__ method reads cells through it.
  /// </summary>
  private Init__Db__Dressing__Face._Column _column = new Init__Db__Dressing__Face._Column();
  public Init__Db__Dressing__Face(){}

  //------------------------------------------------------------
  public void Init(){
    // Ids must come first, because the faces array below is sized from
    // _Dressing._id.numbers[face], which Id_ sets.
    Id_();
    // Column indices must be set before any Progress call, because every cell lookup goes through
    // _column.
    Column_();
    //--------
    _Database.Read(ref db.db, db._path.dressing.face, db._headline.dressing.face, _Database._split.csv);
    _Dressing.faces = new _Dressing.Types.Faces[_Dressing._id.numbers[_Dressing._type.face]];
    // Every slot gets its own Faces object here, so the Progress__ methods can write into fields
    // of faces[Id] directly.
    for(int i = 0; i < _Dressing.faces.Length; i++){
      _Dressing.faces[i] = new _Dressing.Types.Faces();
    }
    // Starts the batched loading with the number of face entries; Progress then works through them
    // a few rows per call.
    db.Progress__Start(_Dressing._id.numbers[_Dressing._type.face]);
  }
  //------------------------------------------------------------
  private void Id_(){
    // The running counter starts at -1 and is passed by reference to every Order call, so it
    // carries over from one call to the next.
    int I = -1;
    //--------
    Order(ref I, ref _Dressing._id.face.eyes.eyes_3);
    Order(ref I, ref _Dressing._id.face.eyes.eyes_Dot);
    Order(ref I, ref _Dressing._id.face.eyes.eyes_Circle);
    Order(ref I, ref _Dressing._id.face.eyes.eyes_Smile_A);
    Order(ref I, ref _Dressing._id.face.eyes.eyes_Smile_B);
    Order(ref I, ref _Dressing._id.face.eyes.eyes_Close);
    Order(ref I, ref _Dressing._id.face.eyes.eyes_Helpless_A);
    Order(ref I, ref _Dressing._id.face.eyes.eyes_Hostility);
    Order(ref I, ref _Dressing._id.face.eyes.eyes_Cross);
    Order(ref I, ref _Dressing._id.face.eyes.eyes_Crossover);
    Order(ref I, ref _Dressing._id.face.eyes.brow_Dot__Eyes_2);
    Order(ref I, ref _Dressing._id.face.eyes.brow_2_5__Eyes_1_5);
    Order(ref I, ref _Dressing._id.face.eyes.brow_3__Eyes_Dot);
    Order(ref I, ref _Dressing._id.face.eyes.brow_3_Outside__Eyes_Dot);
    Order(ref I, ref _Dressing._id.face.eyes.brow_2__Eyes_Dot_Back);
    Order(ref I, ref _Dressing._id.face.eyes.brow_3__Eyes_Dot_Back);
    Order(ref I, ref _Dressing._id.face.eyes.eyes_Cat_3_2);
    Order(ref I, ref _Dressing._id.face.eyes.eyes_Cat_4_3);
    Order(ref I, ref _Dressing._id.face.eyes.eyes_Panda);
    Order(ref I, ref _Dressing._id.face.eyes.eyes_Dot_Tear);
    Order(ref I, ref _Dressing._id.face.eyes.eyes_Close_Tear);
    Order(ref I, ref _Dressing._id.face.eyes.mario);
    Order(ref I, ref _Dressing._id.face.eyes.brow_Dot_Pink__Eyes_3);
    Order(ref I, ref _Dressing._id.face.eyes.fire);
    Order(ref I, ref _Dressing._id.face.eyes.glasses_No_Frame__Black_Blue);
    Order(ref I, ref _Dressing._id.face.eyes.glasses_No_Frame__Black_Grey);
    Order(ref I, ref _Dressing._id.face.eyes.glasses_Frame__Black_Blue);
    Order(ref I, ref _Dressing._id.face.eyes.glasses_Frame__Black_Grey);
    Order(ref I, ref _Dressing._id.face.eyes.glasses_Flat_Upper_Black);
    //--------
    Order(ref I, ref _Dressing._id.face.mouth.eyes_3_Mouth_Dot);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Dot_Mouth_Dot_A);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Dot_Mouth_Dot_B);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Dot_Mouth_3_1);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Dot_Mouth_3_2);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Circle_Mouth_Dot);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Smile_A_Mouth_Dot);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Smile_A_Mouth_1_2);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Smile_B_Mouth_2_1);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Close_2__Mouth_2_1);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Close_2_5__Mouth_2_1);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Close_2__Mouth_3_2);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Helpless_A_Mouth_3_1);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Helpless_A_Mouth_3_2);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Dot_Mouth_Notch_Right_3_2);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Dot_Right_Squint__Mouth_Smile_5__1_5);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_2_Mouth_Smile_7_2);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Dot_Mouth_Smile_7_2);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_2_Mouth_Sad_5_2);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Hostility_Mouth_1_2);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Emoji_Small_Mouth_Smile_Side_4_2);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Emoji_Large_Mouth_Notch_Right_3_2);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Alien_Mouth_Dot);
    Order(ref I, ref _Dressing._id.face.mouth.brow_Dot_Eyes_2_Mouth_Dot);
    Order(ref I, ref _Dressing._id.face.mouth.brow_Slant_2_2_Eyes_2_Mouth_Dot);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Cat_3_2__Mouth_Cat_3_5__1);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Cat_4_3__Mouth_Dot);
    Order(ref I, ref _Dressing._id.face.mouth.brow_Arc_3_2_2_1_Inside__Eyes_Cat_4_3__Mouth_Dot);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Dot_Brow_3_1_Sp1_High_Mouth_Dot);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Dot_Back_Brow_3_1_Sp1_High_Mouth_Dot);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Evil_Mouth_Evil_5_1);
    Order(ref I, ref _Dressing._id.face.mouth.glasses_No_Frame__Black_Blue__Mouth_2_1);
    Order(ref I, ref _Dressing._id.face.mouth.glasses_No_Frame__Black_Grey__Mouth_2_1);
    Order(ref I, ref _Dressing._id.face.mouth.glasses_Frame__Black_Blue_Mouth_1_2);
    Order(ref I, ref _Dressing._id.face.mouth.glasses_Frame__Black_Grey_Mouth_1_2);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Slant_2_2_Monocle_Grey_Grey_Mouth_Asymmetry);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Dot_face_Dot);
    Order(ref I, ref _Dressing._id.face.mouth.eyes_Dot_Face_2_1);
    //--------
    Order(ref I, ref _Dressing._id.face.nose.eyes_3_Nose_Dot);
    Order(ref I, ref _Dressing._id.face.nose.eyes_Helpless_B_Nose_2_2);
    Order(ref I, ref _Dressing._id.face.nose.eyes_Skull_Nose_Dot_Black);
    Order(ref I, ref _Dressing._id.face.nose.eyes_Sans_Nose_Dot_Black_Mouth_Sans);
    //--------
    Order(ref I, ref _Dressing._id.face.beard.eyes_Dot_Beard_n_Solid_5_2_1_1);
    Order(ref I, ref _Dressing._id.face.beard.eyes_Dot_Brow_Slant_3_2_Sp3_Beard_n_Dent_5_3_1_2);
    //--------
    Order(ref I, ref _Dressing._id.face.plus.eyes_Dot_Mouth_Dot_Pink_Face_Dot_Narrow);
    Order(ref I, ref _Dressing._id.face.plus.eyes_Dot_Mouth_Dot_Pink_Face_2_1_Narrow);
    Order(ref I, ref _Dressing._id.face.plus.brow_Pink_Eyes_2_Mouth_Dot);
    Order(ref I, ref _Dressing._id.face.other.eyes_2_Socket);
    Order(ref I, ref _Dressing._id.face.other.eyes_Dot_Socket_2);
    Order(ref I, ref _Dressing._id.face.other.eyes_Dot_Socket_2_3);
    Order(ref I, ref _Dressing._id.face.other.eyes_2_Down_Socket_2_3);
    Order(ref I, ref _Dressing._id.face.other.eyes_Dot_Socket_Sharp);
    Order(ref I, ref _Dressing._id.face.other.eyes_Dot_Right_Socket);
    Order(ref I, ref _Dressing._id.face.other.brow_Arc_3_2_1_2_Inside_Eyes_Dot_Socket_2);
    Order(ref I, ref _Dressing._id.face.other.brow_Arc_3_2_2_2_Inside_Eyes_Dot_Socket_2);
    // face.empty is ordered after every named face, so it is the last face id.
    Order(ref I, ref _Dressing._id.face.empty);
    //--------
    Order(ref I, ref _Dressing._id.numbers[_Dressing._type.face]);
    // The commons table for faces is sized from the counter as it stands after the count has been
    // ordered; Progress_ indexes it by row Id.
    _Dressing._commons[_Dressing._type.face] = new _Dressing._Common[I];
  }
  //------------------------------------------------------------
  private class _Column{
    /// <summary>
    /// Every int in this class and its nested classes is a column index into a db.db row. The
    /// nesting mirrors the shape of a face entry in _Dressing.faces.
    /// </summary>
    public int type;
    public int name;
    public int price;
    public int data_Name;
    //----
    public Eyes eyes = new Eyes();
    public int eyes_Plus;
    /// <summary>
    /// Eyes_Parts has an enable column, an id column and only a y offset column.
    /// </summary>
    public Eyes_Parts eyes_Parts = new Eyes_Parts();
    public int brow;
    /// <summary>
    /// Nose and Beard each pair an enable column with an id column. The id column is read only when
    /// enable parses as true.
    /// </summary>
    public Nose nose = new Nose();
    public int face_Plus;
    public Beard beard = new Beard();
    public int mouth;
    //----
    public Slot slot = new Slot();
    //----
    public class Eyes{
      public int id;
      public Position_Offset position_Offset = new Position_Offset();
      //--
      public class Position_Offset{
        public int x;
        public int y;
      }
    }
    public class Eyes_Parts{
      public int enable;
      public int id;
      public Position_Offset position_Offset = new Position_Offset();
      //--
      public class Position_Offset{
        public int y;
      }
    }
    public class Nose{
      public int enable;
      public int id;
    }
    public class Beard{
      public int enable;
      public int id;
    }
    public class Slot{
      public Head head = new Head();
      //--
      public class Head{
        public int color;
      }
    }
  }
  //------------------------------------------------------------
  public void Column__Sprite(ref int I, ref _Face_Sprite Sprite){
    // Replaces the caller's reference with a new object, so any column indices it held before are
    // discarded.
    Sprite = new _Face_Sprite();
    // Each sprite block takes seven consecutive Order calls on the shared counter, in this order:
    // name, width, height, scale x, scale y, position x, position y.
    Order(ref I, ref Sprite.sprite_Name);
    Order(ref I, ref Sprite.size.w);
    Order(ref I, ref Sprite.size.h);
    Order(ref I, ref Sprite.scale.x);
    Order(ref I, ref Sprite.scale.y);
    Order(ref I, ref Sprite.position.x);
    Order(ref I, ref Sprite.position.y);
  }
  /// <summary>
  /// The array must already be allocated at its final length, because each slot is overwritten in
  /// place. Blocks are laid out one after another, so 3 sprites consume 21 consecutive columns.
  /// </summary>
  public void Column__Sprites(ref int I, ref _Face_Sprite[] Sprites){
    for(int i = 0; i < Sprites.Length; i++) Column__Sprite(ref I, ref Sprites[i]);
  }
  /// <summary>
  /// Holds the column indices of one sprite block, filled by Column__Sprite. Progress__Sprite uses
  /// them to read the block's cells into a _Dressing._Face_Sprite.
  /// </summary>
  public class _Face_Sprite{
    public int sprite_Name;
    public Size size = new Size();
    public Scale scale = new Scale();
    public Position position = new Position();
    //--
    public class Size{
      public int w;
      public int h;
    }
    public class Scale{
      public int x;
      public int y;
    }
    public class Position{
      public int x;
      public int y;
    }
  }
  //------------------------------------------------------------
  private void Column_(){
    // Nineteen Order calls follow in the order of the row's columns, starting from the same -1.
    // Moving one call changes the index of every field after it.
    int I = -1;
    Order(ref I, ref _column.type);
    Order(ref I, ref _column.name);
    Order(ref I, ref _column.price);
    Order(ref I, ref _column.data_Name);
    Order(ref I, ref _column.eyes.id);
    Order(ref I, ref _column.eyes.position_Offset.x);
    Order(ref I, ref _column.eyes.position_Offset.y);
    Order(ref I, ref _column.eyes_Plus);
    Order(ref I, ref _column.eyes_Parts.enable);
    Order(ref I, ref _column.eyes_Parts.id);
    Order(ref I, ref _column.eyes_Parts.position_Offset.y);
    Order(ref I, ref _column.brow);
    Order(ref I, ref _column.nose.enable);
    Order(ref I, ref _column.nose.id);
    Order(ref I, ref _column.face_Plus);
    Order(ref I, ref _column.beard.enable);
    Order(ref I, ref _column.beard.id);
    Order(ref I, ref _column.mouth);
    Order(ref I, ref _column.slot.head.color);
  }
  //============================================================
  //================
  //====  Progress
  //================
  //============================================================
  //  Progress
  //============================================================
  public void Progress(){
    // Takes a local copy of db.progress. This loop does not change db.progress, so the ids are
    // computed from the copy.
    int I = db.progress;
    //--------
    for(int i = I + db._progress.per_Frame, Id = I; Id < i; Id++){
      Progress_(Id);
      // Stops the batch early once Progress__Check_Length returns true, for example on a final
      // batch with fewer than per_Frame rows left.
      if(db.Progress__Check_Length()) return;
    }
  }
  //------------------------------------------------------------
  private void Progress_(int Id){
    // The data name and price come from this row's cells. Price text goes through db.Price_Set
    // rather than being stored directly.
    Set(ref _Dressing.faces[Id]._common.data_Name, db.db[Id][_column.data_Name]);
    db.Price_Set(db.db[Id][_column.price], ref _Dressing.faces[Id]._common.price);
    // Stores the face's _common into the face row of _Dressing._commons at the same Id. This
    // happens after data_Name and price have been set on it.
    _Dressing._commons[_Dressing._type.face][Id] = _Dressing.faces[Id]._common;
    //--------
    Progress__Eyes(Id);
    Progress__Eyes_Plus(Id);
    Progress__Eyes_Parts(Id);
    Progress__Brow(Id);
    Progress__Nose(Id);
    Progress__Face_Plus(Id);
    Progress__Beard(Id);
    Progress__Mouth(Id);
    // The head slot color is parsed from its cell by db.Color_Set.
    db.Color_Set(ref _Dressing.faces[Id].slot.head.color, db.db[Id][_column.slot.head.color]);
  }
  //------------------------------------------------------------
  private void Progress__Eyes(int Id){
    // An empty eyes cell is matched by the literal "Empty" here; the brow and face plus columns
    // use str_Underline for this instead.
    if(db.db[Id][_column.eyes.id] == "Empty"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.empty);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Rect__1_1"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Rect__1_1);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Rect__1_1__Right_Squint"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Rect__1_1__Right_Squint);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Rect__1_2"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Rect__1_2);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Rect__1_3"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Rect__1_3);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Rect__2_1"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Rect__2_1);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Rect__2_5__1"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Rect__2_5__1);
    //====
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Circle__2_2"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Circle__2_2);
    //====
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Smile_A"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Smile_A);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Smile_B"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Smile_B);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Helpless_A"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Helpless_A);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Helpless_B"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Helpless_B);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Hostility"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Hostility);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Cross"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Cross);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Crossover"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Crossover);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Right__Slant_Inside__2_2"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Right__Slant_Inside__2_2);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Rect__1_2___Socket__Top__Rect__1_1"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Rect__1_2___Socket__Top__Rect__1_1);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Rect__1_3___Socket__Top__Rect__1_1"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Rect__1_3___Socket__Top__Rect__1_1);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Rect__1_1___Socket__Top__Rect__3_1"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Rect__1_1___Socket__Top__Rect__3_1);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Rect__1_1___Socket__Top__Rect__3_1__Outside"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Rect__1_1___Socket__Top__Rect__3_1__Outside);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Rect__1_5__1___Socket__Top__Rect__2_5__1"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Rect__1_5__1___Socket__Top__Rect__2_5__1);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Rect__1_2___Socket__Slant_Outside__2_2"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Rect__1_2___Socket__Slant_Outside__2_2);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Rect__1_1__Left___Socket__Top__Rect__2_1"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Rect__1_1__Left___Socket__Top__Rect__2_1);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Rect__1_1__Left___Socket__Top__Rect__3_1"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Rect__1_1__Left___Socket__Top__Rect__3_1);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Rect__1_1__Right___Socket__Rect__1_1__Left"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Rect__1_1__Right___Socket__Rect__1_1__Left);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Rect__1_2___Socket__Outside__Rect__1_2"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Rect__1_2___Socket__Outside__Rect__1_2);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Rect__1_1__Down___Socket__Outside__Rect__1_2"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Rect__1_1__Down___Socket__Outside__Rect__1_2);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Rect__1_1___Socket__Large__Rect__2_3"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Rect__1_1___Socket__Large__Rect__2_3);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Rect__1_2__Down___Socket__Large__Rect__2_3"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Rect__1_2__Down___Socket__Large__Rect__2_3);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Rect__1_1___Socket__Sharp__3_2"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Rect__1_1___Socket__Sharp__3_2);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Rect__1_1___Tear"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Rect__1_1___Tear);
    }else if(db.db[Id][_column.eyes.id] == "Eyeball__Rect__2_1___Tear"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Rect__2_1___Tear);
    //====
    }else if(db.db[Id][_column.eyes.id] == "Emoji_Small"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.emoji_Small);
    }else if(db.db[Id][_column.eyes.id] == "Emoji_Large"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.emoji_Large);
    }else if(db.db[Id][_column.eyes.id] == "Mario"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.mario);
    }else if(db.db[Id][_column.eyes.id] == "Fire"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.fire);
    }else if(db.db[Id][_column.eyes.id] == "Cat__3_2"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.cat_3_2);
    }else if(db.db[Id][_column.eyes.id] == "Cat__4_3"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.cat_4_3);
    }else if(db.db[Id][_column.eyes.id] == "Panda"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.panda);
    }else if(db.db[Id][_column.eyes.id] == "Alien"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.alien);
    }else if(db.db[Id][_column.eyes.id] == "Evil"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.evil);
    }else if(db.db[Id][_column.eyes.id] == "Skull"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.skull);
    }else if(db.db[Id][_column.eyes.id] == "Sans"){
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.sans);
    }else{
      // Any unmatched text, including an str_Underline cell, falls back to eyeball__Rect__1_1
      // rather than to the empty eyes id.
      Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Rect__1_1);
    }
    // The eyes offset is read from the two offset columns of this row, whichever eyes id was
    // chosen.
    db.Vector2_Set(ref _Dressing.faces[Id].eyes.position_Offset, Id, _column.eyes.position_Offset.x, _column.eyes.position_Offset.y);
  }
  private void Progress__Eyes_Plus(int Id){
    // Compares the cell with str_Underline. Either branch stores eyes_Plus.empty.
    if(db.db[Id][_column.eyes_Plus] == str_Underline){
      Set(ref _Dressing.faces[Id].eyes_Plus, _Dressing._id._face.eyes_Plus.empty);
    }else{
      Set(ref _Dressing.faces[Id].eyes_Plus, _Dressing._id._face.eyes_Plus.empty);
    }
    
  }
  private void Progress__Eyes_Parts(int Id){
    // The enable cell is parsed first, and the rest of the method runs only when it is true.
    db.Bool_Set(ref _Dressing.faces[Id].eyes_Parts.enable, db.db[Id][_column.eyes_Parts.enable]);
    // When enable is false, the id and the y offset are not written and keep whatever values
    // faces[Id] already holds.
    if(_Dressing.faces[Id].eyes_Parts.enable){
      if(db.db[Id][_column.eyes_Parts.id] == "Glasses_No_Frame__Blue_Light"){
        Set(ref _Dressing.faces[Id].eyes_Parts.id, _Dressing._id._face.eyes_Parts.glasses.no_Frame.blue_Light);
      }else if(db.db[Id][_column.eyes_Parts.id] == "Glasses_No_Frame__Grey_30"){
        // The "Grey_30" text maps to the plain grey id; the number in the cell has no separate id.
        Set(ref _Dressing.faces[Id].eyes_Parts.id, _Dressing._id._face.eyes_Parts.glasses.no_Frame.grey);
      }else if(db.db[Id][_column.eyes_Parts.id] == "Glasses_Frame__Blue_Light"){
        Set(ref _Dressing.faces[Id].eyes_Parts.id, _Dressing._id._face.eyes_Parts.glasses.frame.blue_Light);
      }else if(db.db[Id][_column.eyes_Parts.id] == "Glasses_Frame__Grey_30"){
        Set(ref _Dressing.faces[Id].eyes_Parts.id, _Dressing._id._face.eyes_Parts.glasses.frame.grey);
      }else if(db.db[Id][_column.eyes_Parts.id] == "Glasses_Flat__Black"){
        Set(ref _Dressing.faces[Id].eyes_Parts.id, _Dressing._id._face.eyes_Parts.glasses.flat.black);
      }else if(db.db[Id][_column.eyes_Parts.id] == "Monocle__Grey"){
        Set(ref _Dressing.faces[Id].eyes_Parts.id, _Dressing._id._face.eyes_Parts.monocle.grey);
      }else{
        // Unmatched text falls back to the frameless blue light glasses.
        Set(ref _Dressing.faces[Id].eyes_Parts.id, _Dressing._id._face.eyes_Parts.glasses.no_Frame.blue_Light);
      }
      //--------
      db.Float_Parse(db.db[Id][_column.eyes_Parts.position_Offset.y], out _Dressing.faces[Id].eyes_Parts.position_Offset.y);
    }
  }
  private void Progress__Brow(int Id){
    // str_Underline marks no brow, and so does any unmatched text at the final else.
    if(db.db[Id][_column.brow] == str_Underline){
      Set(ref _Dressing.faces[Id].brow, _Dressing._id._face.brow.empty);
    }else if(db.db[Id][_column.brow] == "Rect__3_1__High_2"){
      Set(ref _Dressing.faces[Id].brow, _Dressing._id._face.brow.rect._3_1__High_2);
    }else if(db.db[Id][_column.brow] == "Arc__Inside__3_2__1_2"){
      Set(ref _Dressing.faces[Id].brow, _Dressing._id._face.brow.arc.inside._3_2__1_2);
    }else if(db.db[Id][_column.brow] == "Arc__Inside__3_2__2_1"){
      Set(ref _Dressing.faces[Id].brow, _Dressing._id._face.brow.arc.inside._3_2__2_1);
    }else if(db.db[Id][_column.brow] == "Arc__Inside__3_2__2_2"){
      Set(ref _Dressing.faces[Id].brow, _Dressing._id._face.brow.arc.inside._3_2__2_2);
    }else if(db.db[Id][_column.brow] == "Arc__Outside__3_2__2_1__Space_3"){
      Set(ref _Dressing.faces[Id].brow, _Dressing._id._face.brow.arc.outside._3_2__2_1__Space_3);
    }else{
      Set(ref _Dressing.faces[Id].brow, _Dressing._id._face.brow.empty);
    }
  }
  private void Progress__Nose(int Id){
    // Same gate as eyes parts: the nose id is written only when the enable cell parses as true.
    db.Bool_Set(ref _Dressing.faces[Id].nose.enable, db.db[Id][_column.nose.enable]);
    if(_Dressing.faces[Id].nose.enable){
      if(db.db[Id][_column.nose.id] == "Rect__1_1"){
        Set(ref _Dressing.faces[Id].nose.id, _Dressing._id._face.nose.rect._1_1);
      }else if(db.db[Id][_column.nose.id] == "Rect__1_1__Black"){
        Set(ref _Dressing.faces[Id].nose.id, _Dressing._id._face.nose.rect._1_1__Black);
      }else if(db.db[Id][_column.nose.id] == "Rect__1_1__Skull"){
        Set(ref _Dressing.faces[Id].nose.id, _Dressing._id._face.nose.rect._1_1__Skull);
      }else if(db.db[Id][_column.nose.id] == "Rect__2_2"){
        Set(ref _Dressing.faces[Id].nose.id, _Dressing._id._face.nose.rect._2_2);
      }else{
        // Unmatched nose text falls back to rect._1_1.
        Set(ref _Dressing.faces[Id].nose.id, _Dressing._id._face.nose.rect._1_1);
      }
    }
  }
  private void Progress__Face_Plus(int Id){
    // str_Underline and any unmatched text both give face_Plus.empty.
    if(db.db[Id][_column.face_Plus] == str_Underline){
      Set(ref _Dressing.faces[Id].face_Plus, _Dressing._id._face.face_Plus.empty);
    }else if(db.db[Id][_column.face_Plus] == "Rect__1_1__Pink"){
      Set(ref _Dressing.faces[Id].face_Plus, _Dressing._id._face.face_Plus.rect._1_1__Pink);
    }else if(db.db[Id][_column.face_Plus] == "Rect__2_1__Pink"){
      Set(ref _Dressing.faces[Id].face_Plus, _Dressing._id._face.face_Plus.rect._2_1__Pink);
    }else{
      Set(ref _Dressing.faces[Id].face_Plus, _Dressing._id._face.face_Plus.empty);
    }
  }
  private void Progress__Beard(int Id){
    // The beard id is written only when the enable cell parses as true.
    db.Bool_Set(ref _Dressing.faces[Id].beard.enable, db.db[Id][_column.beard.enable]);
    if(_Dressing.faces[Id].beard.enable){
      if(db.db[Id][_column.beard.id] == "n_Solid__5_2"){
        Set(ref _Dressing.faces[Id].beard.id, _Dressing._id._face.beard.n_Solid__5_2);
      }else if(db.db[Id][_column.beard.id] == "n_Dent__5_3"){
        Set(ref _Dressing.faces[Id].beard.id, _Dressing._id._face.beard.n_Dent__5_3);
      }else{
        // Unmatched beard text falls back to n_Solid__5_2.
        Set(ref _Dressing.faces[Id].beard.id, _Dressing._id._face.beard.n_Solid__5_2);
      }
    }
  }
  private void Progress__Mouth(int Id){
    // "Empty__Empty" and "Empty__Standard" map to two different empty mouth ids.
    if(db.db[Id][_column.mouth] == "Empty__Empty"){
      Set(ref _Dressing.faces[Id].mouth, _Dressing._id._face.mouth.empty.empty);
    }else if(db.db[Id][_column.mouth] == "Empty__Standard"){
      Set(ref _Dressing.faces[Id].mouth, _Dressing._id._face.mouth.empty.standard);
    }else if(db.db[Id][_column.mouth] == "Rect__1_1"){
      Set(ref _Dressing.faces[Id].mouth, _Dressing._id._face.mouth.rect._1_1);
    }else if(db.db[Id][_column.mouth] == "Rect__1_1__Upper"){
      Set(ref _Dressing.faces[Id].mouth, _Dressing._id._face.mouth.rect._1_1__Upper);
    }else if(db.db[Id][_column.mouth] == "Rect__1_2"){
      Set(ref _Dressing.faces[Id].mouth, _Dressing._id._face.mouth.rect._1_2);
    }else if(db.db[Id][_column.mouth] == "Rect__2_1"){
      Set(ref _Dressing.faces[Id].mouth, _Dressing._id._face.mouth.rect._2_1);
    }else if(db.db[Id][_column.mouth] == "Rect__3_1"){
      Set(ref _Dressing.faces[Id].mouth, _Dressing._id._face.mouth.rect._3_1);
    }else if(db.db[Id][_column.mouth] == "Rect__3_2"){
      Set(ref _Dressing.faces[Id].mouth, _Dressing._id._face.mouth.rect._3_2);
    }else if(db.db[Id][_column.mouth] == "Smile__5__1_5"){
      Set(ref _Dressing.faces[Id].mouth, _Dressing._id._face.mouth.smile._5__1_5);
    }else if(db.db[Id][_column.mouth] == "Smile__7_2"){
      Set(ref _Dressing.faces[Id].mouth, _Dressing._id._face.mouth.smile._7_2);
    }else if(db.db[Id][_column.mouth] == "Smile_Asymmetry__3__1_5"){
      Set(ref _Dressing.faces[Id].mouth, _Dressing._id._face.mouth.smile.asymmetry._3__1_5);
    }else if(db.db[Id][_column.mouth] == "Smile_Asymmetry__4__1_5"){
      Set(ref _Dressing.faces[Id].mouth, _Dressing._id._face.mouth.smile.asymmetry._4__1_5);
    }else if(db.db[Id][_column.mouth] == "Sad__5_2"){
      Set(ref _Dressing.faces[Id].mouth, _Dressing._id._face.mouth.sad._5_2);
    }else if(db.db[Id][_column.mouth] == "Notch_Right__3_2"){
      Set(ref _Dressing.faces[Id].mouth, _Dressing._id._face.mouth.notch_Right._3_2);
    }else if(db.db[Id][_column.mouth] == "Notch_Right__3_5__2"){
      Set(ref _Dressing.faces[Id].mouth, _Dressing._id._face.mouth.notch_Right._3_5__2);
    }else if(db.db[Id][_column.mouth] == "Cat__3_5__1"){
      Set(ref _Dressing.faces[Id].mouth, _Dressing._id._face.mouth.cat._3_5__1);
    }else if(db.db[Id][_column.mouth] == "Evil__5_1"){
      Set(ref _Dressing.faces[Id].mouth, _Dressing._id._face.mouth.evil._5_1);
    }else if(db.db[Id][_column.mouth] == "Sans__7_2"){
      Set(ref _Dressing.faces[Id].mouth, _Dressing._id._face.mouth.sans._7_2);
    }else{
      // Unmatched mouth text falls back to empty.standard, not empty.empty, so an unknown name and
      // "Empty__Empty" give different results.
      Set(ref _Dressing.faces[Id].mouth, _Dressing._id._face.mouth.empty.standard);
    }
  }
  /// <summary>
  /// Line is the db.db row index, and Column holds the indices filled by Column__Sprite. The values
  /// land in Sprite, which uses the _Dressing._Face_Sprite type rather than this class's index-only
  /// type.
  /// </summary>
  public void Progress__Sprite(ref _Dressing._Face_Sprite Sprite, int Line, _Face_Sprite Column){
    // A name cell equal to str_Underline means the block has no sprite. In that case Sprite is not
    // touched at all, so its enable flag is not set.
    if(db.db[Line][Column.sprite_Name] != str_Underline){
      // enable is raised before the fields are filled, and only when a sprite name is present.
      True(ref Sprite.enable);
      db.String_Set(ref Sprite.sprite_Name, db.db[Line][Column.sprite_Name]);
      // Size, scale and position are each read from a pair of columns of the same row as
      // two-component values.
      db.Vector2_Set(ref Sprite.size, Line, Column.size.w, Column.size.h);
      db.Vector2_Set(ref Sprite.scale, Line, Column.scale.x, Column.scale.y);
      db.Vector2_Set(ref Sprite.position, Line, Column.position.x, Column.position.y);
    }
  }
}
