/*
 * Drives the menu scene. Button handlers set the static sel code, and Update slides the settings,
 * sound or score panel to endpos for codes 1, 3 and 5 and back to begpos for 2, 4 and 6 with
 * iTween, repeating the call each frame while the code holds. The roll-speed slider and the sound
 * toggle write through PlayerPrefs-backed properties and MainScense_Controller flags, and Escape
 * quits.
 */
using UnityEngine;
using UnityEngine.UI;

public class level_manager : MonoBehaviour {
	
	
	public static int sel;
	public Slider slider_con;
	public Text slider_val;
	public GameObject endpos;
	public GameObject begpos;
	public GameObject set_panel;
	public GameObject sou_panel;
	public GameObject sco_panel;
	public Text col_sc;
	public Text mat1;
	public Text mat2;
	public Text mat3;
	public Text mat4;
	public Text mat5;
	public Button onoffimg;
	public Sprite s_on;
	public Sprite s_off;
	private Vector2 tar_post;

	// Use this for initialization
	void Start () {
		sel = 0;
		// Each visit resets the stored roll speed to 35, the number of physics steps dicemove adds
		// force for, replacing any earlier slider value.
		rollspeed = 35;
		Invoke ("soundfirst", 0.0f);
	
	}
	public void soundfirst(){
	// soundon reads 0 until it is first set, so sound is switched on once, on the first launch,
	// and later choices persist.
	if(soundonfirst == 0)
	{
			MainScense_Controller.SetToF("mutesou", true);
			soundonfirst = 1;
	}
	}
	
	// integer in PlayerPrefs
	public static int rollspeed { get { return PlayerPrefs.GetInt("dicspeed"); } set { PlayerPrefs.SetInt("dicspeed", value);} }
	public static int soundonfirst { get { return PlayerPrefs.GetInt("soundon"); } set { PlayerPrefs.SetInt("soundon", value);} }
	
	public void play_the_game()
	{
		Application.LoadLevel(MainScense_Controller.selected_game_is);
	}
	
	public void setting_in()
	{
		sel = 1;
	}
	
	public void setting_out()
	{
		sel = 2;
	}
	public void sound_in()
	{
		sel = 3;
		if(MainScense_Controller.GetToF("mutesou")){
			Debug.Log("hai static"+soundonfirst);
			onoffimg.image.sprite = s_on;			
		}
		else
		{
			onoffimg.image.sprite = s_off;
		}
	}
	public void sound_out()
	{
		sel=4;
	}
	public void score_in()
	{
		col_sc.text = ""+MainScense_Controller.colors_high;
		mat1.text = ""+MainScense_Controller.match_one;
		mat2.text = ""+MainScense_Controller.match_s;
		mat3.text = ""+MainScense_Controller.match_t;
		mat4.text = ""+MainScense_Controller.match_fo;
		mat5.text = ""+MainScense_Controller.match_fi;
		sel = 5;

	}
	public void score_out()
	{
		sel=6;
	}
	public void Sound_set()
	{
		// Flips mutesou and shows the icon for the new state; mutesou true means sound plays.
		if(MainScense_Controller.GetToF("mutesou")){
			Debug.Log("false");
			onoffimg.image.sprite = s_off;
			MainScense_Controller.SetToF ("mutesou", false);
		}
		else
		{
			Debug.Log("true");
			onoffimg.image.sprite = s_on;

			MainScense_Controller.SetToF("mutesou", true);
		}

	}
	public void SlidervalueChange()
	{

		slider_val.text = ""+slider_con.value;
		// The slider value is truncated to an int, so 35.7 stores 35.
		rollspeed = (int)slider_con.value;
	}


	void Update () {

		switch(sel){

		case 1 :tar_post = endpos.transform.position;
			iTween.MoveTo (set_panel, tar_post, 1.5f);
			break;

		case 2 :tar_post = begpos.transform.position;
			iTween.MoveTo (set_panel, tar_post, 1.5f);
			break;

		case 3 :tar_post = endpos.transform.position;
			iTween.MoveTo (sou_panel, tar_post, 1.5f);
			break;
		case 4 :tar_post = begpos.transform.position;
			iTween.MoveTo (sou_panel, tar_post, 1.5f);
			break;
		case 5 :tar_post = endpos.transform.position;
			iTween.MoveTo (sco_panel, tar_post, 1.5f);
			break;
		case 6 :tar_post = begpos.transform.position;
			iTween.MoveTo (sco_panel, tar_post, 1.5f);
			break;

		}
			if (Input.GetKeyDown(KeyCode.Escape)){
				Application.Quit();
				
			}
	}


	public void mainscreen_on()
	{
		Application.LoadLevel (1);
	}

}
