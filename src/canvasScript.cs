/*
 * Builds the level menu from saved progress flags. On Start it finds menu parts by child index and
 * unlocks level cards and achievement marks according to PlayerPrefs. Update hides the splash
 * image once the first interstitial has shown or after 4 seconds. OnLevelClick loads a level scene
 * only when the flag that unlocks that card is set.
 */
using UnityEngine;
public class canvasScript : MonoBehaviour {

    private GameObject achieved;
    private GameObject achieved2;
    private GameObject achieved3;
    private GameObject achieved4;
    private GameObject firstPopUp;
    private GameObject secondPopUp;
    private GameObject loadingImage;

    private float counter;

    private GameObject soon;

    void Start()
    {
        // Every lookup by index depends on the exact child order under this canvas. Reordering the
        // hierarchy would point these fields at the wrong objects.
        achieved = this.transform.GetChild(6).gameObject;//achive3_tuto
        achieved2 = this.transform.GetChild(7).gameObject;//achieve1_tuto
        achieved3 = this.transform.GetChild(10).gameObject;//achieve2_tuto
        achieved4 = this.transform.GetChild(11).gameObject;// ///// achieve3_tuto

        firstPopUp = this.transform.GetChild(8).gameObject;
        secondPopUp = this.transform.GetChild(13).gameObject;
        loadingImage = this.transform.GetChild(12).gameObject;//splash
        loadingImage.SetActive(true);
        counter = 0f;

        soon = this.transform.GetChild(5).GetChild(1).gameObject;//comingSoon
       
        // GetInt returns 0 for a key that has never been saved, so a fresh install leaves every
        // card locked.
        if (PlayerPrefs.GetInt("tutoFinished") == 1)
        {
            // Each card hides child 2 (the lock) and shows child 0 (its texture).
            this.transform.GetChild(2)//level2
            .GetChild(2).gameObject//locker
            .SetActive(false);
            this.transform.GetChild(2)//level2
            .GetChild(0).gameObject//levelTexture
            .SetActive(true);
            achieved.SetActive(true); //achieve3_tuto

        }
        if (PlayerPrefs.GetInt("intro0Finished") == 1)
        {
            this.transform.GetChild(3)//level3
            .GetChild(2).gameObject//locker
            .SetActive(false);
            this.transform.GetChild(3)//level3
            .GetChild(0).gameObject//levelTexture
            .SetActive(true);
            achieved2.SetActive(true); //achieve1_tuto

        }
        // introFinished unlocks both child 3 and child 4, so card 3 also opens even when
        // intro0Finished is not set.
        if (PlayerPrefs.GetInt("introFinished") == 1)
        {
            this.transform.GetChild(4)//level4
            .GetChild(2).gameObject//locker
            .SetActive(false);
            this.transform.GetChild(4)//level4
            .GetChild(0).gameObject//levelTexture
            .SetActive(true);
            this.transform.GetChild(3)//level3
           .GetChild(2).gameObject//locker
           .SetActive(false);
            this.transform.GetChild(3)//level3
            .GetChild(0).gameObject//levelTexture
            .SetActive(true);
            achieved3.SetActive(true); //achieve2_tuto


        }
        // finishedLevels is written by collisionDetection when a finish trigger is entered.
        if (PlayerPrefs.GetInt("finishedLevels") == 1)
        {
            this.transform.GetChild(4)//level4
            .GetChild(2).gameObject//locker
            .SetActive(false);
            this.transform.GetChild(4)//level4
            .GetChild(0).gameObject//levelTexture
            .SetActive(true);
            this.transform.GetChild(3)//level3
           .GetChild(2).gameObject//locker
           .SetActive(false);
            this.transform.GetChild(3)//level3
            .GetChild(0).gameObject//levelTexture
            .SetActive(true);
            achieved4.SetActive(true);  ////////// achive3_tuto
            achieved3.SetActive(true);//achieve2_tutoo
            soon.SetActive(true);//comingSoon
        }
        else
        {
            // firstPopUp is hidden unless finishedLevels is 1. In that case it keeps whatever
            // active state it has in the scene.
            firstPopUp.SetActive(false);
            
        }



    }

    // Update is called once per frame
    void Update()
    {
        counter += Time.deltaTime;
        // counter grows without a reset, so after 4 seconds this hides the splash on every frame.
        if (counter > 4f || (admobAds.firstInterstitialShown))
        {
            loadingImage.SetActive(false);
        }


    }
    /// <summary>
    /// level is a build index. The button for level n uses card child n-1 and needs the same flag
    /// that unlocks that card in Start. For example, level 4 uses child 3 and needs intro0Finished.
    /// </summary>
    public void OnLevelClick(int level)
    {
            if (level == 2)
            {
                // Level 2 has no condition. Child 1 of the card is switched on just before its
                // scene loads.
                this.transform.GetChild(1).GetChild(1).gameObject.SetActive(true);
                Application.LoadLevel(level);
            }
            else if (level == 3)
            {
                if (PlayerPrefs.GetInt("tutoFinished") == 1)
                {
                    this.transform.GetChild(2).GetChild(1).gameObject.SetActive(true);
                    Application.LoadLevel(level);
                }
            }
            else if (level == 4)
            {
                if (PlayerPrefs.GetInt("intro0Finished") == 1)
                {
                    this.transform.GetChild(3).GetChild(1).gameObject.SetActive(true);
                    Application.LoadLevel( level);
                }
            }
            else if (level == 5)
            {

                if (PlayerPrefs.GetInt("introFinished") == 1)
                {
                    this.transform.GetChild(4).GetChild(1).gameObject.SetActive(true);
                    Application.LoadLevel(level);
                }
            }
        
    }

    public void closingFirstPopUp()
    {
        firstPopUp.SetActive(false);
    }
    public void activatingSecondPopUp()
    {
        secondPopUp.SetActive(true);
  
    }
    public void closingSecondPopUp()
    {
        secondPopUp.SetActive(false);
      
    }
    public void rateUsClicked()
    {
        // Opens the game's store listing so the player can rate it.
        Application.OpenURL("http://play.google.com/store/apps/details?id=com.hammerman2.hammermangetoverthis");
    }
}
