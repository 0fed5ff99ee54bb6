/*
 * Assigns per-state draw depths for a character sitting side-on, mostly to the right arm and right
 * leg of chr._images[state]. The left arm is added for the drink, sneeze, umbrella,
 * rock-paper-scissors, slash action and end, and gun poses. The eat states are handed to
 * image.standard.action, Stand__Side for ready and Slant__Side__Hand__Front for each action state,
 * so their layouts come from that setup rather than from this class. Pose methods mix the
 * Init__State helpers with per-slot Set calls. The order of calls in Init decides which write a
 * state keeps when an id is handled more than once.
 */
using UnityEngine;

public class Character__Image__Special__Tile__Sit_Side : MyBehaviour
{
  public Manager mag;

  /// <summary>
  /// Image records indexed by state id; each id used below must be a valid index into chr._images.
  /// </summary>
  public Character__Manager chr;
  /// <summary>
  /// Holds the depth tables and helpers used here, and through image.standard.action the setup that
  /// handles the eat states.
  /// </summary>
  public Character__Image image;

  public void Init()
  {
    Idle( _Image.state.sit.side.standard );
    Jump( _Image.state.sit.side.jump );
    Action();
    image.standard.action.Stand__Side( _Image.state.sit.side.eat.ready );
    Eat();

    Clapping__Start( _Image.state.sit.side.clapping );
    Clapping__End( _Image.state.sit.side.clapping );

    Rock_Paper_Scissors__Ready();
    Rock_Paper_Scissors__Action( _Image.state.sit.side.rock_Paper_Scissors.rock );
    Rock_Paper_Scissors__Action( _Image.state.sit.side.rock_Paper_Scissors.paper );
    Rock_Paper_Scissors__Action( _Image.state.sit.side.rock_Paper_Scissors.scissors );
    
    Idle( _Image.state.sit.side.smell_Flower );
    
    Drink__Action( _Image.state.sit.side.drink.standard.ready );
    Drink__Action( _Image.state.sit.side.drink.standard.action );
    Drink__Action( _Image.state.sit.side.drink.clink.ready );
    Drink__Clink__Action();

    Sneeze( _Image.state.sit.side.sneeze.ready );
    Sneeze( _Image.state.sit.side.sneeze.action );
    Sneeze( _Image.state.sit.side.sneeze.end.up );
    Sneeze( _Image.state.sit.side.sneeze.end.down );

    Idle( _Image.state.sit.side.blow_Bubble.ready );

    Umberlla( _Image.state.sit.side.umberlla );

    Whistle();
    
    Slash__Ready( _Image.state.sit.side.slash.ready );
    Slash__Action( _Image.state.sit.side.slash.action );
    Slash__Action( _Image.state.sit.side.slash.end );
    
    Gun_Shoot( _Image.state.sit.side.gun_Shoot.shoot );
    Gun_Shoot( _Image.state.sit.side.gun_Shoot.end );
  }

  /// <summary>
  /// Right leg only, written slot by slot. The upper leg comes from the middle table and the lower
  /// leg from the back table, each indexed by an _Image._depth constant; both foot slots come from
  /// the middle-front foot table.
  /// </summary>
  void Leg( int Image_State )
  {
    Set
    (
      ref chr._images[ Image_State ].depth.leg.right.upper,
      image._leg.depth.middles[ _Image._depth.back ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.leg.right.lower,
      image._leg.depth.backs[ _Image._depth.front ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.foot.right.upper,
      image._foot.depth.middle.fronts[ _Image._depth.back ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.foot.right.lower,
      image._foot.depth.middle.fronts[ _Image._depth.front ]
    );
  }

  /// <summary>
  /// Sets the right arm and leg but no left arm; Drink__Action and Umberlla add one after calling
  /// this.
  /// </summary>
  public void Idle( int Image_State )
  {
    Idle__Arm_Right( Image_State );
    Leg( Image_State );
  }

  /// <summary>
  /// Upper and lower slots from the middle table in the order 3,1,2,0, sleeve fronts[5], hand
  /// fronts[0].
  /// </summary>
  void Idle__Arm_Right( int Image_State )
  {
    Set
    (
      ref chr._images[ Image_State ].depth.arm.right.upper.front,
      image._arm.depth.middles[ 3 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.right.upper.back,
      image._arm.depth.middles[ 1 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.right.lower.front,
      image._arm.depth.middles[ 2 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.right.lower.back,
      image._arm.depth.middles[ 0 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.right.sleeve,
      image._arm.depth.fronts[ 5 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.right.hand,
      image._arm.depth.fronts[ 0 ]
    );
  }

  /// <summary>
  /// Only the right arm; jump never calls Leg, so its leg slots are not written here.
  /// </summary>
  void Jump(int Image_State)
  {
    image.Init__State__Arm_Right
    (
      Image_State,
      image._arm.depth.middles,
      3, 1, 2, 0, 5, 4
    );
  }

  void Eat()
  {
    for
    (
      int I = 0;
      I < _Image.state.sit.side.eat.action.Length;
      I++
    )
      image.standard.action.Slant__Side__Hand__Front
      ( _Image.state.sit.side.eat.action[ I ] );
  }

  void Action()
  {
    for ( int I = 0; I < _Image.state.sit.side.action.Length; I++ )
      Action_( _Image.state.sit.side.action[ I ] );
  }

  public void Action_( int Image_State )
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

    // Matched by id against action[0], so a later entry with the same id also takes this branch.
    // The first action state's sleeve is backs[4], the rest get middles[1], and the hand is
    // middles[0] either way.
    if ( Image_State == _Image.state.sit.side.action[ 0 ] )
    {
      Set
      (
        ref chr._images[ Image_State ].depth.arm.right.sleeve,
        image._arm.depth.backs[ 4 ]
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
        image._arm.depth.middles[ 1 ]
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
    // array the loop does nothing.
    for ( int I = 0; I < Image_States.Length - 1; I++ )
      Clapping__Start_( Image_States[ I ] );
  }

  void Clapping__Start_( int Image_State )
  {
    image.Init__State__Arm_Right
    (
      Image_State,
      image._arm.depth.middles,
      3, 1, 2, 0, 4,5
    );

    Leg( Image_State );
  }

  void Clapping__End( int[] Image_States )
  {
    // The finishing state comes from MyBehaviour.List_Id on the array length and gets 4,2,3,1,5,0.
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
      int I = 0; I < _Image.state.sit.side.rock_Paper_Scissors.ready.Length;
      I++
    )
      Rock_Paper_Scissors__Ready_
      ( _Image.state.sit.side.rock_Paper_Scissors.ready[ I ] );
  }

  /// <summary>
  /// Ready and Action differ only in the right arm's first four indices, 3,1,2,0 here against
  /// 1,0,3,2; the left arm is the same in both.
  /// </summary>
  void Rock_Paper_Scissors__Ready_( int Image_State )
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

  void Rock_Paper_Scissors__Action( int Image_State )
  {
    image.Init__State__Arm_Right
    (
      Image_State,
      image._arm.depth.middles,
      1, 0, 3, 2, 5, 4
    );
    image.Init__State__Arm_Left
    (
      Image_State,
      image._arm.depth.backs,
      3, 1, 2, 0, 4, 5
    );

    Leg( Image_State );
  }

  /// <summary>
  /// Idle runs first so the right arm and leg are set, then the left arm comes from the back table
  /// with 4,5 last. Sneeze and the clink action states reuse it.
  /// </summary>
  void Drink__Action( int Image_State )
  {
    Idle( Image_State );
    image.Init__State__Arm_Left
    (
      Image_State,
      image._arm.depth.backs,
      3, 1, 2, 0, 4, 5
    );
  }

  void Drink__Clink__Action()
  {
    for
    (
      int I = 0;
      I < _Image.state.sit.side.drink.clink.action.Length;
      I++
    )
      Drink__Action( _Image.state.sit.side.drink.clink.action[ I ] );
  }

  void Sneeze( int Image_State )
  {
    Drink__Action( Image_State );
  }

  /// <summary>
  /// As Drink__Action but with 5,4 at the end of the left arm's pattern.
  /// </summary>
  void Umberlla( int Image_State )
  {
    Idle( Image_State );
    image.Init__State__Arm_Left
    (
      Image_State,
      image._arm.depth.backs,
      3, 1, 2, 0, 5, 4
    );
  }

  void Whistle()
  {
    int I = _Image.state.sit.side.whistle;

    // The only right arm here built from the back table through the helper.
    image.Init__State__Arm_Right
    (
      I,
      image._arm.depth.backs,
      4, 2, 3, 1, 5, 0
    );

    Leg( I );
  }

  /// <summary>
  /// Only the right arm and leg, so slash.ready gets no left-arm write from this class, unlike
  /// slash.action and slash.end.
  /// </summary>
  void Slash__Ready( int Image_State )
  {
    image.Init__State__Arm_Right
    (
      Image_State,
      image._arm.depth.middles,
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
    image.Init__State__Arm_Left
    (
      Image_State,
      image._arm.depth.backs,
      3, 1, 2, 0, 5, 4
    );

    Leg( Image_State );
  }

  void Gun_Shoot( int Image_State )
  {
    // Pattern 3,0,2,1 swaps the second and fourth indices compared with Slash__Action's 3,1,2,0.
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
}
