/*
 * Runs the dice turns of a two-sided race. On the user's turn, a touch that begins on a rigidbody
 * sets a swipe direction on release and starts a roll; on the opponent's turn, a random direction
 * does the same. While rolling, Update cycles die sprites for two seconds, then settles on a face
 * from 1 to 6, adds it to that side's score and raises that side's move flag. A coroutine then
 * waits two seconds, asks winorloss for the next turn number and lets StoreandRetrive switch the
 * turn. Static flags here are shared with dicemove and winorloss.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class TouchInput : MonoBehaviour {

	private Vector2	firstPressPos;
	private Vector2	secondPressPos;
	private Vector2	currentSwipe;
	public Camera	cam;
	private RaycastHit hit;
	private Ray ray ;
	public Sprite[] Dice;
	private bool _isRolling = false;
	public static bool soundplay = true;
	public static bool pl_roll = false;
	private float _totalTime;
	private float _intervalTime;
	public float speed = 3;
	public Text t_u_s;
	public Text t_p_s;
	public Text initmate;
	private int _curDie;
	public bool hitme = false;
	private string hitname = "none";
	private SpriteRenderer _die;
	private bool _dieRolled;
	private Vector2 point;
	public AudioSource roll_sound;
	public AudioSource p_r_s;

	void Start () {
		StoreandRetrive.SetBool("movenow", false);
		StoreandRetrive.SetBool("P_movenow", false);
		StoreandRetrive._my_score = 1;
		StoreandRetrive.p_my_score = 1;
		Init();
	}

	private void Init()
	{
		_totalTime = 0.0f;
		_intervalTime = 0.0f;
	
		_curDie = 0;
		_dieRolled = false;
		pl_roll = true;

		// Each Find needs the named scene object to exist with that component, and the two audio
		// sources assigned in the inspector are replaced here.
		_die = GameObject.Find("dic_p_u").GetComponent<SpriteRenderer>();
		roll_sound = GameObject.Find("onclickcheck").GetComponent<AudioSource> ();
		p_r_s = GameObject.Find("ground").GetComponent<AudioSource> ();
		_die.sprite = Dice[_curDie];
		
		initmate.text = StoreandRetrive.who_turn;
		// Cleared so the computer's roll branch in Update cannot fire until a finished user
		// roll sets it again.
		soundplay = false;
	}

	public void Update()
	{
		// menu_manager raises nextgamecheck when a new match begins; it is cleared here after both
		// score labels are blanked and the turn is reset.
		if (menu_manager.nextgamecheck) {
			t_p_s.text = "0";
			t_u_s.text = "0";
			menu_manager.nextgamecheck = false;
			StoreandRetrive.who_turn_no = 0;
			StoreandRetrive.change_turn();
			initmate.text = StoreandRetrive.who_turn;
		}
		
		if(StoreandRetrive.GetBool("gamestart")){
			if(StoreandRetrive.who_turn.Equals("Your Turn")){
				//////////user input start
				if (Input.touchCount > 0) {
					Touch touch = Input.touches [0];
				
					if (touch.phase == TouchPhase.Began) {
						RaycastHit touchHit;
						Ray touchRay = Camera.main.ScreenPointToRay (touch.position);
						if (Physics.Raycast (touchRay, out touchHit) && touchHit.rigidbody != null) {
							hitme = true;
						}

						firstPressPos = new Vector2 (touch.position.x, touch.position.y); 
					
					}

					// A release counts only if the touch began on the die and no roll has finished
					// this turn; a press at (50,100) released at (100,100) gives direction (1,0).
					if (touch.phase == TouchPhase.Ended && hitme && !_dieRolled) {
					
						secondPressPos = new Vector2 (touch.position.x, touch.position.y);
						//normalize
						currentSwipe = new Vector2 (secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
						currentSwipe.Normalize ();

						dicemove.cur_dir = currentSwipe;
						dicemove.move_true = true;
						dicemove.move_stop = false;
						DieImage_Click ();
						hitme = false;
					}
				}
				////use input end
			}
			else if(StoreandRetrive.who_turn.Equals("Player Turn"))
			{
				// The single & evaluates both flags; the opponent rolls only after a finished user
				// roll, or winorloss returning 1, has set both.
				if(pl_roll & soundplay){
			
					roll_sound.Stop ();
					Debug.Log("player Turn da");
					if(MainScense_Controller.GetToF("mutesou")){
						p_r_s.mute = false;
						p_r_s.Play();
					}
					else
					{p_r_s.mute = true;}

				currentSwipe = new Vector2 (Random.Range(-5f, 5f), Random.Range(-5f, 5f));
				currentSwipe.Normalize ();
					dicemove.cur_dir = currentSwipe;
					dicemove.move_true = true;
					dicemove.move_stop = false;
					DieImage_Click ();
						// Cleared right away so the computer rolls only once per turn even though
						// Update keeps running.
						soundplay = false;
				
				Debug.Log("looping");
				}
		
			}
		
			if(_isRolling){
			
				_intervalTime += Time.deltaTime;
			
				_totalTime += Time.deltaTime;
			
				//This is the number of seconds to wait before switching images
				if(_intervalTime >= 0.04f){
					//Get a random number
					_curDie = Random.Range(1,17);
					//Set the current image to the new
					_die.sprite = Dice[_curDie];
					// Subtracting instead of zeroing carries the leftover time, so frames of 0.05
					// s still average one sprite change per 0.04 s.
					_intervalTime -= 0.04f;
				}			
				//After 2 seconds stop the random roll
				if(_totalTime >= 2.0f){
				
					// The animation uses indices 1 to 16, so Dice needs at least 17 sprites; the
					// final face is redrawn from 0 to 5, so the score grows by 1 to 6.
					user_dic_roll_out ();
					//Flip the switch so the dice value is displayed
					_isRolling = false;
					_dieRolled = true;
					int newTotal = 0;
					dicemove.move_stop = true;
					Debug.Log("die"+_curDie);
					if(StoreandRetrive.who_turn.Equals("Your Turn"))
					{
						StoreandRetrive.my_cur_dic_val = _curDie+1;
					StoreandRetrive._my_score+= (_curDie+1);
						t_u_s.text = ""+StoreandRetrive._my_score;
					StoreandRetrive.SetBool("movenow",true);
						pl_roll = true;
						soundplay = true;
					}
					else
					{

						// With p3 set, the opponent's face is redrawn until score plus face avoids
						// every listed total; from a score of 10, a face of 2 gives 12 and is
						// redrawn.
						if(StoreandRetrive.GetBool("p3"))
						{
							newTotal = StoreandRetrive.p_my_score + _curDie + 1;
							while(newTotal == 3 || newTotal == 12 || newTotal == 18  || newTotal == 51 || newTotal == 59 || newTotal == 5 || newTotal == 48 || newTotal == 13 || newTotal == 28 || newTotal == 38 || newTotal == 67)
							{
								user_dic_roll_out();
								Debug.Log("change the dice value now");
								newTotal = StoreandRetrive.p_my_score + _curDie + 1;
							}

						}
						StoreandRetrive.p_my_cur_dic_val = _curDie+1;
					StoreandRetrive.p_my_score+= (_curDie+1);
						t_p_s.text = ""+StoreandRetrive.p_my_score ;
					StoreandRetrive.SetBool("P_movenow",true);
						pl_roll = false;

					}
					// _dieRolled stays true until the coroutine runs, which blocks new swipes
					// during the two-second pause.
					StartCoroutine(intervaltime());
				}			
			} else {
				_totalTime = 0.0f;
				_intervalTime = 0.0f;
			}
		}
	}
	public void user_dic_roll_out()
	{
		_curDie = Random.Range(0,6);
		_die.sprite = Dice[_curDie];
	}
	public void DieImage_Click() {
		// Ignored once a roll has finished this turn; otherwise it starts the roll timer, and the
		// sound plays only when mutesou reads true.
		if (!_dieRolled) {
			_isRolling = true;
			if(MainScense_Controller.GetToF("mutesou")){
				roll_sound.mute = false;
				roll_sound.Play ();
			}
			else
			{
				roll_sound.mute = true;
			}
		}
	}
	IEnumerator intervaltime()
	{
		yield return new WaitForSeconds(2);
		// winorloss may end the game or re-arm the opponent's roll flags before change_turn reads
		// the new number.
		StoreandRetrive.who_turn_no = winorloss.winorlosscheck();
		StoreandRetrive.change_turn();
		initmate.text = StoreandRetrive.who_turn;
		// The die is thrown again only once the turn has passed.
		_dieRolled = false;
	}
}
