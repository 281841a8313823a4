/*
 * Builds the chosen level at scene start from two static selectors. levelcheck (1 to 10) activates
 * one level object and plays sound_odd for odd levels or sound_even for even ones. taxicheck (1 to
 * 4) activates one of four vehicles with its own camera and places it at a fixed pose for that
 * level. Nothing here changes the selectors, and a value outside those ranges activates nothing
 * for that part. Game_Manager reads the same taxicheck to pick which bus controller and camera to
 * use.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level_Manager : MonoBehaviour
{

    /// <summary>
    /// Exactly one of these level objects is activated in Start, matching levelcheck 1 to 10.
    /// </summary>
    public GameObject level1;
    public GameObject level2;
    public GameObject level3;
    public GameObject level4;
    public GameObject level5;
    public GameObject level6;
    public GameObject level7;
    public GameObject level8;
    public GameObject level9;
    public GameObject level10;

   

    /// <summary>
    /// ferrari, hammar, car1 and car2 match taxicheck 1, 2, 3 and 4. Game_Over hides these same
    /// four fields on a crash.
    /// </summary>
    public GameObject ferrari;
    public GameObject hammar;
    public GameObject car1, car2;

    /// <summary>
    /// Each camera is switched on together with its vehicle. The other three cameras keep their
    /// state from the scene.
    /// </summary>
    public GameObject cameraferrari;
    public GameObject camerahammar;
    public GameObject cameraCar1, cameraCar2;

    public GameObject faild_panel;


    public GameObject gamepanel;

    /// <summary>
    /// Odd levels (1, 3, 5, 7, 9) play sound_odd and even levels play sound_even, once when the
    /// scene starts.
    /// </summary>
    public AudioSource sound_even, sound_odd;




    /// <summary>
    /// These static floats keep their values across scene loads while the app runs. The defaults
    /// are level 1 with vehicle 4, and whole numbers compare exactly in float.
    /// </summary>
    public static float levelcheck = 1f;
    public static float taxicheck = 4f;

    // Use this for initialization
    void Start()
    {
        // The outer chain picks the level, and inside each level the inner chain picks the
        // vehicle. It sets the vehicle's world position and rotation after activating it,
        // overriding where the object sits in the scene.
        if (levelcheck == 1)
        {
            level1.SetActive(true);
            sound_odd.Play();





            // Level 1 is the only level where each vehicle has its own spawn point. The x
            // positions differ by roughly 9 to 11 units per vehicle, from about 655.7 for
            // taxicheck 1 down to about 627.5 for taxicheck 4.
            if (taxicheck == 1)
            {

                ferrari.SetActive(true);



                cameraferrari.SetActive(true);
                ferrari.transform.position = new Vector3(655.7064f, 6.06049f, 64.71037f);
                ferrari.transform.rotation = Quaternion.Euler(0, -3.364f, 0);

            }

            else
            if (taxicheck == 2)
            {

                hammar.SetActive(true);



                camerahammar.SetActive(true);
                hammar.transform.position = new Vector3(644.9464f, 5.990489f, 65.50037f);
                hammar.transform.rotation = Quaternion.Euler(0, 0, 0);

            }
            else if (taxicheck == 3)
            {

                car1.SetActive(true);



                cameraCar1.SetActive(true);
                car1.transform.position = new Vector3(635.9364f, 7.480489f, 61.15037f);
                // A yaw of 1080 degrees is three full turns (3 × 360), so car1 faces the same way
                // as a yaw of 0.
                car1.transform.rotation = Quaternion.Euler(0, 1080, 0);

            }
            else if (taxicheck == 4)
            {

                car2.SetActive(true);



                cameraCar2.SetActive(true);
                car2.transform.position = new Vector3(627.4664f, 6.06049f, 63.06037f);
                car2.transform.rotation = Quaternion.Euler(0, -3.364f, 0);

            }











        }
        else
        if (levelcheck == 2)
        {
            // From level 2 on, all four vehicles share one spawn position and rotation per level.
            // Only one vehicle is active, so there is no overlap.
            level2.SetActive(true);
            sound_even.Play();


            if (taxicheck == 1)
            {

                ferrari.SetActive(true);



                cameraferrari.SetActive(true);
                ferrari.transform.position = new Vector3(519.240f, 7.38f, 94.810f);
                ferrari.transform.rotation = Quaternion.Euler(0, -104.87f, 0);

            }

            else
            if (taxicheck == 2)
            {

                hammar.SetActive(true);



                camerahammar.SetActive(true);
                hammar.transform.position = new Vector3(519.240f, 7.38f, 94.810f);
                hammar.transform.rotation = Quaternion.Euler(0, -104.87f, 0);

            }
            else if (taxicheck == 3)
            {

                car1.SetActive(true);



                cameraCar1.SetActive(true);
                car1.transform.position = new Vector3(519.240f, 7.38f, 94.810f);
                car1.transform.rotation = Quaternion.Euler(0, -104.87f, 0);

            }
            else if (taxicheck == 4)
            {

                car2.SetActive(true);



                cameraCar2.SetActive(true);
                car2.transform.position = new Vector3(519.240f, 7.38f, 94.810f);
                car2.transform.rotation = Quaternion.Euler(0, -104.87f, 0);

            }

        }
        else
        if (levelcheck == 3)
        {
            // Level 3 gives taxicheck 1 a yaw of -108.5 and the other vehicles -108.6, a tenth of
            // a degree apart, all at the same position.
            level3.SetActive(true);
            sound_odd.Play();



            if (taxicheck == 1)
            {

                ferrari.SetActive(true);



                cameraferrari.SetActive(true);
                ferrari.transform.position = new Vector3(312.05f, 2.860f, 128.46f);
                ferrari.transform.rotation = Quaternion.Euler(0, -108.5f, 0);

            }

            else
             if (taxicheck == 2)
            {

                hammar.SetActive(true);



                camerahammar.SetActive(true);
                hammar.transform.position = new Vector3(312.05f, 2.860f, 128.46f);
                hammar.transform.rotation = Quaternion.Euler(0, -108.6f, 0);

            }
            else if (taxicheck == 3)
            {

                car1.SetActive(true);



                cameraCar1.SetActive(true);
                car1.transform.position = new Vector3(312.05f, 2.860f, 128.46f);
                car1.transform.rotation = Quaternion.Euler(0, -108.6f, 0);

            }
            else if (taxicheck == 4)
            {

                car2.SetActive(true);



                cameraCar2.SetActive(true);
                car2.transform.position = new Vector3(312.05f, 2.860f, 128.46f);
                car2.transform.rotation = Quaternion.Euler(0, -108.6f, 0);

            }
        }
        else
        if (levelcheck == 4)
        {
            // Level 4 uses one spawn pose for every vehicle, with only a yaw of -49.1 and no tilt.
            level4.SetActive(true);
            sound_even.Play();



            if (taxicheck == 1)
            {

                ferrari.SetActive(true);



                cameraferrari.SetActive(true);
                ferrari.transform.position = new Vector3(85.85f, 10.36f, 76.15f);
                ferrari.transform.rotation = Quaternion.Euler(0, -49.1f, 0);

            }
            else
            if (taxicheck == 2)
            {

                hammar.SetActive(true);



                camerahammar.SetActive(true);
                hammar.transform.position = new Vector3(85.85f, 10.36f, 76.15f);
                hammar.transform.rotation = Quaternion.Euler(0, -49.1f, 0);

            }
            else if (taxicheck == 3)
            {

                car1.SetActive(true);



                cameraCar1.SetActive(true);
                car1.transform.position = new Vector3(85.85f, 10.36f, 76.15f);
                car1.transform.rotation = Quaternion.Euler(0, -49.1f, 0);

            }
            else if (taxicheck == 4)
            {

                car2.SetActive(true);



                cameraCar2.SetActive(true);
                car2.transform.position = new Vector3(85.85f, 10.36f, 76.15f);
                car2.transform.rotation = Quaternion.Euler(0, -49.1f, 0);

            }

        }
        else
        if (levelcheck == 5)
        {
            // From level 5, the first Euler angle is non-zero in several levels. It rotates the
            // vehicle about its X axis, here -6 degrees, along with a yaw of 79.8.
            level5.SetActive(true);

            sound_odd.Play();



            if (taxicheck == 1)
            {

                ferrari.SetActive(true);



                cameraferrari.SetActive(true);
                ferrari.transform.position = new Vector3(226.03f, 12.94f, 186.9f);
                ferrari.transform.rotation = Quaternion.Euler(-6.0f, 79.8f, 0);

            }

            else
              if (taxicheck == 2)
            {

                hammar.SetActive(true);



                camerahammar.SetActive(true);
                hammar.transform.position = new Vector3(226.03f, 12.94f, 186.9f);
                hammar.transform.rotation = Quaternion.Euler(-6.0f, 79.8f, 0);

            }
            else if (taxicheck == 3)
            {

                car1.SetActive(true);



                cameraCar1.SetActive(true);
                car1.transform.position = new Vector3(226.03f, 12.94f, 186.9f);
                car1.transform.rotation = Quaternion.Euler(-6.0f, 79.8f, 0);

            }
            else if (taxicheck == 4)
            {

                car2.SetActive(true);



                cameraCar2.SetActive(true);
                car2.transform.position = new Vector3(226.03f, 12.94f, 186.9f);
                car2.transform.rotation = Quaternion.Euler(-6.0f, 79.8f, 0);

            }
        }
        else
        if (levelcheck == 6)
        {

            // Level 6 combines a small X rotation of -0.58 degrees with a yaw of 67.07, the same
            // for every vehicle.
            level6.SetActive(true);
            sound_even.Play();


            if (taxicheck == 1)
            {

                ferrari.SetActive(true);



                cameraferrari.SetActive(true);
                ferrari.transform.position = new Vector3(489.98f, 3.24f, 317.56f);
                ferrari.transform.rotation = Quaternion.Euler(-0.58f, 67.07f, 0);

            }
            else
               if (taxicheck == 2)
            {

                hammar.SetActive(true);



                camerahammar.SetActive(true);
                hammar.transform.position = new Vector3(489.98f, 3.24f, 317.56f);
                hammar.transform.rotation = Quaternion.Euler(-0.58f, 67.07f, 0);

            }
            else if (taxicheck == 3)
            {

                car1.SetActive(true);



                cameraCar1.SetActive(true);
                car1.transform.position = new Vector3(489.98f, 3.24f, 317.56f);
                car1.transform.rotation = Quaternion.Euler(-0.58f, 67.07f, 0);

            }
            else if (taxicheck == 4)
            {

                car2.SetActive(true);



                cameraCar2.SetActive(true);
                car2.transform.position = new Vector3(489.98f, 3.24f, 317.56f);
                car2.transform.rotation = Quaternion.Euler(-0.58f, 67.07f, 0);

            }

        }
        else
        if (levelcheck == 7)
        {

            // Level 7 has the largest X rotation in this file, 13.81 degrees, with a yaw of -122.
            level7.SetActive(true);
            sound_odd.Play();


            if (taxicheck == 1)
            {

                ferrari.SetActive(true);



                cameraferrari.SetActive(true);
                ferrari.transform.position = new Vector3(598.09f, 8.214f, 434.75f);
                ferrari.transform.rotation = Quaternion.Euler(13.81f, -122f, 0);

            }
            else
             if (taxicheck == 2)
            {

                hammar.SetActive(true);



                camerahammar.SetActive(true);
                hammar.transform.position = new Vector3(598.09f, 8.214f, 434.75f);
                hammar.transform.rotation = Quaternion.Euler(13.81f, -122f, 0);

            }
            else if (taxicheck == 3)
            {

                car1.SetActive(true);



                cameraCar1.SetActive(true);
                car1.transform.position = new Vector3(598.09f, 8.214f, 434.75f);
                car1.transform.rotation = Quaternion.Euler(13.81f, -122f, 0);

            }
            else if (taxicheck == 4)
            {

                car2.SetActive(true);



                cameraCar2.SetActive(true);
                car2.transform.position = new Vector3(598.09f, 8.214f, 434.75f);
                car2.transform.rotation = Quaternion.Euler(13.81f, -122f, 0);

            }
        }
        else
        if (levelcheck == 8)
        {

            // Level 8 spawns every vehicle with an X rotation of 5.5 and a yaw of -134.73.
            level8.SetActive(true);
            sound_even.Play();


            if (taxicheck == 1)
            {

                ferrari.SetActive(true);



                cameraferrari.SetActive(true);
                ferrari.transform.position = new Vector3(450.52f, 2.392f, 336.1f);
                ferrari.transform.rotation = Quaternion.Euler(5.5f, -134.73f, 0);

            }
            else
               if (taxicheck == 2)
            {

                hammar.SetActive(true);



                camerahammar.SetActive(true);
                hammar.transform.position = new Vector3(450.52f, 2.392f, 336.1f);
                hammar.transform.rotation = Quaternion.Euler(5.5f, -134.73f, 0);

            }
            else if (taxicheck == 3)
            {

                car1.SetActive(true);



                cameraCar1.SetActive(true);
                car1.transform.position = new Vector3(450.52f, 2.392f, 336.1f);
                car1.transform.rotation = Quaternion.Euler(5.5f, -134.73f, 0);

            }
            else if (taxicheck == 4)
            {

                car2.SetActive(true);



                cameraCar2.SetActive(true);
                car2.transform.position = new Vector3(450.52f, 2.392f, 336.1f);
                car2.transform.rotation = Quaternion.Euler(5.5f, -134.73f, 0);

            }
        }
        else
        if (levelcheck == 9)
        {


            // Level 9 keeps the 5.5-degree X rotation of level 8 but sets the yaw to 0.
            level9.SetActive(true);
            sound_odd.Play();


            if (taxicheck == 1)
            {

                ferrari.SetActive(true);



                cameraferrari.SetActive(true);
                ferrari.transform.position = new Vector3(62.102f, 15.437f, 312.4708f);
                ferrari.transform.rotation = Quaternion.Euler(5.5f, 0, 0);

            }
            else
              if (taxicheck == 2)
            {

                hammar.SetActive(true);



                camerahammar.SetActive(true);
                hammar.transform.position = new Vector3(62.102f, 15.437f, 312.4708f);
                hammar.transform.rotation = Quaternion.Euler(5.5f, 0, 0);

            }
            else if (taxicheck == 3)
            {

                car1.SetActive(true);



                cameraCar1.SetActive(true);
                car1.transform.position = new Vector3(62.102f, 15.437f, 312.4708f);
                car1.transform.rotation = Quaternion.Euler(5.5f, 0, 0);

            }
            else if (taxicheck == 4)
            {

                car2.SetActive(true);



                cameraCar2.SetActive(true);
                car2.transform.position = new Vector3(62.102f, 15.437f, 312.4708f);
                car2.transform.rotation = Quaternion.Euler(5.5f, 0, 0);

            }
        }
        else
        if (levelcheck == 10)
        {

            // Level 10 is the last case. A levelcheck above 10 or below 1 skips every branch, so
            // no level, sound, vehicle or camera is activated.
            level10.SetActive(true);
            sound_even.Play();



            if (taxicheck == 1)
            {

                ferrari.SetActive(true);



                cameraferrari.SetActive(true);
                ferrari.transform.position = new Vector3(311.34f, 3.244f, 443.1752f);
                ferrari.transform.rotation = Quaternion.Euler(-2.32f, 23.07f, 0);

            }
            else
                if (taxicheck == 2)
            {

                hammar.SetActive(true);



                camerahammar.SetActive(true);
                hammar.transform.position = new Vector3(311.34f, 3.244f, 443.1752f);
                hammar.transform.rotation = Quaternion.Euler(-2.32f, 23.07f, 0);

            }
            else if (taxicheck == 3)
            {

                car1.SetActive(true);



                cameraCar1.SetActive(true);
                car1.transform.position = new Vector3(311.34f, 3.244f, 443.1752f);
                car1.transform.rotation = Quaternion.Euler(-2.32f, 23.07f, 0);

            }
            else if (taxicheck == 4)
            {

                car2.SetActive(true);



                cameraCar2.SetActive(true);
                car2.transform.position = new Vector3(311.34f, 3.244f, 443.1752f);
                car2.transform.rotation = Quaternion.Euler(-2.32f, 23.07f, 0);

            }

        }




    }

    // Update is called once per frame
    void Update()
    {



    }
}
