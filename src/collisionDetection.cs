/*
 * Handles the finish trigger and the in-level popups. Entering the trigger marks progress, stops
 * the hammer and shows the finish menu, with one delayed interstitial. The save and checkpoint
 * buttons write and read x/y positions of the player, camera and fasT in PlayerPrefs, and they
 * show interstitials along the way.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;
public class collisionDetection : MonoBehaviour {//collision detector is attached to finish circle triggers
    public GameObject menu;
    /// <summary>
    /// Setting levelIsFinished on it on finish is what stops further hammer input.
    /// </summary>
    public hummerScript Hummer;//the script attached to the hummer or restart button to stop further player's movements
    public GameObject pauseMenu;

    bool adIsShown;

    public Transform playerT;
    public Transform camT;
    public Transform fasT;
    public GameObject savePopUp;
    public GameObject checkPointPopUp;
    public GameObject noCheckPointPopUp;
    public GameObject saveDonePopUp;
    public GameObject holder;
    /// <summary>
    /// Counts checkpoint clicks so that every second click shows an interstitial.
    /// </summary>
    int checkpointsCounter;
    // Use this for initialization
    void Start () {
        menu.SetActive(false);
        adIsShown = false;
        checkpointsCounter = 0;

    }
	
	// Update is called when game is running.
	void Update () {
		// On Android the back button reports as Escape, so it opens the pause menu as well.
		if(Input.GetKeyDown(KeyCode.Escape))
        {
            pauseGame();
        }
	}
    private void OnTriggerEnter()//default event of triggers
    {

        // This flag is what canvasScript reads to unlock the later cards and achievements.
        PlayerPrefs.SetInt("finishedLevels", 1);//used for displaying the check
        menu.SetActive(true);//the congrat popup window
        Hummer.levelIsFinished = true;
        holder.SetActive(false);

        // adIsShown limits this component to one finish ad, even if the trigger is entered again.
        if (!adIsShown)
        {

        adIsShown = true;
        StartCoroutine(showAfter());
        }
    }

    IEnumerator showAfter()
    {
        // The half-second wait lets the finish menu appear before the ad covers it.
        yield return new WaitForSeconds(0.5f);
        admobAds.ShowInterstitial();

        
    }
    IEnumerator showDoneAfter()
    {
        yield return new WaitForSeconds(1f);
        saveDonePopUp.SetActive(true);


    }
    IEnumerator showCheckPointAfter()
    {
        // A checkpoint counts only when both coordinates are non-zero. Missing keys read as 0, so
        // with nothing saved the no-checkpoint popup appears after 0.2 seconds and the click
        // counter resets.
        if (PlayerPrefs.GetFloat("playerXL1") != 0f && PlayerPrefs.GetFloat("playerYL1") != 0f)
        {
            checkPointPopUp.SetActive(true);
        }
        else
        {
            yield return new WaitForSeconds(0.2f);
            noCheckPointPopUp.SetActive(true);
            checkpointsCounter = 0;

        }


    }
    public void saveClicked()
    {
        savePopUp.SetActive(true);
    }

    public void onWatchAdClick()
    {
        // Only x and y are stored. On restore each transform keeps its current z.
        PlayerPrefs.SetFloat("playerXL1",playerT.position.x);
        PlayerPrefs.SetFloat("playerYL1", playerT.position.y);
        PlayerPrefs.SetFloat("camXL1", camT.position.x);
        PlayerPrefs.SetFloat("camYL1",camT.position.y );
        PlayerPrefs.SetFloat("fasXL1", fasT.position.x);
        PlayerPrefs.SetFloat("fasYL1", fasT.position.y);
        savePopUp.SetActive(false);
        checkpointsCounter = 0;
        // The interstitial shows immediately, and the done popup follows 1 second later.
        admobAds.ShowInterstitial();
        StartCoroutine(showDoneAfter());
    }
    public void onSaveDoneClose()
    {
        saveDonePopUp.SetActive(false);
    }
    public void onNoSaveClick()
    {
        savePopUp.SetActive(false);
    }
    public void checkPointClicked()
    {

        // For example, click 1 leaves the counter at 1, and click 2 shows an ad and resets it to
        // 0.
        checkpointsCounter++;
        if (checkpointsCounter > 1)
        {
            checkpointsCounter = 0;
            admobAds.ShowInterstitial();
        }
        StartCoroutine(showCheckPointAfter());
    }
    public void onYesCheckPointClick()
    {

   
        // The values are read back from the keys written by onWatchAdClick.
        playerT.position = new Vector3(PlayerPrefs.GetFloat("playerXL1"), PlayerPrefs.GetFloat("playerYL1"),playerT.position.z);
        camT.position = new Vector3(PlayerPrefs.GetFloat("camXL1"), PlayerPrefs.GetFloat("camYL1"), camT.position.z);
        fasT.position = new Vector3(PlayerPrefs.GetFloat("fasXL1"), PlayerPrefs.GetFloat("fasYL1"), fasT.position.z);
        checkPointPopUp.SetActive(false);

    }
    public void onNoCheckpointClick()
    {

        checkPointPopUp.SetActive(false);

    }
    public void onCloseCheckpointClick()
    {

        noCheckPointPopUp.SetActive(false);

    }
    public void pauseGame()
    {
       // This only activates the pause menu object and changes nothing else.
       pauseMenu.SetActive(true);
    }

    public void resumeGame()
    {
        pauseMenu.SetActive(false);
    }
}
