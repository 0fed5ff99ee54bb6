/*
 * Drives a guest's trumpet states. Entering idle stops movement and arms a randomised effect
 * timer, and the blow methods switch state ids. Each update fires the trumpet effect when that
 * timer elapses, rolling a fresh interval every time.
 */
using UnityEngine;


//______________
public class Guest__State__Special__Handheld : MyBehaviour
{
    public Manager mag;

    public Guest__Main guest;

    public Guest__State state;

    public Guest__Sprite sprite;


    //______________
    public void Trumpet__Effect__Update()
    {
        // A new random interval is rolled before each effect is shown, so successive effects are
        // spaced unevenly.
        if (Term_Timer(ref guest.states._trumpet.effect.timer, guest.states._trumpet.effect.time, true))
        {
            Trumpet__Time();

            mag.character.state.special.handheld.Trumpet_Effect(ref guest.image, guest.phy.direction);
        }
    }

    void Trumpet__Time()
    {
        // The interval is standard plus a Random.Range value between offset.Opposite() and offset;
        // with standard 2 and bounds of -0.5 and 0.5 it falls between 1.5 and 2.5.
        float time_ =
            mag.character.state.special.handheld._trumpet._time.effect.standard
            +
            Random.Range(mag.character.state.special.handheld._trumpet._time.effect.offset.Opposite(), mag.character.state.special.handheld._trumpet._time.effect.offset);

        Set(ref guest.states._trumpet.effect.time, time_);
    }

    public void Trumpet__Idle()
    {
        state.Set__Speed_Zero(mag.character.state._id.trumpet.idle);

        // The timer restarts from zero, so the first effect waits a whole freshly rolled interval.
        Zero(ref guest.states._trumpet.effect.timer);

        Trumpet__Time();
    }

    public void Trumpet__Blow__1()
    {
        state._Set(mag.character.state._id.trumpet.blow._1);

        mag.character.state.special.handheld.Trumpet_Handheld_Sprite(ref guest.image, guest.dressing_Id, 2);
    }

    public void Trumpet__Blow__2()
    {
        state._Set(mag.character.state._id.trumpet.blow._2);
    }

    public void Trumpet__Blow__End()
    {
        state._Set(mag.character.state._id.trumpet.blow.end);
    }
}
