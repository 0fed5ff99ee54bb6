/*
 * Styles text string tiles whose id encodes a style (plain or outlined), a colour and a size from
 * 1 to 4. The Term_ predicates decode these parts from id ranges and lists. The underscore methods
 * apply them: position and scale go to ts.temp._object, and effect style, outline distance and
 * colours go to a UILabel. String does all of this for a placed tile and then sets the label text
 * from the tile's stored string. String_Slot only styles a given label, and String_Cant_Add only
 * moves and scales the object.
 */
using UnityEngine;

// Tile_Sprite // Text // String
public class Tile_Sprite__Text__String : MyBehaviour
{
    public Manager mag;
    public Tile_Sprite__Manager ts;
    
    /// <summary>
    /// Read-only tuning numbers: the scale sizes are divided by denominator, and the outline sizes
    /// build the label effect distance.
    /// </summary>
    public _String _string = new _String();
    public class _String
    {
        public Scale scale = new Scale();
        public class Scale
        {
            /// <summary>
            /// Divided by denominator in _Scale, so size_1 to size_4 give scales of 0.1, 0.21, 0.34
            /// and 0.47.
            /// </summary>
            public readonly float size_0 = 0.6f;
            public readonly float size_1 = 1.0f;
            public readonly float size_2 = 2.1f;
            public readonly float size_3 = 3.4f;
            public readonly float size_4 = 4.7f;
            public readonly float denominator = 10.0f;
        }
        
        public Outline outline = new Outline();
        public class Outline
        {
            public Size size = new Size();
            public class Size
            {
                /// <summary>
                /// _Outline_Size adds offset three, two, one or zero times to standard for sizes 1
                /// to 4, giving 6.25, 5.5, 4.75 and 4.0.
                /// </summary>
                public readonly float standard = 4.0f;
                public readonly float offset = 0.75f;
            }
        }
    }
    
    public void _Set(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id){
        String(Tiles, Depth, X, Y, Id);
    }
    
    bool Term_Standard(int Id){
        // Standard ids are tested as one span from black size_1 to brown_B size_4, so this check
        // relies on every standard colour and size id lying between those two ends.
        if(MyExtension.Inside_Equal(Id, _Tile.id.text._string.standard.black.size_1, _Tile.id.text._string.standard.brown_B.size_4)){ return true; }
        return false;
    }
    public bool Term_Outline(int Id){
        // Outline ids form a separate span from white.black size_1 to black.white size_4; wherever
        // both checks are used, Term_Standard is tried first.
        if(MyExtension.Inside_Equal(Id, _Tile.id.text._string.outline.white.black.size_1, _Tile.id.text._string.outline.black.white.size_4)){ return true; }
        return false;
    }
    
    bool Term_Size_1(int Id){
        // Size is checked by listing all 16 size_1 ids (14 standard colours plus both outline
        // styles) rather than by range; the other Term_Size_ methods follow the same pattern for
        // their own size.
        if(
            Id == _Tile.id.text._string.standard.black.size_1 ||
            Id == _Tile.id.text._string.standard.white.size_1 ||
            Id == _Tile.id.text._string.standard.red.size_1 ||
            Id == _Tile.id.text._string.standard.orange_A.size_1 ||
            Id == _Tile.id.text._string.standard.orange_B.size_1 ||
            Id == _Tile.id.text._string.standard.yellow.size_1 ||
            Id == _Tile.id.text._string.standard.green_A.size_1 ||
            Id == _Tile.id.text._string.standard.green_B.size_1 ||
            Id == _Tile.id.text._string.standard.blue_A.size_1 ||
            Id == _Tile.id.text._string.standard.blue_B.size_1 ||
            Id == _Tile.id.text._string.standard.purple.size_1 ||
            Id == _Tile.id.text._string.standard.pink.size_1 ||
            Id == _Tile.id.text._string.standard.brown_A.size_1 ||
            Id == _Tile.id.text._string.standard.brown_B.size_1 ||
            Id == _Tile.id.text._string.outline.white.black.size_1 ||
            Id == _Tile.id.text._string.outline.black.white.size_1
        ){ return true; }
        return false;
    }
    bool Term_Size_2(int Id){
        if(
            Id == _Tile.id.text._string.standard.black.size_2 ||
            Id == _Tile.id.text._string.standard.white.size_2 ||
            Id == _Tile.id.text._string.standard.red.size_2 ||
            Id == _Tile.id.text._string.standard.orange_A.size_2 ||
            Id == _Tile.id.text._string.standard.orange_B.size_2 ||
            Id == _Tile.id.text._string.standard.yellow.size_2 ||
            Id == _Tile.id.text._string.standard.green_A.size_2 ||
            Id == _Tile.id.text._string.standard.green_B.size_2 ||
            Id == _Tile.id.text._string.standard.blue_A.size_2 ||
            Id == _Tile.id.text._string.standard.blue_B.size_2 ||
            Id == _Tile.id.text._string.standard.purple.size_2 ||
            Id == _Tile.id.text._string.standard.pink.size_2 ||
            Id == _Tile.id.text._string.standard.brown_A.size_2 ||
            Id == _Tile.id.text._string.standard.brown_B.size_2 ||
            Id == _Tile.id.text._string.outline.white.black.size_2 ||
            Id == _Tile.id.text._string.outline.black.white.size_2
        ){ return true; }
        return false;
    }
    bool Term_Size_3(int Id){
        if(
            Id == _Tile.id.text._string.standard.black.size_3 ||
            Id == _Tile.id.text._string.standard.white.size_3 ||
            Id == _Tile.id.text._string.standard.red.size_3 ||
            Id == _Tile.id.text._string.standard.orange_A.size_3 ||
            Id == _Tile.id.text._string.standard.orange_B.size_3 ||
            Id == _Tile.id.text._string.standard.yellow.size_3 ||
            Id == _Tile.id.text._string.standard.green_A.size_3 ||
            Id == _Tile.id.text._string.standard.green_B.size_3 ||
            Id == _Tile.id.text._string.standard.blue_A.size_3 ||
            Id == _Tile.id.text._string.standard.blue_B.size_3 ||
            Id == _Tile.id.text._string.standard.purple.size_3 ||
            Id == _Tile.id.text._string.standard.pink.size_3 ||
            Id == _Tile.id.text._string.standard.brown_A.size_3 ||
            Id == _Tile.id.text._string.standard.brown_B.size_3 ||
            Id == _Tile.id.text._string.outline.white.black.size_3 ||
            Id == _Tile.id.text._string.outline.black.white.size_3
        ){ return true; }
        return false;
    }
    bool Term_Size_4(int Id){
        if(
            Id == _Tile.id.text._string.standard.black.size_4 ||
            Id == _Tile.id.text._string.standard.white.size_4 ||
            Id == _Tile.id.text._string.standard.red.size_4 ||
            Id == _Tile.id.text._string.standard.orange_A.size_4 ||
            Id == _Tile.id.text._string.standard.orange_B.size_4 ||
            Id == _Tile.id.text._string.standard.yellow.size_4 ||
            Id == _Tile.id.text._string.standard.green_A.size_4 ||
            Id == _Tile.id.text._string.standard.green_B.size_4 ||
            Id == _Tile.id.text._string.standard.blue_A.size_4 ||
            Id == _Tile.id.text._string.standard.blue_B.size_4 ||
            Id == _Tile.id.text._string.standard.purple.size_4 ||
            Id == _Tile.id.text._string.standard.pink.size_4 ||
            Id == _Tile.id.text._string.standard.brown_A.size_4 ||
            Id == _Tile.id.text._string.standard.brown_B.size_4 ||
            Id == _Tile.id.text._string.outline.white.black.size_4 ||
            Id == _Tile.id.text._string.outline.black.white.size_4
        ){ return true; }
        return false;
    }
    
    bool Term_Color_Main_Black(int Id){
        // Outline white.black ids also count as black main text, so that style draws black letters
        // with the white outline chosen by Term_Color_Outline_White.
        if(MyExtension.Inside_Equal(Id, _Tile.id.text._string.standard.black.size_1, _Tile.id.text._string.standard.black.size_4) ||
           MyExtension.Inside_Equal(Id, _Tile.id.text._string.outline.white.black.size_1, _Tile.id.text._string.outline.white.black.size_4)){ return true; }
        return false;
    }
    bool Term_Color_Main_White(int Id){
        // Likewise, outline black.white ids get white letters and a black outline.
        if(MyExtension.Inside_Equal(Id, _Tile.id.text._string.standard.white.size_1, _Tile.id.text._string.standard.white.size_4) ||
           MyExtension.Inside_Equal(Id, _Tile.id.text._string.outline.black.white.size_1, _Tile.id.text._string.outline.black.white.size_4)){ return true; }
        return false;
    }
    /// <summary>
    /// Each remaining colour is one span from its size_1 id to its size_4 id and has no outlined
    /// form.
    /// </summary>
    bool Term_Color_Main_Red(int Id){
        if(MyExtension.Inside_Equal(Id, _Tile.id.text._string.standard.red.size_1, _Tile.id.text._string.standard.red.size_4)){ return true; }
        return false;
    }
    bool Term_Color_Main_Orange_A(int Id){
        if(MyExtension.Inside_Equal(Id, _Tile.id.text._string.standard.orange_A.size_1, _Tile.id.text._string.standard.orange_A.size_4)){ return true; }
        return false;
    }
    bool Term_Color_Main_Orange_B(int Id){
        if(MyExtension.Inside_Equal(Id, _Tile.id.text._string.standard.orange_B.size_1, _Tile.id.text._string.standard.orange_B.size_4)){ return true; }
        return false;
    }
    bool Term_Color_Main_Yellow(int Id){
        if(MyExtension.Inside_Equal(Id, _Tile.id.text._string.standard.yellow.size_1, _Tile.id.text._string.standard.yellow.size_4)){ return true; }
        return false;
    }
    bool Term_Color_Main_Green_A(int Id){
        if(MyExtension.Inside_Equal(Id, _Tile.id.text._string.standard.green_A.size_1, _Tile.id.text._string.standard.green_A.size_4)){ return true; }
        return false;
    }
    bool Term_Color_Main_Green_B(int Id){
        if(MyExtension.Inside_Equal(Id, _Tile.id.text._string.standard.green_B.size_1, _Tile.id.text._string.standard.green_B.size_4)){ return true; }
        return false;
    }
    bool Term_Color_Main_Blue_A(int Id){
        if(MyExtension.Inside_Equal(Id, _Tile.id.text._string.standard.blue_A.size_1, _Tile.id.text._string.standard.blue_A.size_4)){ return true; }
        return false;
    }
    bool Term_Color_Main_Blue_B(int Id){
        if(MyExtension.Inside_Equal(Id, _Tile.id.text._string.standard.blue_B.size_1, _Tile.id.text._string.standard.blue_B.size_4)){ return true; }
        return false;
    }
    bool Term_Color_Main_Purple(int Id){
        if(MyExtension.Inside_Equal(Id, _Tile.id.text._string.standard.purple.size_1, _Tile.id.text._string.standard.purple.size_4)){ return true; }
        return false;
    }
    bool Term_Color_Main_Pink(int Id){
        if(MyExtension.Inside_Equal(Id, _Tile.id.text._string.standard.pink.size_1, _Tile.id.text._string.standard.pink.size_4)){ return true; }
        return false;
    }
    bool Term_Color_Main_Brown_A(int Id){
        if(MyExtension.Inside_Equal(Id, _Tile.id.text._string.standard.brown_A.size_1, _Tile.id.text._string.standard.brown_A.size_4)){ return true; }
        return false;
    }
    bool Term_Color_Main_Brown_B(int Id){
        if(MyExtension.Inside_Equal(Id, _Tile.id.text._string.standard.brown_B.size_1, _Tile.id.text._string.standard.brown_B.size_4)){ return true; }
        return false;
    }
    
    /// <summary>
    /// These two decide only the outline colour; the letter colour for the same ids comes from
    /// Term_Color_Main_Black and Term_Color_Main_White.
    /// </summary>
    bool Term_Color_Outline_White(int Id){
        if(MyExtension.Inside_Equal(Id, _Tile.id.text._string.outline.white.black.size_1, _Tile.id.text._string.outline.white.black.size_4)){ return true; }
        return false;
    }
    bool Term_Color_Outline_Black(int Id){
        if(MyExtension.Inside_Equal(Id, _Tile.id.text._string.outline.black.white.size_1, _Tile.id.text._string.outline.black.white.size_4)){ return true; }
        return false;
    }
    
    
    void String(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int Id)
    {
        // Placement comes first, then label styling in the order type, outline size, main colour
        // and outline colour, with the text last. The first two act on ts.temp._object and the
        // rest on ts.temp.label, so both must already hold this tile's object and label.
        _Position_Y(Id);
        _Scale(Id);
        
        _Type(ref ts.temp.label, Id);
        _Outline_Size(ref ts.temp.label, Id);
        _Color_Main(ref ts.temp.label, Id);
        _Color_Outline(ref ts.temp.label, Id);
        
        // Text comes from the tile at [X, Y, Depth], an array order that differs from the
        // parameter order Depth, X, Y.
        Label_Text(ref ts.temp.label, Tiles[X, Y, Depth]._string);
    }
    
    
    /// <summary>
    /// Styles only the label passed by the caller; position, scale and text are left untouched.
    /// </summary>
    public void String_Slot(ref UILabel Label, int Id)
    {
        _Type(ref Label, Id);
        _Outline_Size(ref Label, Id);
        _Color_Main(ref Label, Id);
        _Color_Outline(ref Label, Id);
    }
    /// <summary>
    /// The counterpart that only moves and scales ts.temp._object and leaves any label as it is.
    /// </summary>
    public void String_Cant_Add(int Id)
    {
        _Position_Y(Id);
        _Scale(Id);
    }
    
    
    public void _Position_Y(int Id)
    {
        // Adds string_Position_Y_Offset times the size number to Y, so a size_3 id moves by three
        // offsets; an id with no size is not moved.
        if(Term_Size_1(Id)){ PosAddY(ts.temp._object, (float)ts.sprite.string_Position_Y_Offset); }
        else if(Term_Size_2(Id)){ PosAddY(ts.temp._object, (float)(ts.sprite.string_Position_Y_Offset*2)); }
        else if(Term_Size_3(Id)){ PosAddY(ts.temp._object, (float)(ts.sprite.string_Position_Y_Offset*3)); }
        else if(Term_Size_4(Id)){ PosAddY(ts.temp._object, (float)(ts.sprite.string_Position_Y_Offset*4)); }
    }
    public void _Scale(int Id)
    {
        // Stays 0 for an id that matches no size, in which case ScaleSet receives 0.
        float temp = 0.0f;
        if(Term_Size_1(Id)){ Set(ref temp, _string.scale.size_1 / _string.scale.denominator); }
        else if(Term_Size_2(Id)){ Set(ref temp, _string.scale.size_2 / _string.scale.denominator); }
        else if(Term_Size_3(Id)){ Set(ref temp, _string.scale.size_3 / _string.scale.denominator); }
        else if(Term_Size_4(Id)){ Set(ref temp, _string.scale.size_4 / _string.scale.denominator); }
        ScaleSet(ts.temp._object, temp);
    }
    
    
    public void _Type(ref UILabel Label, int Id)
    {
        // Standard ids get no label effect and outline ids get Outline8; any other id leaves
        // effectStyle as it was.
        if(Term_Standard(Id)){ Label.effectStyle = UILabel.Effect.None; }
        else if(Term_Outline(Id)){ Label.effectStyle = UILabel.Effect.Outline8; }
    }
    public void _Outline_Size(ref UILabel Label, int Id)
    {
        float size = 0.0f;
        // Smaller sizes get a larger outline distance: size_1 adds 3 × 0.75 for 6.25 in total,
        // while size_4 and unmatched ids add nothing and stay at 4.0.
        if(Term_Size_1(Id)){ size += _string.outline.size.offset*3.0f; }
        else if(Term_Size_2(Id)){ size += _string.outline.size.offset*2.0f; }
        else if(Term_Size_3(Id)){ size += _string.outline.size.offset*1.0f; }
        size = _string.outline.size.standard+size;
        Vector2 temp = new Vector2(size, size);
        // The distance is computed for every id but written only for outline ids, so standard
        // labels keep their current effectDistance.
        if(Term_Outline(Id)){ Label.effectDistance = temp; }
    }
    public void _Color_Main(ref UILabel Label, int Id)
    {
        // The first matching colour wins. Purple and pink use b._2 shades where the other colour
        // families use a ._3 shade, and an id with no colour leaves the label colour unchanged.
        if(Term_Color_Main_Black(Id)){ Label_Color(ref Label, _Palette.black); }
        else if(Term_Color_Main_White(Id)){ Label_Color(ref Label, _Palette.white); }
        else if(Term_Color_Main_Red(Id)){ Label_Color(ref Label, _Palette.red); }
        else if(Term_Color_Main_Orange_A(Id)){ Label_Color(ref Label, _Palette._orange.a._3); }
        else if(Term_Color_Main_Orange_B(Id)){ Label_Color(ref Label, _Palette._orange.b._3); }
        else if(Term_Color_Main_Yellow(Id)){ Label_Color(ref Label, _Palette._yellow._3); }
        else if(Term_Color_Main_Green_A(Id)){ Label_Color(ref Label, _Palette._green.a._3); }
        else if(Term_Color_Main_Green_B(Id)){ Label_Color(ref Label, _Palette._green.b._3); }
        else if(Term_Color_Main_Blue_A(Id)){ Label_Color(ref Label, _Palette._blue.a._3); }
        else if(Term_Color_Main_Blue_B(Id)){ Label_Color(ref Label, _Palette._blue.b._3); }
        else if(Term_Color_Main_Purple(Id)){ Label_Color(ref Label, _Palette._purple.b._2); }
        else if(Term_Color_Main_Pink(Id)){ Label_Color(ref Label, _Palette._pink.b._2); }
        else if(Term_Color_Main_Brown_A(Id)){ Label_Color(ref Label, _Palette._brown.a._3); }
        else if(Term_Color_Main_Brown_B(Id)){ Label_Color(ref Label, _Palette._brown.b._3); }
    }
    public void _Color_Outline(ref UILabel Label, int Id)
    {
        // Only outline ids set effectColor, white for white.black and black for black.white;
        // standard ids leave it unchanged.
        if(Term_Color_Outline_White(Id)){ Label.effectColor = _Palette.white; }
        else if(Term_Color_Outline_Black(Id)){ Label.effectColor = _Palette.black; }
    }
}
