/*
 * Walks this object along the wayPoints array one waypoint per rolled point, records where it
 * lands as a batting score and checks the landing index against fixed out positions. Update waits
 * for the "movenow" preference, loads the step count from StoreandRetrive.my_cur_dic_val and
 * toggles isWaiting to release the walk. MoveTowardsWaypoint eases toward the current waypoint
 * each frame; on arrival NextWaypoint moves the index on and counts a step down. At zero the walk
 * is halted by toggling isWaiting again and the result is scored for the batter that playerselec
 * names. Panel 5 with menu_manager.nextgameplay set resets walk and scores.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;



public class Mover : MonoBehaviour
{

    //Mover manager is use for the cricket Movment////
    public Waypoint[] wayPoints;

    public float speed = 3f;
    public bool inReverse = true;
    public bool isCircular;
    public Text intimater;
    public Text p1score;
    public Text p2score;




    Waypoint currentWaypoint;
    int currentIndex;
    /// <summary>
    /// While true the walk is frozen. It is only ever toggled by Pause, so every halt needs a
    /// matching release.
    /// </summary>
    bool isWaiting;
    float speedStorage;
    /// <summary>
    /// Loaded from my_cur_dic_val when a roll arrives and counted down by NextWaypoint.
    /// </summary>
    public int number_of_move;

    /// <summary>
    /// 0 while the first batter plays; each out raises it by one.
    /// </summary>
    public static int playerselec = 0;


    public Image p1_c_change;
    public Image p2_c_change;
    // Use this for initialization


    void Start()
    {
        // With an empty array currentWaypoint stays null, so Update never moves the object.
        if (wayPoints.Length > 0)
        {
            currentWaypoint = wayPoints[0];
            playerselec = 0;

        }
    }





    void Update()//called once per frame
    {
        if (StoreandRetrive.GetBool("movenow") == true)
        {

            // The roll's value becomes the number of waypoints to walk.
            number_of_move = StoreandRetrive.my_cur_dic_val;
            Pause();
            // Cleared at once so one roll releases the walk only once.
            StoreandRetrive.SetBool("movenow", false);

        }

        if (currentWaypoint != null && !isWaiting)
        { //Send the object towards the current waypoint
            MoveTowardsWaypoint();
        }

        // Fires once per request because nextgameplay is cleared here; it puts the walker back on
        // the first waypoint, blanks both scores and markers, and clears the "p1" and "p2" out
        // flags.
        if (menu_manager.changepanel == 5 && menu_manager.nextgameplay == true && wayPoints.Length > 0)
        {
            menu_manager.nextgameplay = false;
            currentIndex = 0;
            isWaiting = false;
            speedStorage = 0;
            number_of_move = 0;
            currentWaypoint = wayPoints[0];
            playerselec = 0;

            p1score.text = "0";
            p2score.text = "0";
            p1_c_change.color = Color.white;
            StoreandRetrive.SetBool("p1", false);
            p2_c_change.color = Color.white;
            StoreandRetrive.SetBool("p2", false);
           
            MoveTowardsWaypoint();
        }
        
        
      
    }

    /// <summary>
    /// Toggles rather than sets, so two calls cancel out.
    /// </summary>
    void Pause()
    {
        isWaiting = !isWaiting;
    }

    void MoveTowardsWaypoint()
    {
        Vector3 currentPosition = transform.position;
        Vector3 waypointSpot = currentWaypoint.transform.position;//next 

        // Each frame covers a quarter of the remaining distance, so the walker eases in: 2 units
        // away becomes 1.5, then 1.125, until it is within 0.1 and counts as arrived.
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
                // Invoke calls Pause again after waitSeconds, letting the walk resume.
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
        // A circular path wraps between the last index and 0. Otherwise the walker bounces: at an
        // end it flips inReverse before stepping, so with 5 waypoints, going forward from index 4
        // it turns and lands on 3.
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

        // Last step walked: halt the walk and score it for the current batter.
        if (number_of_move <= 0)
        {
            Pause();
            switch (playerselec)
            {
                case 0:
                    // The first batter's score is the landing index itself.
                    StoreandRetrive.player1 = currentIndex;
                    
                        p1score.text = currentIndex.ToString();
                    // An out turns the marker red and stores "p1" as true; yesorno has already
                    // moved play on to the next batter.
                    if (yesorno(currentIndex))
                    {

                        p1_c_change.color = Color.red;
                        StoreandRetrive.SetBool("p1", true);
                        
                    }
                    break;

                case 1:
                    // The second batter starts where the first was out, so only the distance
                    // beyond it counts: out at 18, landing at 30, scores 12.
                    StoreandRetrive.player2 = currentIndex - StoreandRetrive.player1;
                    
                        p2score.text = StoreandRetrive.player2.ToString();
                    if (yesorno(currentIndex))
                    {

                        p2_c_change.color = Color.red;
                        StoreandRetrive.SetBool("p2", true);
                    }

                    break;
            }
        }



    }


    /// <summary>
    /// Leaves the out message up for one second, then shows the stored turn text.
    /// </summary>
    IEnumerator outforstart()
    {
        yield return new WaitForSeconds(1.0f);
        intimater.text = StoreandRetrive.who_turn;
    }

    /// <summary>
    /// Returns true when the index is an out position, shows its kind and moves playerselec on to
    /// the next batter. Once playerselec reaches 2, no case in NextWaypoint matches, so later walks
    /// record no score.
    /// </summary>
    public bool yesorno(int currentIndex)
    {

        if (currentIndex == 3 || currentIndex == 18 || currentIndex == 51 || currentIndex == 59)
        {
            //out
            intimater.text = "Caught";
            playerselec++;
            StartCoroutine(outforstart());
            return true;
            
        }
        if (currentIndex == 12 || currentIndex == 13 || currentIndex == 28 || currentIndex == 38)
        {
            intimater.text = "LBW";
            playerselec++;
            
            StartCoroutine(outforstart());
            return true;
        }
        if (currentIndex == 5 || currentIndex == 48)
        {
            intimater.text = "Run Out";
            playerselec++;
            
            StartCoroutine(outforstart());
            return true;
        }
        if (currentIndex == 67 || currentIndex == 93 || currentIndex == 80 || currentIndex == 87 || currentIndex == 93)
        {
            intimater.text = "Bowled";
            playerselec++;
            
            StartCoroutine(outforstart());
            return true;
        }
        if (currentIndex == 98)
        {
            intimater.text = "Keeper Caught";
            playerselec++;
            
            StartCoroutine(outforstart());
            return true;
        }
        return false;
    }






}
