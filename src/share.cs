/*
 * Shares a fixed subject and text on Android: it builds an ACTION_SEND intent of type text/plain
 * with both extras, reads the action and extra keys from the Intent class, and starts the intent
 * from the Unity player's current activity. These Java bridge calls need the Android player.
 */
using UnityEngine;
public class share : MonoBehaviour {
	
	string subject = "Cricket&colours";
	string body = "Get the game link here - https://play.google.com/store/apps/details?id=com.calderio.cricketandcolours&hl=en";

	public void shareText()
	{
		AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");
		
		intentObject.Call<AndroidJavaObject> ("setAction", intentClass.GetStatic<string> ("ACTION_SEND"));
		
		intentObject.Call<AndroidJavaObject> ("setType", "text/plain");
		
		intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_SUBJECT"), subject);
		intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_TEXT"), body);
		
		AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject> ("currentActivity");
		currentActivity.Call ("startActivity", intentObject);
	}
	

}
