using UnityEngine;

public class Colours_manag : MonoBehaviour {

	/// <summary>
	/// Set by DiceRolling on the fifth miss, when the colour game is over.
	/// </summary>
	public static bool gameover;
}
