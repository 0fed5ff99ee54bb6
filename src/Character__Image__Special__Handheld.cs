/*
 * Sets arm and right-leg drawing depths for the two trumpet image states, standard and close.
 */
using UnityEngine;

public class Character__Image__Special__Handheld : MyBehaviour {
	public Manager mag;
	public Character__Manager chr;
	public Character__Image image;


	public void Init () {
		Trumpet (_Image.state.trumpet.standard);
		Trumpet (_Image.state.trumpet.close);

	}

	/// <summary>
	/// The right arm uses front depths and the left arm back depths. Both right-leg parts take
	/// back-leg depths: upper at the front slot, lower at the back slot.
	/// </summary>
	private void Trumpet (int Image_State) {
		image.Init__State__Arm_Right (Image_State, image._arm.depth.fronts, 1, 0, 3, 2, 5, 4);	
		image.Init__State__Arm_Left (Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);	
		Set (ref chr._images[Image_State].depth.leg.right.upper, image._leg.depth.backs[_Image._depth.front]);
		Set (ref chr._images[Image_State].depth.leg.right.lower, image._leg.depth.backs[_Image._depth.back]);
	}

}
