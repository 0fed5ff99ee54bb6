/*
 * Unlocks groups of linked tiles and dressings, and records the unlock of a single dressing. Each
 * Tile__Link__ method passes every related variant of one item to Tile, with false as the second
 * argument. Tile__Link__Flower_Yellow also unlocks the matching handheld dressing through
 * Dressing, with its link check turned off. Dressing sets the shared _Dressing._commons unlock
 * flag and writes a file whose path depends on the dressing type. Only after that, and only when
 * asked, does it hand off to Dressing__Link.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class Data__Unlock : MyBehaviour
{
    /// <summary>
    /// Covers the yellow flower everywhere it appears: single and double, on the brown and pink
    /// feces tiles, in eight potting colors, and as a handheld dressing.
    /// </summary>
    void Tile__Link__Flower_Yellow()
    {
        Tile(_Tile.id.nature._object.flower.single.yellow, false);
        Tile(_Tile.id.nature._object.flower._double.yellow, false);
        Tile(_Tile.id.nature._object.feces._brown_B.flower.single.yellow, false);
        Tile(_Tile.id.nature._object.hide.feces._pink_B.flower.single.yellow, false);
        Tile(_Tile.id.home.garden.potting._orange_A.flower.single.yellow, false);
        Tile(_Tile.id.home.garden.hide.potting._red.flower.single.yellow, false);
        Tile(_Tile.id.home.garden.hide.potting._orange_B.flower.single.yellow, false);
        Tile(_Tile.id.home.garden.hide.potting._green_A.flower.single.yellow, false);
        Tile(_Tile.id.home.garden.hide.potting._blue_A.flower.single.yellow, false);
        Tile(_Tile.id.home.garden.hide.potting._purple_B.flower.single.yellow, false);
        Tile(_Tile.id.home.garden.hide.potting._pink_A.flower.single.yellow, false);
        Tile(_Tile.id.home.garden.hide.potting._white.flower.single.yellow, false);
        // Passing false keeps Dressing from calling Dressing__Link for this item.
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.flower.single.yellow, false);
    }

    /// <summary>
    /// Glass supplies the plane and both left slopes, and Hide supplies the two right slopes, so
    /// one window glass gives five tiles.
    /// </summary>
    void Tile__Link__Glass(_Tile.Id.Home.Window._Glass Glass, _Tile.Id.Home.Window.Hide._Glass Hide)
    {
        Tile(Glass.plane, false);
        Tile(Glass.slope.top_Left, false);
        Tile(Glass.slope.bottom_Left, false);
        Tile(Hide.slope.top_Right, false);
        Tile(Hide.slope.bottom_Right, false);
    }

    /// <summary>
    /// The open, full-close and left-close states come from Curtain, and the right-close state
    /// comes from Hide.
    /// </summary>
    void Tile__Link__Curtain(_Tile.Id.Home.Curtain._Curtain Curtain, _Tile.Id.Home.Curtain._Hide Hide)
    {
        Tile(Curtain.open, false);
        Tile(Curtain.close_Full, false);
        Tile(Curtain.close_Left, false);
        Tile(Hide.close_Right, false);
    }

    /// <summary>
    /// Unlocks one dressing by type and index. A repeat call for an item that is already unlocked
    /// does nothing: it writes no file and follows no link.
    /// </summary>
    public void Dressing(int Type, int Id, bool Is_Check_Link = true)
    {
        if (!_Dressing._commons[Type][Id].unlock)
        {
            // The flag is set before the path is built and the file is written, so the in-memory
            // state already reads as unlocked during those steps.
            True(ref _Dressing._commons[Type][Id].unlock);

            string
            path = string.Empty;
            // Each type maps to its own folder and to its own array for the file name. For
            // example, a handheld with the yellow flower id gives the handheld folder, a slash,
            // that handheld's data_Name, then str_Txt.
            if (Type == _Dressing._type.face)
            {
                Set(ref path, _Path.local._unlock._dressing.face + str_Symbol_Slash + _Dressing.faces[Id]._common.data_Name + str_Txt);
            }
            else if (Type == _Dressing._type.head)
            {
                Set(ref path, _Path.local._unlock._dressing.head + str_Symbol_Slash + _Dressing.heads[Id]._common.data_Name + str_Txt);
            }
            else if (Type == _Dressing._type.hat)
            {
                Set(ref path, _Path.local._unlock._dressing.hat + str_Symbol_Slash + _Dressing.hats[Id]._common.data_Name + str_Txt);
            }
            else if (Type == _Dressing._type.body)
            {
                Set(ref path, _Path.local._unlock._dressing.body + str_Symbol_Slash + _Dressing.bodys[Id]._common.data_Name + str_Txt);
            }
            else if (Type == _Dressing._type.handheld)
            {
                Set(ref path, _Path.local._unlock._dressing.handheld + str_Symbol_Slash + _Dressing.handhelds[Id]._common.data_Name + str_Txt);
            }
            else if (Type == _Dressing._type._color.head)
            {
                Set(ref path, _Path.local._unlock._dressing._color.head + str_Symbol_Slash + _Dressing._color.heads[Id]._common.data_Name + str_Txt);
            }
            else if (Type == _Dressing._type._color.body)
            {
                Set(ref path, _Path.local._unlock._dressing._color.body + str_Symbol_Slash + _Dressing._color.bodys[Id]._common.data_Name + str_Txt);
            }
            else if (Type == _Dressing._type._color.hair)
            {
                Set(ref path, _Path.local._unlock._dressing._color.hair + str_Symbol_Slash + _Dressing._color.hairs[Id]._common.data_Name + str_Txt);
            }
            else if (Type == _Dressing._type._color.eyeball)
            {
                Set(ref path, _Path.local._unlock._dressing._color.eyeball + str_Symbol_Slash + _Dressing._color.eyeballs[Id]._common.data_Name + str_Txt);
            }
            else if (Type == _Dressing._type._color.nose)
            {
                Set(ref path, _Path.local._unlock._dressing._color.nose + str_Symbol_Slash + _Dressing._color.noses[Id]._common.data_Name + str_Txt);
            }
            else if (Type == _Dressing._type._color.mouth)
            {
                Set(ref path, _Path.local._unlock._dressing._color.mouth + str_Symbol_Slash + _Dressing._color.mouths[Id]._common.data_Name + str_Txt);
            }
            // Persists the unlock by writing on.ToString() to the path built above.
            File_Write_Text(path, on.ToString());

            if (Is_Check_Link)
            {
                // Runs after the file write, so linked unlocks happen only once this item has been
                // stored.
                Dressing__Link(Type, Id);
            }
        }
    }
}
