/*
 * Stores menu choices and best results as PlayerPrefs integers behind static properties, and loads
 * scene index 2 once a game is picked. Each property reads and writes its key directly, so values
 * persist across scene loads and runs, and a key never written reads as 0.
 */
using UnityEngine;
using UnityEngine.UI;


public class MainScense_Controller : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        // Clears the stored choice each time this object starts.
        selected_game_is = 0;
    }

    public static int selected_game_is
    {
        get
        {
            return PlayerPrefs.GetInt("whichgame");
        }

        set
        {
            PlayerPrefs.SetInt("whichgame", value);
        }
    }
    //color
    public static int colors_high
    {
        // Highest level reached in the dice game; DiceRolling writes 25 here.
        get
        {
            return PlayerPrefs.GetInt("color_h");
        }

        set
        {
            PlayerPrefs.SetInt("color_h", value);
        }
    }
    //Cricket


    public static int match_one
    {
        get
        {
            return PlayerPrefs.GetInt("match_one");
        }

        set
        {
            PlayerPrefs.SetInt("match_one", value);
        }
    }

    /// <summary>
    /// match_s, match_t, match_fo and match_fi use the keys "match_two" to "match_five";
    /// StoreandRetrive.change_turn writes them as best scores per match.
    /// </summary>
    public static int match_s
    {
        get
        {
            return PlayerPrefs.GetInt("match_two");
        }

        set
        {
            PlayerPrefs.SetInt("match_two", value);
        }
    }


    public static int match_t
    {
        get
        {
            return PlayerPrefs.GetInt("match_three");
        }

        set
        {
            PlayerPrefs.SetInt("match_three", value);
        }
    }
    public static int match_fo
    {
        get
        {
            return PlayerPrefs.GetInt("match_four");
        }

        set
        {
            PlayerPrefs.SetInt("match_four", value);
        }
    }
    public static int match_fi
    {
        get
        {
            return PlayerPrefs.GetInt("match_five");
        }

        set
        {
            PlayerPrefs.SetInt("match_five", value);
        }
    }








    //Cricket

    public void select_crick()
    {
        // Records the game number, 3 here and 4 for the colours game, before loading scene index
        // 2.
        selected_game_is = 3;
        Application.LoadLevel(2);
    }
    public void select_colours()
    {
        selected_game_is = 4;
        Application.LoadLevel(2);
    }
    public static void SetToF(string key, bool state)
    {
        // Stores a bool as 1 or 0.
        PlayerPrefs.SetInt(key, state ? 1 : 0);
    }

    public static bool GetToF(string key)
    {
        // Only a stored 1 reads as true; a missing key gives 0 and so false.
        int theValue = PlayerPrefs.GetInt(key);
        if (theValue == 1)
            return true;
        else
            return false;
    }

}
