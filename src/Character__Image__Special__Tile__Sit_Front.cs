/*
 * Assigns per-state draw depths for a character sitting face-on, covering both arms and both legs
 * of chr._images[state]. Unlike the kneel and side-sit setups, most poses here write arm slots one
 * at a time through Set. Arm_Right and Arm_Left serve as the shared base, and single slots are
 * overridden where a pose differs. Every pose method reaches Leg, which gives both legs the same
 * tables. Init runs the poses in a fixed sequence, and a later write to a state replaces an
 * earlier one, so moving a call can change which layout a state ends with.
 */
using UnityEngine;

public class Character__Image__Special__Tile__Sit_Front : MyBehaviour
{
  public Manager mag;

  /// <summary>
  /// Image records indexed by state id; every state id used below must be a valid index into
  /// chr._images.
  /// </summary>
  public Character__Manager chr;
  /// <summary>
  /// Provides the arm, leg and foot depth tables read by Set calls and the Init__State helpers.
  /// </summary>
  public Character__Image image;

  public void Init()
  {
    Idle( _Image.state.sit.front.standard );
    // The jump state simply gets the idle layout.
    Idle( _Image.state.sit.front.jump );
    Action();
    Kiss( _Image.state.sit.front.kiss.action );
    Kiss( _Image.state.sit.front.kiss.end );

    Clapping__Start( _Image.state.sit.front.clapping );
    Clapping__End( _Image.state.sit.front.clapping );
    
    Rock_Paper_Scissors__Ready();
    Rock_Paper_Scissors__Action( _Image.state.sit.front.rock_Paper_Scissors.rock );
    Rock_Paper_Scissors__Action( _Image.state.sit.front.rock_Paper_Scissors.paper );
    Rock_Paper_Scissors__Action( _Image.state.sit.front.rock_Paper_Scissors.scissors );
    Idle( _Image.state.sit.front.smell_Flower );
    Drink( _Image.state.sit.front.drink.standard.ready );
    Drink( _Image.state.sit.front.drink.standard.action );
    Drink( _Image.state.sit.front.drink.clink.ready );
    Drink( _Image.state.sit.front.drink.clink.action );
    // sneeze.ready takes the idle layout, sneeze.action its own, and each of the five end
    // directions the Drink layout through Sneeze.
    Idle( _Image.state.sit.front.sneeze.ready );
    Sneeze__Action( _Image.state.sit.front.sneeze.action );
    Sneeze( _Image.state.sit.front.sneeze.end.middle );
    Sneeze( _Image.state.sit.front.sneeze.end.left );
    Sneeze( _Image.state.sit.front.sneeze.end.right );
    Sneeze( _Image.state.sit.front.sneeze.end.up );
    Sneeze( _Image.state.sit.front.sneeze.end.down );

    Idle( _Image.state.sit.front.umberlla );
    Idle( _Image.state.sit.front.blow_Bubble.ready );
    Blow_Bubble__Action( _Image.state.sit.front.blow_Bubble.action );

    Whistle();
    
    Slash( _Image.state.sit.front.slash.ready );
    Slash( _Image.state.sit.front.slash.action );
    Slash( _Image.state.sit.front.slash.end );

    Gun_Shoot( _Image.state.sit.front.gun_Shoot.shoot );
    Gun_Shoot( _Image.state.sit.front.gun_Shoot.end );
  }

  /// <summary>
  /// Base right arm. The upper and lower slots come from the back table in the order 3,1,2,0, with
  /// sleeve fronts[5] and hand fronts[0]. Idle, Action_, Clapping__Start_,
  /// Rock_Paper_Scissors__Action, Drink, Blow_Bubble__Action and Whistle start from it.
  /// </summary>
  void Arm_Right( int Image_State )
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
  /// Mirror of Arm_Right with identical indices on the left side. Idle and Clapping__Start_ are its
  /// only callers.
  /// </summary>
  void Arm_Left( int Image_State )
  {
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
      ref chr._images[ Image_State ].depth.arm.left.sleeve,
      image._arm.depth.fronts[ 5 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.left.hand,
      image._arm.depth.fronts[ 0 ]
    );
  }

  /// <summary>
  /// Both legs come from the middle leg table and middle-front foot table, with _Image._depth.back
  /// for both depth arguments. Every pose method in this class reaches this call, directly or
  /// through Idle or Drink.
  /// </summary>
  void Leg( int Image_State )
  {
    image.Init__State__Leg_Right
    (
      Image_State,
      image._leg.depth.middles,
      image._foot.depth.middle.fronts,
      _Image._depth.back,
      _Image._depth.back
    );
    image.Init__State__Leg_Left
    (
      Image_State,
      image._leg.depth.middles,
      image._foot.depth.middle.fronts,
      _Image._depth.back,
      _Image._depth.back
    );
  }

  /// <summary>
  /// Public entry that also serves standard, jump, smell_Flower, umberlla, sneeze.ready,
  /// blow_Bubble.ready and the rock-paper-scissors ready states.
  /// </summary>
  public void Idle( int Image_State )
  {
    Arm_Right( Image_State );
    Arm_Left( Image_State );
    Leg( Image_State );
  }

  void Action()
  {
    for ( int I = 0; I < _Image.state.sit.front.action.Length; I++ )
      Action_( _Image.state.sit.front.action[ I ] );
  }
  
  /// <summary>
  /// Right arm from the base, left upper and lower slots from the back table as 3,1,2,0, then the
  /// sleeve and hand chosen below.
  /// </summary>
  void Action_( int Image_State )
  {
    Arm_Right( Image_State );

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

    // Compares the state id with action[0] rather than a loop index, so any entry equal to the
    // first id also lands here. Both branches give the hand fronts[0]; only the left sleeve
    // differs, backs[5] for the first action state and fronts[5] for the rest.
    if ( Image_State == _Image.state.sit.front.action[ 0 ] )
    {
      Set
      (
        ref chr._images[ Image_State ].depth.arm.left.sleeve,
        image._arm.depth.backs[ 5 ]
      );
      Set
      (
        ref chr._images[ Image_State ].depth.arm.left.hand,
        image._arm.depth.fronts[ 0 ]
      );
    }
    else
    {
      Set
      (
        ref chr._images[ Image_State ].depth.arm.left.sleeve,
        image._arm.depth.fronts[ 5 ]
      );
      Set
      (
        ref chr._images[ Image_State ].depth.arm.left.hand,
        image._arm.depth.fronts[ 0 ]
      );
    }

    Leg( Image_State );
  }

  /// <summary>
  /// Kiss action and end share this layout. The right arm's upper and lower slots match Arm_Right,
  /// but its sleeve and hand come from middles[5] and middles[0]. The left arm mixes tables: upper
  /// slots backs[1] and backs[0], lower slots middles[4] and middles[3], sleeve and hand from
  /// middles.
  /// </summary>
  void Kiss( int Image_State )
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
      
    Set
    (
      ref chr._images[ Image_State ].depth.arm.left.upper.front,
      image._arm.depth.backs[ 1 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.left.upper.back,
      image._arm.depth.backs[ 0 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.left.lower.front,
      image._arm.depth.middles[ 4 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.left.lower.back,
      image._arm.depth.middles[ 3 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.left.sleeve,
      image._arm.depth.middles[ 5 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.left.hand,
      image._arm.depth.middles[ 0 ]
    );

    Leg( Image_State );
  }

  void Clapping__Start( int[] Image_States )
  {
    // Fixed count of three, so the clapping array must hold at least three entries or the indexing
    // throws; entries 0 to 2 get the start pose.
    for ( int I = 0; I < 3; I++ )
      Clapping__Start_( Image_States[ I ] );
  }

  /// <summary>
  /// Makes the same three calls as Idle.
  /// </summary>
  void Clapping__Start_( int Image_State )
  {
    Arm_Right( Image_State );
    Arm_Left( Image_State );
    Leg( Image_State );
  }

  void Clapping__End( int[] Image_States )
  {
    // Picks up at index 3, where Clapping__Start stops. Example: with five clapping states,
    // indices 0, 1 and 2 were started above and 3 and 4 get the end pose here; with three or fewer
    // entries this loop does nothing.
    for ( int I = 3; I < Image_States.Length; I++ )
      Clapping__End_( Image_States[ I ] );
  }

  /// <summary>
  /// Both arms get the same values: upper slots backs[1] and backs[0], lower slots fronts[1] and
  /// fronts[0], sleeve fronts[3], hand fronts[2].
  /// </summary>
  void Clapping__End_( int Image_State )
  {
    Set
    (
      ref chr._images[ Image_State ].depth.arm.right.upper.front,
      image._arm.depth.backs[ 1 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.right.upper.back,
      image._arm.depth.backs[ 0 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.right.lower.front,
      image._arm.depth.fronts[ 1 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.right.lower.back,
      image._arm.depth.fronts[ 0 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.right.sleeve,
      image._arm.depth.fronts[ 3 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.right.hand,
      image._arm.depth.fronts[ 2 ]
    );
      
    Set
    (
      ref chr._images[ Image_State ].depth.arm.left.upper.front,
      image._arm.depth.backs[ 1 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.left.upper.back,
      image._arm.depth.backs[ 0 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.left.lower.front,
      image._arm.depth.fronts[ 1 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.left.lower.back,
      image._arm.depth.fronts[ 0 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.left.sleeve,
      image._arm.depth.fronts[ 3 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.left.hand,
      image._arm.depth.fronts[ 2 ]
    );

    Leg( Image_State );
  }

  /// <summary>
  /// Each ready state gets the plain idle layout; only the rock, paper and scissors states use the
  /// method below.
  /// </summary>
  void Rock_Paper_Scissors__Ready()
  {
    for
    (
      int I = 0;
      I < _Image.state.sit.front.rock_Paper_Scissors.ready.Length;
      I++
    )
      Idle( _Image.state.sit.front.rock_Paper_Scissors.ready[ I ] );
  }

  /// <summary>
  /// Right arm is the base; the left arm goes through the helper with the back table and
  /// 3,1,2,0,4,5.
  /// </summary>
  void Rock_Paper_Scissors__Action( int Image_State )
  {
    Arm_Right( Image_State );
    image.Init__State__Arm_Left
    (
      Image_State,
      image._arm.depth.backs,
      3, 1, 2, 0, 4, 5
    );

    Leg( Image_State );
  }

  /// <summary>
  /// The left arm differs from Arm_Left only in its sleeve, backs[5] instead of fronts[5]. Sneeze
  /// reuses this for every sneeze end state, and the four drink states in Init call it directly.
  /// </summary>
  void Drink( int Image_State )
  {
    Arm_Right( Image_State );
    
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
      ref chr._images[ Image_State ].depth.arm.left.sleeve,
      image._arm.depth.backs[ 5 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.left.hand,
      image._arm.depth.fronts[ 0 ]
    );

    Leg( Image_State );
  }

  /// <summary>
  /// The left arm matches Drink's. The right arm departs from the base in its sleeve, backs[5], and
  /// its hand, middles[0].
  /// </summary>
  void Sneeze__Action( int Image_State )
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
      ref chr._images[ Image_State ].depth.arm.left.sleeve,
      image._arm.depth.backs[ 5 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.left.hand,
      image._arm.depth.fronts[ 0 ]
    );

    Leg( Image_State );
  }

  /// <summary>
  /// Kept as its own name but gives exactly the Drink layout.
  /// </summary>
  void Sneeze( int Image_State )
  {
    Drink( Image_State );
  }

  /// <summary>
  /// Only the right arm and legs are set; the left arm of blow_Bubble.action is not written in this
  /// class.
  /// </summary>
  void Blow_Bubble__Action( int Image_State )
  {
    Arm_Right( Image_State );
    Leg( Image_State );
  }

  void Whistle()
  {
    int I = _Image.state.sit.front.whistle;

    Arm_Right( I );
    // The only left arm in this class taken from the front table through the helper, with pattern
    // 1,0,3,2,4,5.
    image.Init__State__Arm_Left
    (
      I,
      image._arm.depth.fronts,
      1, 0, 3, 2, 4, 5
    );

    Leg( I );
  }

  /// <summary>
  /// Shared by slash ready, action and end. The right upper and lower slots come from the middle
  /// table, the hand from fronts[0], and no right sleeve is set.
  /// </summary>
  void Slash( int Image_State )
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
      ref chr._images[ Image_State ].depth.arm.right.hand,
      image._arm.depth.fronts[ 0 ]
    );
    
    image.Init__State__Arm_Left
    (
      Image_State,
      image._arm.depth.backs,
      3, 1, 2, 0, 5, 4
    );

    Leg( Image_State );
  }

  /// <summary>
  /// The left arm is like Drink's except its sleeve is backs[4]; the right sleeve is fronts[1]
  /// instead of the base's fronts[5].
  /// </summary>
  void Gun_Shoot( int Image_State )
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
    Set
    (
      ref chr._images[ Image_State ].depth.arm.right.sleeve,
      image._arm.depth.fronts[ 1 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.right.hand,
      image._arm.depth.fronts[ 0 ]
    );
      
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
      ref chr._images[ Image_State ].depth.arm.left.sleeve,
      image._arm.depth.backs[ 4 ]
    );
    Set
    (
      ref chr._images[ Image_State ].depth.arm.left.hand,
      image._arm.depth.fronts[ 0 ]
    );

    Leg( Image_State );
  }
}
