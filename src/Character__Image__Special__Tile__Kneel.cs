/*
 * Fills in per-state draw depths for a kneeling character. Init walks through the kneel poses,
 * plus the two kowtow states, and for each state id sets the right arm, sometimes the left arm,
 * and the right leg and foot of chr._images[state]. Most poses go through image's
 * Init__State__Arm_Right/Arm_Left helpers, each given one of image's arm depth tables and a
 * six-index pattern. Action_ and Slash__Action instead hand single slots to Set. When a state id
 * is handled twice, the later call's writes are the ones left, so the order of calls in Init
 * decides the final layering.
 */
using UnityEngine;

public class Character__Image__Special__Tile__Kneel : MyBehaviour
{
  public Manager mag;

  /// <summary>
  /// Image records indexed by state id; every method here reads chr._images[Image_State], so each
  /// id passed in must lie inside that array.
  /// </summary>
  public Character__Manager chr;
  /// <summary>
  /// Source of the arm, leg and foot depth tables and of the Init__State helpers that fill a
  /// state's slots from them.
  /// </summary>
  public Character__Image image;

  public void Init()
  {
    // Reads both chr._images and image's depth tables on every call, so both must exist before
    // Init runs.
    Standard(_Image.state.kneel.standard);
    Sleep();
    Action();
    Clapping__Start(_Image.state.kneel.clapping);
    Clapping__End(_Image.state.kneel.clapping);

    Rock_Paper_Scissors__Ready();
    // These three states pass through Drink first, which sets their left arm; then
    // Rock_Paper_Scissors__Action sets their own right arm over Drink's.
    Drink(_Image.state.kneel.rock_Paper_Scissors.rock);
    Drink(_Image.state.kneel.rock_Paper_Scissors.paper);
    Drink(_Image.state.kneel.rock_Paper_Scissors.scissors);
    Rock_Paper_Scissors__Action(_Image.state.kneel.rock_Paper_Scissors.rock);
    Rock_Paper_Scissors__Action(_Image.state.kneel.rock_Paper_Scissors.paper);
    Rock_Paper_Scissors__Action(_Image.state.kneel.rock_Paper_Scissors.scissors);

    Standard(_Image.state.kneel.smell_Flower);

    Drink(_Image.state.kneel.drink.standard.ready);
    Drink(_Image.state.kneel.drink.standard.action);
    Drink(_Image.state.kneel.drink.clink.ready);
    Drink__Clink__Action();
    Drink(_Image.state.kneel.sneeze.ready);
    Drink(_Image.state.kneel.sneeze.action);
    Drink(_Image.state.kneel.sneeze.end.up);
    Drink(_Image.state.kneel.sneeze.end.down);
    Drink(_Image.state.kneel.blow_Bubble.ready);
    Drink(_Image.state.kneel.blow_Bubble.action);
    Drink(_Image.state.kneel.sneeze.ready);
    Drink(_Image.state.kneel.sneeze.ready);

    Umberlla(_Image.state.kneel.umberlla);

    Whistle();

    Slash__Ready(_Image.state.kneel.slash.ready);
    Slash__Action(_Image.state.kneel.slash.action);
    Slash__Action(_Image.state.kneel.slash.end);

    Gun_Shoot(_Image.state.kneel.gun_Shoot.shoot);
    Gun_Shoot(_Image.state.kneel.gun_Shoot.end);

    Kowtow(_Image.state.kowtow.standard);
    Kowtow(_Image.state.kowtow.action);
  }

  /// <summary>
  /// Shared by every pose here except Kowtow. It takes the right leg from the back leg table and
  /// the right foot from the middle-front foot table, with _Image._depth.front then back as the
  /// last two arguments. No left leg is written anywhere in this class.
  /// </summary>
  void Leg( int Image_State )
  {
    image.Init__State__Leg_Right
    (
      Image_State,
      image._leg.depth.backs,
      image._foot.depth.middle.fronts,
      _Image._depth.front,
      _Image._depth.back
    );
  }

  /// <summary>
  /// Right arm from the middle table with pattern 3,1,2,0,5,4, then the shared leg. Sleep,
  /// smell_Flower and Umberlla reuse it.
  /// </summary>
  public void Standard( int Image_State )
  {
    image.Init__State__Arm_Right
    (
      Image_State,
      image._arm.depth.middles,
      3, 1, 2, 0, 5, 4
    );

    Leg( Image_State );
  }

  void Sleep()
  {
    for ( int I = 0; I < _Image.state.kneel.sleep.Length; I++ )
      Standard( _Image.state.kneel.sleep[ I ] );
  }

  void Action()
  {
    for ( int I = 0; I < _Image.state.kneel.action.Length; I++ )
      Action_( _Image.state.kneel.action[ I ], I );
  }

  /// <summary>
  /// Writes the right arm slot by slot instead of through the helper. The upper and lower slots
  /// come from the back table as 3,1,2,0 and the hand is middles[0] in both branches; only the
  /// sleeve depends on the position I. Example: with three action states, the one at I = 0 gets
  /// backs[5] for its sleeve, and those at I = 1 and 2 get middles[5].
  /// </summary>
  void Action_( int Image_State, int I )
  {
    Set
    (
      ref chr._images[ Image_State ].depth.arm.right.upper.front,
      image._arm.depth.backs[ 3 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.right.upper.back,
      image._arm.depth.backs[ 1 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.right.lower.front,
      image._arm.depth.backs[ 2 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.right.lower.back,
      image._arm.depth.backs[ 0 ]
    );

    if ( I == 0 )
    {
      Set
      (
        ref chr._images[ Image_State ].depth.arm.right.sleeve,
        image._arm.depth.backs[ 5 ]
      );
      Set
      (
        ref chr._images[ Image_State ].depth.arm.right.hand,
        image._arm.depth.middles[ 0 ]
      );
    }
    else
    {
      Set
      (
        ref chr._images[ Image_State ].depth.arm.right.sleeve,
        image._arm.depth.middles[ 5 ]
      );
      Set
      (
        ref chr._images[ Image_State ].depth.arm.right.hand,
        image._arm.depth.middles[ 0 ]
      );
    }

    Leg( Image_State );
  }

  void Clapping__Start( int[] Image_States )
  {
    // Stops one short of the end, so the last entry never gets the start pattern; with an empty
    // array, Length - 1 is -1 and the loop does nothing.
    for ( int I = 0; I < Image_States.Length - 1; I++ )
      Clapping__Start_( Image_States[ I ] );
  }

  void Clapping__Start_( int Image_State )
  {
    image.Init__State__Arm_Right
    (
      Image_State,
      image._arm.depth.middles,
      3, 1, 2, 0, 4, 5
    );

    Leg( Image_State );
  }

  void Clapping__End( int[] Image_States )
  {
    // The single state to finish is picked by MyBehaviour.List_Id from the array length. It gets
    // 4,2,3,1,5,0 rather than the start's 3,1,2,0,4,5.
    int I = Image_States[ MyBehaviour.List_Id( Image_States.Length ) ];

    image.Init__State__Arm_Right
    (
      I,
      image._arm.depth.middles,
      4, 2, 3, 1, 5, 0
    );

    Leg( I );
  }

  void Rock_Paper_Scissors__Ready()
  {
    for
    (
      int I = 0;
      I < _Image.state.kneel.rock_Paper_Scissors.ready.Length;
      I++
    )
      Drink( _Image.state.kneel.rock_Paper_Scissors.ready[ I ] );
  }

  /// <summary>
  /// Same right-arm call as Drink except the first four indices, 1,0,3,2 instead of 3,1,2,0.
  /// </summary>
  void Rock_Paper_Scissors__Action( int Image_State )
  {
    image.Init__State__Arm_Right
    (
      Image_State,
      image._arm.depth.middles,
      1, 0, 3, 2, 5, 4
    );

    Leg( Image_State );
  }

  /// <summary>
  /// Common base for the drink, clink, sneeze, blow_Bubble and rock-paper-scissors states. The
  /// right arm is as in Standard; the left arm comes from the back table with its last two indices
  /// in the opposite order, 4,5.
  /// </summary>
  void Drink( int Image_State )
  {
    image.Init__State__Arm_Right
    (
      Image_State,
      image._arm.depth.middles,
      3, 1, 2, 0, 5, 4
    );
    image.Init__State__Arm_Left
    (
      Image_State,
      image._arm.depth.backs,
      3, 1, 2, 0, 4, 5
    );

    Leg( Image_State );
  }

  void Drink__Clink__Action()
  {
    for
    (
      int I = 0;
      I < _Image.state.kneel.drink.clink.action.Length;
      I++
    )
      Drink( _Image.state.kneel.drink.clink.action[ I ] );
  }

  /// <summary>
  /// Standard runs first so the right arm and leg are in place, then the left arm gets Drink's
  /// pattern but with 5,4 at the end.
  /// </summary>
  void Umberlla( int Image_State )
  {
    Standard( Image_State );
    image.Init__State__Arm_Left
    (
      Image_State,
      image._arm.depth.backs,
      3, 1, 2, 0, 5, 4
    );
  }

  void Whistle()
  {
    // Whistle is a single state id, not an array, and its right arm is the only one built from the
    // back table through the helper in this class.
    int I = _Image.state.kneel.whistle;

    image.Init__State__Arm_Right
    (
      I,
      image._arm.depth.backs,
      4, 2, 3, 1, 5, 0
    );

    Leg( I );
  }

  void Slash__Ready( int Image_State )
  {
    image.Init__State__Arm_Right
    (
      Image_State,
      image._arm.depth.middles,
      4, 2, 3, 1, 5, 0
    );
    image.Init__State__Arm_Left
    (
      Image_State,
      image._arm.depth.backs,
      4, 2, 3, 1, 5, 0
    );

    Leg( Image_State );
  }

  void Slash__Action( int Image_State )
  {
    image.Init__State__Arm_Right
    (
      Image_State,
      image._arm.depth.middles,
      3, 1, 2, 0, 5, 4
    );

    // The left arm is written per slot so its hand can take tiles[0], the only use of the tile
    // table here. No left sleeve is set for these states.
    Set
    (
      ref chr._images[ Image_State ].depth.arm.left.upper.front,
      image._arm.depth.backs[ 3 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.left.upper.back,
      image._arm.depth.backs[ 1 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.left.lower.front,
      image._arm.depth.backs[ 2 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.left.lower.back,
      image._arm.depth.backs[ 0 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.left.hand,
      image._arm.depth.tiles[ 0 ]
    );

    Leg( Image_State );
  }

  void Gun_Shoot( int Image_State )
  {
    image.Init__State__Arm_Right
    (
      Image_State,
      image._arm.depth.middles,
      3, 0, 2, 1, 5, 4
    );
    image.Init__State__Arm_Left
    (
      Image_State,
      image._arm.depth.backs,
      3, 1, 2, 0, 5, 4
    );

    Leg( Image_State );
  }

  void Kowtow( int Image_State )
  {
    image.Init__State__Arm_Right
    (
      Image_State,
      image._arm.depth.middles,
      3, 1, 2, 0, 5, 4
    );

    // Kowtow uses _foot.depth.back.fronts instead of the middle-front foot table, so it calls the
    // leg helper directly rather than Leg.
    image.Init__State__Leg_Right
    (
      Image_State,
      image._leg.depth.backs,
      image._foot.depth.back.fronts,
      _Image._depth.front,
      _Image._depth.back
    );
  }
}
