/*
 * Forces the main camera's width-to-height ratio to 0.6 at start.
 */
using UnityEngine;

public class _script_f_screen : MonoBehaviour {

	public Camera cam;

	void Start () {
		Camera.main.aspect = 0.6f;
	}
}
