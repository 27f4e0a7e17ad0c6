/*
 * Holds the cricket game's shared state as static members, most of them PlayerPrefs entries so
 * they outlive scene loads: rolled values for both walkers, their scores, the turn message, and
 * true/false flags stored as 1 or 0. change_turn turns the static who_turn_no into a message and,
 * for the end-of-match values, saves the best score for the current match and calls into
 * menu_manager. Start resets the per-game values; _my_score, p_my_score and user_team are left as
 * stored.
 */
using UnityEngine;

public class StoreandRetrive : MonoBehaviour
{
    /// <summary>
    /// Plain static fields kept only in memory, unlike the PlayerPrefs-backed properties below.
    /// </summary>
    public static int who_turn_no = 0;/////0is1plyer_turn
    public static int mat_no = 0;
    // Use this for initialization
    public void Start()
    {
        // Zeroes scores and counters and sets the opening message; since most of these live in
        // PlayerPrefs, this also overwrites what an earlier run saved.
        who_turn_no = 0;
        player1 = 0;
        player2 = 0;
        player3 = 0;
        player4 = 0;
        who_turn = "Your Turn";
        nextmatch = 0;
        u_id = 0;
        mat_no = 0;
    }
    public static int _my_score
    {
        get
        {
            return PlayerPrefs.GetInt("myscore");
        }

        set
        {
            PlayerPrefs.SetInt("myscore", value);
        }
    }
    public static int p_my_score
    {
        get
        {
            return PlayerPrefs.GetInt("p_myscore");
        }

        set
        {
            PlayerPrefs.SetInt("p_myscore", value);
        }
    }





    /// <summary>
    /// Read by Mover as its step count; p_my_cur_dic_val plays the same part for P_mover.
    /// </summary>
    public static int my_cur_dic_val
    {
        get
        {
            return PlayerPrefs.GetInt("cur_dic");
        }

        set
        {
            PlayerPrefs.SetInt("cur_dic", value);
        }
    }
    public static int p_my_cur_dic_val
    {
        get
        {
            return PlayerPrefs.GetInt("p_cur_dic");
        }

        set
        {
            PlayerPrefs.SetInt("p_cur_dic", value);
        }
    }


   

    /// <summary>
    /// Message the walkers show one second after an out.
    /// </summary>
    public static string who_turn
    {
        get
        {
            return PlayerPrefs.GetString("who");
        }

        set
        {
            PlayerPrefs.SetString("who", value);
        }
    }

    public static void SetBool(string key, bool state)
    {
        PlayerPrefs.SetInt(key, state ? 1 : 0);
    }

    /// <summary>
    /// True only for a stored 1; a missing key reads as 0 and so false.
    /// </summary>
    public static bool GetBool(string key)
    {
        int theValue = PlayerPrefs.GetInt(key);
        if (theValue == 1)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Does nothing for a who_turn_no outside 0 to 4.
    /// </summary>
    public static void change_turn()
    {

       
        Debug.Log("nextmatchccccc" + menu_manager.currentmatch);
        switch (who_turn_no)
        {
            
            case 0:
                who_turn = "Your Turn";
                
                break;
            case 1:
                who_turn = "Player Turn";

                break;
            // 2 ends the match as a loss: menu_manager.restart_in is called and the message set.
            case 2:

                menu_manager.restart_in();
                who_turn = "Player Win";


                break;
            case 3:
                // The current match's best score is replaced when the stored value is no higher
                // than _my_score, so a tie rewrites the same number. Example: match 2 with 40
                // stored and a score of 55 stores 55. A currentmatch outside 1 to 5 updates
                // nothing.
                if (menu_manager.currentmatch == 1 && MainScense_Controller.match_one <= StoreandRetrive._my_score)
                {
                    MainScense_Controller.match_one = _my_score;
                }
                else if (menu_manager.currentmatch == 2 && MainScense_Controller.match_s <= StoreandRetrive._my_score)
                {
                    MainScense_Controller.match_s = _my_score;
                }
                else if (menu_manager.currentmatch == 3 && MainScense_Controller.match_t <= StoreandRetrive._my_score)
                {
                    MainScense_Controller.match_t = _my_score;
                }
                else if (menu_manager.currentmatch == 4 && MainScense_Controller.match_fo <= StoreandRetrive._my_score)
                {
                    MainScense_Controller.match_fo = _my_score;
                }
                else if (menu_manager.currentmatch == 5 && MainScense_Controller.match_fi <= StoreandRetrive._my_score)
                {
                    MainScense_Controller.match_fi = _my_score;
                } 


                // Called only after the best score is saved.
                menu_manager.win_p_in();
                who_turn = "You Win";

                break;

            case 4:
                // A tie saves the best score exactly as a win does and calls the same
                // menu_manager.win_p_in; only the message differs.
                if (menu_manager.currentmatch == 1 && MainScense_Controller.match_one <= StoreandRetrive._my_score)
                {
                    MainScense_Controller.match_one = _my_score;
                }
                else if (menu_manager.currentmatch == 2 && MainScense_Controller.match_s <= StoreandRetrive._my_score)
                {
                    MainScense_Controller.match_s = _my_score;
                }
                else if (menu_manager.currentmatch == 3 && MainScense_Controller.match_t <= StoreandRetrive._my_score)
                {
                    MainScense_Controller.match_t = _my_score;
                }
                else if (menu_manager.currentmatch == 4 && MainScense_Controller.match_fo <= StoreandRetrive._my_score)
                {
                    MainScense_Controller.match_fo = _my_score;
                }
                else if (menu_manager.currentmatch == 5 && MainScense_Controller.match_fi <= StoreandRetrive._my_score)
                {
                    MainScense_Controller.match_fi = _my_score;
                }
                menu_manager.win_p_in();
                who_turn = "Match Tie";


                break;
        }



    }


    //first_player

    public static int player1
    {
        // Written by Mover: the first score is a landing index, the second a distance past it;
        // player3 and player4 are the matching values from P_mover.
        get
        {
            return PlayerPrefs.GetInt("player1");
        }

        set
        {
            PlayerPrefs.SetInt("player1", value);
        }
    }
    public static int player2
    {
        get
        {
            return PlayerPrefs.GetInt("player2");
        }

        set
        {
            PlayerPrefs.SetInt("player2", value);
        }
    }


    //second player
    public static int player3
    {
        get
        {
            return PlayerPrefs.GetInt("player3");
        }

        set
        {
            PlayerPrefs.SetInt("player3", value);
        }
    }
    public static int player4
    {
        get
        {
            return PlayerPrefs.GetInt("player4");
        }

        set
        {
            PlayerPrefs.SetInt("player4", value);
        }
    }
    /// <summary>
    /// Clears the four out flags that Mover and P_mover set true on an out.
    /// </summary>
    public static void player_live()
    {
        SetBool("p1", false);
        SetBool("p2", false);
        SetBool("p3", false);
        SetBool("p4", false);

        Debug.Log("player init");


    }


    //next_match

    public static int nextmatch
    {
        get
        {
            return PlayerPrefs.GetInt("nextmat");
        }

        set
        {
            PlayerPrefs.SetInt("nextmat", value);
        }
    }

    //USER TEAM NAME

    public static string user_team
    {
        get
        {
            return PlayerPrefs.GetString("utname");
        }

        set
        {
            PlayerPrefs.SetString("utname", value);
        }
    }
    //u_id

    public static int u_id
    {
        get
        {
            return PlayerPrefs.GetInt("u_id");
        }

        set
        {
            PlayerPrefs.SetInt("u_id", value);
        }
    }
}
