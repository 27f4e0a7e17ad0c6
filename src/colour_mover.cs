using UnityEngine;

public class colour_mover : MonoBehaviour {

	
	public float speed = 3.0f;
	public Waypoint[] wayPoints;
	
	public bool inReverse = true; 

	public bool isCircular;
	
	private Waypoint currentWaypoint;
	private int currentIndex;
	private bool isWaiting;
	private float speedStorage;
	
	public int number_of_move;
	public static int playerselec;
	
	void Start () {
		number_of_move = 0;
		if (wayPoints.Length > 0) {
			currentWaypoint = wayPoints[0];
			playerselec = 0;
		}

	}
	
	void Update () {
		// Each "movenow" signal toggles the wait state once and is cleared at once, so one signal
		// starts one move.
		if(colour_controller.GetTrueOrFalse("movenow"))
		{
		// Set to 1 so that a single step runs, spinning the piece, before NextWaypoint pauses it
		// again.
		number_of_move = 1;
			Pause();
		colour_controller.SetTrueOrFalse("movenow", false);
		}
		if (currentWaypoint != null && !isWaiting) {
			MoveTowardsWaypoint();
		}
	}

	
	void Pause () {

		// A toggle, not a set: two calls cancel out, which the delayed Invoke at a waypoint relies
		// on.
		isWaiting = !isWaiting;
	}

	void MoveTowardsWaypoint () {
		Vector3 currentPosition = transform.position;
		Vector3 destination = currentWaypoint.transform.position;
		if (Vector3.Distance(currentPosition, destination) > 0.1f) {

			if(number_of_move == 1)
				{
				transform.Rotate(Vector3.forward, -10.0f);
				}
			// Each frame covers 2.8% of the remaining gap, easing in; a waypoint counts as reached
			// within 0.1 units.
			transform.position = Vector3.Lerp(currentPosition, destination, 0.028f);
		} else {
			// Not on the last step: the move stops there, and a second toggle would undo the stop.
			if (currentWaypoint.waitSeconds > 0.0f && number_of_move > 1) {
				// Pauses now and unpauses after waitSeconds by calling the same toggle again.
				Pause();
				Invoke("Pause", currentWaypoint.waitSeconds);
			}
			
			if (currentWaypoint.speedOut > 0.0f) {
				speedStorage = speed;
				speed = currentWaypoint.speedOut;
			} else if (speedStorage != 0.0f) {
				speed = speedStorage;
				speedStorage = 0.0f;
			}
			NextWaypoint();
		}
	}
	
	void NextWaypoint () {
		//if the mover is circular, go to start when finished
		if (isCircular) {
			//otherwise go to the next or previous waypoint depending on direction
			if(!inReverse){
				// A circular path wraps around, e.g. past the last index back to 0.
				currentIndex = ((currentIndex+1) >= wayPoints.Length) ? 0 : currentIndex + 1 ;
			}
			else{
				currentIndex = (currentIndex == 0) ? wayPoints.Length -1 : currentIndex -1;
			}
	
		
		} 
		else {
			//if we're not going to the end, or we're not coming back, go to the next point

			//else things get reversed
			if(!inReverse && currentIndex+1 >= wayPoints.Length || inReverse && currentIndex == 0) 
			{
				inReverse = !inReverse;
			}
			currentIndex = !inReverse ? currentIndex+1 : currentIndex-1;
		}
		currentWaypoint = wayPoints[currentIndex];

		// When the step budget runs out the mover pauses again until the next "movenow".
		number_of_move--;
		if(number_of_move <= 0)
		{			Pause();
		}
	}
}
