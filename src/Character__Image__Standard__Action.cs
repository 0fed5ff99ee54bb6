/// <summary>
/// Sets up per-pose draw-depth settings for the character's action poses. Init walks a fixed list
/// of pose state indices taken from _Image.state. For each pose it does one or more of three
/// things: it passes arm and leg layering to image's Init__State__ helpers, it reuses the ground
/// idle helpers on standard for closed-leg, pocket and slim variants, or it writes single depth
/// slots of chr._images[state].depth directly through Set. Depth values are picked by index from
/// the _arm, _leg and _foot depth tables on image. The image, chr and standard fields must be
/// assigned before Init runs, because the helpers dereference them. Several helpers can write the
/// same state, so the order of calls inside Init and inside each helper decides the order of the
/// writes.
/// </summary>
public class Character__Image__Standard__Action:MyBehaviour {
public Manager mag;
/// <summary>
/// Holds _images, indexed by the same image state ints used everywhere here; Set writes into the
/// depth fields of those entries.
/// </summary>
public Character__Manager chr;
/// <summary>
/// Supplies the arm, leg and foot depth tables and the Init__State__ helpers that apply a chosen
/// table and index order to one state.
/// </summary>
public Character__Image image;
/// <summary>
/// Its ground member provides the idle helpers for closed legs, right arm in pocket and slim right
/// arm, which the variant poses reuse.
/// </summary>
public Character__Image__Standard standard;
/// <summary>
/// Array arguments are walked in full, so every listed frame is configured. Variant poses (pocket,
/// close, slim, kimono) reuse the same arm helpers as the standard pose and add a ground idle
/// helper where the stance differs.
/// </summary>
public void Init () {
Action__Standard (_Image.state.action.standard.standard);
Action__Pocket ();
Action__Standard (_Image.state.action.standard.kimono);
Action__Carry__Standard (_Image.state.action.carry.standard);
Action__Carry__Pocket (_Image.state.action.carry.pocket);
Action__Carry__Standard (_Image.state.action.carry.kimono);
Action__Up ();
Stand__Side (_Image.state.eat.ready);
Eat__Action ();
Stand__Side (_Image.state.kiss.ready);
Kiss__Action (_Image.state.kiss.action);
Kiss__Action (_Image.state.kiss.end);
// Start and End share one array: Start configures only element 0 and End configures elements 1
// onward. For example, a three-entry array gives index 0 the start arms and indices 1 and 2 the
// end arms.
Clapping__Start__Standard (_Image.state.clapping.standard);
Clapping__End__Standard (_Image.state.clapping.standard);
Clapping__Start__Close (_Image.state.clapping.close);
Clapping__End__Close (_Image.state.clapping.close);
Rock_Paper_Scissors__Ready__Standard (_Image.state.rock_Paper_Scissors.standard.ready);
Rock_Paper_Scissors__Action__Standard (_Image.state.rock_Paper_Scissors.standard.rock);
Rock_Paper_Scissors__Action__Standard (_Image.state.rock_Paper_Scissors.standard.paper);
Rock_Paper_Scissors__Action__Standard (_Image.state.rock_Paper_Scissors.standard.scissors);
Rock_Paper_Scissors__Ready__Pocket (_Image.state.rock_Paper_Scissors.pocket.ready);
Rock_Paper_Scissors__Action__Pocket (_Image.state.rock_Paper_Scissors.pocket.rock);
Rock_Paper_Scissors__Action__Pocket (_Image.state.rock_Paper_Scissors.pocket.paper);
Rock_Paper_Scissors__Action__Pocket (_Image.state.rock_Paper_Scissors.pocket.scissors);
// The kimono rock-paper-scissors states reuse the Standard helpers, so they get the same right arm
// from middles as the standard states.
Rock_Paper_Scissors__Ready__Standard (_Image.state.rock_Paper_Scissors.kimono.ready);
Rock_Paper_Scissors__Action__Standard (_Image.state.rock_Paper_Scissors.kimono.rock);
Rock_Paper_Scissors__Action__Standard (_Image.state.rock_Paper_Scissors.kimono.paper);
Rock_Paper_Scissors__Action__Standard (_Image.state.rock_Paper_Scissors.kimono.scissors);
Stand__Side (_Image.state.give.ready);
Give__Action ();
Smell_Flower__Close ();
Smell_Flower__Pocket ();
// Each drink group lists the same six variants. Standard and droop.standard share the plain
// left-arm setup, droop.close and kimono also close the legs, pocket adds the right arm in pocket,
// and slim adds the slim right arm plus closed legs.
Drink__Standard (_Image.state.drink.standard.ready.standard);
Drink__Standard (_Image.state.drink.standard.ready.droop.standard);
Drink__Leg_Close (_Image.state.drink.standard.ready.droop.close);
Drink__Arm_Pocket (_Image.state.drink.standard.ready.pocket);
Drink__Slim (_Image.state.drink.standard.ready.slim);
Drink__Leg_Close (_Image.state.drink.standard.ready.kimono);
Drink__Standard (_Image.state.drink.standard.action.standard);
Drink__Standard (_Image.state.drink.standard.action.droop.standard);
Drink__Leg_Close (_Image.state.drink.standard.action.droop.close);
Drink__Arm_Pocket (_Image.state.drink.standard.action.pocket);
Drink__Slim (_Image.state.drink.standard.action.slim);
Drink__Leg_Close (_Image.state.drink.standard.action.kimono);
Drink__Standard (_Image.state.drink.clink.ready.standard);
Drink__Standard (_Image.state.drink.clink.ready.droop.standard);
Drink__Leg_Close (_Image.state.drink.clink.ready.droop.close);
Drink__Arm_Pocket (_Image.state.drink.clink.ready.pocket);
Drink__Slim (_Image.state.drink.clink.ready.slim);
Drink__Leg_Close (_Image.state.drink.clink.ready.kimono);
// Clink action entries are arrays of frames, so the looping versions apply the same variant setup
// to every frame.
Drink__Clink__Action__Standard (_Image.state.drink.clink.action.standard);
Drink__Clink__Action__Standard (_Image.state.drink.clink.action.droop.standard);
Drink__Clink__Action__Leg_Close (_Image.state.drink.clink.action.droop.close);
Drink__Clink__Action__Pocket (_Image.state.drink.clink.action.pocket);
Drink__Clink__Action__Slim (_Image.state.drink.clink.action.slim);
Drink__Clink__Action__Leg_Close (_Image.state.drink.clink.action.kimono);
Sneeze__Ready (_Image.state.sneeze.ready);
Sneeze__Action ();
Broom__Sweep ();
// Umbrella poses get no arm setup from this class. Each listed variant only receives the ground
// idle helper matching its stance: closed legs for droop.close, slim and kimono, and right arm in
// pocket for the pocket entries.
standard.ground.Idle__Leg_Close (_Image.state.umberlla.up.droop.close);
standard.ground.Idle__Pocket__Arm_Right (_Image.state.umberlla.up.pocket);
standard.ground.Idle__Leg_Close (_Image.state.umberlla.up.slim);
standard.ground.Idle__Leg_Close (_Image.state.umberlla.up.kimono);
standard.ground.Idle__Pocket__Arm_Right (_Image.state.umberlla.shelter.pocket);
standard.ground.Idle__Leg_Close (_Image.state.umberlla.together.standard.droop.close);
standard.ground.Idle__Pocket__Arm_Right (_Image.state.umberlla.together.standard.pocket);
standard.ground.Idle__Leg_Close (_Image.state.umberlla.together.standard.slim);
standard.ground.Idle__Leg_Close (_Image.state.umberlla.together.standard.kimono);
standard.ground.Idle__Pocket__Arm_Right (_Image.state.umberlla.together.down.pocket);
Umberlla__Together__Kiss__Pocket (_Image.state.umberlla.together.kiss.pocket.action);
Umberlla__Together__Kiss__Pocket (_Image.state.umberlla.together.kiss.pocket.end);
Watering (_Image.state.watering);
Stand__Side (_Image.state.blow_Bubble.ready);
Slant__Side__Hand__Back (_Image.state.blow_Bubble.action);
Whistle__Ready__Standard ();
Whistle__Action__Standard ();
Whistle__Ready__Close ();
Whistle__Action__Close ();
Slash__Down__Ready (_Image.state.slash.down.ready);
Slash__Down__Action (_Image.state.slash.down.action);
Slash__Down__Action (_Image.state.slash.down.end);
Slash__Up__Ready (_Image.state.slash.up.ready);
Slash__Up__Action (_Image.state.slash.up.action);
Slash__Up__Action (_Image.state.slash.up.end);
Gun_Shoot (_Image.state.gun_Shoot.shoot);
Gun_Shoot (_Image.state.gun_Shoot.end);
Throw__Charge (_Image.state._throw.charge);
// _throw.action.standard is read by position, so it must hold at least two entries: element 0 gets
// the motion-frame setup and element 1 the action-frame setup.
Throw__Action__Standard__Motion (_Image.state._throw.action.standard[0]);
Throw__Action__Standard__Action (_Image.state._throw.action.standard[1]);
Throw__Action__Up ();
}
/// <summary>
/// Passes the array and a position rather than the value, because the per-frame setup depends on
/// where the frame sits in the array.
/// </summary>
void Action__Standard (int[] Image_States) {
for (int a=0; a<Image_States.Length; a++) {
Action__Standard_ (Image_States,a);
}
}
/// <summary>
/// Only the first frame (I==0) ends its index list with 4,5; every later frame swaps those to 5,4.
/// Reordering the array therefore changes which frame gets which layering.
/// </summary>
void Action__Standard_ (int[] Image_States,int I) {
if (I==0) {
image.Init__State__Arm_Left (Image_States[I],image._arm.depth.backs,3,1,2,0,4,5);
}
else {
image.Init__State__Arm_Left (Image_States[I],image._arm.depth.backs,3,1,2,0,5,4);
}
}
void Action__Pocket () {
for (int a=0; a<_Image.state.action.standard.pocket.Length; a++) {
Action__Pocket_ (_Image.state.action.standard.pocket,a);
}
}
/// <summary>
/// First puts the right arm in the pocket pose via the ground helper, then applies the same
/// position-dependent left-arm setup as Action__Standard_. As a result, the first pocket frame also
/// gets the 4,5 ordering.
/// </summary>
void Action__Pocket_ (int[] Image_States,int I) {
standard.ground.Idle__Pocket__Arm_Right (Image_States[I]);
Action__Standard_ (Image_States,I);
}
/// <summary>
/// Uses the 4,2,3,1,5,0 index order on the backs table, the same order the other helpers use for a
/// back-facing left arm.
/// </summary>
void Action__Carry__Standard (int Image_State) {
image.Init__State__Arm_Left (Image_State,image._arm.depth.backs,4,2,3,1,5,0);
}
void Action__Carry__Pocket (int Image_State) {
standard.ground.Idle__Pocket__Arm_Right (Image_State);
Action__Carry__Standard (Image_State);
}
void Action__Up () {
for (int a=0; a<_Image.state.action.up.Length; a++) {
Action__Up_ (_Image.state.action.up[a]);
}
}
/// <summary>
/// Compares the state value, not its position, against up[0], so any entry equal to up[0] gets the
/// 4,5 ordering. Both legs then get the backs leg table, the back.fronts foot table and the
/// front/back depth pair.
/// </summary>
void Action__Up_ (int Image_State) {
if (Image_State==_Image.state.action.up[0]) {
image.Init__State__Arm_Right (Image_State,image._arm.depth.backs,3,1,2,0,4,5);
}
else {
image.Init__State__Arm_Right (Image_State,image._arm.depth.backs,3,1,2,0,5,4);
}
image.Init__State__Arm_Left (Image_State,image._arm.depth.backs,4,2,3,1,5,0);
image.Init__State__Leg_Right (Image_State,image._leg.depth.backs,image._foot.depth.back.fronts,_Image._depth.front,_Image._depth.back);
image.Init__State__Leg_Left (Image_State,image._leg.depth.backs,image._foot.depth.back.fronts,_Image._depth.front,_Image._depth.back);
}
/// <summary>
/// Pulls only the right sleeve and hand forward (fronts[5] and fronts[0]) and re-sets the right
/// leg. The rest of the right arm and the whole left side are not touched by this method.
/// </summary>
public void Stand__Side (int Image_State) {
Set (ref chr._images[Image_State].depth.arm.right.sleeve,image._arm.depth.fronts[5]);
Set (ref chr._images[Image_State].depth.arm.right.hand,image._arm.depth.fronts[0]);
image.Init__State__Leg_Right (Image_State,image._leg.depth.backs,image._foot.depth.back.fronts,_Image._depth.front,_Image._depth.back);
}
/// <summary>
/// Right arm drawn from the middles table with the 3,1,2,0,5,4 order.
/// </summary>
public void Slant__Side__Hand__Front (int Image_State) {
image.Init__State__Arm_Right (Image_State,image._arm.depth.middles,3,1,2,0,5,4);
}
/// <summary>
/// Right arm drawn from the backs table with the 4,2,3,1,5,0 order.
/// </summary>
public void Slant__Side__Hand__Back (int Image_State) {
image.Init__State__Arm_Right (Image_State,image._arm.depth.backs,4,2,3,1,5,0);
}
void Eat__Action () {
for (int a=0; a<_Image.state.eat.action.Length; a++) {
Slant__Side__Hand__Front (_Image.state.eat.action[a]);
}
}
void Kiss__Action (int Image_State) {
Slant__Side__Hand__Front (Image_State);
}
void Clapping__Start__Arm (int Image_State) {
image.Init__State__Arm_Right (Image_State,image._arm.depth.middles,3,1,2,0,4,5);
image.Init__State__Arm_Left (Image_State,image._arm.depth.backs,4,2,3,1,5,0);
}
/// <summary>
/// Sets the left arm slot by slot, using backs with the same 3,1,2,0,4 sequence as elsewhere, so
/// that the hand can come from middles[4] instead of the backs table.
/// </summary>
void Clapping__End__Arm (int Image_State) {
image.Init__State__Arm_Right (Image_State,image._arm.depth.middles,3,1,2,0,4,5);
Set (ref chr._images[Image_State].depth.arm.left.upper.front,image._arm.depth.backs[3]);
Set (ref chr._images[Image_State].depth.arm.left.upper.back,image._arm.depth.backs[1]);
Set (ref chr._images[Image_State].depth.arm.left.lower.front,image._arm.depth.backs[2]);
Set (ref chr._images[Image_State].depth.arm.left.lower.back,image._arm.depth.backs[0]);
Set (ref chr._images[Image_State].depth.arm.left.sleeve,image._arm.depth.backs[4]);
Set (ref chr._images[Image_State].depth.arm.left.hand,image._arm.depth.middles[4]);
}
/// <summary>
/// The array must be non-empty, because element 0 is read without a length check.
/// </summary>
void Clapping__Start__Standard (int[] Image_States) {
int a = 0;
Clapping__Start__Arm (Image_States[a]);
}
void Clapping__Start__Close (int[] Image_States) {
int a = 0;
Clapping__Start__Arm (Image_States[a]);
standard.ground.Idle__Leg_Close (Image_States[a]);
}
/// <summary>
/// The loop starts at 1 so the start frame is not given end arms. A one-entry array makes this loop
/// do nothing.
/// </summary>
void Clapping__End__Standard (int[] Image_States) {
for (int a=1; a<Image_States.Length; a++) {
Clapping__End__Arm (Image_States[a]);
}
}
void Clapping__End__Close (int[] Image_States) {
for (int a=1; a<Image_States.Length; a++) {
Clapping__End__Arm (Image_States[a]);
standard.ground.Idle__Leg_Close (Image_States[a]);
}
}
/// <summary>
/// The right leg is written per slot so that the upper leg comes from middles and the lower leg
/// from backs. The foot uses middle.fronts with the back index for upper and the front index for
/// lower.
/// </summary>
void Rock_Paper_Scissors__Ready (int Image_State) {
image.Init__State__Arm_Left (Image_State,image._arm.depth.backs,3,1,2,0,5,4);
Set (ref chr._images[Image_State].depth.leg.right.upper,image._leg.depth.middles[_Image._depth.front]);
Set (ref chr._images[Image_State].depth.leg.right.lower,image._leg.depth.backs[_Image._depth.back]);
Set (ref chr._images[Image_State].depth.foot.right.upper,image._foot.depth.middle.fronts[_Image._depth.back]);
Set (ref chr._images[Image_State].depth.foot.right.lower,image._foot.depth.middle.fronts[_Image._depth.front]);
}
void Rock_Paper_Scissors__Action (int Image_State) {
image.Init__State__Arm_Left (Image_State,image._arm.depth.backs,3,1,2,0,5,4);
}
void Rock_Paper_Scissors__Ready__Standard (int[] Image_States) {
for (int a=0; a<Image_States.Length; a++) {
Rock_Paper_Scissors__Ready__Standard_ (Image_States[a]);
}
}
/// <summary>
/// Sets the right arm from middles with the 1,0,3,2,5,4 order, then applies the shared left arm and
/// right leg.
/// </summary>
void Rock_Paper_Scissors__Ready__Standard_ (int Image_State) {
image.Init__State__Arm_Right (Image_State,image._arm.depth.middles,1,0,3,2,5,4);
Rock_Paper_Scissors__Ready (Image_State);
}
void Rock_Paper_Scissors__Action__Standard (int Image_State) {
image.Init__State__Arm_Right (Image_State,image._arm.depth.middles,1,0,3,2,5,4);
Rock_Paper_Scissors__Action (Image_State);
}
void Rock_Paper_Scissors__Ready__Pocket (int[] Image_States) {
for (int a=0; a<Image_States.Length; a++) {
Rock_Paper_Scissors__Ready__Pocket_ (Image_States[a]);
}
}
/// <summary>
/// Same as the standard ready pose, except that the right arm comes from the pocket idle helper
/// instead of the middles setup.
/// </summary>
void Rock_Paper_Scissors__Ready__Pocket_ (int Image_State) {
standard.ground.Idle__Pocket__Arm_Right (Image_State);
Rock_Paper_Scissors__Ready (Image_State);
}
void Rock_Paper_Scissors__Action__Pocket (int Image_State) {
standard.ground.Idle__Pocket__Arm_Right (Image_State);
Rock_Paper_Scissors__Action (Image_State);
}
void Give__Action () {
for (int a=0; a<_Image.state.give.action.Length; a++) {
Give__Action_ (_Image.state.give.action[a],a);
}
}
/// <summary>
/// The first give frame uses the 3,1,2,0,4,5 order and every later frame uses 4,2,3,1,5,0, both on
/// the middles table.
/// </summary>
void Give__Action_ (int Image_State,int I) {
if (I==0) {
image.Init__State__Arm_Right (Image_State,image._arm.depth.middles,3,1,2,0,4,5);
}
else {
image.Init__State__Arm_Right (Image_State,image._arm.depth.middles,4,2,3,1,5,0);
}
}
void Smell_Flower__Close () {
standard.ground.Idle__Leg_Close (_Image.state.smell_Flower.close);
}
void Smell_Flower__Pocket () {
standard.ground.Idle__Pocket__Arm_Right (_Image.state.smell_Flower.pocket);
}
/// <summary>
/// Shared left-arm setup for all drink variants: backs table, 3,1,2,0,4,5 order.
/// </summary>
void Drink__Arm_Left (int Image_State) {
image.Init__State__Arm_Left (Image_State,image._arm.depth.backs,3,1,2,0,4,5);
}
void Drink__Standard (int Image_State) {
Drink__Arm_Left (Image_State);
}
void Drink__Leg_Close (int Image_State) {
Drink__Arm_Left (Image_State);
standard.ground.Idle__Leg_Close (Image_State);
}
void Drink__Arm_Pocket (int Image_State) {
standard.ground.Idle__Pocket__Arm_Right (Image_State);
Drink__Arm_Left (Image_State);
}
/// <summary>
/// Applies the slim right arm, then the left arm, then closed legs, in that order.
/// </summary>
void Drink__Slim (int Image_State) {
standard.ground.Idle__Slim__Arm_Right (Image_State);
Drink__Arm_Left (Image_State);
standard.ground.Idle__Leg_Close (Image_State);
}
void Drink__Clink__Action__Standard (int[] Image_State) {
for (int a=0; a<Image_State.Length; a++) {
Drink__Standard (Image_State[a]);
}
}
void Drink__Clink__Action__Leg_Close (int[] Image_State) {
for (int a=0; a<Image_State.Length; a++) {
Drink__Leg_Close (Image_State[a]);
}
}
void Drink__Clink__Action__Pocket (int[] Image_State) {
for (int a=0; a<Image_State.Length; a++) {
Drink__Arm_Pocket (Image_State[a]);
}
}
void Drink__Clink__Action__Slim (int[] Image_State) {
for (int a=0; a<Image_State.Length; a++) {
Drink__Slim (Image_State[a]);
}
}
void Sneeze__Ready (int Image_State) {
image.Init__State__Arm_Right (Image_State,image._arm.depth.middles,3,1,2,0,5,4);
image.Init__State__Arm_Left (Image_State,image._arm.depth.backs,4,2,3,1,5,0);
}
/// <summary>
/// The action state and all five end directions receive the identical left-arm setup.
/// </summary>
void Sneeze__Action () {
Sneeze__Action_ (_Image.state.sneeze.action);
Sneeze__Action_ (_Image.state.sneeze.end.middle);
Sneeze__Action_ (_Image.state.sneeze.end.left);
Sneeze__Action_ (_Image.state.sneeze.end.right);
Sneeze__Action_ (_Image.state.sneeze.end.up);
Sneeze__Action_ (_Image.state.sneeze.end.down);
}
void Sneeze__Action_ (int Image_State) {
image.Init__State__Arm_Left (Image_State,image._arm.depth.backs,3,1,2,0,4,5);
}
void Broom__Sweep () {
for (int a=0; a<_Image.state.broom_Sweep.Length; a++) {
Broom__Sweep_ (_Image.state.broom_Sweep[a]);
}
}
/// <summary>
/// Brings only both hands forward to fronts[0]; the other slots of these states are not touched
/// here.
/// </summary>
void Broom__Sweep_ (int Image_State) {
Set (ref chr._images[Image_State].depth.arm.right.hand,image._arm.depth.fronts[0]);
Set (ref chr._images[Image_State].depth.arm.left.hand,image._arm.depth.fronts[0]);
}
void Umberlla__Together__Kiss__Pocket (int Image_State) {
standard.ground.Idle__Pocket__Arm_Right (Image_State);
}
void Watering (int Image_State) {
image.Init__State__Arm_Left (Image_State,image._arm.depth.backs,3,1,2,0,5,4);
}
void Whistle__Ready__Arm (int Image_State) {
image.Init__State__Arm_Right (Image_State,image._arm.depth.middles,3,1,2,0,5,4);
image.Init__State__Arm_Left (Image_State,image._arm.depth.backs,4,2,3,1,5,0);
}
void Whistle__Action__Arm (int Image_State) {
image.Init__State__Arm_Left (Image_State,image._arm.depth.backs,3,1,2,0,4,5);
}
void Whistle__Ready__Standard () {
Whistle__Ready__Arm (_Image.state.whistle.standard.ready);
}
/// <summary>
/// The close variants repeat the standard arm setup on their own state and add closed legs.
/// </summary>
void Whistle__Ready__Close () {
Whistle__Ready__Arm (_Image.state.whistle.close.ready);
standard.ground.Idle__Leg_Close (_Image.state.whistle.close.ready);
}
void Whistle__Action__Standard () {
Whistle__Action__Arm (_Image.state.whistle.standard.action);
}
void Whistle__Action__Close () {
Whistle__Action__Arm (_Image.state.whistle.close.action);
standard.ground.Idle__Leg_Close (_Image.state.whistle.close.action);
}
/// <summary>
/// Writes the right leg per slot so the upper leg comes from middles and the lower leg from backs.
/// The right foot uses back.backs with the front index for upper and the back index for lower. The
/// left leg uses the regular helper.
/// </summary>
void Slash__Down__Ready (int Image_State) {
image.Init__State__Arm_Right (Image_State,image._arm.depth.backs,4,2,3,1,5,0);
image.Init__State__Arm_Left (Image_State,image._arm.depth.backs,4,2,3,1,5,0);
Set (ref chr._images[Image_State].depth.leg.right.upper,image._leg.depth.middles[_Image._depth.front]);
Set (ref chr._images[Image_State].depth.leg.right.lower,image._leg.depth.backs[_Image._depth.back]);
Set (ref chr._images[Image_State].depth.foot.right.upper,image._foot.depth.back.backs[_Image._depth.front]);
Set (ref chr._images[Image_State].depth.foot.right.lower,image._foot.depth.back.backs[_Image._depth.back]);
image.Init__State__Leg_Left (Image_State,image._leg.depth.backs,image._foot.depth.back.fronts,_Image._depth.front,_Image._depth.back);
}
/// <summary>
/// Same right-leg split as the ready pose, but the foot comes from middle.backs with the indices
/// reversed: back index for upper, front index for lower.
/// </summary>
void Slash__Down__Action (int Image_State) {
image.Init__State__Arm_Right (Image_State,image._arm.depth.middles,3,1,2,0,5,4);
image.Init__State__Arm_Left (Image_State,image._arm.depth.backs,3,1,2,0,5,4);
Set (ref chr._images[Image_State].depth.leg.right.upper,image._leg.depth.middles[_Image._depth.front]);
Set (ref chr._images[Image_State].depth.leg.right.lower,image._leg.depth.backs[_Image._depth.back]);
Set (ref chr._images[Image_State].depth.foot.right.upper,image._foot.depth.middle.backs[_Image._depth.back]);
Set (ref chr._images[Image_State].depth.foot.right.lower,image._foot.depth.middle.backs[_Image._depth.front]);
image.Init__State__Leg_Left (Image_State,image._leg.depth.backs,image._foot.depth.back.fronts,_Image._depth.front,_Image._depth.back);
}
/// <summary>
/// Mirrors the arms: right from backs with 4,2,3,1,5,0 and left from middles with 1,0,3,2,5,4. Both
/// legs use the back tables.
/// </summary>
void Slash__Up__Ready (int Image_State) {
image.Init__State__Arm_Right (Image_State,image._arm.depth.backs,4,2,3,1,5,0);
image.Init__State__Arm_Left (Image_State,image._arm.depth.middles,1,0,3,2,5,4);
image.Init__State__Leg_Right (Image_State,image._leg.depth.backs,image._foot.depth.back.fronts,_Image._depth.front,_Image._depth.back);
image.Init__State__Leg_Left (Image_State,image._leg.depth.backs,image._foot.depth.back.fronts,_Image._depth.front,_Image._depth.back);
}
/// <summary>
/// The right arm here uses the 3,0,2,1,5,4 order, unlike the 3,1,2,0 prefix used elsewhere. The
/// right leg moves to the middles tables.
/// </summary>
void Slash__Up__Action (int Image_State) {
image.Init__State__Arm_Right (Image_State,image._arm.depth.middles,3,0,2,1,5,4);
image.Init__State__Arm_Left (Image_State,image._arm.depth.backs,4,2,3,1,5,0);
image.Init__State__Leg_Right (Image_State,image._leg.depth.middles,image._foot.depth.middle.fronts,_Image._depth.front,_Image._depth.back);
image.Init__State__Leg_Left (Image_State,image._leg.depth.backs,image._foot.depth.back.fronts,_Image._depth.front,_Image._depth.back);
}
void Gun_Shoot (int Image_State) {
image.Init__State__Arm_Left (Image_State,image._arm.depth.backs,3,1,2,0,5,4);
}
/// <summary>
/// Right arm to backs and left arm to middles. The left leg uses the middles tables while the right
/// leg stays on the backs tables.
/// </summary>
void Throw__Charge (int Image_State) {
image.Init__State__Arm_Right (Image_State,image._arm.depth.backs,4,2,3,1,5,0);
image.Init__State__Arm_Left (Image_State,image._arm.depth.middles,3,1,2,0,4,5);
image.Init__State__Leg_Right (Image_State,image._leg.depth.backs,image._foot.depth.back.fronts,_Image._depth.front,_Image._depth.back);
image.Init__State__Leg_Left (Image_State,image._leg.depth.middles,image._foot.depth.middle.fronts,_Image._depth.front,_Image._depth.back);
}
/// <summary>
/// Left arm and leg layering shared by every throw action frame; callers set the right arm first.
/// </summary>
void Throw__Action__Common (int Image_State) {
image.Init__State__Arm_Left (Image_State,image._arm.depth.backs,4,2,3,1,5,0);
image.Init__State__Leg_Right (Image_State,image._leg.depth.middles,image._foot.depth.middle.fronts,_Image._depth.front,_Image._depth.back);
image.Init__State__Leg_Left (Image_State,image._leg.depth.backs,image._foot.depth.back.fronts,_Image._depth.front,_Image._depth.back);
}
/// <summary>
/// Writes the right arm per slot from backs so the hand can come from middles[0].
/// </summary>
void Throw__Action__Standard__Motion (int Image_State) {
Set (ref chr._images[Image_State].depth.arm.right.upper.front,image._arm.depth.backs[3]);
Set (ref chr._images[Image_State].depth.arm.right.upper.back,image._arm.depth.backs[1]);
Set (ref chr._images[Image_State].depth.arm.right.lower.front,image._arm.depth.backs[2]);
Set (ref chr._images[Image_State].depth.arm.right.lower.back,image._arm.depth.backs[0]);
Set (ref chr._images[Image_State].depth.arm.right.sleeve,image._arm.depth.backs[4]);
Set (ref chr._images[Image_State].depth.arm.right.hand,image._arm.depth.middles[0]);
Throw__Action__Common (Image_State);
}
void Throw__Action__Standard__Action (int Image_State) {
image.Init__State__Arm_Right (Image_State,image._arm.depth.backs,4,2,3,1,5,0);
Throw__Action__Common (Image_State);
}
void Throw__Action__Up () {
for (int a=0; a<_Image.state._throw.action.up.Length; a++) {
Throw__Action__Up_ (_Image.state._throw.action.up[a]);
}
}
/// <summary>
/// The up throw frames take the right arm from the fronts table with the 3,1,2,0,4,5 order.
/// </summary>
void Throw__Action__Up_ (int Image_State) {
image.Init__State__Arm_Right (Image_State,image._arm.depth.fronts,3,1,2,0,4,5);
Throw__Action__Common (Image_State);
}
}
