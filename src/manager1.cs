using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class manager1: MonoBehaviour {

	public GameObject menu;
	public hummerScript h;
	public GameObject pauseMenu;
	private bool adIsShown;
	public Transform playerT;
	public Transform camT;
	public Transform fasT;
	//saving part
	public GameObject savePopUp;
	public GameObject checkPointPopUp;
	public GameObject noCheckPointPopUp;
	public GameObject saveDonePopUp;
	//checkpoint part
	private int checkpointsCounter;
	public GameObject holder;
	// Use this for initialization
	void Start () {
		menu.SetActive (false);
		adIsShown=false;
		checkpointsCounter = 0;
	}
	
	// Update is called once per frame
	void Update () {
		//android back button pauses the game
		if (Input.GetKeyDown (KeyCode.Escape)) {
			pauseGame ();
		}
	}
	//called when player enters finish line
	void OnTriggerEnter(){
		//this level finished
		PlayerPrefs.SetInt ("introFinished", 1);
		menu.SetActive (true);
		//making sure hummers dont move after the win
		h.levelIsFinished = true;
		holder.SetActive (false);
		if (adIsShown == false) {
			adIsShown = true;
			StartCoroutine (showAfter ());
		}
	}
	//showing ad after 0.5 seconds when player completes level
	IEnumerator showAfter(){
		yield return new WaitForSeconds (0.5f);
		admobAds.ShowInterstitial ();
	}
	//show save is done popup after a while
	IEnumerator showDoneAfter(){
		yield return new WaitForSeconds (1.0f);
		saveDonePopUp.SetActive (true);
	}
	//checkpoint popup menu
	IEnumerator showCheckPointAfter(){
		if ((PlayerPrefs.GetFloat ("playerXL0") != 0) && (PlayerPrefs.GetFloat ("playerYL0") != 0)) {
			checkPointPopUp.SetActive (true);
		} else {
			yield return new WaitForSeconds (0.2f);
			noCheckPointPopUp.SetActive (true);
			checkpointsCounter = 0;
		}
	}
	//save button clicked
	public void saveClicked(){
		savePopUp.SetActive (true);
	}
	public void onWatchAdClick(){
		//level saving part
		PlayerPrefs.SetFloat ("playerXL0", playerT.position.x);
		PlayerPrefs.SetFloat ("playerYL0", playerT.position.y);
		PlayerPrefs.SetFloat ("camXL0", camT.position.x);
		PlayerPrefs.SetFloat ("camYL0", camT.position.y);
		PlayerPrefs.SetFloat ("fasXL0", fasT.position.x);
		PlayerPrefs.SetFloat ("fasYL0", fasT.position.y);
		savePopUp.SetActive (false);
		StartCoroutine (showDoneAfter ());
		checkpointsCounter=0;
		admobAds.ShowInterstitial ();
	}
	public void onSaveDoneClose(){
		saveDonePopUp.SetActive (false);
	}
	public void onNoSaveClick(){
		savePopUp.SetActive (false);
	}

	public void checkPointClicked(){
		checkpointsCounter++;
		if (checkpointsCounter > 1) {
			checkpointsCounter=0;
			admobAds.ShowInterstitial ();
		}
		StartCoroutine (showCheckPointAfter ());
	}
	public void onYesCheckPointClick(){
		playerT.position = new Vector3 (PlayerPrefs.GetFloat ("playerXL0"), PlayerPrefs.GetFloat ("playerYL0"), playerT.position.z);
		camT.position = new Vector3 (PlayerPrefs.GetFloat ("camXL0"), PlayerPrefs.GetFloat ("camYL0"), camT.position.z);
		fasT.position = new Vector3 (PlayerPrefs.GetFloat ("fasXL0"), PlayerPrefs.GetFloat ("fasYL0"), fasT.position.z);
		checkPointPopUp.SetActive (false);
	}
	public void onNoCheckpointClick(){
		checkPointPopUp.SetActive (false);
	}
	public void onCloseCheckpointClick(){
		noCheckPointPopUp.SetActive (false);
	}
	public void pauseGame(){
		pauseMenu.SetActive (true);
	}
	public void resumeGame(){
		pauseMenu.SetActive (false);
	}
}
