/*
 * Initializes the ground, interact, air and action image setups in that order, each through its
 * own Init.
 */
using UnityEngine;

public class Character__Image__Standard : MyBehaviour
{
  public Character__Image__Standard__Ground ground;
  public Character__Image__Standard__Interact interact;
  public Character__Image__Standard__Air air;
  public Character__Image__Standard__Action action;

  public void Init()
  {
    ground.Init();
    interact.Init();
    air.Init();
    action.Init();
  }
}
