/*
 * Holds the guest's static and dynamic ground state handlers together.
 */
using UnityEngine;

public class Guest__State__Standard__Ground : MyBehaviour {

	public Guest__State__Standard__Ground__Static _static;
	public Guest__State__Standard__Ground__Dynamic dynamic;
}
