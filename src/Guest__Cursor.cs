using UnityEngine;

/// <summary>
/// The marker of a guest who is off the screen (guest.cursor_Obj carries it); Guest__Main shows
/// and hides it.
/// </summary>
public class Guest__Cursor : MyBehaviour
{
}
