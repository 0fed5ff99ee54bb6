// The account's part of the main scene's table (Network__Account__Manager and its screens): the
// components that its prefab fields carry, the lengths of its views' arrays (read off the code:
// two-row forms, four-row user lists, three-row detail pages, label pairs bitmap/dynamic), and
// the objects that take taps (Input__Began__Network tests them).
using System.Collections.Generic;

public static partial class Scene_Tables
{
    /// <summary>
    /// Sets only table keys, so it can run in any order with the other parts. A later part that
    /// sets the same carries, lengths or parents key replaces the value given here.
    /// </summary>
    static void Account(Scene_Table t)
    {
        // Every field named here contains "prefab", so the builder makes its object an asset and
        // gives it no collider. It fills the carried component only after the scene's work queue
        // is empty, in a scope of its own that falls back to the scene's components, except for
        // types ending in "Prefab".
        t.carries["Network__Account__Manager.portrait_Prefab"] = "Portrait__Prefab";
        // Keys use the declaring class's short name, so these three apply to a field called prefab
        // in any class of that name, nested or not. A field inherited from a base class is keyed
        // by that base class.
        t.carries["_Input_Field.prefab"] = "Network__Account__Input_Field__Prefab";
        t.carries["_User_List.prefab"] = "Network__Account__User_List__Prefab";
        t.carries["_User_Detail.prefab"] = "Network__Account__User_Detail__Prefab";
        t.carries["Network__Account__Add_Friend.search_Prefab"] = "Network__Account__Add_Friend__Search__Prefab";
        t.carries["Network__Account__Add_Friend.submit_Prefab"] = "Network__Account__Add_Friend__Submit__Prefab";
        t.carries["Network__Account__Friend_Verify.verify_Prefab"] = "Network__Account__Friend_Verify__Prefab";
        t.carries["Network__Account__Friend_Verify.success_Prefab"] = "Network__Account__Friend_Verify_Success__Prefab";
        t.carries["Network__Account__Friend_Profile.prefab"] = "Network__Account__Friend_Profile__Prefab";
        t.carries["Network__Account__Blacklist.prefab"] = "Network__Account__Blacklist__Prefab";
        t.carries["Network__Account__Message_Chat.prefab"] = "Network__Account__Message_Chat__Prefab";
        // This field is met only while the chat prefab is filled, so its object joins the prefab
        // queue behind those already waiting.
        t.carries["Network__Account__Message_Chat.message_Prefab"] = "Network__Account__Message__Prefab";

        // Arrays not listed come out empty. For a component array, element i sits on element i of
        // the GameObject array named by its stem plus "__Objs" (title__Text__Bitmap__Labels on
        // title__Text__Bitmap__Objs), but only while i is below that array's length. Elements past
        // it get fresh objects, so paired fields share one count.
        Lengths(t, "Network__Account__Input_Field__Prefab", 2, "title__Roots", "title__Text__Roots", "title__Text__Bitmap__Objs", "title__Text__Bitmap__Labels",
            "title__Text__Dynamic__Objs", "title__Text__Dynamic__Labels", "colon__Objs", "input_Field__Roots", "input_Field__Text__Roots",
            "input_Field__Text__Bitmap__Objs", "input_Field__Text__Bitmap__Labels", "input_Field__Text__Dynamic__Objs", "input_Field__Text__Dynamic__Labels",
            "input_Field__Icon__Roots", "input_Field__Icon__Pivots", "input_Field__Icon__Sprites", "message__Roots", "message__Text__Bitmap__Objs",
            "message__Text__Bitmap__Labels", "message__Text__Dynamic__Objs", "message__Text__Dynamic__Labels", "button__Forget_Password__Text__Objs",
            "button__Forget_Password__Text__Labels");
        // Pairs such as user__Close__Objs and user__Close__Sprites are matched element by element,
        // so changing the row count means changing it for every field of this call.
        Lengths(t, "Network__Account__User_List__Prefab", 4, "user__Roots", "user__Colliders", "user__Left__Roots", "user__Right__Roots",
            "user__Portrait__Pivots", "user__Portrait__Prompt__Roots", "user__Portrait__Prompt__Labels", "user__Portrait__Reject__Roots",
            "user__Line_1__Roots", "user__Line_2__Roots", "user__Name__Roots", "user__Name__Text__Bitmap__Objs", "user__Name__Text__Bitmap__Labels",
            "user__Name__Text__Dynamic__Objs", "user__Name__Text__Dynamic__Labels", "user__Time__Roots", "user__Time__Text__Bitmap__Objs",
            "user__Time__Text__Bitmap__Labels", "user__Time__Text__Dynamic__Objs", "user__Time__Text__Dynamic__Labels", "user__Content__Roots",
            "user__Content__Text__Bitmap__Objs", "user__Content__Text__Bitmap__Labels", "user__Content__Text__Dynamic__Objs",
            "user__Content__Text__Dynamic__Labels", "user__Close__Roots", "user__Close__Objs", "user__Close__Sprites");
        // A second call for the same class covers the arrays with another length; it adds keys and
        // leaves the four-row ones alone.
        Lengths(t, "Network__Account__User_List__Prefab", 2, "message__Text__Objs", "message__Text__Labels", "button__Page__Sprites");
        Lengths(t, "Network__Account__User_Detail__Prefab", 3, "line__Roots", "title__Roots", "title__Text__Bitmap__Objs", "title__Text__Bitmap__Labels",
            "title__Text__Dynamic__Objs", "title__Text__Dynamic__Labels", "content__Roots", "content__Text__Bitmap__Objs", "content__Text__Bitmap__Labels",
            "content__Text__Dynamic__Objs", "content__Text__Dynamic__Labels", "button__Edit__Roots", "button__Edit__Objs", "button__Edit__Sprites");
        // button__Page__Sprites also appears for the list prefab; the class name in the key keeps
        // the two counts apart.
        Lengths(t, "Network__Account__User_Detail__Prefab", 2, "button__Portrait__Edit__Text__Objs", "button__Portrait__Edit__Text__Labels", "button__Page__Sprites");
        Lengths(t, "Network__Account__Add_Friend__Search__Prefab", 2, "input_Field__Text__Objs", "input_Field__Text__Labels", "message__Text__Objs",
            "message__Text__Labels", "name__Text__Objs", "name__Text__Labels", "boku_Id__Text__Objs", "boku_Id__Text__Labels",
            "button__Add_Friend__Text__Objs", "button__Add_Friend__Text__Labels");
        Lengths(t, "Network__Account__Add_Friend__Submit__Prefab", 2, "name__Text__Objs", "name__Text__Labels", "boku_Id__Text__Objs",
            "boku_Id__Text__Labels", "input_Field__Text__Objs", "input_Field__Text__Labels", "button__Submit__Text__Objs", "button__Submit__Text__Labels",
            "message__Text__Objs", "message__Text__Labels");
        Lengths(t, "Network__Account__Blacklist__Prefab", 2, "name__Text__Objs", "name__Text__Labels", "boku_Id__Text__Objs", "boku_Id__Text__Labels",
            "button__Relieve__Text__Objs", "button__Relieve__Text__Labels");
        Lengths(t, "Network__Account__Friend_Profile__Prefab", 2, "name__Text__Objs", "name__Text__Labels", "boku_Id__Text__Objs", "boku_Id__Text__Labels",
            "button_1__Bg__Sprites", "button_2__Bg__Sprites", "button_3__Bg__Sprites");
        // Three button__Roots but two of each button_N__Bg__Sprites; each key is read by itself,
        // so nothing checks that related counts agree.
        Lengths(t, "Network__Account__Friend_Profile__Prefab", 3, "button__Roots", "button__Text__Bitmap__Objs", "button__Text__Bitmap__Labels",
            "button__Text__Dynamic__Objs", "button__Text__Dynamic__Labels");
        Lengths(t, "Network__Account__Friend_Verify__Prefab", 2, "name__Text__Objs", "name__Text__Labels", "boku_Id__Text__Objs", "boku_Id__Text__Labels",
            "content__Text__Objs", "content__Text__Labels", "button__Decline__Text__Objs", "button__Decline__Text__Labels", "button__Add__Text__Objs",
            "button__Add__Text__Labels");
        Lengths(t, "Network__Account__Friend_Verify_Success__Prefab", 2, "name__Text__Objs", "name__Text__Labels", "boku_Id__Text__Objs",
            "boku_Id__Text__Labels", "message__Text__Objs", "message__Text__Labels", "button__Send_Message__Text__Objs", "button__Send_Message__Text__Labels");
        Lengths(t, "Network__Account__Message_Chat__Prefab", 2, "name__Text__Objs", "name__Text__Labels", "network_State__Text__Objs",
            "network_State__Text__Labels", "input_Field__Text__Objs", "input_Field__Text__Labels");

        // These counts apply wherever a component of this class is filled, since a key holds only
        // the class and the field.
        Lengths(t, "Network__Account__Portrait__Edit__Prefab", 2, "type__Page__Roots", "type__Slot__Page__Bg__Sprites", "button__Ok__Text__Objs",
            "button__Ok__Text__Labels");
        Lengths(t, "Network__Account__Portrait__Edit__Prefab", 3, "type__Slot__Page__Shape__Roots");
        Lengths(t, "Network__Account__Portrait__Edit__Prefab", 7, "type__Slot__Page__Color__Roots");
        Lengths(t, "Network__Account__Portrait__Edit__Prefab", 10, "item__Slot__Roots", "item__Slot__Border__Sprites", "item__Slot__Bg__Sprites",
            "item__Slot__Currency__Objs", "item__Slot__Lock__Objs", "item__Slot__Price__Labels");

        // Only a GameObject or GameObject[] field takes a collider from this set. Names ending
        // _Root, _Roots or _Pivot are never treated as buttons, even with "button" in them
        // (button__Page__Roots), and names like user__Roots lack the word, so they must be listed.
        // Each array element gets its own collider on a spot set by the collider count: the first
        // at 2000,2000, the 65th at 2000,6000. If the table places the object, the center goes
        // back to zero. The last three keys belong to other classes, which the shared set serves
        // the same way.
        foreach (string f in new[] {
            "Network__Account__Portrait__Edit__Prefab.button__Ok__Root", "Network__Account__Portrait__Edit__Prefab.type__Button__Page__Roots",
            "Network__Account__Portrait__Edit__Prefab.item__Button__Page__Roots", "Network__Account__Portrait__Edit__Prefab.type__Slot__Page__Shape__Roots",
            "Network__Account__Portrait__Edit__Prefab.type__Slot__Page__Color__Roots", "Network__Account__Portrait__Edit__Prefab.item__Slot__Roots",
            "Network__Account__Input_Field__Prefab.input_Field__Roots", "Network__Account__Input_Field__Prefab.button__Forget_Password__Root",
            "Network__Account__User_List__Prefab.user__Roots", "Network__Account__User_List__Prefab.user__Close__Roots",
            "Network__Account__User_List__Prefab.button__Page__Roots", "Network__Account__User_Detail__Prefab.button__Page__Roots",
            "Network__Account__User_Detail__Prefab.button__Edit__Roots", "Network__Account__User_Detail__Prefab.button__Portrait__Edit__Root",
            "Network__Account__Add_Friend__Search__Prefab.input_Field__Root", "Network__Account__Add_Friend__Search__Prefab.button__Search__Root",
            "Network__Account__Add_Friend__Search__Prefab.button__Add_Friend__Root", "Network__Account__Add_Friend__Search__Prefab.portrait__Pivot",
            "Network__Account__Add_Friend__Submit__Prefab.input_Field__Root", "Network__Account__Add_Friend__Submit__Prefab.button__Submit__Root",
            "Network__Account__Add_Friend__Submit__Prefab.portrait__Pivot", "Network__Account__Blacklist__Prefab.portrait__Pivot",
            "Network__Account__Blacklist__Prefab.button__Relieve__Root", "Network__Account__Friend_Profile__Prefab.portrait__Pivot",
            "Network__Account__Friend_Profile__Prefab.button__Roots", "Network__Account__Friend_Verify__Prefab.portrait__Pivot",
            "Network__Account__Friend_Verify__Prefab.button__Decline__Root", "Network__Account__Friend_Verify__Prefab.button__Add__Root",
            "Network__Account__Friend_Verify_Success__Prefab.portrait__Pivot", "Network__Account__Friend_Verify_Success__Prefab.button__Send_Message__Root",
            "Network__Account__Message_Chat__Prefab.button__Back__Root", "Network__Account__Message_Chat__Prefab.portrait__Root",
            "Network__Account__Message_Chat__Prefab.button__More__Root", "Network__Account__Message_Chat__Prefab.input_Field__Root",
            "Network__Account__Message_Chat__Prefab.button__Send__Root", "Network__Account__Message_Chat__Prefab.message__Pivot__Root",
            "Network__Account__Message__Prefab.content__Button__Retry__Root", "UI_Menu.button_3__Button__Page__Roots",
            "UI_Menu_Profile_Prefab.name_Input_Root", "UI_Message.check_Box__Yes__Root" })
            t.colliders.Add(f);
        // An explicit entry skips the name rules: every element goes under message__Root of the
        // same object. If the class has no such field, the elements stay under the holder with no
        // fallback.
        t.parents["Network__Account__User_List__Prefab.message__Text__Objs"] = "message__Root";
    }

    /// <summary>
    /// A later call with the same key replaces the count.
    /// </summary>
    static void Lengths(Scene_Table t, string type, int length, params string[] fields)
    {
        foreach (string f in fields) t.lengths[type + "." + f] = length;
    }

    /// <summary>
    /// Gives every listed field the same parent, in any form Scene_Table.parents takes ("x",
    /// "x[i]", "x[]", "Type.x").
    /// </summary>
    static void Parents(Scene_Table t, string type, string parent, params string[] fields)
    {
        foreach (string f in fields) t.parents[type + "." + f] = parent;
    }
}
