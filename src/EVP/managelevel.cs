/*
 * Sets up the chosen level when the scene starts. It reads the static sceneManager.level and
 * switches the lighting to night for some levels. After a short delay it finds the player vehicle,
 * activates that level's object, moves the vehicle onto that level's reference transform and sends
 * the traffic vehicles along that level's waypoint path. The static free flag adds a free-roam
 * start that first hides the level container. Finally the main camera is snapped onto the vehicle
 * and told to follow it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace EVP
{
public class managelevel : MonoBehaviour
    {//game objects
        /// <summary>
        /// Per-level root objects. The levelN method with the matching number activates its own
        /// object and never deactivates the others.
        /// </summary>
        public GameObject L1;
        public GameObject L2;
        public GameObject L3;
        public GameObject L4;

        public GameObject L5;
        public GameObject L6;
        public GameObject L7;
        public GameObject L8;

        public GameObject L9;
        public GameObject L10;
        public GameObject L11;
        public GameObject L12;

        public GameObject L13;
        public GameObject L14;
        public GameObject L15;
        /// <summary>
        /// Skybox material that Start assigns for the night levels.
        /// </summary>
        public Material night;
        /// <summary>
        /// Overwritten in startgame by the object tagged "bus", so whatever is assigned here in the
        /// inspector is not what the level code moves.
        /// </summary>
        public GameObject player;//player car
        public GameObject camera1;//main camera
        public GameObject camera2;//2nt camera
        /// <summary>
        /// Spawn markers: when levelN runs, the vehicle copies both position and rotation from
        /// refN. ref14 is also used for the free start, and level 15 has no marker because it uses
        /// fixed coordinates.
        /// </summary>
        public GameObject ref1;
        public GameObject ref2;
        public GameObject ref3;
        public GameObject ref4;
        public GameObject ref5;
        public GameObject ref6;
        public GameObject ref7;
        public GameObject ref8;
        public GameObject ref9;
        public GameObject ref10;
        public GameObject ref11;
        public GameObject ref12;
        public GameObject ref13;
        public GameObject ref14;
        /// <summary>
        /// Container that is deactivated only in the free start.
        /// </summary>
        public GameObject allLevels;
        /// <summary>
        /// Levels 1 to 14 point each entry at one path and start it; level 15 leaves these vehicles
        /// untouched.
        /// </summary>
        public SWS.splineMove[] trafficVehicles;
        /// <summary>
        /// Levels 1 to 13 index this by level minus one (level 5 reads index 4), so it needs at
        /// least 13 entries for those levels to run without an index error; level 14 reads index
        /// 10.
        /// </summary>
        public SWS.PathManager[] wayPointPaths;

        /// <summary>
        /// Static, so its value is whatever was set before this scene loaded, and it persists
        /// across scene loads until it is changed.
        /// </summary>
        public static bool free;
        public bool c;
        public AudioClip impact;
        public AudioSource audioSrc;



        /// <summary>
        /// startgame is started first, but its body runs only after its 0.1 s wait, so the lighting
        /// below is already applied by the time the level is built.
        /// </summary>
        void Start()
        {
            StartCoroutine(startgame());
            // White ambient light is the default. Levels 2, 5, 6, 9 and 12 replace it with black
            // ambient light and the night skybox; every other level keeps the white ambient light
            // and the scene's own skybox.
            RenderSettings.ambientLight = Color.white;
            if (sceneManager.level == 2)
            {
                RenderSettings.ambientLight = Color.black;
                RenderSettings.skybox = night;
            }
            if (sceneManager.level == 3)
            {

            }
            if (sceneManager.level == 4)
            {

            }
            if (sceneManager.level == 5)
            {
                RenderSettings.ambientLight = Color.black;
                RenderSettings.skybox = night;
            }
            if (sceneManager.level == 6)
            {
                RenderSettings.ambientLight = Color.black;
                RenderSettings.skybox = night;
            }
            if (sceneManager.level == 7)
            {

            }
            if (sceneManager.level == 8)
            {

            }
            if (sceneManager.level == 9)
            {
                RenderSettings.ambientLight = Color.black;
                RenderSettings.skybox = night;

            }
            if (sceneManager.level == 10)
            {

            }
            if (sceneManager.level == 11)
            {

            }
            if (sceneManager.level == 12)
            {
                RenderSettings.ambientLight = Color.black;
                RenderSettings.skybox = night;
            }
            if (sceneManager.level == 13)
            {

            }
           

        }



        // Update is called once per frame
        void Update()
        {


        }


        /// <summary>
        /// Builds the selected level shortly after the scene starts, then attaches the camera.
        /// </summary>
        IEnumerator startgame()
        {

            yield return new WaitForSeconds(0.1f);
            // If no object carries the "bus" tag, player becomes null and every placement below
            // throws.
            player = GameObject.FindGameObjectWithTag("bus");
       // Free start: hide all level content and put the vehicle on ref14. The level switch below
       // still runs, so a level method can move the vehicle again; with level 14 it lands on ref14
       // both times.
       if(free)
            {
            allLevels.SetActive(false);
                player.transform.position = ref14.transform.position;
                player.transform.rotation = ref14.transform.rotation;
            }
            // Only values 1 to 15 select a level. Any other value builds nothing and leaves the
            // vehicle where it was found, although the camera still snaps to it.
            if (sceneManager.level == 1)
            {
                level1();
            }
            else if (sceneManager.level == 2)
            {
                level2();
            }

            else if (sceneManager.level == 3)
            {
                level3();
            }
            else if (sceneManager.level == 4)
            {
                level4();
            }

            else if (sceneManager.level == 5)
            {
                level5();
            }
            else if (sceneManager.level == 6)
            {
                level6();
            }

            else if (sceneManager.level == 7)
            {
                level7();
            }
            else if (sceneManager.level == 8)
            {
                level8();
            }

            else if (sceneManager.level == 9)
            {
                level9();
            }
            else if (sceneManager.level == 10)
            {
                level10();
            }

            else if (sceneManager.level == 11)
            {
                level11();
            }
            else if (sceneManager.level == 12)
            {
                level12();
            }


            else if (sceneManager.level == 13)
            {
                level13();
            }
            else if (sceneManager.level == 14)
            {
                level14();
            }
            else if (sceneManager.level == 15)
            {
                level15();
            }




            // Runs after placement, so the camera starts at the vehicle's final pose and follows
            // that vehicle's transform.
            camera1.transform.position = player.transform.position;
            camera1.transform.rotation = player.transform.rotation;
            camera1.GetComponent<RCCCarCamera>().playerCar = player.transform;
        }


        /// <summary>
        /// Unlike levels 2 to 14, this places the vehicle before starting traffic; the order makes
        /// no difference because the two steps touch different objects.
        /// </summary>
        public void level1()
        {

            L1.SetActive(true);
            Debug.Log("1 is called");
            player.transform.position = ref1.transform.position;
            player.transform.rotation = ref1.transform.rotation;
            for (int k = 0; k < trafficVehicles.Length; k++)
            {
                // The path index comes from sceneManager.level, not from this method's number.
                // Calling level1 while the level is 4 therefore sends traffic along path 3.
                trafficVehicles[k].pathContainer = wayPointPaths[sceneManager.level - 1];
                // StartMove uses the path assigned just above, so the assignment has to come
                // first.
                trafficVehicles[k].StartMove();
            }


        }



        public void level2()
        {
            for (int k = 0; k < trafficVehicles.Length; k++)
            {

                // Same level-minus-one lookup as level1: level 2 reads path 1.
                trafficVehicles[k].pathContainer = wayPointPaths[sceneManager.level-1];
                trafficVehicles[k].StartMove();
            }
            L2.SetActive(true);
            player.transform.position = ref2.transform.position;
            player.transform.rotation = ref2.transform.rotation;

  
        }

        public void level3()
        {
            for (int k = 0; k < trafficVehicles.Length; k++)
            {

                trafficVehicles[k].pathContainer = wayPointPaths[sceneManager.level-1];
                trafficVehicles[k].StartMove();
            }
            L3.SetActive(true);
            player.transform.position = ref3.transform.position;
            player.transform.rotation = ref3.transform.rotation;

      
        }
        public void level4()
        {
            for (int k = 0; k < trafficVehicles.Length; k++)
            {

                trafficVehicles[k].pathContainer = wayPointPaths[sceneManager.level-1];
                trafficVehicles[k].StartMove();
            }
            L4.SetActive(true);
            player.transform.position = ref4.transform.position;
            player.transform.rotation = ref4.transform.rotation;

        }
        public void level5()
        {
            for (int k = 0; k < trafficVehicles.Length; k++)
            {

                trafficVehicles[k].pathContainer = wayPointPaths[sceneManager.level-1];
                trafficVehicles[k].StartMove();
            }

            L5.SetActive(true);
            player.transform.position = ref5.transform.position;
            player.transform.rotation = ref5.transform.rotation;

        }
        public void level6()
        {
            for (int k = 0; k < trafficVehicles.Length; k++)
            {

                trafficVehicles[k].pathContainer = wayPointPaths[sceneManager.level-1];
                trafficVehicles[k].StartMove();
            }
            L6.SetActive(true);
            player.transform.position = ref6.transform.position;
            player.transform.rotation = ref6.transform.rotation;
           
        }
        public void level7()
        {for (int k = 0; k < trafficVehicles.Length; k++)
            {

                trafficVehicles[k].pathContainer = wayPointPaths[sceneManager.level-1];
                trafficVehicles[k].StartMove();
            }
            L7.SetActive(true);
            player.transform.position = ref7.transform.position;
            player.transform.rotation = ref7.transform.rotation;
            
        }
        public void level8()
        {
            for (int k = 0; k < trafficVehicles.Length; k++)
            {

                trafficVehicles[k].pathContainer = wayPointPaths[sceneManager.level-1];
                trafficVehicles[k].StartMove();
            }
            L8.SetActive(true);
            player.transform.position = ref8.transform.position;
            player.transform.rotation = ref8.transform.rotation;
         
        }
        public void level9()
        {
            for (int k = 0; k < trafficVehicles.Length; k++)
            {

                trafficVehicles[k].pathContainer = wayPointPaths[sceneManager.level-1];
                trafficVehicles[k].StartMove();
            }
            L9.SetActive(true);
            player.transform.position = ref9.transform.position;
            player.transform.rotation = ref9.transform.rotation;
            
        }
        public void level10()
        {
            for (int k = 0; k < trafficVehicles.Length; k++)
            {

                trafficVehicles[k].pathContainer = wayPointPaths[sceneManager.level-1];
                trafficVehicles[k].StartMove();
            }
            L10.SetActive(true);
            player.transform.position = ref10.transform.position;
            player.transform.rotation = ref10.transform.rotation;
          
        }
        public void level11()
        {
            for (int k = 0; k < trafficVehicles.Length; k++)
            {

                trafficVehicles[k].pathContainer = wayPointPaths[sceneManager.level-1];
                trafficVehicles[k].StartMove();
            }
            L11.SetActive(true);
            player.transform.position = ref11.transform.position;
            player.transform.rotation = ref11.transform.rotation;
           
        }
        public void level12()
        {
            for (int k = 0; k < trafficVehicles.Length; k++)
            {

                trafficVehicles[k].pathContainer = wayPointPaths[sceneManager.level-1];
                trafficVehicles[k].StartMove();
            }
            L12.SetActive(true);
            player.transform.position = ref12.transform.position;
            player.transform.rotation = ref12.transform.rotation;
            
        }
        public void level13()
        {
            for (int k = 0; k < trafficVehicles.Length; k++)
            {

                trafficVehicles[k].pathContainer = wayPointPaths[sceneManager.level-1];
                trafficVehicles[k].StartMove();
            }
            L13.SetActive(true);
            player.transform.position = ref13.transform.position;
            player.transform.rotation = ref13.transform.rotation;
          
        }
        public void level14()
        {
            for (int k = 0; k < trafficVehicles.Length; k++)
            {

                // Fixed index, independent of sceneManager.level.
                trafficVehicles[k].pathContainer = wayPointPaths[10]; //free traffic path
                trafficVehicles[k].StartMove();
            }
            L14.SetActive(true);
            player.transform.position = ref14.transform.position;
            player.transform.rotation = ref14.transform.rotation;
           
        }
        /// <summary>
        /// Activates L15 and places the vehicle at hard-coded coordinates with a rotation around
        /// the vertical axis only. No traffic is started, so the traffic vehicles stay as they
        /// were.
        /// </summary>
        public void level15()
        {
            L15.SetActive(true);
            player.transform.position = new Vector3(400.21f, 9.420263f, 216.605f);
            player.transform.rotation =Quaternion.Euler(0f, 273.84f, 0f);
          
        }
       
    }
}
