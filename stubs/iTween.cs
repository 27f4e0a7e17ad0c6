// Stand-in for the iTween tween plug-in, which no registry serves: MoveTo slides the object to the
// position at an even pace over the given seconds. Asked again for the same position, the move goes
// on; a new position starts a new move from where the object is.
using UnityEngine;

public class iTween : MonoBehaviour {
	Vector3 from;
	Vector3 to;
	float start;
	float time;

	public static void MoveTo (GameObject target, Vector3 position, float time) {
		iTween tween = target.GetComponent<iTween>();
		if (tween == null) {
			tween = target.AddComponent<iTween>();
		} else if (Vector3.Distance(tween.to, position) == 0f) {
			return;
		}
		tween.from = target.transform.position;
		tween.to = position;
		tween.start = Time.time;
		tween.time = time;
	}

	void Update () {
		transform.position = Vector3.Lerp(from, to, (Time.time - start) / time);
	}
}
