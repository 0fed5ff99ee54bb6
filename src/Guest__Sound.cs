/*
 * Plays sound Id at the guest's world position, with the standard or a caller-given offset.
 */
using UnityEngine;

public class Guest__Sound : MyBehaviour
{
    public Manager mag;
    public Guest__Main guest;

    public void Play (int Id)
    {
        mag.sound.Play (Id, guest.phy.position.world, display_Offset_Standard);
    }

    public void Play (int Id, int Offset)
    {
        mag.sound.Play (Id, guest.phy.position.world, Offset);
    }
}
