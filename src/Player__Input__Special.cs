/*
 * Hands the frame to one special sub-handler, chosen by the player's state category in the order
 * tile, objects, handheld; a state in none of these categories gets no handling.
 */
using UnityEngine;

public class Player__Input__Special : MyBehaviour
{
    [Header("Component")]
    public Manager mag;
    public Player__Manager ply;

    public Player__Input__Special__Tile tile;
    public Player__Input__Special__Objects objects;
    public Player__Input__Special__Handheld handheld;

    // ----------------------------------------------------------

    public void _Update()
    {
        if (mag.character.state.term.Special__Tile(ply.state) == true) tile._Update();
        else if (mag.character.state.term.Special__Objects(ply.state) == true) objects._Update();
        else if (mag.character.state.term.Special__Handheld(ply.state) == true) handheld._Update();
    }
}
