/*
 * Runs the same waypoint walk as Mover for a second pair of scores: it reacts to the "P_movenow"
 * preference, reads its step count from StoreandRetrive.p_my_cur_dic_val and writes player3 and
 * player4 with the "p3" and "p4" out flags. Update releases the walk by toggling isWaiting,
 * MoveTowardsWaypoint eases toward the current waypoint and calls NextWaypoint on arrival, and
 * NextWaypoint steps the index, counts down number_of_move and, at zero, halts the walk and scores
 * the landing index for the batter named by playersele. Its reset is triggered by
 * menu_manager.nextgameplays.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class P_mover : MonoBehaviour
{
    public Waypoint[] wayPoints;

    public float speed = 3f;
    public bool inReverse = true;
    public bool isCircular;
    
    Waypoint currentWaypoint;
    int currentIndex;
    /// <summary>
    /// Frozen while true; Pause only flips it, so halts and releases must alternate.
    /// </summary>
    bool isWaiting;
    float speedStorage;
    /// <summary>
    /// Steps left in the current walk, set from the roll and counted down by NextWaypoint.
    /// </summary>
    public int number_of_move;
    public Text intimater;
    public Text p1score;
    public Text p2score;

    /// <summary>
    /// Which batter is scored: 0 at first, rising by one per out.
    /// </summary>
    public static int playersele = 0;
    

    public Image p1_c_change;
    public Image p2_c_change;

    // Use this for initialization
    void Start()
    {
        // No waypoints leaves currentWaypoint null and the object still.
        if (wayPoints.Length > 0)
        {
            currentWaypoint = wayPoints[0];
            playersele = 0;

        }
    }





    void Update()//called once per frame
    {
        if(StoreandRetrive.GetBool("P_movenow")==true)
        {

            // One waypoint per point rolled.
            number_of_move = StoreandRetrive.p_my_cur_dic_val;
            Pause();
            // Clearing the flag right away keeps one roll from releasing the walk twice.
            StoreandRetrive.SetBool("P_movenow", false);

        }

        if (currentWaypoint != null && !isWaiting)
        { //Send the object towards the current waypoint
            MoveTowardsWaypoint();
        }

        // The flag is cleared inside, so the reset runs once per request; it returns to waypoint
        // 0, zeroes both score texts, whitens the markers and clears "p3" and "p4".
        if (menu_manager.changepanel == 5 && menu_manager.nextgameplays == true && wayPoints.Length>0)
        {
            menu_manager.nextgameplays= false;
            currentIndex = 0;
             isWaiting = false;
             speedStorage = 0;
             number_of_move = 0;
             currentWaypoint = wayPoints[0];
            playersele = 0;

            p1score.text = "0";
            p2score.text = "0";
            p1_c_change.color = Color.white;
            StoreandRetrive.SetBool("p3", false);
            p2_c_change.color = Color.white;
            StoreandRetrive.SetBool("p4", false);
            MoveTowardsWaypoint();
        }

    }

    /// <summary>
    /// Flips the state, so calling it twice leaves it unchanged.
    /// </summary>
    void Pause()
    {
        isWaiting = !isWaiting;
    }

    void MoveTowardsWaypoint()
    {
        Vector3 currentPosition = transform.position;
        Vector3 waypointSpot = currentWaypoint.transform.position;//next 

        // Closes 25% of the gap each frame: a gap of 1 unit becomes 0.75, then 0.5625, and arrival
        // is declared below 0.1.
        if (Vector3.Distance(currentPosition, waypointSpot) > 0.1f)
        {
            transform.position = Vector3.Lerp(currentPosition, waypointSpot, 0.25f);

        }
        else
        {
            // Not on the last step: the walk stops there, and a second toggle would undo the stop.
            if (currentWaypoint.waitSeconds > 0 && number_of_move > 1)
            {
                Pause();
                // Pause runs again after waitSeconds and resumes the walk.
                Invoke("Pause", currentWaypoint.waitSeconds);
            }



            if (currentWaypoint.speedOut > 0)
            {
                speedStorage = speed;
                speed = currentWaypoint.speedOut;

            }
            else if (speedStorage != 0)
            {
                speed = speedStorage;
                speedStorage = 0;
            }

            NextWaypoint();
        }
    }

    void NextWaypoint()
    {
        // Circular paths wrap around; others reverse at either end before stepping, so going
        // backward from index 0 the walker turns and moves to 1.
        if (isCircular)
        {
            if (!inReverse)
            { //travel forwards
                currentIndex = (currentIndex + 1 >= wayPoints.Length) ? 0 : currentIndex + 1;
            }
            else
            { //travel backwards
                currentIndex = (currentIndex == 0) ? wayPoints.Length - 1 : currentIndex - 1;
            }
        }
        else
        {
            if ((!inReverse && currentIndex + 1 >= wayPoints.Length) || (inReverse && currentIndex == 0))
            {
                inReverse = !inReverse;
            }
            currentIndex = (!inReverse) ? currentIndex + 1 : currentIndex - 1;
        }
        number_of_move--;

        
        currentWaypoint = wayPoints[currentIndex];

        // Walk finished: stop and score the landing for the current batter.
        if (number_of_move <= 0)
        {
            Pause();
          Debug.Log("current index is="+currentIndex);
            switch (playersele)
            {
                case 0:
                    // The first batter's score is the raw landing index.
                    StoreandRetrive.player3 = currentIndex;
                    
                        p1score.text = currentIndex.ToString();
                    // On an out the marker turns red and "p3" is stored as true; yesorno has
                    // already advanced playersele.
                    if (yesorno(currentIndex))
                    {

                        p1_c_change.color = Color.red;
                        StoreandRetrive.SetBool("p3", true);

                    }
                    break;

                case 1:
                    // The second batter is scored from the first one's out position: out at 12,
                    // landing at 40, gives 28.
                    StoreandRetrive.player4 = currentIndex - StoreandRetrive.player3;
                    
                        p2score.text = StoreandRetrive.player4.ToString();
                    if (yesorno(currentIndex))
                    {

                        p2_c_change.color = Color.red;
                        StoreandRetrive.SetBool("p4", true);
                    }

                    break;
            }
        }



    }


    /// <summary>
    /// Holds the out text for a second before showing StoreandRetrive.who_turn.
    /// </summary>
    IEnumerator outforstart()
    {
        yield return new WaitForSeconds(1.0f);
        intimater.text = StoreandRetrive.who_turn;
    }


    /// <summary>
    /// Checks the landing index against the out positions; on a match it shows the dismissal, moves
    /// to the next batter and returns true. At playersele 2 the switch in NextWaypoint has no case,
    /// so later walks score nothing.
    /// </summary>
    public bool yesorno(int currentIndex)
    {

        if (currentIndex == 3 || currentIndex == 18 || currentIndex == 51 || currentIndex == 59)
        {
            //out
            intimater.text = "Caught";
            playersele++;
            StartCoroutine(outforstart());
            return true;

        }
        if (currentIndex == 12 || currentIndex == 13 || currentIndex == 28 || currentIndex == 38)
        {
            intimater.text = "LBW";
            playersele++;
            StartCoroutine(outforstart());
            return true;
        }
        if (currentIndex == 5 || currentIndex == 48)
        {
            intimater.text = "Run Out";
            playersele++;
            StartCoroutine(outforstart());
            return true;
        }
        if (currentIndex == 67 || currentIndex == 93 || currentIndex == 80 || currentIndex == 87 || currentIndex == 93)
        {
            intimater.text = "Bowled";
            playersele++;
            StartCoroutine(outforstart());
            return true;
        }
        if (currentIndex == 98)
        {
            intimater.text = "Keeper Caught";
            playersele++;
            StartCoroutine(outforstart());
            return true;
        }
        return false;
    }

}
