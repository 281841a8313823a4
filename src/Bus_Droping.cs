/*
 * Runs the drop-off stage. While a collider stays in this trigger, audio is muted, and after one
 * second the vehicle picked by Level_Manager.taxicheck is checked for being nearly stopped. A
 * stopped vehicle is frozen, and its passenger and camera animation are shown. Two seconds later
 * complete marks the level done through Game_Manager.complete and slows time almost to a halt. It
 * then hides every vehicle and passenger, shows the completion panel and stores an unlock entry in
 * PlayerPrefs chosen from Level_Manager.levelcheck and Menu_Controller.env_check.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Bus_Droping : MonoBehaviour
{

    /// <summary>
    /// Vehicles and passengers come in four pairs: taxicheck 1 to 4 selects ferrari, hammaer, car1
    /// or car2 with its matching passenger and camera animation object.
    /// </summary>
    public GameObject ferrari_passenger;
    public GameObject ferrari;
    public GameObject hammar_passenger;
    public GameObject hammaer;
    public GameObject car1_passenger;
    public GameObject car1;
    public GameObject car2_passenger;
    public GameObject car2;
    public GameObject colorbox;
    public GameObject completer_panel;
    public GameObject failed_panel;
    public GameObject ferrari_cam_animation;
    public GameObject hammar_cam_animation;
    public GameObject car1_cam_animation;
    public GameObject car2_cam_animation; 
    public GameObject nextbutton;

    // Use this for initialization
    void Start()
    {

        AudioListener.volume = 1f;

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Runs on each physics step while any collider stays inside this trigger, so a new picking
    /// coroutine starts every step. Audio is muted here, and each coroutine turns it back up after
    /// its one-second wait.
    /// </summary>
    void OnTriggerStay()
    {

        StartCoroutine(picking());
        AudioListener.volume = 0f;


    }

    IEnumerator picking()
    {

        yield return new WaitForSeconds(1);
        AudioListener.volume = 1f;

        // A taxicheck value outside 1 to 4 matches no branch, so nothing happens.
        if (Level_Manager.taxicheck == 1)
        {

            // A speed below 0.5 counts as stopped. A moving vehicle is skipped, and a later
            // coroutine started from OnTriggerStay checks it again.
            if (ferrari.GetComponent<RCC_CarControllerV3>().speed < 0.5)
            {

                ferrari_cam_animation.SetActive(true);

                // Making the rigidbody kinematic keeps physics from moving the car while the
                // drop-off camera animation plays.
                ferrari.GetComponent<Rigidbody>().isKinematic = true;

                ferrari_passenger.SetActive(true);

                colorbox.SetActive(false);

                // Several stopped checks can each start a complete, since OnTriggerStay keeps
                // starting picking until a complete stops all coroutines.
                StartCoroutine(complete());
            }

        }

        else if (Level_Manager.taxicheck == 2)
        {

            if (hammaer.GetComponent<RCC_CarControllerV3>().speed < 0.5)
            {

                hammar_cam_animation.SetActive(true);

                hammaer.GetComponent<Rigidbody>().isKinematic = true;

                hammar_passenger.SetActive(true);

                colorbox.SetActive(false);

                StartCoroutine(complete());

            }

        }

        else if (Level_Manager.taxicheck == 3)
        {

            if (car1.GetComponent<RCC_CarControllerV3>().speed < 0.5)
            {
                car1_cam_animation.SetActive(true);

                car1.GetComponent<Rigidbody>().isKinematic = true;

                car1_passenger.SetActive(true);

                colorbox.SetActive(false);

                StartCoroutine(complete());

            }

        }

        else if (Level_Manager.taxicheck == 4)
        {

            if (car2.GetComponent<RCC_CarControllerV3>().speed < 0.5)
            {

                car2_cam_animation.SetActive(true);

                car2.GetComponent<Rigidbody>().isKinematic = true;

                car2_passenger.SetActive(true);

                colorbox.SetActive(false);

                StartCoroutine(complete());
            }

        }

    }

    IEnumerator complete()
    {

        // Two seconds of scaled time let the camera animation play before the level ends.
        yield return new WaitForSeconds(2);

        Game_Manager.complete = true;

        // A time scale of 0.01 nearly freezes physics and scaled timers rather than pausing them
        // outright.
        Time.timeScale = 0.01f;
        // Stops the pending picking and complete coroutines on this behaviour. This one still runs
        // its remaining statements because it yields no more.
        StopAllCoroutines();
        ferrari.SetActive(false);
        ferrari_passenger.SetActive(false);
        hammar_passenger.SetActive(false);
        hammaer.SetActive(false);
        car1_passenger.SetActive(false);
        car1.SetActive(false);
        car2_passenger.SetActive(false);
        car2.SetActive(false);
        completer_panel.SetActive(true);
        StopAllCoroutines();
        StopCoroutine("timer");
        Time.timeScale = 0.01f;
        // The unlock entry depends on level and environment, with n being levelcheck from 1 to 9.
        // env_check 1 writes key L(n+1) with value n+1, and env_check 2 writes L(n+10) with value
        // n+10. For example, levelcheck 3 with env_check 2 stores L13 = 13.
        if (Level_Manager.levelcheck == 1)
        {

            if (Menu_Controller.env_check == 1)
            {
                PlayerPrefs.SetFloat("L2", 2);

            }

            else if (Menu_Controller.env_check == 2)
            {

                PlayerPrefs.SetFloat("L11", 11);

            }

        }

        else if (Level_Manager.levelcheck == 2)

        {

            if (Menu_Controller.env_check == 1)
            {
                PlayerPrefs.SetFloat("L3", 3);

            }
            else if (Menu_Controller.env_check == 2)
            {

                PlayerPrefs.SetFloat("L12", 12);

            }

        }

        else if (Level_Manager.levelcheck == 3)

        {

            if (Menu_Controller.env_check == 1)
            {
                PlayerPrefs.SetFloat("L4", 4);

            }
            else if (Menu_Controller.env_check == 2)
            {

                PlayerPrefs.SetFloat("L13", 13);

            }

        }

        else if (Level_Manager.levelcheck == 4)

        {

            if (Menu_Controller.env_check == 1)
            {
                PlayerPrefs.SetFloat("L5", 5);

            }
            else if (Menu_Controller.env_check == 2)
            {

                PlayerPrefs.SetFloat("L14", 14);

            }

        }

        else if (Level_Manager.levelcheck == 5)

        {

            if (Menu_Controller.env_check == 1)
            {
                PlayerPrefs.SetFloat("L6", 6);

            }
            else if (Menu_Controller.env_check == 2)
            {

                PlayerPrefs.SetFloat("L15", 15);

            }

        }

        else if (Level_Manager.levelcheck == 6)

        {

            if (Menu_Controller.env_check == 1)
            {
                PlayerPrefs.SetFloat("L7", 7);

            }
            else if (Menu_Controller.env_check == 2)
            {

                PlayerPrefs.SetFloat("L16", 16);

            }

        }

        else if (Level_Manager.levelcheck == 7)

        {
            if (Menu_Controller.env_check == 1)
            {
                PlayerPrefs.SetFloat("L8", 8);

            }
            else if (Menu_Controller.env_check == 2)
            {

                PlayerPrefs.SetFloat("L17", 17);

            }

        }

        else if (Level_Manager.levelcheck == 8)

        {

            if (Menu_Controller.env_check == 1)
            {
                PlayerPrefs.SetFloat("L9", 9);

            }
            else if (Menu_Controller.env_check == 2)
            {

                PlayerPrefs.SetFloat("L18", 18);

            }

        }

        else if (Level_Manager.levelcheck == 9)

        {

            if (Menu_Controller.env_check == 1)
            {
                PlayerPrefs.SetFloat("L10", 10);

            }
            else if (Menu_Controller.env_check == 2)
            {

                PlayerPrefs.SetFloat("L19", 19);

            }

        }

        // Level 10 writes no unlock entry and hides the next button.
        if (Level_Manager.levelcheck == 10)
        {

            nextbutton.SetActive(false);

        }
    }


}
