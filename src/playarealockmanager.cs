/*
 * Records level progress in PlayerPrefs. Five seconds after the scene starts, every frame checks
 * whether the current level has no enemies left. If so, it raises the stored "unlock" value to one
 * more than the level number.
 */
using UnityEngine;
using System.Collections;

public class playarealockmanager : MonoBehaviour
{
    /// <summary>
    /// Stays 0 until endcheck sets it to 5; Update uses it to hold off the unlock check until then.
    /// </summary>
    int time1;
    public static int unlock;
    // Use this for initialization
    void Start()
    {
        // WaitForSeconds uses scaled time, so a time scale left at 0 by an earlier scene would
        // stop endcheck from ever finishing.
        Time.timeScale = 1f;
        StartCoroutine(endcheck());
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame after the delay. Repeated calls are harmless because each branch writes
        // only when the stored value is still below its target.
        if (time1 == 5)
        {
            unlockcheck();
        }
    }
    public void unlockcheck()
    {
        // Example: level 3 with totalenemy 0 and a stored unlock of 2 writes 4; if the stored
        // value is already 6, nothing changes. The level 14 branch writes nothing.
        if (sceneManager.level == 1 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 2)
        {
            PlayerPrefs.SetInt("unlock", 2);
        }
       else if (sceneManager.level == 2 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 3)
        {
            PlayerPrefs.SetInt("unlock", 3);
        }
        else if  (sceneManager.level == 3 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 4)
        {
            PlayerPrefs.SetInt("unlock", 4);
        }
       else if (sceneManager.level == 4 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 5)
        {
            PlayerPrefs.SetInt("unlock", 5);
        }
        else if (sceneManager.level == 5  && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 6)
        {
            PlayerPrefs.SetInt("unlock", 6);
        }
        else if   (sceneManager.level == 6 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 7)
        {
            PlayerPrefs.SetInt("unlock", 7);
        }
        else if   (sceneManager.level == 7 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 8)
        {
            PlayerPrefs.SetInt("unlock", 8);
        }
       else if (sceneManager.level == 8 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 9)
        {
            PlayerPrefs.SetInt("unlock", 9);
        }
       else if  (sceneManager.level == 9 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 10)
        {
            PlayerPrefs.SetInt("unlock", 10);
        }
       else if (sceneManager.level == 10 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 11)
        {
            PlayerPrefs.SetInt("unlock", 11);
        }
       else if  (sceneManager.level == 11 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 12)
        {
            PlayerPrefs.SetInt("unlock", 12);
        }
        else if (sceneManager.level == 12 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 13)
        {
            PlayerPrefs.SetInt("unlock", 13);
        }
       else if  (sceneManager.level == 13&& levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 14)
        {
            PlayerPrefs.SetInt("unlock", 14);
        }
        else if (sceneManager.level == 14 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt("unlock") < 15)
        {
        }
    }

    IEnumerator endcheck()
    {
        yield return new WaitForSeconds(5f);
        time1 = 5;
    }
    IEnumerator missionend()
    {
        while (true)
        {
            yield return new WaitForSeconds(0.5f);
        }
    }
    public void soundcall()
    {

    }
}
