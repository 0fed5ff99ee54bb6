/*
 * Drives one modal message window that can show one of three panel layouts: a progress readout, a
 * common title and content box with Yes/No, OK or no buttons and optional check boxes, and a
 * purchase panel with an item preview, a price button and a looping preview animation. Init must
 * run first, because it numbers the indices, sets draw depths, creates the previews and builds the
 * animation curves. Each display method switches on its panel and lays out x offsets multiplied by
 * Global.layout.direction, so the window mirrors. Disable hides it again.
 */
using UnityEngine;
public class UI_Message                                                                                                 :MyBehaviour
{
        /// <summary>
        /// Hub through which every other subsystem is reached: game state (mag.main), the tile and
        /// item-slot creators, the loading view, the menus and account data. It must be assigned
        /// before Init, because Init already calls into mag.tile and mag.ui.item_Slot.
        /// </summary>
        public Manager mag;
        public GameObject root                                                                                          ;
        /// <summary>
        /// The close root is what gets moved for layout, while the inner object is the one mirrored
        /// by an X scale equal to the layout direction; see Button_Close_Layout.
        /// </summary>
        public GameObject button_Close_Root, button_Close_Obj;
        public UISprite button_Close_Sprite;
        /// <summary>
        /// One panel per entry of States. Activate enables only the element whose index equals the
        /// requested state value and disables every other one, so the order of this array has to
        /// match the numbers Init_Array gives states.progress, states.common and states.unlock.
        /// </summary>
        public GameObject[] objs;
        public GameObject title_Root;
        /// <summary>
        /// Title text exists as parallel object and label arrays indexed by _Language.font_Type,
        /// one slot for the bitmap font and one for the dynamic font. Language_Set receives both
        /// arrays together, and the same pairing holds for every other Objs/Labels pair declared
        /// below.
        /// </summary>
        public GameObject[] title_Objs;
        public UILabel[] title_Labels;
        public GameObject content_Root;
        public GameObject[] content_Objs;
        public UILabel[] content_Labels;
        /// <summary>
        /// Parent of all bottom buttons. The Info variants hide it entirely, while Button enables
        /// it and then chooses between the Yes/No pair and the single OK button.
        /// </summary>
        public GameObject button_Root                                                                                   ;
        public GameObject button_No;
        public UISprite button_No_Bg_Sprite;
        public GameObject button_No_Icon_Sprite_Obj;
        public UISprite button_No_Icon_Sprite;
        public GameObject button_No_Text_Root;
        public GameObject[] button_No_Text_Objs;
        public UILabel[] button_No_Text_Labels;
        public GameObject button_Yes;
        public UISprite button_Yes_Bg_Sprite;
        public GameObject button_Yes_Icon_Sprite_Obj;
        public UISprite button_Yes_Icon_Sprite;
        public GameObject button_Yes_Text_Root;
        public GameObject[] button_Yes_Text_Objs;
        public UILabel[] button_Yes_Text_Labels;
        public GameObject button_Ok;
        public UISprite button_Ok_Bg_Sprite;
        public GameObject[] button_Ok_Text_Objs;
        public UILabel[] button_Ok_Text_Labels;
        /// <summary>
        /// Two check boxes, addressed by common.button._id.no and _id.yes. Check_Box shows one root
        /// and hides the other, and their sprites switch between the empty and tick names kept in
        /// common.check_Box.
        /// </summary>
        public GameObject check_Box__No__Root;
        public UISprite check_Box__No__Sprite;
        public GameObject check_Box__No__Text__Root;
        public GameObject[] check_Box__No__Text__Objs;
        public UILabel[] check_Box__No__Text__Labels;
        public GameObject check_Box__Yes__Root;
        public UISprite check_Box__Yes__Sprite;
        public GameObject check_Box__Yes__Text__Root;
        public GameObject[] check_Box__Yes__Text__Objs;
        public UILabel[] check_Box__Yes__Text__Labels;
        /// <summary>
        /// Window background made of a middle piece and side pieces; only their draw depths are set
        /// here, in Init_Depth.
        /// </summary>
        public UISprite bg_Middle_Sprite;
        public UISprite[] bg_Side_Sprites;
        /// <summary>
        /// Preview area of the purchase panel. unlock_Item_Pivot is the parent under which Init
        /// creates the tile and dressing previews, and unlock_Item_Slot is the transform that
        /// Animation_Start resets and Animation_Update moves and rotates.
        /// </summary>
        public GameObject unlock_Item_Root;
        public GameObject unlock_Item_Slot;
        public GameObject unlock_Item_Pivot;
        public UISprite unlock_Item_Border_Sprite;
        public UISprite unlock_Item_Bg_Sprite;
        /// <summary>
        /// Preview variants indexed by unlock.types (tile, dressing, other); Buy_Active enables one
        /// of them. Init overwrites the tile and dressing elements with the objects it creates, so
        /// the other element is the one that keeps its serialized value, and the array must be long
        /// enough for all three indices.
        /// </summary>
        public GameObject[] unlock_Item_Objs;
           /// <summary>
           /// Not serialized: these four references are filled at runtime by Init_Instantiate_Tile
           /// and Init_Instantiate_Dressing through ref parameters, and they stay null until Init
           /// has run.
           /// </summary>
           [System.NonSerialized]public GameObject unlock_Item_Tile_Slot_Obj;
           [System.NonSerialized]public Tile__Prefab unlock_Item_Tile_Slot_Sprite                                       ;
           [System.NonSerialized]public GameObject unlock_Item_Dressing_Slot_Obj;
           [System.NonSerialized]public UI_Dressing_Slot unlock_Item_Dressing_Slot_Cls                                  ;
        /// <summary>
        /// Icon used by the other preview for bundle unlocks, dressing-type unlocks and data slots;
        /// each purchase variant sets its sprite name and tint.
        /// </summary>
        public UISprite unlock_Item_Other_Sprite;
        /// <summary>
        /// Slot background shared with the dressing preview (it is handed to Dressing_Instantiate)
        /// and recoloured by the purchase variants: the item-slot colour for tile previews, a brown
        /// palette shade for the other preview.
        /// </summary>
        public UISprite unlock_Item_Slot_Bg_Sprite;
        /// <summary>
        /// Price and buy panel of the purchase layout; its root, the buy button icon and the price
        /// label are repositioned on every Buy for the current layout direction.
        /// </summary>
        public GameObject unlock_Panel_Root;
        public GameObject[] unlock_Text_Objs;
        public UILabel[] unlock_Text_Labels;
        public GameObject unlock_Button_Buy_Obj;
        public GameObject unlock_Button_Icon_Sprite_Obj;
        public UISprite unlock_Button_Icon_Sprite;
        public UISprite unlock_Button_Bg_Sprite;
        /// <summary>
        /// unlock_Price_Root is shifted by the character count of the price, while the label itself
        /// is pinned to x 0 under unlock_Price_Label_Pivot and re-anchored left or right; see
        /// Buy_Button_Price.
        /// </summary>
        public GameObject unlock_Price_Root;
        public GameObject unlock_Price_Label_Pivot;
        public GameObject unlock_Price_Label_Obj;
        public UILabel unlock_Price_Label;
        /// <summary>
        /// Optional line stating how many items a purchase covers. The bulk unlock variants show it
        /// through Buy_Message, and the single-item variants hide it.
        /// </summary>
        public GameObject unlock_Message_Root;
        public GameObject[] unlock_Message_Objs;
        public UILabel[] unlock_Message_Labels;
        /// <summary>
        /// Panel indices into objs. As plain ints they start at 0 and only get their real values in
        /// Init_Array, so a display call made before Init would compare every panel against the
        /// same index 0.
        /// </summary>
        public States states                                                                                            =new States();
        public class States                                                                                             {public int progress, common, unlock;}
        public Common common                                                                                            =new Common();
        /// <summary>
        /// Settings for the common panel: button mode ids, check-box ids, check-box sprite names
        /// and default button captions.
        /// </summary>
        public class Common                                                                                             {
                                                                                                               public Button            button          =new Button         ();
                                                                                                               public Check_Box         check_Box       =new Check_Box      ();
                                                                                                               public Texts             texts           =new Texts          ();
        public class Button                                                                                             {
        /// <summary>
        /// Button mode ids passed to Button. confirm selects the Yes/No pair, and any other value,
        /// ok included, selects the single OK button. Both start at 0 and are numbered by
        /// Init_Array, so before Init they are equal and every call would take the confirm branch.
        /// </summary>
        public int confirm                                                                                              =      0     ;
        public int ok                                                                                                   =      0     ;
                                                                                                               public _Id               _id             =new _Id            ();
        public class _Id                                                                                                {
        /// <summary>
        /// Ids of the two check boxes. Check_Box, Check_Box_Refresh and Check_Box_Text test only
        /// for no and treat any other id as the yes box.
        /// </summary>
        public int no;
        public int yes;                                                                                                 }                                                    }
        public class Check_Box                                                                                          {
                                                                                                               public Sprite_Names sprite_Names            =new Sprite_Names   ();
        public class Sprite_Names                                                                                       {
        /// <summary>
        /// Sprite names that Check_Box_Refresh puts on a box for the unchecked and the checked
        /// state.
        /// </summary>
        public string empty                                                                                             ="UI_Message_Check_Box_Empty";
        public string tick                                                                                              ="UI_Message_Check_Box_Tick" ;                       }}
        public class Texts                                                                                              {
        /// <summary>
        /// Captions for the common buttons; Button writes yes and no into the Yes and No labels
        /// with font type -1, while the OK caption is supplied by the caller.
        /// </summary>
        public string yes                                                                                               ="YES"       ;
        public string no                                                                                                ="NO"        ;
        public string ok                                                                                                ="OK"        ;                                                    }}
        /// <summary>
        /// Settings for the purchase panel: preview types, button layout numbers, texts and the
        /// preview animation.
        /// </summary>
        public Unlock            unlock          =new Unlock         ();
        public class Unlock                                                                                             {
                                                                                                               public Types             types           =new Types          ();
        public class Types                                                                                              {
        /// <summary>
        /// Indices into unlock_Item_Objs used by Buy_Active, numbered by Init_Array. Before that
        /// all three are 0, which is why Init_Array has to run before the two assignments in Init
        /// that store the created previews; otherwise the dressing assignment would land on the
        /// same index 0 as the tile one.
        /// </summary>
        public int tile                                                                                                 =      0     ;
        public int dressing                                                                                             =      0     ;
        public int other                                                                                                =      0     ;}
                                                                                                               public Slot              slot            =new Slot           ();
        public class Slot                                                                                               {
        public float scale                                                                                              =           1.5f;        }
                                                                                                               public Button            button          =new Button         ();
        public class Button                                                                                             {
        /// <summary>
        /// text_Position_Offset is not set here but derived in Init_Array from
        /// price_Position_Offset. Buy_Button_Price moves the price root by it once per price
        /// character after the first.
        /// </summary>
        public int text_Position_Offset;
        public readonly int price_Position_Offset                                                                       =      4     ;
        public readonly float text_Position_Standard                                                                    =           1.5f;        }
                                                                                                               public Texts             texts           =new Texts          ();
        public class Texts                                                                                              {
        /// <summary>
        /// buy_It is the question for single-item purchases; the message template below holds a
        /// placeholder that Buy_Message replaces with the item count before it is shown.
        /// </summary>
        public string buy_It                                                                                            ="BUY IT?"   ;
                                                                                                               public Message           message         =new Message        ();
        public class Message                                                                                            {
        public string buy_Items                                                                                         ="BUY [Number] ITEMS";                               }
                                                                                                               public Candy_Not_Enough  candy_Not_Enough=new Candy_Not_Enough      ();
        public class Candy_Not_Enough                                                                                   {
        public string title                                                                                             ="CANDY NOT ENOUGH"    ;
        public string content                                                                                           ="GO TO GET CANDYS NOW?";            }   }
                                                                                                               public Animation         animation       =new Animation      ();
        /// <summary>
        /// State of the looping preview animation: step selects the phase handled in
        /// Animation_Update, timer is passed by ref to the timing calls and is the value the curves
        /// are sampled at, and time is the length of the current phase.
        /// </summary>
        public class Animation                                                                                          {
        public int step;
        public float timer;
        public float time;
                                                                                                               public Times             times           =new Times          ();
        public class Times                                                                                              {
        /// <summary>
        /// Phase lengths: interval for the rests, spring for one vertical bounce and shake for one
        /// rotation wobble. Init also uses spring and shake as the last key times of the two
        /// curves, so changing them stretches the curves to match.
        /// </summary>
        public readonly float interval                                                                                  =           3f;
        public readonly float spring                                                                                    =           0.2f;
        public readonly float shake                                                                                     =           0.4f;       }
        /// <summary>
        /// Peak height of the bounce and peak angle of the wobble. The curves built in Init take
        /// their key values from these fields and their key times from Times above.
        /// </summary>
        public readonly float position_Y_Spring                                                                         =           3f;
        public AnimationCurve position_Y_Anim;
        public readonly float angle_Shake                                                                               =           5f;
        public AnimationCurve angle_Anim;}}
                                                                                                               public _Layout            _layout         =new _Layout        ();
        /// <summary>
        /// X offsets written for a direction of 1. Every use multiplies them by
        /// Global.layout.direction, so for a direction of -1 the close button at 78.5 moves to
        /// -78.5 and the Yes button at 32 moves to -32.
        /// </summary>
        public class _Layout                                                                                            {
                                                                                                               public Position_X        position_X      =new Position_X     ();
        public class Position_X                                                                                         {
        public readonly float button_Close                                                                              =          78.5f;
                                                                                                               public Common            common          =new Common         ();
        public class Common                                                                                             {
                                                                                                               public Button            button          =new Button         ();
        public class Button                                                                                             {
        /// <summary>
        /// Common buttons: the Yes root sits at root and the No root at MyExtension.Opposite(root),
        /// both times the direction; icon and text offsets are applied to the children of each
        /// button.
        /// </summary>
        public readonly float root                                                                                      =          32f   ;
        public readonly float icon                                                                                      =         -12f   ;
        public readonly float text                                                                                      =           8f   ;
                                                                                                               public Check_Box         check_Box       =new Check_Box      ();
        public class Check_Box                                                                                          {
        /// <summary>
        /// Check boxes: the box root goes to root and its text root to text, each times the
        /// direction; see Check_Box and Check_Box_Text.
        /// </summary>
        public readonly float root                                                                                      =         -21f   ;
        public readonly float text                                                                                      =           6f   ;   }}}
                                                                                                               public Unlock            unlock          =new Unlock         ();
        public class Unlock                                                                                             {
        /// <summary>
        /// Purchase layout: for a direction of 1 the preview sits at -34 and the price panel root
        /// at 32; inside the panel the price icon goes to -4 and the text pivot to 3.5, each times
        /// the direction.
        /// </summary>
        public readonly float item                                                                                      =         -34f   ;
                                                                                                               public Panel             panel           =new Panel          ();
        public class Panel                                                                                              {
        public readonly float root                                                                                      =          32f   ;
                                                                                                               public Price             price           =new Price          ();
        public class Price                                                                                              {
        public readonly float icon                                                                                      =          -4f   ;
        public readonly float text                                                                                      =           3.5f ;   }}}}}
    /// <summary>
    /// One-time setup that has to run before any display or animation method. The order matters:
    /// Init_Array numbers the indices read two lines later, and the two creation calls fill the
    /// slot objects that are then stored into unlock_Item_Objs.
    /// </summary>
    public void Init                                                                                                    ()
    {
        Init_Array                                                                                                      ();
        Init_Depth                                                                                                      ();
        Init_Instantiate_Tile                                                                                           ();
        Init_Instantiate_Dressing                                                                                       ();
                                                                                                                 // Store the runtime previews so Buy_Active can
                                                                                                                 // toggle them together with the serialized other
                                                                                                                 // element.
                                                                                                                 unlock_Item_Objs[unlock.types.tile]=unlock_Item_Tile_Slot_Obj;
                                                                                                            unlock_Item_Objs[unlock.types.dressing]=unlock_Item_Dressing_Slot_Obj;
                                                                                                     // Give the shared slot background its normal
                                                                                                     // item-slot colour; the purchase variants recolour
                                                                                                     // it later as they need.
                                                                                                     Sprite_Color  (ref unlock_Item_Slot_Bg_Sprite,mag.ui.item_Slot.bg_Color);
                                                                                                         // Bounce curve: 0 at time 0, position_Y_Spring (3)
                                                                                                         // at the time MyExtension.Half gives for the spring
                                                                                                         // length, and 0 again at the spring length (0.2).
                                                                                                         // Animation_Update samples it with the phase timer
                                                                                                         // to set the slot's y position, so the slot rises
                                                                                                         // and falls back to where it started.
                                                                                                         unlock.animation.position_Y_Anim                    =new AnimationCurve(new Keyframe(                             0,0                                 ),
                                                                                                                                                                                          new Keyframe(MyExtension.Half(unlock.animation.times.spring),        unlock.animation.position_Y_Spring ),
                                                                                                                                                                                          new Keyframe(                     unlock.animation.times.spring ,0                                )   );
                                                                                                            // Wobble curve over the shake length (0.4): 0 at
                                                                                                            // start, angle_Shake (5) at 0.4*0.167=0.0668,
                                                                                                            // MyExtension.Opposite of angle_Shake at
                                                                                                            // MyExtension.Half(0.4), angle_Shake again at
                                                                                                            // 0.4*0.833=0.3332, and 0 at 0.4. The first and last
                                                                                                            // keys are level, so the wobble starts and ends at
                                                                                                            // angle 0. Step 5 of Animation_Update samples it.
                                                                                                            unlock.animation.angle_Anim                         =new AnimationCurve(new Keyframe(                             0,0                                  ),
                                                                                                                                                                                          new Keyframe(unlock.animation.times.shake*   0.167f  ,        unlock.animation.angle_Shake       ),
                                                                                                                                                                                          new Keyframe(MyExtension.Half(unlock.animation.times.shake),MyExtension.Opposite( unlock.animation.angle_Shake)),
                                                                                                                                                                                          new Keyframe(unlock.animation.times.shake*   0.833f  ,        unlock.animation.angle_Shake       ),
                                                                                                                                                                                          new Keyframe(                     unlock.animation.times.shake    ,0                                )   );
    }
   /// <summary>
   /// Numbers the index fields in four groups. Order receives the same running code for every field
   /// of a group, and the code is reset before each group, so the values of different groups are
   /// produced independently and can coincide. The states group starts from -2 and the other groups
   /// from -1.
   /// </summary>
   void Init_Array                                                                                                      ()
    {
                                                                                                             int code                                       =       -2                  ;
                                                                                       Order                                                                     (ref code,ref states         .progress                     )     ;
                                                                                       Order                                                                     (ref code,ref states         .common                       )     ;
                                                                                       Order                                                                     (ref code,ref states         .unlock                       )     ;
                                                                                                                                                                 // Reset before the button modes; the check-box ids
                                                                                                                                                                 // and the preview types get their own resets below,
                                                                                                                                                                 // so the panel states do not shift their numbering.
                                                                                                                                                                 code                                           =       -1                  ;
                                                                                       Order                                                                     (ref code,ref common.button  .confirm                      )     ;
                                                                                       Order                                                                     (ref code,ref common.button  .ok                           )     ;
                                                                                                                                                                 code                                           =       -1                  ;
                                                                                       Order                                                                     (ref code,ref common.button._id.no                         )     ;
                                                                                       Order                                                                     (ref code,ref common.button._id.yes                        )     ;
                                                                                                                                                                 code                                           =       -1                  ;
                                                                                       Order                                                                     (ref code,ref unlock.types   .tile                         )     ;
                                                                                       Order                                                                     (ref code,ref unlock.types   .dressing                     )     ;
                                                                                       Order                                                                     (ref code,ref unlock.types   .other                        )     ;
                                                                                                                                                                 // Derive the per-character price shift from
                                                                                                                                                                 // price_Position_Offset (4); integer division gives
                                                                                                                                                                 // 2.
                                                                                                                                                                 Set                                                     (ref unlock.button.text_Position_Offset
                                                                                                                                                                                                                        ,     unlock.button.price_Position_Offset/2 );
    }
   /// <summary>
   /// Assigns each sprite and label in the window a draw depth from _Sprite.depth.message. Each
   /// text is set on both its bitmap and its dynamic font label, indexed by _Language.font_Type, so
   /// every label array must cover both indices.
   /// </summary>
   void Init_Depth                                                                                                      ()
    {
                                                                                            Sprite_Depth                                                         (ref    bg_Middle_Sprite                          ,        _Sprite.depth.message.bg.middle    )     ;
                                                                                           Sprite_Depths                                                         (ref    bg_Side_Sprites                           ,        _Sprite.depth.message.bg.side      )     ;
                                                                                            Label_Depth                                                          (ref title_Labels[_Language.font_Type.bitmap ],        _Sprite.depth.message.text.bitmap  )     ;
                                                                                            Label_Depth                                                          (ref title_Labels[_Language.font_Type.dynamic],        _Sprite.depth.message.text.dynamic )     ;
                                                                                            Label_Depth                                                          (ref content_Labels[_Language.font_Type.bitmap ],        _Sprite.depth.message.text.bitmap  )     ;
                                                                                            Label_Depth                                                          (ref content_Labels[_Language.font_Type.dynamic],        _Sprite.depth.message.text.dynamic )     ;
                                                                                            // Each button gets one depth for its background and
                                                                                            // another for its icon; the labels of all buttons
                                                                                            // share the message text depths.
                                                                                            Sprite_Depth                                                         (ref button_No_Bg_Sprite                        ,        _Sprite.depth.message.button.bg    )     ;
                                                                                            Sprite_Depth                                                         (ref button_No_Icon_Sprite                      ,        _Sprite.depth.message.button.icon  )     ;
                                                                                            Label_Depth                                                          (ref button_No_Text_Labels[_Language.font_Type.bitmap ],        _Sprite.depth.message.text.bitmap  )     ;
                                                                                            Label_Depth                                                          (ref button_No_Text_Labels[_Language.font_Type.dynamic],        _Sprite.depth.message.text.dynamic )     ;
                                                                                            Sprite_Depth                                                         (ref button_Yes_Bg_Sprite                       ,        _Sprite.depth.message.button.bg    )     ;
                                                                                            Sprite_Depth                                                         (ref button_Yes_Icon_Sprite                     ,        _Sprite.depth.message.button.icon  )     ;
                                                                                            Label_Depth                                                          (ref button_Yes_Text_Labels[_Language.font_Type.bitmap ],        _Sprite.depth.message.text.bitmap  )     ;
                                                                                            Label_Depth                                                          (ref button_Yes_Text_Labels[_Language.font_Type.dynamic],        _Sprite.depth.message.text.dynamic )     ;
                                                                                            Sprite_Depth                                                         (ref button_Ok_Bg_Sprite                        ,        _Sprite.depth.message.button.bg    )     ;
                                                                                            Label_Depth                                                          (ref button_Ok_Text_Labels[_Language.font_Type.bitmap ],        _Sprite.depth.message.text.bitmap  )     ;
                                                                                            Label_Depth                                                          (ref button_Ok_Text_Labels[_Language.font_Type.dynamic],        _Sprite.depth.message.text.dynamic )     ;
                                                                                            // Both check-box sprites share one depth, and their
                                                                                            // labels use the common text depths like every other
                                                                                            // text in the window.
                                                                                            Sprite_Depth                                                         (ref check_Box__No__Sprite                      ,        _Sprite.depth.message.check_Box    )     ;
                                                                                            Label_Depth                                                          (ref check_Box__No__Text__Labels[_Language.font_Type.bitmap ],        _Sprite.depth.message.text.bitmap  )     ;
                                                                                            Label_Depth                                                          (ref check_Box__No__Text__Labels[_Language.font_Type.dynamic],        _Sprite.depth.message.text.dynamic )     ;
                                                                                            Sprite_Depth                                                         (ref check_Box__Yes__Sprite                     ,        _Sprite.depth.message.check_Box    )     ;
                                                                                            Label_Depth                                                          (ref check_Box__Yes__Text__Labels[_Language.font_Type.bitmap ],        _Sprite.depth.message.text.bitmap  )     ;
                                                                                            Label_Depth                                                          (ref check_Box__Yes__Text__Labels[_Language.font_Type.dynamic],        _Sprite.depth.message.text.dynamic )     ;
                                                                                            // Preview depths: item background, slot border, slot
                                                                                            // background and the other icon. The icon uses the
                                                                                            // same slot icon depth that Init_Instantiate_Tile
                                                                                            // passes for the tile preview.
                                                                                            Sprite_Depth                                                         (ref unlock_Item_Bg_Sprite                      ,        _Sprite.depth.message.unlock.item.bg         )     ;
                                                                                            Sprite_Depth                                                         (ref unlock_Item_Border_Sprite                  ,        _Sprite.depth.message.unlock.item.slot.border)     ;
                                                                                            Sprite_Depth                                                         (ref unlock_Item_Slot_Bg_Sprite                 ,        _Sprite.depth.message.unlock.item.slot.bg    )     ;
                                                                                            Sprite_Depth                                                         (ref unlock_Item_Other_Sprite                   ,        _Sprite.depth.message.unlock.item.slot.icon  )     ;
                                                                                            Sprite_Depth                                                         (ref unlock_Button_Bg_Sprite                    ,        _Sprite.depth.message.unlock.panel.button.bg )     ;
                                                                                            Sprite_Depth                                                         (ref unlock_Button_Icon_Sprite                  ,        _Sprite.depth.message.unlock.panel.button.icon)     ;
                                                                                            // The price label is a single label rather than a
                                                                                            // font-type pair, so it only gets the bitmap text
                                                                                            // depth.
                                                                                            Label_Depth                                                          (ref unlock_Price_Label                         ,        _Sprite.depth.message.text.bitmap            )     ;
                                                                                            Label_Depth                                                          (ref unlock_Text_Labels[_Language.font_Type.bitmap ],        _Sprite.depth.message.text.bitmap  )     ;
                                                                                            Label_Depth                                                          (ref unlock_Text_Labels[_Language.font_Type.dynamic],        _Sprite.depth.message.text.dynamic )     ;
                                                                                            Label_Depth                                                          (ref unlock_Message_Labels[_Language.font_Type.bitmap ],        _Sprite.depth.message.text.bitmap  )     ;
                                                                                            Label_Depth                                                          (ref unlock_Message_Labels[_Language.font_Type.dynamic],        _Sprite.depth.message.text.dynamic )     ;
                                                                                             // The close button gets its own message depth.
                                                                                             Sprite_Depth                                                         (ref button_Close_Sprite                        ,        _Sprite.depth.message.button_Close )     ;
    }
    /// <summary>
    /// Creates the tile preview under unlock_Item_Pivot through mag.tile.Tile_Instantiate, which
    /// returns the new object and its Tile__Prefab through ref parameters. It is placed on the UI
    /// layer with the message slot icon depth, and the menu tile depths are passed as the last two
    /// arguments.
    /// </summary>
    void Init_Instantiate_Tile                                                                                          ()
    {
                                                          mag.tile.Tile_Instantiate                                                     (unlock_Item_Pivot,ref unlock_Item_Tile_Slot_Obj
                                                                                                                                                         ,ref unlock_Item_Tile_Slot_Sprite
                                                                                                                                                         ,_Sprite.layer.ui
                                                                                                                                                         ,_Sprite.depth.message.unlock.item.slot.icon
                                                                                                                                                         ,_Sprite.depth.menu.tile.tiles
                                                                                                                                                         ,_Sprite.depth.menu.tile.tile_String  );
                                                                                         // Shift the new tile from the pivot by
                                                                                         // MyExtension.TPS(0.5), negative for the first
                                                                                         // coordinate and positive for the second.
                                                                                         PosSet                                                         (unlock_Item_Tile_Slot_Obj,-MyExtension.TPS(0.5f)
                                                                                                                                                         , MyExtension.TPS(0.5f)                  );

    }
    /// <summary>
    /// Creates the dressing preview through mag.ui.item_Slot.Dressing_Instantiate, handing it the
    /// shared border and slot background sprites and the slot border depth. The object and its
    /// UI_Dressing_Slot come back through ref parameters and are later filled by Buy_Dressing and
    /// by Buy_Portrait.
    /// </summary>
    void Init_Instantiate_Dressing                                                                                      ()
    {
                     mag.ui.item_Slot.Dressing_Instantiate                                                         (unlock_Item_Pivot,ref unlock_Item_Dressing_Slot_Obj
                                                                                                                                    ,ref unlock_Item_Dressing_Slot_Cls
                                                                                                                                    ,unlock_Item_Border_Sprite
                                                                                                                                    ,unlock_Item_Slot_Bg_Sprite
                                                                                                                                    ,_Sprite.depth.message.unlock.item.slot.border );
    }
    /// <summary>
    /// Shows the close button and lays it out for the current direction, or hides it. The layout is
    /// only recomputed when the button is shown, so a direction change reaches it on the next call
    /// with Is_Close true.
    /// </summary>
    public void Button_Close_Set                                                                                        (bool Is_Close=true)
    {
        if(Is_Close==true)                                                                                              {
                                                                                     Active                                                              (button_Close_Root,true                         );
                                                                                     Button_Close_Layout                                                 (                                               );}
                                                                                                                         else        {
                                                                                    Active                                                               (button_Close_Root,false                        );}
    }
    void Button_Close_Layout                                                                                            ()
    {
                                                                                                       // Direction multiplies both the x offset and the X
                                                                                                       // scale: for 1 the button sits at 78.5 with normal
                                                                                                       // scale, for -1 it sits at -78.5 and is flipped
                                                                                                       // horizontally.
                                                                                                       int Direction                                     =      Global                                          .layout.direction;
                                                                                           PosSetX                                                         (button_Close_Root,_layout.position_X.button_Close*Direction);
                                                                                        ScaleSetX                                                         (button_Close_Obj,Direction);
    }
    /// <summary>
    /// Common entry for the progress, common and unlock panels. It calls Disable on the free candy
    /// feature and hides the loading view, which Disable here starts and hides again. It shows the
    /// window root, enables objs[State], disables every other element, and calls
    /// mag.ui.Color__Message last. A State outside objs leaves every panel off.
    /// </summary>
    void Activate                                                                                                       (int State)
    {
                 mag.ui.gameplay.free_Candy.Disable                                                                     (                                               );
                                                                                                                    Active                                                          (mag.ui.loading.root,false);
                                                                                                                     Active                                                         (root,true);
                                           for(int a=0;a<objs.Length;a++) { if(   a== State) Active (objs[a],true); else Active (objs[a],false); }
                                                 mag.ui.Color__Message                                                                              (                                               );
    }
    /// <summary>
    /// Shows the progress panel and writes Text through the loading view, which is first switched
    /// to its message style and has its progress cleared. Unlike the other display methods it does
    /// not call State__Set, so the current game state is left as it is.
    /// </summary>
    public void Progress                                                                                                (string Text,bool Is_Close,int Type=-1)
    {
                                                                                                                 Activate                                                   (states.progress);
                                                                                                             Button_Close_Set                                                   (Is_Close);
                                                                                                         mag.ui.loading.Style                                                   (mag.ui.loading.styles.message);
                                                                                                   mag.ui.loading.Progress_Clear                                                (                                   );
                                                                                                  mag.ui.loading.      Text                                                    (Text,Type                          );
    }
    /// <summary>
    /// Yes/No dialog. It sets the game state, shows title and content with the same font Type and
    /// the Yes/No pair (the text argument is ignored in that mode), and hides both check boxes so
    /// none left by an earlier Confirm_Check_Box stays visible.
    /// </summary>
    public void Confirm                                                                                                 (int State,string Title,string Content,int Type=-1)
    {
                                                                                                               mag      .main.State__Set                                               (State);
                                                                                                                 Activate                                                   (states.common);
                                                                                                            Button_Close_Set                                                        (true);
                                                                                                                        Text                                                    (Title,Content,Type           );
                                                                                                                      Button                                                    (common.button.confirm,string.Empty );
                                                                                                              Active                                                          (check_Box__No__Root,false);
                                                                                                              Active                                                          (check_Box__Yes__Root,false);
    }
    /// <summary>
    /// Same as Confirm, except that the title and the content each get their own font type: Type_1
    /// for the title and Type_2 for the content.
    /// </summary>
    public void Confirm_Font_Type                                                                                       (int State,string Title,string Content,int Type_1=-1,int Type_2=-1)
    {
                                                                                                               mag      .main.State__Set                                               (State);
                                                                                                                 Activate                                                   (states.common);
                                                                                                            Button_Close_Set                                                        (true);
                                                                                                           Text_Title_Set                                                        (Title,Type_1      );
                                                                                                         Text_Content_Set                                                        (Content,Type_2    );
                                                                                                                      Button                                                    (common.button.confirm,string.Empty );
                                                                                                              Active                                                          (check_Box__No__Root,false);
                                                                                                              Active                                                          (check_Box__Yes__Root,false);
    }
    /// <summary>
    /// Like Confirm, but the check-box roots are left as they were; Check_Box and Check_Box_Text
    /// can then show and label one box.
    /// </summary>
    public void Confirm_Check_Box                                                                                       (int State,string Title,string Content,int Type=-1)
    {
                                                                                                               mag      .main.State__Set                                               (State);
                                                                                                                 Activate                                                   (states.common);
                                                                                                            Button_Close_Set                                                (true);
                                                                                                                        Text                                                    (Title,Content,Type);
                                                                                                                      Button                                                    (common.button.confirm,string.Empty );
    }
    /// <summary>
    /// Single-button dialog: title and content use font type -1 and the OK button shows ButtoN as
    /// its caption. The check-box roots are not touched.
    /// </summary>
    public void OK                                                                                                      (int State,string Title,string Content,string ButtoN)
    {
                                                                                                               mag      .main.State__Set                                               (State);
                                                                                                                 Activate                                                   (states.common);
                                                                                                            Button_Close_Set                                                   (true);
                                                                                                                        Text                                                   (Title,Content, -1);
                                                                                                                      Button                                                   (common.button.ok,ButtoN);
    }
    /// <summary>
    /// Message without buttons: both texts are set with font type -1 and button_Root is hidden; the
    /// close button is optional through Is_Close.
    /// </summary>
    public void Info                                                                                                    (int State,string Title,string Content,bool Is_Close=true)
    {
                                                                                                               mag      .main.State__Set                                               (State);
                                                                                                                 Activate                                                   (states.common);
                                                                                                            Button_Close_Set                                                (Is_Close);
                                                                                                                        Text                                                (Title,Content, -1);
                                                                                                              Active                                                          (button_Root,false);
    }
    /// <summary>
    /// Title only; Text_Title hides the content root, and the button bar is hidden as in Info.
    /// </summary>
    public void Info_Title                                                                                              (int State,string Title,bool Is_Close=true)
    {
                                                                                                               mag      .main.State__Set                                               (State);
                                                                                                                 Activate                                                   (states.common);
                                                                                                            Button_Close_Set                                                (Is_Close);
                                                                                                                  Text_Title                                                (Title,-1);
                                                                                                              Active                                                          (button_Root,false);
    }
    /// <summary>
    /// Content only; Text_Content hides the title root, and the button bar is hidden as in Info.
    /// </summary>
    public void Info_Content                                                                                            (int State,string Content,bool Is_Close=true)
    {
                                                                                                               mag      .main.State__Set                                               (State);
                                                                                                                 Activate                                                   (states.common);
                                                                                                            Button_Close_Set                                                (Is_Close);
                                                                                                                Text_Content                                                (Content,-1);
                                                                                                              Active                                                          (button_Root,false);
    }
    /// <summary>
    /// Shows the bare window with the close button and no panel. root is activated directly instead
    /// of through Activate, so the free candy feature, the loading view and mag.ui.Color__Message
    /// are not touched, and Actives turns every objs element off. The colour sprite is put at the
    /// message depth; Disable with Is_Menu true moves it back to the menu depth.
    /// </summary>
    public void Plane                                                                                                   (int State)
    {
                                                                                                               mag.     main.State__Set                                                       (State);
                                                                                                             Active                                                             (root,true);
                                                                                                            Button_Close_Set                                                    (true);
                                                                                                            Actives                                                             (   objs                        ,false);
                                                                                   Sprite_Depth                                                                             (ref mag.ui.color_Sprite        ,mag.ui.color.depth.message);
    }
    /// <summary>
    /// Purchase dialog. State is stored first because the variant is picked by comparing
    /// mag.main.state, which now holds State, against the purchase states. The preview and the
    /// price panel are placed for the current direction, and the animation is restarted before the
    /// variant fills them.
    /// </summary>
    public void Buy                                                                                                     (int State)
    {
                                                                                                               mag.    main.State__Set                                                 (State);
                                                                                                                 Activate                                                   (states.unlock);
                                                                                                                                                                 int Direction                           =   Global.layout.direction;
                                                                                                            PosSetX                                                                 (unlock_Item_Root                ,_layout.position_X.unlock.item              *Direction);
                                                                                                            PosSetX                                                                 (unlock_Panel_Root               ,_layout.position_X.unlock.panel.root                           *Direction);
                                                                                                            Button_Close_Set                                                    (true);
                                                                                                                 Animation_Start                                            (                                            );
                        // Each branch fills the preview, question, price and count line for one
                        // kind of purchase. If State matches none of them, no branch runs and the
                        // panel keeps what an earlier Buy wrote into it.
                        if     (mag.main.state==_State.menu._tile.buy                                        )  {             Buy_Tile                                                   (                                            );}
                   else if     (mag.main.state==_State.menu._dressing.buy                                    )  {          Buy_Dressing                                                  (                                            );}
                   else if     (mag.main.state==_State.menu.unlock.tile._all.confirm                         )  {     Buy_Unlock_Tile_All                                                (                                            );}
                   else if     (mag.main.state==_State.menu.unlock.tile._type.confirm                        )  {    Buy_Unlock_Tile_Type                                                (                                            );}
                   else if     (mag.main.state==_State.menu.unlock.dressing._all.confirm                     )  {    Buy_Unlock_Dressing_All                                             (                                            );}
                   else if     (mag.main.state==_State.menu.unlock.dressing._type.confirm                    )  {   Buy_Unlock_Dressing_Type                                             (                                            );}
                   else if     (mag.main.state==_State.menu._world.slot.buy                                  )  {          Buy_Data_Slot                                                 (                                            );}
                   else if     (mag.main.state==_State.network.account.my_Account.edit_Portrait.buy  )  {          Buy_Portrait                                                  (                                            );
                                                                                                                  }}
    /// <summary>
    /// Enables unlock_Item_Objs[Type] and disables every other preview; Type is one of
    /// unlock.types.
    /// </summary>
    void Buy_Active                                                                                                     (int Type)
    {
                                           for(int a=0;a<unlock_Item_Objs.Length;a++) { if(a==Type) Active (unlock_Item_Objs[a],true); else Active (unlock_Item_Objs[a],false); }
    }
    /// <summary>
    /// Writes the purchase question into the bitmap/dynamic text pair with font type -1.
    /// </summary>
    void Buy_Text                                                                                                       (string Text)
    {
                                                                                                   Language_Set                                                        (unlock_Text_Objs,ref unlock_Text_Labels,Text,-1);
    }
    /// <summary>
    /// Lays out the price on the buy button for the current direction and writes Price in decimal.
    /// </summary>
    void Buy_Button_Price                                                                                               (int Price)
    {
                                                                                                 int Direction                                          =Global.layout.direction;
                                                                                     PosSetX                                                                              (unlock_Button_Icon_Sprite_Obj,_layout.position_X.unlock.panel.price.icon*Direction);
                                                                                       // The label anchor follows the direction: Left when
                                                                                       // the direction equals right, Right otherwise. The
                                                                                       // label object is then reset to x 0, so it sits
                                                                                       // exactly on its pivot parent, which carries the
                                                                                       // direction-scaled offset.
                                                                                       if(Direction==     right) unlock_Price_Label.pivot                                =UIWidget.Pivot.Left;
                                                                                                                else unlock_Price_Label.pivot                               =UIWidget.Pivot.Right;
                                                                                     PosSetX                                                                              (unlock_Price_Label_Obj              ,0);
                                                                                     PosSetX                                                                              (unlock_Price_Label_Pivot            ,_layout.position_X.unlock.panel.price.text *Direction);
                                                                                  Label_Text                                                                              (ref unlock_Price_Label,""+Price);
                                                                                     // Moves the whole price root once per extra
                                                                                     // character: (length-1) times
                                                                                     // Opposite(text_Position_Offset) times direction. A
                                                                                     // price of 7 has length 1 and no shift; 150 has
                                                                                     // length 3, giving 2 steps of Opposite(2). A
                                                                                     // negative price counts its minus sign as a
                                                                                     // character.
                                                                                     PosSetX                                                                              (unlock_Price_Root                   ,(((""+Price).Length-1)*MyExtension.Opposite(unlock.button.text_Position_Offset)*Direction));
    }
    /// <summary>
    /// Shows the count line and fills the buy_Items template: String_Replace swaps the key held in
    /// str_Key_Number for Item_Number in decimal. Only the local copy is edited, so the template
    /// field keeps its placeholder for the next call.
    /// </summary>
    void Buy_Message                                                                                                    (int Item_Number)
    {
                                                                                    Active                                                               (unlock_Message_Root,true);
                                                                                       string Text                                                       =unlock.texts.message.buy_Items;
                                                                                  String_Replace                                                       (ref Text,str_Key_Number,    ""+Item_Number);
                                                                                Language_Set                                                           (unlock_Message_Objs,ref unlock_Message_Labels,Text,-1);
    }
    /// <summary>
    /// Single tile purchase: the tile preview shows mag.ui.menu.tile.item.buy_Id, the slot
    /// background gets the item-slot colour, and the price is read from _Tile.tiles at that id, so
    /// buy_Id must be a valid index there.
    /// </summary>
    void Buy_Tile                                                                                                       ()
    {
                                                                                                              Buy_Active                                                        (unlock.types.tile);
                                                                                       mag.ui.item_Slot.Tile_Set                                                            (unlock_Item_Objs[unlock.types.tile],unlock_Item_Tile_Slot_Sprite,mag.ui.menu.tile.item.buy_Id,1,0,0);
                                                                                     Sprite_Color                                                            (ref unlock_Item_Slot_Bg_Sprite          ,mag.ui.item_Slot.bg_Color);
                                                                                                               Buy_Text                                                            (unlock.texts.buy_It);
                                                                                                             Buy_Button_Price                                                      (_Tile.tiles  [mag.ui.menu.tile.item.buy_Id]          .price);
                                                                                        Active                                                                (unlock_Message_Root,false);
    }
    /// <summary>
    /// Single dressing purchase: the dressing preview is filled from the dressing menu's current
    /// page, the selection stored for that page and buy_Id, at the slot item depth. The price is
    /// the menu's buy_Price and is not looked up here.
    /// </summary>
    void Buy_Dressing                                                                                                   ()
    {
                                                                                                              Buy_Active                                                        (unlock.types.dressing);
                                                                                       mag.ui.item_Slot.Dressing_Set                                                        (ref unlock_Item_Dressing_Slot_Cls,mag.ui.menu.dressing.type.page,mag.ui.menu.dressing.type.selects[mag.ui.menu.dressing.type.page],mag.ui.menu.dressing.item.buy_Id,_Sprite.depth.message.unlock.item.slot.item);
                                                                                                               Buy_Text                                                            (unlock.texts.buy_It);
                                                                                                             Buy_Button_Price                                                      (mag.ui.menu.dressing.item.buy_Price);
                                                                                        Active                                                              (unlock_Message_Root,false                          );
    }
    /// <summary>
    /// Bulk tile unlock: the other preview shows the shop's unlock-tile icon in white on a brown
    /// slot, the price is the shared unlock price, and the count line shows the size of the tile
    /// unlock id list.
    /// </summary>
    void Buy_Unlock_Tile_All                                                                                            ()
    {
                                                                                                              Buy_Active                                                        (unlock.types.other);
                                                                                     Sprite_Refresh                                                          (ref unlock_Item_Other_Sprite,mag.ui.menu.main._shop.button._sprite_Name.unlock_Tile,0);
                                                                                     Sprite_Color                                                            (ref unlock_Item_Other_Sprite            ,_Palette.white);
                                                                                     Sprite_Color                                                            (ref unlock_Item_Slot_Bg_Sprite          ,_Palette._brown.b._4);
                                                                                                               Buy_Text                                                            (mag.ui.menu.unlock.__tile.texts.buy_All_Question  );
                                                                                                             Buy_Button_Price                                                      (mag.ui.menu.unlock.price);
                                                                                                            Buy_Message                                                         (mag.ui.menu.unlock.__tile.ids.Count);
    }
    /// <summary>
    /// Tile-type unlock: the tile preview shows the start tile of the selected slot type in
    /// _Tile.slot_Types. The count is taken from the same __tile.ids list that the bulk variant
    /// uses.
    /// </summary>
    void Buy_Unlock_Tile_Type                                                                                           ()
    {
                                                                                                              Buy_Active                                                        (unlock.types.tile);
                                                                                       mag.ui.item_Slot.Tile_Set                                                            (unlock_Item_Objs[unlock.types.tile],unlock_Item_Tile_Slot_Sprite,_Tile.slot_Types[mag.ui.menu.unlock.__tile.type.select].start,1,0,0);
                                                                                     Sprite_Color                                                            (ref unlock_Item_Slot_Bg_Sprite          ,mag.ui.item_Slot.bg_Color);
                                                                                                               Buy_Text                                                            (mag.ui.menu.unlock.__tile.texts.buy_Type_Question);
                                                                                                             Buy_Button_Price                                                      (mag.ui.menu.unlock.price);
                                                                                                            Buy_Message                                                         (mag.ui.menu.unlock.__tile.ids.Count);
    }
    /// <summary>
    /// Bulk dressing unlock: shows the shop's unlock-dressing icon in white and a count summed over
    /// every dressing type.
    /// </summary>
    void Buy_Unlock_Dressing_All                                                                                        ()
    {
                                                                                                              Buy_Active                                                        (unlock.types.other);
                                                                                     Sprite_Refresh                                                          (ref unlock_Item_Other_Sprite,mag.ui.menu.main._shop.button._sprite_Name.unlock_Dressing,0);
                                                                                     Sprite_Color                                                            (ref unlock_Item_Other_Sprite            ,_Palette.white);
                                                                                     Sprite_Color                                                            (ref unlock_Item_Slot_Bg_Sprite          ,_Palette._brown.b._4);
                                                                                                               Buy_Text                                                            (mag.ui.menu.unlock.__dressing.texts.buy_All_Question  );
                                                                                                             Buy_Button_Price                                                      (mag.ui.menu.unlock.price                              );
                                                                        // Sum the id lists of all dressing types: with types
                                                                        // holding 3, 0 and 5 ids the count line shows 8;
                                                                        // with no types the count is 0.
                                                                        int Dressing_Type_Count                                  =0;
                                     for(int i=0;i<mag.ui.menu.unlock.__dressing.types.Length;i++) Dressing_Type_Count           +=mag.ui.menu.unlock.__dressing.types[i].ids.Count;
                                                                                                            Buy_Message                                                         (Dressing_Type_Count);
    }
    /// <summary>
    /// Dressing-type unlock: the selected page and type choose both the icon, from
    /// dressing.type.slot_Names[Page][Type], and the id list whose size is shown.
    /// </summary>
    void Buy_Unlock_Dressing_Type                                                                                       ()
    {
                                                                                                              Buy_Active                                                        (unlock.types.other);
                                                                                                                                  int Page=mag.ui.menu.unlock.__dressing.type.page;
                                                                                                                                  int Type=mag.ui.menu.unlock.__dressing.type.select;
                                                                                     Sprite_Refresh                                                          (ref unlock_Item_Other_Sprite,mag.ui.menu.dressing.type.slot_Names[Page][Type],0);
                                                                                     // This icon is tinted with a brown shade, while the
                                                                                     // bulk icons and the data slot icon are white.
                                                                                     Sprite_Color                                                            (ref unlock_Item_Other_Sprite            ,_Palette._brown.b._1);
                                                                                     Sprite_Color                                                            (ref unlock_Item_Slot_Bg_Sprite          ,_Palette._brown.b._4);
                                                                                                               Buy_Text                                                            (mag.ui.menu.unlock.__dressing.texts.buy_Type_Question);
                                                                                                             Buy_Button_Price                                                      (mag.ui.menu.unlock.price);
                                                                                              // Page and selection are mapped to a dressing type
                                                                                              // id by the dressing menu; that id indexes
                                                                                              // __dressing.types for the count.
                                                                                              int Dressing_Type_Id                                   =mag.ui.menu.dressing.Type_Select_To_Dressing_Type   (mag.ui.menu.unlock.__dressing.type.page,mag.ui.menu.unlock.__dressing.type.select);
                                                                                                            Buy_Message                                                         (mag.ui.menu.unlock.__dressing.types[Dressing_Type_Id].ids.Count);
    }
    /// <summary>
    /// Extra save-slot purchase: the other preview shows the world menu's save icon, the price is
    /// the slot add price, and the count line is hidden.
    /// </summary>
    void Buy_Data_Slot                                                                                                  ()
    {
                                                                                                              Buy_Active                                                        (unlock.types.other);
                                                                                     Sprite_Refresh                                                          (ref unlock_Item_Other_Sprite,mag.ui.menu.world._main.button.sprite_Names.save,0);
                                                                                     Sprite_Color                                                            (ref unlock_Item_Other_Sprite            ,_Palette.white);
                                                                                     Sprite_Color                                                            (ref unlock_Item_Slot_Bg_Sprite          ,_Palette._brown.b._4);
                                                                                                               Buy_Text                                                            (   mag.ui.menu.world.worlds._text.buy_Slot                                     );
                                                                                                             Buy_Button_Price                                                      (   mag.ui.menu.world.worlds      .slot.add_Price                                   );
                                                                                         Active                                                               (unlock_Message_Root,false                                            );
    }
    /// <summary>
    /// Portrait purchase: Portrait_Set fills the dressing preview from the account portrait
    /// editor's page, the selection stored for that page and buy_Id. The price is the editor's
    /// buy_Price.
    /// </summary>
    void Buy_Portrait                                                                                                   ()
    {
                                                                                                              Buy_Active                                                        (unlock.types.dressing);
                                                                                      mag.ui.item_Slot.Portrait_Set                                                        (ref unlock_Item_Dressing_Slot_Cls
                                                                                                                                                                             ,mag.     account.portrait_Edit.type.page
                                                                                                                                                                             ,mag.     account.portrait_Edit.type.selects[mag.     account.portrait_Edit.type.page],mag.account.portrait_Edit.item.buy_Id      );
                                                                                                              Buy_Text                                                        (unlock.texts.buy_It             );
                                                                                                            Buy_Button_Price                                                  (mag   .account.portrait_Edit.item     .buy_Price  );
                                                                                                         Active                                                           (unlock_Message_Root,false       );
    }
    /// <summary>
    /// Closes the window and sets State. Both branches hide the root and the loading view. With
    /// Is_Menu the menu's common root is shown and the colour sprite returns to the menu depth;
    /// otherwise the colour root is hidden and the free candy feature is started again, matching
    /// the Disable call in Activate.
    /// </summary>
    public void Disable                                                                                                 (int State,bool Is_Menu=false)
    {
                                                                                                               mag.    main.State__Set                                                 (State                     );
                                                                                                         Active                                                                 (root,false                );
                                                                                                         Active                                                                 (mag.ui.loading.root,false );
                           if  (Is_Menu==true                                                        )  {  Active                                                                 (mag.ui.menu.common,true   );
                                                                                        Sprite_Depth                                                            (ref mag.ui.color_Sprite                 ,mag.ui.color.depth.menu);
                                                                                                          }else        {
                                                                                                         Active                                                                 (mag.ui.color_Root,false   );
                                                                                            mag.ui.gameplay.free_Candy._Start                                                   (                          );}
    }
    /// <summary>
    /// Resets the animation to its first bounce: step 0, a zero timer and a phase of spring length,
    /// with the slot back at y 0 and angle 0, so each new purchase starts from rest.
    /// </summary>
    void Animation_Start                                                                                                ()
    {
                                                                                                       Zero                                                                 (ref unlock.animation.step);
                                                                                                       Zero                                                                 (ref unlock.animation.timer);
                                                                                                        Set                                                                 (ref unlock.animation.time,unlock.animation.times.spring);
                                                                                                     PosSetY                                                                (unlock_Item_Slot                    ,0);
                                                                                                      AngleZero                                                             (unlock_Item_Slot                         );
    }
    /// <summary>
    /// Advances the preview animation by one update. Term_Timer_Step is given the step and timer by
    /// ref, and its result marks the end of a phase, after which the branch loads the next phase
    /// length. Steps 0, 2 and 3 bounce along position_Y_Anim, steps 1 and 4 only wait, and step 5
    /// wobbles along angle_Anim and then sets the step back to 1, so later cycles start from a rest
    /// rather than from step 0.
    /// </summary>
    public void Animation_Update                                                                                        ()
    {
                                                                    // First bounce: while the phase runs, y is sampled
                                                                    // from the curve at the timer. When it ends, y is
                                                                    // set to exactly 0 and the next phase is an interval
                                                                    // (3) long.
                                                                    if(unlock.animation.step==0)      {
                                             if(Term_Timer_Step                                                         (ref unlock.animation.step,ref unlock.animation.timer,unlock.animation.time,true))
                                                                                                      {
                                                                                                     PosSetY                                                            (unlock_Item_Slot                    ,0);
                                                                                                         Set                                                            (ref unlock.animation.time,unlock.animation.times.interval);}
                                                                                                  else{
                                                                                                     PosSetY                                                            (unlock_Item_Slot,unlock.animation.position_Y_Anim.Evaluate(unlock.animation.timer));}
 }else if(unlock.animation.step==1)      {
                                             if(Term_Timer_Step                                                         (ref unlock.animation.step,ref unlock.animation.timer,unlock.animation.time,true))
                                                                                                      {
                                                                                                         Set                                                            (ref unlock.animation.time,unlock.animation.times.spring);}}
 else if(unlock.animation.step==2        ||
         unlock.animation.step==3        )      {
                                             if(Term_Timer_Step                                                         (ref unlock.animation.step,ref unlock.animation.timer,unlock.animation.time,true))
                                                                                                      {if(unlock.animation.step!=2){
                                                                                                    PosSetY                                                             (unlock_Item_Slot                    ,0);
                                                                                                         Set                                                            (ref unlock.animation.time,unlock.animation.times.interval);}}
                                                                                                  else{
                                                                                                    PosSetY                                                             (unlock_Item_Slot,unlock.animation.position_Y_Anim.Evaluate(unlock.animation.timer));}
 }else if(unlock.animation.step==4)      {
                                             if(Term_Timer_Step                                                         (ref unlock.animation.step,ref unlock.animation.timer,unlock.animation.time,true))
                                                                                                      {
                                                                                                         Set                                                            (ref unlock.animation.time,unlock.animation.times.shake);}}
 else if(unlock.animation.step==5)      {
                                            if(Term_Timer                                                               (ref unlock.animation.timer,unlock.animation.time,true))
                                                                                                      {
                                                                                                      AngleZero                                                         (unlock_Item_Slot                    );
                                                                                                            Set                                                         (ref unlock.animation.step,1);
                                                                                                            Set                                                         (ref unlock.animation.time,unlock.animation.times.interval);}
                                                                                                  else{
                                                                                                     AngleSet                                                           (unlock_Item_Slot,unlock.animation.angle_Anim.Evaluate(unlock.animation.timer));}}
    }
    /// <summary>
    /// Sets title and content with one shared font type; both roots end up active.
    /// </summary>
    void Text                                                                                                           (string Title,string Content,int Type=-1)
    {
                                                                                                        Text_Title_Set                                                           (Title,Type);
                                                                                                      Text_Content_Set                                                           (Content,Type);
    }
    /// <summary>
    /// Title only: the title is written, then the content root is hidden so no text from an earlier
    /// message remains.
    /// </summary>
    void Text_Title                                                                                                     (string Title,int Type=-1)
    {
                                                                                                        Text_Title_Set                                                           (Title,Type);
                                                                                                       Active                                                                  (content_Root,false               );
    }
    /// <summary>
    /// Replaces the content alone and hides the title root first; Info_Content uses it.
    /// </summary>
    public void Text_Content                                                                                            (string Content,int Type=-1)
    {
                                                                                                       Active                                                                   (title_Root,false                 );
                                                                                                      Text_Content_Set                                                          (     Content,Type);
    }
    /// <summary>
    /// The title root is activated before writing, because Text_Content may have hidden it;
    /// Language_Set receives the objects, the labels and Type together.
    /// </summary>
    void Text_Title_Set                                                                                                 (string Title,int Type=-1)
    {
                                                                                                        Active                                                                 (title_Root,true);
                                                                                                      Language_Set                                                             (title_Objs,ref title_Labels, Title,Type);
    }
   /// <summary>
   /// The content root is activated before writing, because Text_Title may have hidden it.
   /// </summary>
   void Text_Content_Set                                                                                                (string Content,int Type=-1)
    {
                                                                                                        Active                                                                 (content_Root,true);
                                                                                                      Language_Set                                                             (content_Objs,ref content_Labels, Content,Type);
    }
    /// <summary>
    /// Shows the button bar in one of two modes. In confirm mode No and Yes sit on opposite sides,
    /// at Opposite(32) and 32 times the direction, each with its icon at -12 and text at 8 times
    /// the direction, captions from common.texts, and OK hidden. Any other mode value hides the
    /// pair and shows OK with Button_Text.
    /// </summary>
    void Button                                                                                                         (int Button,string Button_Text="")
    { 
                                                                                                        Active                                                                 (button_Root,true);
               if(Button==common.button.confirm)      {                                  int Direction                       = Global                      .layout     .direction;
                                                                                       Active                                                              (button_No,true);
                                                                                           PosSetX                                                         (button_No                          ,MyExtension.Opposite(_layout.position_X.common.button.root)* Direction);
                                                                                           PosSetX                                                         (button_No_Icon_Sprite_Obj          ,_layout.position_X.common.button.icon* Direction);
                                                                                           PosSetX                                                         (button_No_Text_Root                ,_layout.position_X.common.button.text* Direction);
                                                                                      Language_Set                                                         (button_No_Text_Objs,ref button_No_Text_Labels,common.texts.no,-1);
                                                                                       Active                                                              (button_Yes,true);
                                                                                           PosSetX                                                         (button_Yes                         ,_layout.position_X.common.button.root* Direction);
                                                                                           PosSetX                                                         (button_Yes_Icon_Sprite_Obj         ,_layout.position_X.common.button.icon* Direction);
                                                                                           PosSetX                                                         (button_Yes_Text_Root               ,_layout.position_X.common.button.text* Direction);
                                                                                      Language_Set                                                         (button_Yes_Text_Objs,ref button_Yes_Text_Labels,common.texts.yes,-1);
                                                                                       Active                                                              (button_Ok,false );}
                                                                        else              {
                                                                                       Active                                                              (button_No,false);
                                                                                       Active                                                              (button_Yes,false);
                                                                                       Active                                                              (button_Ok,true );
                                                                                      Language_Set                                                         (button_Ok_Text_Objs,ref button_Ok_Text_Labels,Button_Text,-1);}
    }
    /// <summary>
    /// Shows the box chosen by Id (no, or any other id as yes), hides the other one and places it
    /// at -21 times the direction. The caller's flag and Is_True go to Active, then the sprite is
    /// drawn from the flag's resulting value. Because Is_Check is passed by ref, the caller's own
    /// variable holds the state that Check_Box_Toggle later changes.
    /// </summary>
    public void Check_Box                                                                                               (int Id,ref bool Is_Check,bool Is_True=false)
    {
                                                                                                 int Direction                                                          = Global                               .   layout.direction;
               if(Id==common.button._id.no)   {
                                              Active                                                                    (check_Box__No__Root,true);
                                                                                          PosSetX                                                                    (check_Box__No__Root,_layout.position_X.common.button.check_Box.root*Direction);
                                                                                           Active                                                                    (check_Box__Yes__Root,false);}
                                else          {
                                                                                           Active                                                                    (check_Box__No__Root,false);
                                              Active                                                                    (check_Box__Yes__Root,true);
                                                                                          PosSetX                                                                    (check_Box__Yes__Root,_layout.position_X.common.button.check_Box.root*Direction);}
                                              Active                                                                    (ref Is_Check,Is_True);
                                          Check_Box_Refresh                                                             (Id,Is_Check);
    }
    /// <summary>
    /// Picks the tick sprite when Is_Check is true and the empty one otherwise, and applies it to
    /// the box chosen by Id.
    /// </summary>
    void Check_Box_Refresh                                                                                              (int Id,bool Is_Check)
    {
                                                                                                     string Sprite_Name=common.check_Box.sprite_Names.empty; if(Is_Check==true)Sprite_Name=common.check_Box.sprite_Names.tick;
               if(Id==common.button._id.no)   {Sprite_Refresh                                                            (ref check_Box__No__Sprite ,Sprite_Name,0);}
                                else          {Sprite_Refresh                                                            (ref check_Box__Yes__Sprite,Sprite_Name,0);}
    }
    /// <summary>
    /// Switch changes the caller's flag through ref, then the sprite is redrawn from its new value,
    /// so the flag and the picture stay in step.
    /// </summary>
    public void Check_Box_Toggle                                                                                        (int Id,ref bool Is_Check)
    {
                                                                                                                 Switch                                                    (ref Is_Check                     );
                                          Check_Box_Refresh                                                             (Id,Is_Check                      );
    }
    /// <summary>
    /// Shows and writes the label next to the box chosen by Id, with the text root at 6 times the
    /// direction.
    /// </summary>
    public void Check_Box_Text                                                                                          (int Id,string Text,int Type=-1)
    {
                                                                                                 int Direction                                                          =Global.layout.direction;
               if(Id==common.button._id.no)   {
                                             Active                                                                     (check_Box__No__Text__Root,true);
                                                                                   PosSetX                                                                          (check_Box__No__Text__Root,_layout.position_X.common.button.check_Box.text*Direction);
              // Labels are anchored Left when the direction equals right and Right otherwise, and
              // each label object is reset to x 0 so that the anchor decides which side of the
              // root the text lies on. The loops run over the Objs length but index the Labels
              // array, so Labels must be at least as long.
              if(Direction==right)     for(int i=0;i<check_Box__No__Text__Objs.Length;i++) {check_Box__No__Text__Labels[i].pivot=UIWidget.Pivot.Left;}
                                         else for(int i=0;i<check_Box__No__Text__Objs.Length;i++) {check_Box__No__Text__Labels[i].pivot=UIWidget.Pivot.Right;}
              for(int i=0;i<check_Box__No__Text__Objs.Length;i++)                                    {PosSetX                                                                   (check_Box__No__Text__Objs[i],0);}
                                       Language_Set                                                                     (check_Box__No__Text__Objs,ref check_Box__No__Text__Labels,Text,Type);
                                     }
                                else {
                                      // Same steps for the yes box: show its text root, place it,
                                      // anchor and reset every label, then write the text with
                                      // Type.
                                      Active                                                                            (check_Box__Yes__Text__Root,true);
                                                                                   PosSetX                                                                          (check_Box__Yes__Text__Root,_layout.position_X.common.button.check_Box.text*Direction);
              if(Direction==right)     for(int i=0;i<check_Box__Yes__Text__Objs.Length;i++) {check_Box__Yes__Text__Labels[i].pivot=UIWidget.Pivot.Left;}
                                         else for(int i=0;i<check_Box__Yes__Text__Objs.Length;i++) {check_Box__Yes__Text__Labels[i].pivot=UIWidget.Pivot.Right;}
              for(int i=0;i<check_Box__Yes__Text__Objs.Length;i++)                                    {PosSetX                                                                   (check_Box__Yes__Text__Objs[i],0);}
                                       Language_Set                                                                     (check_Box__Yes__Text__Objs,ref check_Box__Yes__Text__Labels,Text,Type);
                                     }
    }
}
