using UnityEngine;

public class Waypoint : MonoBehaviour {
		
		/// After traveling to this waypoint, how many seconds should we wait before moving to another?
		public float waitSeconds; 
		/// After traveling to this waypoint, at what speed sould the next waypoint be traveled to? (overriding the speed set on the mover)
		public float speedOut;
	
}
