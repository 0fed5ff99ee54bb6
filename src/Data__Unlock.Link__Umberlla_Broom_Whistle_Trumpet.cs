/*
 * Passes, for each color variant of four handheld item kinds (Umberlla, broom, whistle, trumpet),
 * every tile id and handheld dressing id that shares that variant to the class's Tile and Dressing
 * methods. Each private Link method takes no input and keeps no state. It issues a fixed run of
 * calls: tile ids first, then dressing ids, with false as the last argument in every call in this
 * file. Tile ids come as pairs: a right-side id under the plain path and a left-side id under a
 * path with a hide segment. A variant's whole call set therefore lives in one method, which is
 * where a new color must be added.
 */
#region Main


using UnityEngine;
using UnityEngine.SceneManagement;

using Photon.Pun;
using Rnd = UnityEngine.Random;
using UR = UnityEngine.Random;        // 0.0f ≤ n < 1.0f


#endregion
#region Unlock

public partial class Data__Unlock : MyBehaviour {

    /// <summary>
    /// Umberlla variants split each side by state. There are four tile ids: close right, hide close
    /// left, open right and hide open left. Then come the close and open handheld dressing ids.
    /// That is 4 + 2 = 6 calls per color, and 48 calls across the eight Umberlla methods in this
    /// file.
    /// </summary>
    private void Link__Umberlla__Blue_A() {
        // Each of the four tile ids ends in the same suffix as the method name, here blue_A. A new
        // color needs all four paths defined under that suffix, or the method would not compile.
        Tile(_Tile.id.home.entrance.umberlla.close.right.blue_A, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.blue_A, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.blue_A, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.blue_A, false);

        // Dressing ids have no right/left split, so each color passes one close id and one open
        // id. The type argument is handheld in every Dressing call in this file.
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.blue_A, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.blue_A, false);
    }

    /// <summary>
    /// Same six-call shape as Blue_A; only the suffix changes. It must match in all six ids, since
    /// a slip would pass ids of two different colors from one method.
    /// </summary>
    private void Link__Umberlla__Blue_B() {
        Tile(_Tile.id.home.entrance.umberlla.close.right.blue_B, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.blue_B, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.blue_B, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.blue_B, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.blue_B, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.blue_B, false);
    }

    /// <summary>
    /// Purple_B has no Purple_A counterpart among the Umberlla methods here. The letter is part of
    /// the id name and is used as it stands, not as a count.
    /// </summary>
    private void Link__Umberlla__Purple_B() {
        Tile(_Tile.id.home.entrance.umberlla.close.right.purple_B, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.purple_B, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.purple_B, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.purple_B, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.purple_B, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.purple_B, false);
    }

    /// <summary>
    /// Same order as the other Umberlla methods: the closed pair, then the open pair of tiles, then
    /// the two dressings. A new variant should keep this order to stay easy to diff against its
    /// neighbors.
    /// </summary>
    private void Link__Umberlla__Pink_A() {
        Tile(_Tile.id.home.entrance.umberlla.close.right.pink_A, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.pink_A, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.pink_A, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.pink_A, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.pink_A, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.pink_A, false);
    }

    /// <summary>
    /// Brown_A and Brown_B are separate ids with separate methods. Calling one passes none of the
    /// other's ids.
    /// </summary>
    private void Link__Umberlla__Brown_A() {
        Tile(_Tile.id.home.entrance.umberlla.close.right.brown_A, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.brown_A, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.brown_A, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.brown_A, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.brown_A, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.brown_A, false);
    }

    /// <summary>
    /// Six calls, each ending in brown_B; nothing here touches the brown_A ids.
    /// </summary>
    private void Link__Umberlla__Brown_B() {
        Tile(_Tile.id.home.entrance.umberlla.close.right.brown_B, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.brown_B, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.brown_B, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.brown_B, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.brown_B, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.brown_B, false);
    }

    /// <summary>
    /// Black and White carry no letter suffix in any of the three kinds that share them (Umberlla,
    /// broom, whistle), and the trumpet's Black is likewise plain.
    /// </summary>
    private void Link__Umberlla__Black() {
        Tile(_Tile.id.home.entrance.umberlla.close.right.black, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.black, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.black, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.black, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.black, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.black, false);
    }

    /// <summary>
    /// The last Umberlla variant in this file, with the same four tile ids and two dressing ids as
    /// the others.
    /// </summary>
    private void Link__Umberlla__White() {
        Tile(_Tile.id.home.entrance.umberlla.close.right.white, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.white, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.white, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.white, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.white, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.white, false);
    }
    #endregion
    #region House/Kitchen/Broom

    /// <summary>
    /// Brooms have no close/open state. Each variant passes one right tile, one left tile under
    /// hide, and one handheld dressing: 3 calls. The soft brooms nest two colors as separate path
    /// segments, brown_B then red, in the same order in both tile paths and the dressing path.
    /// </summary>
    private void Link__Broom__Soft__Brown_B__Red() {
        // Broom tiles sit under home.kitchen; the Umberlla tiles above sit under home.entrance.
        // The hide segment comes right after kitchen, before broom, in the left-side id.
        Tile(_Tile.id.home.kitchen.broom.right.soft.brown_B.red, false);
        Tile(_Tile.id.home.kitchen.hide.broom.left.soft.brown_B.red, false);

        // The dressing path keeps the soft.brown_B.red nesting but drops the right/left segment.
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.broom.soft.brown_B.red, false);
    }

    /// <summary>
    /// Segment order matters for lookup: yellow.brown_B here and brown_B.red above are distinct
    /// branches. Swapping the segments would name another id, or none.
    /// </summary>
    private void Link__Broom__Soft__Yellow__Brown_B() {
        Tile(_Tile.id.home.kitchen.broom.right.soft.yellow.brown_B, false);
        Tile(_Tile.id.home.kitchen.hide.broom.left.soft.yellow.brown_B, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.broom.soft.yellow.brown_B, false);
    }

    /// <summary>
    /// The second soft broom whose outer segment is yellow; it differs from the one above only in
    /// its inner segment.
    /// </summary>
    private void Link__Broom__Soft__Yellow__Black() {
        Tile(_Tile.id.home.kitchen.broom.right.soft.yellow.black, false);
        Tile(_Tile.id.home.kitchen.hide.broom.left.soft.yellow.black, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.broom.soft.yellow.black, false);
    }

    /// <summary>
    /// Plain brooms use a _color segment where soft brooms use soft, and carry one color each. Nine
    /// such methods follow in this file, Red through White, so brooms total 12 variants and 36
    /// calls.
    /// </summary>
    private void Link__Broom__Color__Red() {
        Tile(_Tile.id.home.kitchen.broom.right._color.red, false);
        Tile(_Tile.id.home.kitchen.hide.broom.left._color.red, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.broom._color.red, false);
    }

    /// <summary>
    /// One right tile, one hidden left tile and one dressing, all ending in orange.
    /// </summary>
    private void Link__Broom__Color__Orange() {
        Tile(_Tile.id.home.kitchen.broom.right._color.orange, false);
        Tile(_Tile.id.home.kitchen.hide.broom.left._color.orange, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.broom._color.orange, false);
    }

    /// <summary>
    /// Yellow under _color is separate from the yellow branch under soft; this method passes none
    /// of the soft ids.
    /// </summary>
    private void Link__Broom__Color__Yellow() {
        Tile(_Tile.id.home.kitchen.broom.right._color.yellow, false);
        Tile(_Tile.id.home.kitchen.hide.broom.left._color.yellow, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.broom._color.yellow, false);
    }

    /// <summary>
    /// Same three-call pattern; the green suffix must appear in all three ids.
    /// </summary>
    private void Link__Broom__Color__Green() {
        Tile(_Tile.id.home.kitchen.broom.right._color.green, false);
        Tile(_Tile.id.home.kitchen.hide.broom.left._color.green, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.broom._color.green, false);
    }

    /// <summary>
    /// Three calls, all ending in blue.
    /// </summary>
    private void Link__Broom__Color__Blue() {
        Tile(_Tile.id.home.kitchen.broom.right._color.blue, false);
        Tile(_Tile.id.home.kitchen.hide.broom.left._color.blue, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.broom._color.blue, false);
    }

    /// <summary>
    /// Three calls, all ending in purple.
    /// </summary>
    private void Link__Broom__Color__Purple() {
        Tile(_Tile.id.home.kitchen.broom.right._color.purple, false);
        Tile(_Tile.id.home.kitchen.hide.broom.left._color.purple, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.broom._color.purple, false);
    }

    /// <summary>
    /// Three calls, all ending in pink.
    /// </summary>
    private void Link__Broom__Color__Pink() {
        Tile(_Tile.id.home.kitchen.broom.right._color.pink, false);
        Tile(_Tile.id.home.kitchen.hide.broom.left._color.pink, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.broom._color.pink, false);
    }

    /// <summary>
    /// Plain black under _color; the soft yellow.black broom is a separate variant with its own
    /// method.
    /// </summary>
    private void Link__Broom__Color__Black() {
        Tile(_Tile.id.home.kitchen.broom.right._color.black, false);
        Tile(_Tile.id.home.kitchen.hide.broom.left._color.black, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.broom._color.black, false);
    }

    /// <summary>
    /// Last broom variant in this file.
    /// </summary>
    private void Link__Broom__Color__White() {
        Tile(_Tile.id.home.kitchen.broom.right._color.white, false);
        Tile(_Tile.id.home.kitchen.hide.broom.left._color.white, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.broom._color.white, false);
    }
    #endregion
    #region Shop/Toy/Whistle

    /// <summary>
    /// Whistle ids live under shop.toy rather than home, but keep the broom pattern: right tile,
    /// hide-left tile, one handheld dressing. There are twelve whistle variants in this file, at 3
    /// calls each, 36 calls.
    /// </summary>
    private void Link__Whistle__Grey() {
        // The hide segment follows toy in the left-side id, mirroring where it follows kitchen for
        // brooms.
        Tile(_Tile.id.shop.toy.whistle.right.grey, false);
        Tile(_Tile.id.shop.toy.hide.whistle.left.grey, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.whistle.grey, false);
    }

    /// <summary>
    /// Three calls, all ending in red.
    /// </summary>
    private void Link__Whistle__Red() {
        Tile(_Tile.id.shop.toy.whistle.right.red, false);
        Tile(_Tile.id.shop.toy.hide.whistle.left.red, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.whistle.red, false);
    }

    /// <summary>
    /// Orange_A and Orange_B are two whistle variants with their own ids. Adding another lettered
    /// shade means a new method with all three of its ids.
    /// </summary>
    private void Link__Whistle__Orange_A() {
        Tile(_Tile.id.shop.toy.whistle.right.orange_A, false);
        Tile(_Tile.id.shop.toy.hide.whistle.left.orange_A, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.whistle.orange_A, false);
    }

    /// <summary>
    /// Same three calls as Orange_A but with the orange_B suffix throughout.
    /// </summary>
    private void Link__Whistle__Orange_B() {
        Tile(_Tile.id.shop.toy.whistle.right.orange_B, false);
        Tile(_Tile.id.shop.toy.hide.whistle.left.orange_B, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.whistle.orange_B, false);
    }

    /// <summary>
    /// Three calls, all ending in yellow.
    /// </summary>
    private void Link__Whistle__Yellow() {
        Tile(_Tile.id.shop.toy.whistle.right.yellow, false);
        Tile(_Tile.id.shop.toy.hide.whistle.left.yellow, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.whistle.yellow, false);
    }

    /// <summary>
    /// Green_A and Green_B follow the same split as the oranges.
    /// </summary>
    private void Link__Whistle__Green_A() {
        Tile(_Tile.id.shop.toy.whistle.right.green_A, false);
        Tile(_Tile.id.shop.toy.hide.whistle.left.green_A, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.whistle.green_A, false);
    }

    /// <summary>
    /// Three calls, all ending in green_B.
    /// </summary>
    private void Link__Whistle__Green_B() {
        Tile(_Tile.id.shop.toy.whistle.right.green_B, false);
        Tile(_Tile.id.shop.toy.hide.whistle.left.green_B, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.whistle.green_B, false);
    }

    /// <summary>
    /// Whistle Blue_A ids are distinct from the Umberlla and trumpet Blue_A ids; each method passes
    /// only its own kind's paths.
    /// </summary>
    private void Link__Whistle__Blue_A() {
        Tile(_Tile.id.shop.toy.whistle.right.blue_A, false);
        Tile(_Tile.id.shop.toy.hide.whistle.left.blue_A, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.whistle.blue_A, false);
    }

    /// <summary>
    /// Three calls, all ending in blue_B.
    /// </summary>
    private void Link__Whistle__Blue_B() {
        Tile(_Tile.id.shop.toy.whistle.right.blue_B, false);
        Tile(_Tile.id.shop.toy.hide.whistle.left.blue_B, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.whistle.blue_B, false);
    }

    /// <summary>
    /// Whistle Purple has no letter, while the Umberlla and trumpet purples carry _B. The suffix
    /// must be copied per kind, not assumed.
    /// </summary>
    private void Link__Whistle__Purple() {
        Tile(_Tile.id.shop.toy.whistle.right.purple, false);
        Tile(_Tile.id.shop.toy.hide.whistle.left.purple, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.whistle.purple, false);
    }

    /// <summary>
    /// Plain pink here; the trumpets use pink_A.
    /// </summary>
    private void Link__Whistle__Pink() {
        Tile(_Tile.id.shop.toy.whistle.right.pink, false);
        Tile(_Tile.id.shop.toy.hide.whistle.left.pink, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.whistle.pink, false);
    }

    /// <summary>
    /// Last whistle variant in this file.
    /// </summary>
    private void Link__Whistle__Black() {
        Tile(_Tile.id.shop.toy.whistle.right.black, false);
        Tile(_Tile.id.shop.toy.hide.whistle.left.black, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.whistle.black, false);
    }
    #endregion
    #region Stage/Trumpet

    /// <summary>
    /// Trumpets add three stand tiles per color, one each under _column, _ball_Yellow and _rocket,
    /// with the color after a nested trumpet segment. With the right tile, the left tile and the
    /// dressing, that makes 6 calls per variant, and 102 calls for the seventeen trumpet methods in
    /// this file.
    /// </summary>
    private void Link__Trumpet__Golden() {
        // Trumpet tiles sit directly under stage, with no room or shop segment between stage and
        // trumpet or hide.
        Tile(_Tile.id.stage.trumpet.right.golden, false);
        Tile(_Tile.id.stage.hide.trumpet.left.golden, false);

        Tile(_Tile.id.stage.trumpet.stand._column.trumpet.golden, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.golden, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.golden, false);

        // One dressing per trumpet; the stand tiles have no dressing counterpart.
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.golden, false);
    }

    /// <summary>
    /// Silver follows the same five-tile, one-dressing order as Golden.
    /// </summary>
    private void Link__Trumpet__Silver() {
        Tile(_Tile.id.stage.trumpet.right.silver, false);
        Tile(_Tile.id.stage.hide.trumpet.left.silver, false);

        // _ball_Yellow names a stand, not the trumpet's color. The color comes after the inner
        // trumpet segment, so Silver passes silver under every stand.
        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.silver, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.silver, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.silver, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.silver, false);
    }

    /// <summary>
    /// Light shades are written as one id name, green_Light, not as a nested segment.
    /// </summary>
    private void Link__Trumpet__Green_Light() {
        Tile(_Tile.id.stage.trumpet.right.green_Light, false);
        Tile(_Tile.id.stage.hide.trumpet.left.green_Light, false);

        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.green_Light, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.green_Light, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.green_Light, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.green_Light, false);
    }

    /// <summary>
    /// blue_Light is its own variant, separate from Blue_A below and from the combined
    /// Blue_Light__Blue_A.
    /// </summary>
    private void Link__Trumpet__Blue_Light() {
        Tile(_Tile.id.stage.trumpet.right.blue_Light, false);
        Tile(_Tile.id.stage.hide.trumpet.left.blue_Light, false);

        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.blue_Light, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.blue_Light, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.blue_Light, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.blue_Light, false);
    }

    /// <summary>
    /// Six calls, all ending in red; Pink_A__Red and Black__Red below are separate variants.
    /// </summary>
    private void Link__Trumpet__Red() {
        Tile(_Tile.id.stage.trumpet.right.red, false);
        Tile(_Tile.id.stage.hide.trumpet.left.red, false);

        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.red, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.red, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.red, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.red, false);
    }

    /// <summary>
    /// Trumpets have Orange_B but no Orange_A method in this file.
    /// </summary>
    private void Link__Trumpet__Orange_B() {
        Tile(_Tile.id.stage.trumpet.right.orange_B, false);
        Tile(_Tile.id.stage.hide.trumpet.left.orange_B, false);

        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.orange_B, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.orange_B, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.orange_B, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.orange_B, false);
    }

    /// <summary>
    /// Six calls with the green_A suffix on every id.
    /// </summary>
    private void Link__Trumpet__Green_A() {
        Tile(_Tile.id.stage.trumpet.right.green_A, false);
        Tile(_Tile.id.stage.hide.trumpet.left.green_A, false);

        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.green_A, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.green_A, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.green_A, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.green_A, false);
    }

    /// <summary>
    /// Six calls with the blue_A suffix on every id.
    /// </summary>
    private void Link__Trumpet__Blue_A() {
        Tile(_Tile.id.stage.trumpet.right.blue_A, false);
        Tile(_Tile.id.stage.hide.trumpet.left.blue_A, false);

        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.blue_A, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.blue_A, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.blue_A, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.blue_A, false);
    }

    /// <summary>
    /// Six calls with the purple_B suffix on every id.
    /// </summary>
    private void Link__Trumpet__Purple_B() {
        Tile(_Tile.id.stage.trumpet.right.purple_B, false);
        Tile(_Tile.id.stage.hide.trumpet.left.purple_B, false);

        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.purple_B, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.purple_B, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.purple_B, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.purple_B, false);
    }

    /// <summary>
    /// Six calls with the pink_A suffix on every id.
    /// </summary>
    private void Link__Trumpet__Pink_A() {
        Tile(_Tile.id.stage.trumpet.right.pink_A, false);
        Tile(_Tile.id.stage.hide.trumpet.left.pink_A, false);

        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.pink_A, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.pink_A, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.pink_A, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.pink_A, false);
    }

    /// <summary>
    /// Six calls, all ending in black; Black__Red is a separate variant.
    /// </summary>
    private void Link__Trumpet__Black() {
        Tile(_Tile.id.stage.trumpet.right.black, false);
        Tile(_Tile.id.stage.hide.trumpet.left.black, false);

        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.black, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.black, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.black, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.black, false);
    }

    /// <summary>
    /// Two-part colors join their parts with a double underscore inside one id name, yellow__White.
    /// Soft brooms, by contrast, nest each color as its own path segment. The joined name must
    /// match in all six ids.
    /// </summary>
    private void Link__Trumpet__Yellow__White() {
        Tile(_Tile.id.stage.trumpet.right.yellow__White, false);
        Tile(_Tile.id.stage.hide.trumpet.left.yellow__White, false);

        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.yellow__White, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.yellow__White, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.yellow__White, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.yellow__White, false);
    }

    /// <summary>
    /// The second part keeps its letter, yellow__Orange_B, so this is a separate id from plain
    /// orange_B above.
    /// </summary>
    private void Link__Trumpet__Yellow__Orange_B() {
        Tile(_Tile.id.stage.trumpet.right.yellow__Orange_B, false);
        Tile(_Tile.id.stage.hide.trumpet.left.yellow__Orange_B, false);

        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.yellow__Orange_B, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.yellow__Orange_B, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.yellow__Orange_B, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.yellow__Orange_B, false);
    }

    /// <summary>
    /// Joined with a light shade: yellow__Green_Light, used the same way in all five tile ids and
    /// the dressing id.
    /// </summary>
    private void Link__Trumpet__Yellow__Green_Light() {
        Tile(_Tile.id.stage.trumpet.right.yellow__Green_Light, false);
        Tile(_Tile.id.stage.hide.trumpet.left.yellow__Green_Light, false);

        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.yellow__Green_Light, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.yellow__Green_Light, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.yellow__Green_Light, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.yellow__Green_Light, false);
    }

    /// <summary>
    /// Joins two blue shades into one id; neither blue_Light nor blue_A ids are passed here.
    /// </summary>
    private void Link__Trumpet__Blue_Light__Blue_A() {
        Tile(_Tile.id.stage.trumpet.right.blue_Light__Blue_A, false);
        Tile(_Tile.id.stage.hide.trumpet.left.blue_Light__Blue_A, false);

        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.blue_Light__Blue_A, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.blue_Light__Blue_A, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.blue_Light__Blue_A, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.blue_Light__Blue_A, false);
    }

    /// <summary>
    /// Six calls, each ending in pink_A__Red.
    /// </summary>
    private void Link__Trumpet__Pink_A__Red() {
        Tile(_Tile.id.stage.trumpet.right.pink_A__Red, false);
        Tile(_Tile.id.stage.hide.trumpet.left.pink_A__Red, false);

        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.pink_A__Red, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.pink_A__Red, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.pink_A__Red, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.pink_A__Red, false);
    }

    /// <summary>
    /// Last trumpet variant in this file, with the same five tiles and one dressing as the rest.
    /// </summary>
    private void Link__Trumpet__Black__Red() {
        Tile(_Tile.id.stage.trumpet.right.black__Red, false);
        Tile(_Tile.id.stage.hide.trumpet.left.black__Red, false);

        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.black__Red, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.black__Red, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.black__Red, false);

        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.black__Red, false);
    }

    #endregion
};
