/*
 * Runs the pick-up stage. While a collider stays in this trigger, picking waits one second; if the
 * vehicle picked by Level_Manager.taxicheck is slower than 1, it is frozen, its camera animation
 * plays, the loading object shows and the waiting passengers are swapped for boarding ones.
 * OnTriggerStay also checks Passnger_Count.pass_count on each step. Once the count equals 1, it
 * hides the pick box, loading view and camera animation, reveals the drop point and box, and lets
 * the vehicle move again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Bus_Picking : MonoBehaviour
{
    public GameObject pick_passengers;
    public GameObject wait_passengers;

    public GameObject ferrari;
    public GameObject hammar;
    public GameObject car1;
    public GameObject car2;

    /// <summary>
    /// The drop point and its marker box stay hidden until the pick-up finishes.
    /// </summary>
    public GameObject droppoing;
    public GameObject dropbox;
    public GameObject pickpoint;
    public GameObject pickbox;

    public GameObject rcccamferrari;
    public GameObject rcccamhammar;
    public GameObject rcccamcar1;
    public GameObject rcccamcar2;
    public GameObject ferrari_cam_animation;
    public GameObject hammar_cam_animation;
    public GameObject car1_cam_animation;
    public GameObject car2_cam_animation;
    public GameObject pick_drop_loading;

    public Text passtext;

    // Use this for initialization
    void Start()
    {

        // The count is static, so it keeps its value across scene loads. Resetting it here keeps
        // an earlier run from revealing the drop point at once.
        Passnger_Count.pass_count = 0;
        droppoing.SetActive(false);


    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Called on each physics step while any collider is inside the trigger, so picking is started
    /// again every step.
    /// </summary>
    void OnTriggerStay()
    {

        AudioListener.volume = 1f;

        StartCoroutine(picking());





        StopCoroutine("picking");

        StopCoroutine(pass());

        // This class only resets pass_count to 0. The release below runs once other code sets it
        // to 1.
        if (Passnger_Count.pass_count == 1)
        {

            AudioListener.volume = 1f;


            pickbox.SetActive(false);

            if (Level_Manager.taxicheck == 1)
            {
                pick_drop_loading.SetActive(false);
                ferrari_cam_animation.SetActive(false);
                droppoing.SetActive(true);
                dropbox.SetActive(true);
                // Turning kinematic off hands the vehicle back to physics so it can drive to the
                // drop point.
                ferrari.GetComponent<Rigidbody>().isKinematic = false;

            }

            else if (Level_Manager.taxicheck == 2)
            {
                pick_drop_loading.SetActive(false);
                hammar_cam_animation.SetActive(false);
                droppoing.SetActive(true);
                dropbox.SetActive(true);

                hammar.GetComponent<Rigidbody>().isKinematic = false;

            }

            else if (Level_Manager.taxicheck == 3)
            {

                pick_drop_loading.SetActive(false);

                car1_cam_animation.SetActive(false);

                droppoing.SetActive(true);

                dropbox.SetActive(true);

                car1.GetComponent<Rigidbody>().isKinematic = false;
            }

            else if (Level_Manager.taxicheck == 4)
            {

                pick_drop_loading.SetActive(false);
                car2_cam_animation.SetActive(false);
                droppoing.SetActive(true);
                dropbox.SetActive(true);

                car2.GetComponent<Rigidbody>().isKinematic = false;

            }

        }

    }


    IEnumerator picking()
    {


        yield return new WaitForSeconds(1);

        AudioListener.volume = 1f;

        if (Level_Manager.taxicheck == 1)
        {
            // A speed below 1 counts as stopped here, a looser limit than the 0.5 used at
            // drop-off.
            if (ferrari.GetComponent<RCC_CarControllerV3>().speed < 1)
            {
                // Only the ferrari branch starts pass, so the other three vehicles leave passtext
                // unchanged.
                StartCoroutine(pass());

                pick_drop_loading.SetActive(true);

                ferrari_cam_animation.SetActive(true);

                // Freezing the rigidbody holds the vehicle still while passengers board.
                ferrari.GetComponent<Rigidbody>().isKinematic = true;

                pickpoint.SetActive(false);

                wait_passengers.SetActive(false);

                pick_passengers.SetActive(true);
            }



        }

        else if (Level_Manager.taxicheck == 2)
        {
            if (hammar.GetComponent<RCC_CarControllerV3>().speed < 1)
            {
                pick_drop_loading.SetActive(true);

                hammar_cam_animation.SetActive(true);

                hammar.GetComponent<Rigidbody>().isKinematic = true;

                pickpoint.SetActive(false);

                wait_passengers.SetActive(false);

                pick_passengers.SetActive(true);
            }



        }

        else if (Level_Manager.taxicheck == 3)
        {

            if (car1.GetComponent<RCC_CarControllerV3>().speed < 1)
            {
                Debug.Log("Picking IE chal raha eh");

                pick_drop_loading.SetActive(true);

                car1_cam_animation.SetActive(true);

                car1.GetComponent<Rigidbody>().isKinematic = true;

                pickpoint.SetActive(false);

                wait_passengers.SetActive(false);

                pick_passengers.SetActive(true);
            }



        }

        else if (Level_Manager.taxicheck == 4)
        {

            if (car2.GetComponent<RCC_CarControllerV3>().speed < 1)
            {

                pick_drop_loading.SetActive(true);

                car2_cam_animation.SetActive(true);

                car2.GetComponent<Rigidbody>().isKinematic = true;

                pickpoint.SetActive(false);

                wait_passengers.SetActive(false);

                pick_passengers.SetActive(true);

            }


        }

    }

    IEnumerator pass()
    {

        AudioListener.volume = 1f;

        int i = 0;

        // The loop body runs exactly once: i goes from 0 to 1, so the text is set 0.2 seconds
        // after the coroutine starts.
        while (i == 0)
        {

            yield return new WaitForSeconds(0.2f);

            i++;

            passtext.text = "Passengers";


        }




    }



}
