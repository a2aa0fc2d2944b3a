/*
 * On start, shows the level selection object with a native ad banner when Play.flag is 1, and
 * hides it otherwise.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;

public class LevelPAnel : MonoBehaviour
{

    public GameObject LevelSelection;


    // Use this for initialization
    void Start()
    {


        if (Play.flag == 1)
        {
            // Removes the menuR banner before placing the 580x250 Level_Selection banner at top
            // centre.
            admob.Admob.Instance().removeNativeBanner("menuR");
            admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(580, 250), admob.AdPosition.TOP_CENTER, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID", "Level_Selection");
            LevelSelection.SetActive(true);
        }
        else
        {
            // Any flag value other than 1 lands here.
            LevelSelection.SetActive(false);
        }



    }

    // Update is called once per frame
    void Update()
    {

    }

}
