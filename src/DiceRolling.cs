/*
 * Turns a swipe on the die into a physics push and a two-second roll animation, then applies the
 * rolled face to the level counter colour_controller.curr_dice_v. FixedUpdate runs three stages in
 * order. Touch input stores the swipe direction and calls DieImage_Click to start the roll. Roll
 * timing cycles face sprites and, once two seconds pass, picks the final face and either advances
 * the level or spends a life. Last comes the push, driven by the static move_true and move_stop
 * flags. A roll counts as a miss unless a matching face clears leftlife, which is set when the
 * roll starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class DiceRolling : MonoBehaviour
{
  /// <summary>
  /// Screen positions where the touch began and ended; their difference, normalized, becomes the
  /// push direction.
  /// </summary>
  private Vector2 firstPressPos;
    private Vector2 secondPressPos;
    private Vector2 currentSwipe;
    /// <summary>
    /// Fixed steps since the push started; force is applied only while it is below 35, and the stop
    /// branch sets it back to 0.
    /// </summary>
    private int stepCount = 0;
	/// <summary>
	/// Face sprites indexed by _curDie. The animation draws indices 0 to 10, so at least 11 sprites
	/// are needed; the final face uses 0 to 5.
	/// </summary>
	public Sprite[] Dice;
	public float movespeed = 150f;
	/// <summary>
	/// True from DieImage_Click until two seconds of rolling have passed.
	/// </summary>
	bool _isRolling;
	/// <summary>
	/// Total roll time and time since the last sprite change, both reset on any step with no roll
	/// running.
	/// </summary>
	float _totalTime;
  float _intervalTime;
  
	/// <summary>
	/// Shows the level after each advance. The five images are life markers: a miss dims the one
	/// matching the lives held before the loss, and orignalcolor restores them all.
	/// </summary>
	public Text p1score;
    public Image p1_c_change;
    public Image p2_c_change;
    public Image p3_c_change;
    public Image p4_c_change;
    public Image p5_c_change;
    
  /// <summary>
  /// Index of the face on show; after a roll it holds the final face 0 to 5 that the switch below
  /// examines.
  /// </summary>
  int _curDie;
  /// <summary>
  /// Set when a touch begins over a physics body; a touch end counts as a swipe only while it is
  /// set, and it is cleared after use.
  /// </summary>
  public bool hitme ;
	Image _die1;
	SpriteRenderer _die;
	/// <summary>
	/// Set when a roll finishes and cleared again on the next step with no roll running.
	/// </summary>
	bool _dieRolled;
    public Rigidbody2D rigidbody;
    /// <summary>
    /// Static, so one copy is shared by all instances and by any code naming the class. move_true
    /// keeps the push going, move_stop ends it, leftlife marks a roll that has not yet advanced the
    /// level, and gamestart marks a roll still waiting to be resolved.
    /// </summary>
    public static bool  move_stop= false;
    public static bool move_true = false;
    public static bool leftlife = false;
    public static bool gamestart = false;
    public AudioSource roll_sound;
    /// <summary>
    /// Unit direction of the last swipe, used for every push step.
    /// </summary>
    public static Vector2 cur_dir;
	// Use this for initialization
	void Start ()
	{
		Init();
	}

	/// <summary>
	/// Finds the die's SpriteRenderer and the sound source by object name, so objects named "dice"
	/// and "collider" must exist in the scene, and passes false for the "movenow" key before any
	/// roll.
	/// </summary>
	void Init()
	{

		
		_totalTime = 0f;
		_intervalTime = 0f;
		_curDie = 0;
		_dieRolled = false;

        _die = GameObject.Find("dice").GetComponent<SpriteRenderer>();
        colour_controller.SetTrueOrFalse("movenow", false);
        roll_sound = GameObject.Find("collider").GetComponent<AudioSource>();

	}
	
    /// <summary>
    /// The order matters: move_stop, set when a roll ends, is acted on by the stop branch at the
    /// end of the same step.
    /// </summary>
    void FixedUpdate()
    {
       
        Debug.Log("cur" + _curDie);
        // Touch input and rolling run only while lives remain; the push and stop code after this
        // block runs regardless.
        if (colour_controller.player_life > 0)
        {

            if (Input.touchCount > 0)
            {
                // Only the first touch is read; any others are ignored.
                Touch myTouch = Input.touches[0];


                if (myTouch.phase == TouchPhase.Began)
                {
                    RaycastHit hit;
                    Ray ray = Camera.main.ScreenPointToRay(myTouch.position);

                    // A 3D raycast from the camera through the touch point; hitme is set only if
                    // the hit collider has a rigidbody.
                    if (Physics.Raycast(ray, out hit))
                    {
                        if (hit.rigidbody != null)
                        {
                            hitme = true;

                        }
                        
                       
                    }
                    // Recorded on every touch begin, hit or not, so the swipe is measured from the
                    // most recent press.
                    firstPressPos = new Vector2(myTouch.position.x, myTouch.position.y);
                }

                if (myTouch.phase == TouchPhase.Ended && hitme == true)
                {
                    
                    secondPressPos    = new Vector2(myTouch.position.x, myTouch.position.y);

                    currentSwipe      = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
                    // Unity sets a vector too short to normalize to zero, so a touch that ends
                    // where it began yields no push direction.
                    currentSwipe.Normalize();
                    cur_dir = currentSwipe;
                    // Start the push; clearing move_stop keeps the stop branch from halting it on
                    // this step.
                    move_true = true;
                    move_stop = false;
                    
                    DieImage_Click();

                    hitme = false;
                    
                }
            }
            
            if (_isRolling)
			{
				
				// Inside FixedUpdate, Time.deltaTime returns the fixed timestep.
				_intervalTime += Time.deltaTime;
				_totalTime += Time.deltaTime;
				
				if (_intervalTime >= 0.04f)
				{
					// The int overload excludes the upper bound, giving 0 to 10 for the animation.
					_curDie = Random.Range(0, 11);
					
                    _die.sprite = Dice[_curDie];
                    

                    // Subtracting instead of zeroing keeps the overshoot. With a 0.02 s step the
                    // sprite changes every second step, about 25 times a second.
                    _intervalTime -= 0.04f;

				}
				
				// After two seconds the roll ends, the die keeps its last face and the push is
				// told to stop.
				if  (_totalTime >= 2.0f)
				{

					_isRolling = false;
					
					_dieRolled = true;
                    move_stop = true;

                    

                    // Only a roll started through DieImage_Click is resolved, and only once,
                    // because gamestart is cleared below.
                    if (gamestart)
                    {
                        
                        // Replaces the last animation frame with the real result, a face from 0 to
                        // 5.
                        user_dic_roll_out();
                        
                        roll_sound.Stop();

                       
                        
                        Debug.Log("curent value:" + colour_controller.curr_dice_v);

                        // Runs before the switch, so it sees the level as it stood before this
                        // roll; reaching 25 is recorded as the best level on the next resolved
                        // roll.
                        if (colour_controller.curr_dice_v == 25)//if 25 then 
                        {
                            MainScense_Controller.colors_high = colour_controller.curr_dice_v;
                            Debug.Log("your win the game");
                        }



                        // Each face advances exactly one level: the next level number, curr_dice_v
                        // + 1, must be in that face's list. Example: at level 7 the next is 8,
                        // which only face 0 accepts. Together the lists cover 1..25 once each.
                        switch (_curDie)//now dice rolled upside value is
                        {
                            case 0:
                                
                                if (colour_controller.curr_dice_v + 1 == 1 || colour_controller.curr_dice_v + 1 == 8 || colour_controller.curr_dice_v + 1 == 15 || colour_controller.curr_dice_v + 1 == 19)
                                {



                                    // Every case does the same on a match: passes true for
                                    // "movenow", raises the level, shows it, restores the markers,
                                    // refills lives to 5 and clears leftlife so no life is
                                    // charged.
                                    colour_controller.SetTrueOrFalse("movenow", true);

                                    colour_controller.curr_dice_v++;

                                    p1score.text = colour_controller.curr_dice_v.ToString();
                                    orignalcolor();
                                    colour_controller.player_life = 5;//life retun to 5 for next level
                                    leftlife = false;

                                }
                                
                                break;
                            case 1:
                                
                                if (colour_controller.curr_dice_v + 1 == 6 || colour_controller.curr_dice_v + 1 == 13 || colour_controller.curr_dice_v + 1 == 18 || colour_controller.curr_dice_v + 1 == 23)
                                {


                                    colour_controller.SetTrueOrFalse("movenow", true);
                                    colour_controller.curr_dice_v++;

                                    p1score.text = colour_controller.curr_dice_v.ToString();
                                    orignalcolor();
                                    colour_controller.player_life = 5;
                                    leftlife = false;
                                    

                                }
                                break;
                            case 2:
                                
                                if (colour_controller.curr_dice_v + 1 == 5 || colour_controller.curr_dice_v + 1 == 10 || colour_controller.curr_dice_v + 1 == 14 || colour_controller.curr_dice_v + 1 == 22)
                                {


                                    colour_controller.SetTrueOrFalse("movenow", true);
                                    colour_controller.curr_dice_v++;

                                    p1score.text = colour_controller.curr_dice_v.ToString();
                                    orignalcolor();
                                    colour_controller.player_life = 5;
                                    leftlife = false;
                                    

                                }
                                break;
                            case 3:

                                if (colour_controller.curr_dice_v + 1 == 2 || colour_controller.curr_dice_v + 1 == 11 || colour_controller.curr_dice_v + 1 == 16 || colour_controller.curr_dice_v + 1 == 21)
                                {


                                    colour_controller.SetTrueOrFalse("movenow", true);
                                    colour_controller.curr_dice_v++;

                                    p1score.text = colour_controller.curr_dice_v.ToString();
                                    orignalcolor();
                                    colour_controller.player_life = 5;
                                    leftlife = false;
                                    

                                }
                                break;
                            case 4:

                               
                                if (colour_controller.curr_dice_v + 1 == 4 || colour_controller.curr_dice_v + 1 == 9 || colour_controller.curr_dice_v + 1 == 17 || colour_controller.curr_dice_v + 1 == 24 || colour_controller.curr_dice_v + 1 == 25)
                                {



                                    colour_controller.SetTrueOrFalse("movenow", true);
                                    colour_controller.curr_dice_v++;

                                    p1score.text = colour_controller.curr_dice_v.ToString();
                                    orignalcolor();
                                    colour_controller.player_life = 5;
                                    leftlife = false;
                                    

                                }
                                break;
                            case 5:

                                if (colour_controller.curr_dice_v + 1 == 3 || colour_controller.curr_dice_v + 1 == 7 || colour_controller.curr_dice_v + 1 == 12 || colour_controller.curr_dice_v + 1 == 20)
                                {



                                    colour_controller.SetTrueOrFalse("movenow", true);
                                    colour_controller.curr_dice_v++;

                                    p1score.text = colour_controller.curr_dice_v.ToString();
                                    orignalcolor();
                                    colour_controller.player_life = 5;
                                    leftlife = false;
                                    
                                    

                                }
                                break;
                                
                               
                        }
                        // Still set means no face matched. Example: with 5 lives the fifth marker
                        // dims and lives drop to 4; at 1 life the first marker dims, game over is
                        // flagged and lives reach 0, which stops further input and rolls.
                        if(leftlife)
                        {
                            if(colour_controller.player_life==5)
                            {
                                p5_c_change.color = new Color32(76, 79, 22, 255);
                            }
                            else if(colour_controller.player_life==4)
                            {
                                p4_c_change.color = new Color32(76, 79, 22, 255);
                            }
                            else if(colour_controller.player_life==3)
                            {
                                p3_c_change.color = new Color32(76, 79, 22, 255);
                            }
                            else if(colour_controller.player_life==2)
                            {
                                p2_c_change.color = new Color32(76, 79, 22, 255);
                            }
                            else if(colour_controller.player_life==1)
                            {
                                p1_c_change.color = new Color32(76, 79, 22, 255);
                                Colours_manag.gameover = true;


                            }
                            colour_controller.player_life--;
                            Debug.Log("life"+colour_controller.player_life);
                            leftlife = false;
                        }
                    }
                    // Cleared whether or not the roll came from a swipe, so the result is applied
                    // once.
                    gamestart = false;
                }

			}
			else 
			{
				// With no roll running the timers restart at zero and _dieRolled is cleared, so
				// the next swipe can start a fresh roll.
				_dieRolled = false;
				_totalTime = 0f;
				_intervalTime = 0f;
            }

        }
      if (move_true == true )
      {
           // Force is applied for the first 35 fixed steps; with a 0.02 s step that is 0.7 s,
           // after which the body is left to drift until the stop.
           if(stepCount <35)
            {
                // A kinematic body ignores forces, so it is made dynamic on each step of the push.
                rigidbody.isKinematic = false;
                // Force of 50 plus level_manager.rollspeed along the swipe direction.
                rigidbody.AddForce(cur_dir * (50 + level_manager.rollspeed));
                
                // Velocity carried from earlier steps is cut to 2.5% each step, so the body creeps
                // instead of building speed.
                rigidbody.velocity *= 0.025f;



            }
            
            // Keeps counting past 35; only the stop branch resets it.
            stepCount++;

      }
        
        
        //stop

        if (move_stop==true)
        {
            // move_stop stays set until the next swipe, so this runs every step in between,
            // holding the body kinematic.
            move_true = false;
            rigidbody.isKinematic = true;
            stepCount = 0;
            
        }
    }
    
    /// <summary>
    /// Picks the final face from 0 to 5 and shows it; the caller reads _curDie right after.
    /// </summary>
    public void user_dic_roll_out()
    {
        _curDie = Random.Range(0, 6);
        _die.sprite = Dice[_curDie];
        Debug.Log("dicess" + _curDie);
    }
    /// <summary>
    /// Starts a roll unless one has just finished, and sets leftlife and gamestart so the end of
    /// the roll charges a life unless the face advances the level.
    /// </summary>
    public void DieImage_Click()
	{
		if (!_dieRolled)
		{
            _isRolling = true;
            // Sound plays only when the "mutesou" preference is stored as 1; otherwise the source
            // is muted.
            if (MainScense_Controller.GetToF("mutesou") == true)
            {

                roll_sound.mute = false;
                roll_sound.Play();
            }
            else
            {
                roll_sound.mute = true;
            }


            leftlife = true;
            gamestart = true;
             

            
 
        }
        

	}

    /// <summary>
    /// Sets all five life markers back to white, undoing the dimming done on misses.
    /// </summary>
    public void orignalcolor()
    {
        p1_c_change.color = Color.white;
        p2_c_change.color = Color.white;
        p3_c_change.color = Color.white;
        p4_c_change.color = Color.white;
        p5_c_change.color = Color.white;
    }
}
