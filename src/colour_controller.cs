/*
 * Keeps a life count and a dice value in PlayerPrefs, resets them to 5 and 0 on Start, and stores
 * booleans as 1 or 0.
 */
using UnityEngine;

public class colour_controller : MonoBehaviour {

	public static int player_life { get { return PlayerPrefs.GetInt("p_life"); } set { PlayerPrefs.SetInt("p_life", value);} }
	public static int curr_dice_v { get { return PlayerPrefs.GetInt("cur_dice_val"); } set { PlayerPrefs.SetInt("cur_dice_val", value);} }


	// Use this for initialization
	void Start () {

		player_life = 5;
		curr_dice_v = 0;
		Debug.Log("life"+player_life);

		
	}
	public static void SetTrueOrFalse(string key, bool state)
	{
		PlayerPrefs.SetInt (key, state? 1: 0);
	}
	public static bool GetTrueOrFalse(string key)
	{
		int tempState = PlayerPrefs.GetInt(key);
		// Any other value, including 0 for a missing key, reads as false.
		if (tempState==1) 
		{return true;}
		return false;
	}
}
