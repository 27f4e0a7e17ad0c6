/*
 * Runs the match scene's panels and the tournament flow. Button handlers and static calls set
 * changepanel, and Update re-issues an iTween move for that panel every frame, sliding the rules,
 * team, restart and win panels between begpos and endpos. Picking a team records it in
 * StoreandRetrive, and next_match picks the next opponent in a fixed order, skipping the user's
 * own team. change_toplay starts play after three seconds, win_p_in raises the flags TouchInput
 * reads to reset for a new match, and win_p_out resets the scores to 1 before play resumes.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class menu_manager : MonoBehaviour {


	public GameObject startpos;
	public GameObject teamselect;
	public GameObject endpos;
	public GameObject begpos;
	public GameObject restart_p;
	public GameObject win_single;
	public GameObject win_whole;
	public float m_speed;
	public bool play_p;
	public Text mat_title;
	public Text user_t;
	public Text player_t;
	public Text p1;
	public Text p2;
	public Text p3;
	public Text p4;
	public Text winmsg;
	public Text loss_msg;
	private Vector2 tar_post;
	private SpriteRenderer my_t;
	private SpriteRenderer p_t;
	public Sprite[] flags;
	public static int changepanel;
	public static int currentmatch;
	public int noofflag;
	public static bool nextgameplay = true;
	public static bool nextgameplays = true;
	/// <summary>
	/// Starts true, so TouchInput resets the score labels and the turn on the first frame; each won
	/// match sets it again.
	/// </summary>
	public static bool nextgamecheck = true;


	// Use this for initialization
	void Start () {
		m_speed = 5;
		StoreandRetrive.SetBool("level1", true);	
		StoreandRetrive.SetBool("gamestart", false);

		Debug.Log("menu_manager");
		Init ();

	}

	void Init()
	{
		my_t = GameObject.Find("player_run").GetComponent<SpriteRenderer>();
		p_t = GameObject.Find("player_op").GetComponent<SpriteRenderer>();
		noofflag = 0;
		my_t.sprite = flags[noofflag];
		// Counts scheduled opponents; next_match increments it and win_p_in compares it with 5.
		currentmatch = 0;
	}


	public void rule_in()
	{
		Vector2 real_postion = endpos.transform.position;
		iTween.MoveTo(startpos,real_postion,3.0f);
		
		
	}
	public void rule_out()
	{
		Vector2 real_postion = begpos.transform.position;
		iTween.MoveTo(startpos,real_postion,3.0f);
		
		
	}
	public void change_status()
	{
		changepanel = 1;
	
		// changepanel 1 makes Update slide the rules panel out and the team panel in.
		StoreandRetrive.SetBool("level1", false);
	}
	public void change_toplay()
	{
		Debug.Log("playing");
		changepanel = 2;
		// gamestart sets the first turn and raises the gamestart flag three seconds later, so no
		// dice input is read while the team panel slides away.
		StartCoroutine(gamestart());
		
	}
	public static void restart_in()
	{
		changepanel = 3;
	}
	public void restart_out()
	{
		changepanel = 4;
		StartCoroutine(loadinglevels());
	}
	 public static void win_p_in()
	{

		// After the fifth match the whole-tournament panel (state 8) is shown; otherwise the three
		// next-game flags are raised and the single-match win panel slides in.
		if(currentmatch == 5)
		{changepanel = 8;
		}else{
			nextgameplay = true;
			nextgameplays = true;
			nextgamecheck = true;
		changepanel = 5;}

	}
	public void win_p_out()
	{

		// The four p-counters are zeroed and both scores go back to 1, as in TouchInput.Start,
		// before the gamestart flag lets dice input resume.
		StoreandRetrive.player1= 0;
		StoreandRetrive.player2= 0;
		StoreandRetrive.player3= 0;
		StoreandRetrive.player4= 0;
		StoreandRetrive._my_score = 1;
		StoreandRetrive.p_my_score= 1;
		changepanel = 6;

		StoreandRetrive.SetBool("gamestart", true);

	}
	public void team_in()
	{
		Vector2 real_postion = endpos.transform.position;
		iTween.MoveTo(teamselect,real_postion,3.0f);
		
		
	}
	public void team_out()
	{
		Vector2 real_postion = begpos.transform.position;

		iTween.MoveTo(teamselect,real_postion,3.0f);

	}
	public void home_action()
	{
		changepanel = 7;
		
		Application.LoadLevel (2);
	}
	
	void Update () {


		// State 0 is the value at load, so the rules panel slides in first; each state repeats its
		// move every frame until it changes.
		switch(changepanel){

		case 0 :
			rule_in();
			
			break;
			
		case 1 :
			rule_out();
			team_in();
			break;
		case 2 :
			
			team_out();

			break;

		case 3 :tar_post = endpos.transform.position;
			iTween.MoveTo (restart_p, tar_post, 3.0f);
			break;
			
		case 4 :tar_post = begpos.transform.position;
			iTween.MoveTo (restart_p, tar_post, 3.0f);
			break;
		case 5 :tar_post = endpos.transform.position;
			iTween.MoveTo (win_single, tar_post, 3.0f);
			break;

		case 6 :tar_post = begpos.transform.position;
			iTween.MoveTo (win_single, tar_post, 3.0f);
			break;
		case 7 :
			team_in();
			break;

		case 8 :tar_post = endpos.transform.position;
			iTween.MoveTo (win_whole, tar_post, 3.0f);
			break;
		default:
			break;
			
		}
		
	}
	IEnumerator gamestart()
	{
		yield return new WaitForSeconds(3);
		StoreandRetrive.change_turn();
		StoreandRetrive.SetBool("gamestart", true);
		StoreandRetrive.player_live();
	}
	IEnumerator loadinglevels()
	{

		yield return new WaitForSeconds(1);
		changepanel = 7;
		Application.LoadLevel(3);
		
	}



	public void t_india()
	{
		StoreandRetrive.user_team = "India";
		StoreandRetrive.u_id = 5;
		user_t.text = "India";
		p1.text = "Dhoni";
		p2.text = "Kohli";
		// flags is ordered differently from u_id, so each team handler uses its own index; India
		// is flag 0 but u_id 5.
		my_t.sprite = flags[0];
		next_match();
	
	}

	public void t_pakistan()
	{
		StoreandRetrive.user_team = "Packistan";
		StoreandRetrive.u_id = 1;
		user_t.text = "Pakistan";
		p1.text = "Afridi";
		p2.text = "Akmal";
		my_t.sprite = flags[1];
		next_match();
	}
	
	public void t_england()
	{

		StoreandRetrive.user_team = "England";
		StoreandRetrive.u_id = 2;
		user_t.text = "England";
		p1.text = "Joe Root";
		p2.text = "Morgan";
		my_t.sprite = flags[3];
		next_match();
	}
	
	public void t_Aus()
	{
		StoreandRetrive.user_team = "Australia";
		StoreandRetrive.u_id = 3;
		user_t.text = "Austraila";
		p1.text = "Maxwell";
		p2.text = "Watson";
		my_t.sprite = flags[2];
		next_match();
	}
	
	public void t_wi()
	{
		
		StoreandRetrive.user_team = "WestIndies";
		StoreandRetrive.u_id = 4;
		user_t.text = "WestIndies";
		p1.text = "Gayle";
		p2.text = "Bravo";
		my_t.sprite = flags[5];
		next_match();
	}

	public void t_sa()
	{

		StoreandRetrive.user_team = "South Africa";
		StoreandRetrive.u_id = 0;
		user_t.text = "South Africa";
		p1.text = "AB de Villiers";
		p2.text = "de Kock";
		my_t.sprite = flags[4];
		next_match();

	}

	public void next_match()
	{
		// u_id uses the same numbering as the cases below, so the user's own team is skipped:
		// England (u_id 2) with nextmatch 2 moves to 3 and meets Australia.
		if(StoreandRetrive.u_id == StoreandRetrive.nextmatch) 
			{ StoreandRetrive.nextmatch ++;}
		
		// Each case sets the opponent's labels and flag and advances both counters; once nextmatch
		// reaches 6, no case matches and the previous title stays.
		switch(StoreandRetrive.nextmatch){
			
		case 0:mat_title.text = StoreandRetrive.user_team +" VS South Africa";
			player_t.text =  "South Africa";


			p3.text =  "AB de Villiers";
			p4.text =  "de Kock";
			p_t.sprite = flags[4];

			StoreandRetrive.nextmatch ++;
			currentmatch++;
			break;

		case 1:mat_title.text = StoreandRetrive.user_team +" VS Packistan";
			player_t.text =  "Pakistan";
			p3.text =  "Afridi";
			p4.text =  "Akmal";
			p_t.sprite = flags[1];

			StoreandRetrive.nextmatch ++;
			currentmatch ++;
			break;

		case 2:mat_title.text = StoreandRetrive.user_team +" VS England";
			player_t.text =  "England";
			p3.text =  "Joe Root";
			p4.text =  "Morgan";
			p_t.sprite = flags[3];

			StoreandRetrive.nextmatch ++;
			currentmatch ++;
			break;

		case 3:mat_title.text = StoreandRetrive.user_team +" VS Australia";
			player_t.text =  "Australia";
			p3.text =  "Maxwell";
			p4.text = "Watson";
			p_t.sprite = flags[2];

			StoreandRetrive.nextmatch ++;
			currentmatch ++;
			break;
		case 4:mat_title.text = StoreandRetrive.user_team +" VS WestIndies";
			player_t.text =  "WestIndies";
			p3.text =  "Gayle";
			p4.text =  "Bravo";
			p_t.sprite = flags[5];

			StoreandRetrive.nextmatch ++;
			currentmatch ++;
			break;
		case 5:mat_title.text = StoreandRetrive.user_team +" VS India";
			player_t.text =  "India";
			p3.text =  "Dhoni";
			p4.text =  "Kohli";
			p_t.sprite = flags[0];

			StoreandRetrive.nextmatch ++;
			currentmatch ++;
			break;
		}
		// Both result messages are built in advance from the match title, whichever way the match
		// ends.
		winmsg.text = mat_title.text+"\n"+StoreandRetrive.user_team+" Won The Match";
		loss_msg.text = mat_title.text+"\n"+StoreandRetrive.user_team+" Loss The Match";

	}

	public void loadscenemenu()
	{
		Application.LoadLevel (2);
	}
}
