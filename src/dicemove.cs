/*
 * Pushes the die's 2D rigidbody along the shared swipe direction while move_true holds, and
 * freezes it when move_stop is raised.
 */
using UnityEngine;

public class dicemove : MonoBehaviour 
	
{ 
	public float movespeed = 150;
	public  Rigidbody2D rigidbody;

	public bool m = true;
	public static bool move_true = false;
	
	private int stepCount =0;
	public static bool move_stop;
	public static Vector2 cur_dir;

	public void FixedUpdate()
	{if(move_true){ 
		// Force is added only for the first rollspeed physics steps.
		if(stepCount < level_manager.rollspeed)
		{
				rigidbody.isKinematic = false;
				rigidbody.AddForce(cur_dir*250);	
				rigidbody.velocity *= 1.025f;

		}	

		stepCount ++;
	}
		if(move_stop)
		{
			move_true = false;
			rigidbody.isKinematic = true;
			stepCount = 0;
		}
	}
}
