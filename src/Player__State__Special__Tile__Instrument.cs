/*
 * Runs a player's play on instrument tiles: piano, vibraphone, drum kit, temple block and taiko.
 * Piano, vibraphone, drum kit and taiko start the same way: set an idle state, set the facing,
 * zero speed, start the tile lock through `special` and open that instrument's gameplay UI. Every
 * instrument's End method closes its UI, re-enables the special UI and ends the tile lock. Hit
 * methods set a timed state through `state._Set` and spawn an effect. The matching Update methods
 * poll the sprite timer to move to the next frame or back to idle. Drum kit hits also write the
 * piece id into the drum kit tile and pass it to `mag.multi.passage`.
 */
using UnityEngine;

public class Player__State__Special__Tile__Instrument : MyBehaviour { 
// Variable
public Manager mag;
/// <summary>
/// Player whose locked tile position, physics, sprite timer and per-instrument step counters are
/// read and written here.
/// </summary>
public Player__Manager ply;
public Player__Sprite sprite;
/// <summary>
/// Every state change in this class goes through `state._Set`.
/// </summary>
public Player__State state;
/// <summary>
/// Provides the tile lock start and end and the UI enable used when an instrument starts or ends.
/// </summary>
public Player__State__Special special;

// Check
public bool Term__Piano__Side(int Direction) {
// Loop
int X = ply._physics._lock.position.x + Direction,
Id = _Tile.tiles[_Tile.id.stage.hide.piano.standard.black.left].depth;	
// X is the column next to the player: for a player at x=5, Direction +1 checks column 6. The
// lookup layer is the depth of the black left piano key tile.
Value_Loop(ref X, mag.tile.world_Size.width);

// Origin
Tile__Manager.Tile_Origin
Origin = mag.tile.Origin(
X, ply._physics._lock.position.y,
Id);

// Check
if (
Term__Piano__Side__Id(
Direction, Origin.id) &&
Term__Piano__Side__X(
Direction, Origin) &&
Term__Piano__Side__Y(Origin.y))
return true;
// All three tests must pass. The tile found must face the player, its horizontal edge must sit on
// the neighbouring column, and its origin row must be one above the player.
return false;
}
/// <summary>
/// The flag checked is the opposite of the direction. A player moving right meets the piano's left
/// side, so `piano.left` must be set, and the reverse for left. Any other direction gives false.
/// </summary>
private bool Term__Piano__Side__Id(int Direction, int Id) {
if (
Direction == right &&
_Tile.tiles[Id].interacts[_Tile.interact.piano.left])
return true;
else if (
Direction == left &&
_Tile.tiles[Id].interacts[_Tile.interact.piano.right])
return true;
return false;
}
/// <summary>
/// Moving right, the piano's origin column (its left edge) must be the neighbouring column. Moving
/// left, its right edge Origin.x + width - 1 must be. Example: Origin.x=10 and width 3 give 12, so
/// a player at x=13 moving left matches.
/// </summary>
private bool Term__Piano__Side__X(int Direction, Tile__Manager.Tile_Origin Origin) {
// Loop
int X = ply._physics._lock.position.x + Direction, 
Origin_X = 0;
Value_Loop(ref X, mag.tile.world_Size.width);

// Set
if (Direction == right)
Set(ref Origin_X, Origin.x);
// Origin + Orign.width
else if (Direction == left) {
int Origin_Width = _Tile.tiles[Origin.id].size.width;
Set(ref Origin_X, Origin.x + (Origin_Width - 1));
// The right edge goes through the same Value_Loop as X, so both sides of the comparison use the
// same world width.
Value_Loop(ref Origin_X, mag.tile.world_Size.width);
}

// Check
if (X == Origin_X)
return true;
return false;
}
/// <summary>
/// Only the exact row above the player's locked row is accepted.
/// </summary>
private bool Term__Piano__Side__Y(int Y) {
if (Y == ply._physics._lock.position.y + 1)
return true;
return false;
}

// Piano
public void Piano__Sprite() {
// The hand-down checks run before the `_2` comparisons, so a state matched by one of them goes to
// `_2`. A `_2` state that no hand-down check matches goes to `_1`, and any other state is left
// alone.
if (mag.character.state.term.special.Piano__Front__Hand_Down(ply.state))
Piano__Front__2();
else if (ply.state == mag.character.state._id.piano.front._2)
Piano__Front__1();
else if (mag.character.state.term.special.Piano__Side__Hand_Down(ply.state))
Piano__Side__2();
else if (ply.state == mag.character.state._id.piano.side._2)
Piano__Side__1();
}
public void Piano__Update() {
// When the sprite timer fires, only a `_2` state falls back to its idle. `_1` stays until
// Piano__Sprite changes it.
if (Term_Timer(ref ply._sprite.timer, ply._sprite.time, true)) {
if (ply.state == mag.character.state._id.piano.front._2)
Piano__Front__Idle();
else if (ply.state == mag.character.state._id.piano.side._2)
Piano__Side__Idle();
}
}
/// <summary>
/// Closes the piano UI, restores the special UI, then releases the tile lock.
/// </summary>
public void Piano__End() {
mag.ui.gameplay.piano.Close();
special.UI_Enable(true);
special.Tile_Lock__End();
}

// Front
public void Piano__Front() {
Piano__Front__Idle();
// Front play keeps the current physics direction, while Piano__Side takes an explicit direction.
ply.Direction(ply.phy.direction);
ply.Speed_Zero();
special.Tile_Lock__Start();
mag.ui.gameplay.piano.Open();
}
private void Piano__Front__Idle() {
state._Set(mag.character.state._id.piano.front.idle);
}
private void Piano__Front__1() {
state._Set(mag.character.state._id.piano.front._1);
mag.character.state.special.tile.instrument.
Musical_Note_Effect_Sit(ply.phy);
}
private void Piano__Front__2() {
// Only `_2` is given the piano time, which Piano__Update's timer waits on before returning to
// idle.
state._Set(mag.character.state._id.piano.front._2, 0,
mag.character.state.special.tile.instrument._piano.time);
mag.character.state.special.tile.instrument.
Musical_Note_Effect_Sit(ply.phy);
}

// Side
public void Piano__Side(int _Direction) {
Piano__Side__Idle();
ply.Direction(_Direction);
ply.Speed_Zero();
special.Tile_Lock__Start();
mag.ui.gameplay.piano.Open();
}
private void Piano__Side__Idle() {
state._Set(mag.character.state._id.piano.side.idle);
}
private void Piano__Side__1() {
state._Set(mag.character.state._id.piano.side._1);
mag.character.state.special.tile.instrument.
Musical_Note_Effect_Sit(ply.phy);
}
private void Piano__Side__2() {
state._Set(mag.character.state._id.piano.side._2, 0,
mag.character.state.special.tile.instrument._piano.time);
mag.character.state.special.tile.instrument.
Musical_Note_Effect_Sit(ply.phy);
}

// Vibraphone
public void Vibraphone__End() {
mag.ui.gameplay.vibraphone.Close();
special.UI_Enable(true);
special.Tile_Lock__End();
}
public void Vibraphone() {
// The vibraphone is always played facing right.
ply.Direction(right);
ply.Speed_Zero();
Vibraphone__Idle();
special.Tile_Lock__Start();
mag.ui.gameplay.vibraphone.Open();
}
public void Vibraphone__Idle() {
state._Set(mag.character.state._id.vibraphone.idle);
// The hit step is cleared so the next hit sequence starts from zero.
Zero(ref ply.states._vibraphone.step);
}
/// <summary>
/// Step 1 plays the right hit and step 2 the left hit. Any other step value sets no state but still
/// resets the action step.
/// </summary>
public void Vibraphone__Hit() {
Add_Loop(ref ply.states._vibraphone.step, 1,
mag.character.state.special.tile.instrument._vibraphone.step_Max, 1, 1);

if (ply.states._vibraphone.step == 1)
Vibraphone__Hit__Right();
else if (ply.states._vibraphone.step == 2)
Vibraphone__Hit__Left();

// Restarts the action step that Vibraphone__Update advances with Term_Timer_Step.
Set(ref ply.states.step, mag.character.state.standard.action._action.step.start);
}
private void Vibraphone__Hit_(int State) {
state._Set(State, 0, 
mag.character.state.special.tile.instrument._vibraphone._time.hit);
mag.character.state.special.tile.instrument.Musical_Note_Effect_Sit(ply.phy);
}
public void Vibraphone__Update() {
// A hit lasts the hit time. At the end step the sprite time switches to the keep time and the hit
// side's second image is shown with an effect. Any step past the end returns to idle.
if (Term_Timer_Step(ref ply.states.step, ref ply._sprite.timer, ply._sprite.time, true)) {
if (ply.states.step == mag.character.state.standard.action._action.step.end) {
Set(ref ply._sprite.time,
mag.character.state.special.tile.instrument._vibraphone._time.keep);

if (ply.state == mag.character.state._id.vibraphone.right)
Vibraphone__Hit__Image( 
_Image.state.vibraphone.right[1], right);
else if (ply.state == mag.character.state._id.vibraphone.left)
Vibraphone__Hit__Image(
_Image.state.vibraphone.left[1], left);
}
else if (ply.states.step > mag.character.state.standard.action._action.step.end)
Vibraphone__Idle();
}
}
/// <summary>
/// The image is set on the sprite directly, so `ply.state` stays on the right or left hit state.
/// </summary>
private void Vibraphone__Hit__Image(int Image_State, int Direction) {
sprite.Image_Set(Image_State);
mag.character.state.special.tile.instrument.
Vibraphone_Effect(ply.phy, Direction);
}

private void Vibraphone__Hit__Right() {
Vibraphone__Hit_(mag.character.state._id.vibraphone.right);
}
private void Vibraphone__Hit__Left() {
Vibraphone__Hit_(mag.character.state._id.vibraphone.left);
}

// Drum Kit
public void Drum_Kit__End() {
mag.ui.gameplay.drum_Kit.Close();
special.UI_Enable(true);
special.Tile_Lock__End();
}
public void Drum_Kit() {
ply.Direction(right);
ply.Speed_Zero();
Drum_Kit__Idle();
special.Tile_Lock__Start();
mag.ui.gameplay.drum_Kit.Open();
}
public void Drum_Kit__Idle() {
state._Set(mag.character.state._id.drum_Kit.idle);
Zero(ref ply.states._drum_Kit.step);
}
/// <summary>
/// Six steps give the pattern floor, crash, floor, snare, ride, hi-hats. Step values outside 1 to 6
/// set no state.
/// </summary>
public void Drum_Kit__Hit() {
Add_Loop(ref ply.states._drum_Kit.step, 1,
mag.character.state.special.tile.instrument._drum_Kit.step_Max, 1, 1);

if (ply.states._drum_Kit.step == 1)
Drum_Kit__Hit__Tom_Floor();
else if (ply.states._drum_Kit.step == 2)
Drum_Kit__Hit__Cymbal_Crash();
else if (ply.states._drum_Kit.step == 3)
Drum_Kit__Hit__Tom_Floor();
else if (ply.states._drum_Kit.step == 4)
Drum_Kit__Hit__Tom_Snare();
else if (ply.states._drum_Kit.step == 5)
Drum_Kit__Hit__Cymbal_Ride();
else if (ply.states._drum_Kit.step == 6)
Drum_Kit__Hit__Hi_Hats();

Set(ref ply.states.step, mag.character.state.standard.action._action.step.start);
}
private void Drum_Kit__Hit_(int State) {
state._Set(State, 0, 
mag.character.state.special.tile.instrument._drum_Kit._time.hit);
mag.character.state.special.tile.instrument.Musical_Note_Effect_Sit(ply.phy);
}
public void Drum_Kit__Update() {
if (Term_Timer_Step(ref ply.states.step, ref ply._sprite.timer, ply._sprite.time, true)) {
if (ply.states.step == mag.character.state.standard.action._action.step.end) {
Set(ref ply._sprite.time,
mag.character.state.special.tile.instrument._drum_Kit._time.keep);

// Each piece shows its second image and spawns an effect at its own position. Side effects take a
// direction, and upright effects (crash, ride) pass 0.
if (ply.state == mag.character.state._id.drum_Kit.hi_Hats)
Drum_Kit__Hit__Image(
_Image.state.drum_Kit.hi_Hats[1], 
mag.character.state.special.tile.instrument._drum_Kit.effect.position.hi_Hats,
mag.effect._instrument._drum_Kit.type.side, left);

else if (ply.state == mag.character.state._id.drum_Kit.crash)
Drum_Kit__Hit__Image(
_Image.state.drum_Kit.crash[1], 
mag.character.state.special.tile.instrument._drum_Kit.effect.position.crash,
mag.effect._instrument._drum_Kit.type.upright, 0);

else if (ply.state == mag.character.state._id.drum_Kit.snare)
Drum_Kit__Hit__Image(
_Image.state.drum_Kit.snare[1], 
mag.character.state.special.tile.instrument._drum_Kit.effect.position.snare,
mag.effect._instrument._drum_Kit.type.side, left);

else if (ply.state == mag.character.state._id.drum_Kit.floor)
Drum_Kit__Hit__Image(
_Image.state.drum_Kit.floor[1], 
mag.character.state.special.tile.instrument._drum_Kit.effect.position.floor,
mag.effect._instrument._drum_Kit.type.side, right);

else if (ply.state == mag.character.state._id.drum_Kit.ride)
Drum_Kit__Hit__Image(
_Image.state.drum_Kit.ride[1], 
mag.character.state.special.tile.instrument._drum_Kit.effect.position.ride,
mag.effect._instrument._drum_Kit.type.upright, 0);

// Runs only on the end step, after the piece image and effect are shown.
Drum_Kit__Tile_State();
}
else if (ply.states.step > mag.character.state.standard.action._action.step.end)
Drum_Kit__Idle();
}
}
private void Drum_Kit__Hit__Image(
int Image_State, Vector2 Position, int Type, int Direction = 0) { 
sprite.Image_Set(Image_State);
mag.character.state.special.tile.instrument.Drum_Kit_Effect(
ply.phy, 
Position, Type, Direction);
}
/// <summary>
/// Writes the struck piece into the drum kit tile at the player's locked position, on the red drum
/// kit tile's depth. If the state is not one of the five pieces, id 0 is written.
/// </summary>
private void Drum_Kit__Tile_State() {
// Variable
int X = ply._physics._lock.position.x,
Y = ply._physics._lock.position.y,
Z = _Tile.tiles[_Tile.id.stage.drum_Kit.red].depth,
Drum_Kit_Id = 0;

// Id
if (ply.state == mag.character.state._id.drum_Kit.hi_Hats)
Set(ref Drum_Kit_Id, mag.tile._state.id.drum_Kit.hi_Hats);
else if (ply.state == mag.character.state._id.drum_Kit.crash)
Set(ref Drum_Kit_Id, mag.tile._state.id.drum_Kit.crash);
else if (ply.state == mag.character.state._id.drum_Kit.snare)
Set(ref Drum_Kit_Id, mag.tile._state.id.drum_Kit.snare);
else if (ply.state == mag.character.state._id.drum_Kit.floor)
Set(ref Drum_Kit_Id, mag.tile._state.id.drum_Kit.floor);
else if (ply.state == mag.character.state._id.drum_Kit.ride)
Set(ref Drum_Kit_Id, mag.tile._state.id.drum_Kit.ride);

// Drum Kit State
Set(ref mag.tile.tiles[X, Y, Z].state.id, Drum_Kit_Id);
// Step and timer are cleared so the tile's own state starts fresh with the new id.
Zero(ref mag.tile.tiles[X, Y, Z].state.step);
Zero(ref mag.tile.tiles[X, Y, Z].state.timer);
// The graphics are refreshed immediately so the tile change appears without waiting.
mag.graphic.Refresh_Now();

// Passage
mag.multi.passage.Tile_State_Drum_Kit(X, Y, Z, Drum_Kit_Id);
}
private void Drum_Kit__Hit__Hi_Hats() {
Drum_Kit__Hit_(mag.character.state._id.drum_Kit.hi_Hats);
}
private void Drum_Kit__Hit__Cymbal_Crash() {
Drum_Kit__Hit_(mag.character.state._id.drum_Kit.crash);
}
private void Drum_Kit__Hit__Tom_Snare() {
Drum_Kit__Hit_(mag.character.state._id.drum_Kit.snare);
}
private void Drum_Kit__Hit__Tom_Floor() {
Drum_Kit__Hit_(mag.character.state._id.drum_Kit.floor);
}
private void Drum_Kit__Hit__Cymbal_Ride() {
Drum_Kit__Hit_(mag.character.state._id.drum_Kit.ride);
}

// Temple Block
public bool Term__Check__Temple_Block(int _Direction) {
// Loop
int X = ply._physics._lock.position.x + _Direction;
Value_Loop(ref X, mag.tile.world_Size.width);

// Origin
Tile__Manager.Tile_Origin
Origin = mag.tile.Origin(X, ply._physics._lock.position.y,
_Tile.depth.front);

// Check Direction
if (Term__Check__Temple_Block_(
_Direction, right, 
Origin.id, 
_Tile.interact.temple_Block.right))
return true;
else if (Term__Check__Temple_Block_(
_Direction, left,
Origin.id,
_Tile.interact.temple_Block.left))
return true;

return false;
}
private bool Term__Check__Temple_Block_(
int Direction_Phy, 
int Direction_Target,
int Origin_Id, 
int Interact_Id) {
if (
Direction_Phy == Direction_Target &&
_Tile.tiles[Origin_Id].interacts[Interact_Id])
return true;
return false;
}

public void Temple_Block__End() {
mag.ui.gameplay.temple_Block.Close();
special.UI_Enable(true);
special.Tile_Lock__End();
}
/// <summary>
/// Calls `special.Idle` instead of the Speed_Zero and Tile_Lock__Start that the other instruments
/// use.
/// </summary>
public void Temple_Block(int _Direction) {
ply.Direction(_Direction);
Temple_Block__Idle();
special.Idle();
mag.ui.gameplay.temple_Block.Open();
}
public void Temple_Block__Idle() {
state._Set(mag.character.state._id.temple_Block.idle);
}
/// <summary>
/// A hit is a chain. `_1` lasts the hit time, Hit__1__Update moves to `_2` for the keep time, then
/// Hit__2__Update returns to idle. Each update must be called while its state is active.
/// </summary>
public void Temple_Block__Hit__1() {
state._Set(mag.character.state._id.temple_Block.hit._1, 0,
mag.character.state.special.tile.instrument._temple_Block._time.hit);
mag.character.state.special.tile.instrument.
Temple_Block_Effect(ply.phy);
}
public void Temple_Block__Hit__1__Update() {
if (Term_Timer(ref ply._sprite.timer, ply._sprite.time, true))
Temple_Block__Hit__2();
}
public void Temple_Block__Hit__2() {
state._Set(mag.character.state._id.temple_Block.hit._2, 0,
mag.character.state.special.tile.instrument._temple_Block._time.keep);
}
public void Temple_Block__Hit__2__Update() {
if (Term_Timer(ref ply._sprite.timer, ply._sprite.time, true))
Temple_Block__Idle();
}

// Taiko
public void Taiko__Update() {
// Returning to idle goes through Taiko__Idle, which also re-runs the idle animation setup.
if (Term_Timer(ref ply._sprite.timer, ply._sprite.time, true))
Taiko__Idle();
}
public void Taiko__End() {
mag.ui.gameplay.taiko.Close();
special.UI_Enable(true);
special.Tile_Lock__End();
}
public void Taiko() {
Taiko__Idle();
ply.Direction(ply.phy.direction);
ply.Speed_Zero();
special.Tile_Lock__Start();
mag.ui.gameplay.taiko.Open();
}
public void Taiko__Idle() {
state._Set(mag.character.state._id.taiko.idle);
// The setup writes the animation id, animation timer and both arms' root angles by reference.
// Taiko__Idle__Update then passes them to the run call, with only the timer by reference.
mag.character.state.special.tile.instrument.
Taiko_Idle_Animation_Setup(
ply.image, ply.dressing_Id,
ref ply.states._idle.animation, ref ply._animation.timer,
ref ply._animation.arm.right.root.angle,
ref ply._animation.arm.left.root.angle);
}
public void Taiko__Idle__Update() {
mag.character.state.special.tile.instrument.Taiko_Idle_Animation_Run(
ply.image, ply.dressing_Id,
ply.states._idle.animation, ref ply._animation.timer,
ply._animation.arm.right.root.angle,
ply._animation.arm.left.root.angle);
}
/// <summary>
/// Alternates hands. From idle or either `_2` state, the hit uses State_1 with a right effect;
/// otherwise it uses State_2 with a left effect. Example: idle, then dong gives dong._1 (right),
/// then ka gives ka._2 (left), then dong gives dong._1 again.
/// </summary>
private void Taiko__Hit(
int State_1,
int State_2,
Vector2 Effect_Position, int Effect_Type) {
// The action step is reset as in the vibraphone and drum kit hits.
Set(ref ply.states.step, mag.character.state.standard.action._action.step.start);

if (
ply.state == mag.character.state._id.taiko.idle ||
ply.state == mag.character.state._id.taiko.dong._2 ||
ply.state == mag.character.state._id.taiko.ka._2)
Taiko__Hit_(State_1, Effect_Position, Effect_Type, right);
else
Taiko__Hit_(State_2, Effect_Position, Effect_Type, left);
}
private void Taiko__Hit_(
int State, Vector2 Effect_Position, int Effect_Type, int Direction) {
// Every taiko hit uses the same taiko time, after which Taiko__Update returns to idle.
state._Set(State, 0, mag.character.state.special.tile.instrument._taiko.time);
mag.character.state.special.tile.instrument.Taiko_Effect(
ply.phy, 
Effect_Position,
Effect_Type, 
Direction);
}
/// <summary>
/// Dong and Ka differ only in their state pair, effect position and effect type.
/// </summary>
public void Taiko__Dong() {
Taiko__Hit(
mag.character.state._id.taiko.dong._1, 
mag.character.state._id.taiko.dong._2,
mag.character.state.special.tile.instrument._taiko.effect.position.dong, 
mag.effect._instrument._taiko.type.dong);
}
public void Taiko__Ka() {
Taiko__Hit(
mag.character.state._id.taiko.ka._1, 
mag.character.state._id.taiko.ka._2,
mag.character.state.special.tile.instrument._taiko.effect.position.ka, 
mag.effect._instrument._taiko.type.ka);
}
}
