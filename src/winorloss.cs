/*
 * Returns the next turn number for who_turn_no: 4 for a tie once all four p-flags are set, 3 or 2
 * when the user or the opponent reaches 100, otherwise a turn number. Gamestart is lowered on a
 * tie or on a win found by the flag checks.
 */
using UnityEngine;

public class winorloss : MonoBehaviour {



	
	public static int winorlosscheck( )
	{

		if(	StoreandRetrive.GetBool("p1") & StoreandRetrive.GetBool("p2") & StoreandRetrive.GetBool("p3") & StoreandRetrive.GetBool("p4")  & StoreandRetrive.p_my_score == StoreandRetrive._my_score)
			{	Debug.Log ("match tied");
			StoreandRetrive.SetBool("gamestart", false);
				return 4;}
		if (StoreandRetrive._my_score >= 100)
		{		return 3;}
		if (StoreandRetrive.p_my_score >= 100) 
		{		return 2;}

		if(StoreandRetrive.GetBool("p1") & StoreandRetrive.GetBool("p2"))
		{
			if(StoreandRetrive._my_score >= StoreandRetrive.p_my_score)
			{Debug.Log("s-->u turn");	
				TouchInput.pl_roll = true;
				TouchInput.soundplay = true;

				return 1;}
			else
			{Debug.Log("player Win");
			StoreandRetrive.SetBool("gamestart", false);
					return 2;}
		}
		else if(StoreandRetrive.GetBool("p3") & StoreandRetrive.GetBool("p4"))
		{
			if(StoreandRetrive.p_my_score >= StoreandRetrive._my_score){
				Debug.Log("s--->p turn");
					return 0;}
			else
			{	Debug.Log("User Win");
			StoreandRetrive.SetBool("gamestart", false);
				return 3;}
		}
		else
		{
		// With neither flag pair set, turns alternate: 0 gives 1 and any other value gives 0.
		if(StoreandRetrive.who_turn_no == 0){Debug.Log("p turn");return 1;}
			Debug.Log("U turn");
		return 0;
		}

	}
}
