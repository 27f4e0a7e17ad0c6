using UnityEngine;

public class splashscreen : MonoBehaviour {
	private float startTime;
	public SpriteRenderer sprite;

	public bool changeme;
	
	// The alpha to fade from
	public float minimum = 0.45f;
	// The alpha to fade to 
	public float maximum = 1.0f;
	// The duration of the fade
	public float duration = 7.0f;

	void Start () {
		startTime = Time.time;
		// After 3 s the fade turns to fade out; at 4 s scene 1 loads, so the fade never finishes.
		Invoke("fadout", 3.0f);
		Invoke("startme", 4.0f);
	}
	
	void Update () {

		//Alpha so should only update alpha
		if (changeme)
		{	
			// Fade out from 1 to 0.45 over duration, counted from when it begins.
			float t = (Time.time - startTime) / duration;
			sprite.color = new Color (1f, 1f, 1f, Mathf.SmoothStep (maximum, minimum, t));
		}
		else
		{


				// Fade in is not divided by duration, so it completes in about 1 s.
				float t = (Time.time - startTime) ;
				sprite.color = new Color (1f, 1f, 1f, Mathf.SmoothStep (minimum, maximum, t));
			
		}

	}

	void fadout()
	{
		changeme = true;
		startTime = Time.time;
	}
	void startme()
	{
		Application.LoadLevel (1);
	}

}
