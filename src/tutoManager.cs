using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class tutoManager : MonoBehaviour {

	public GameObject menu;
	public hummerScript h;
	public GameObject pauseMenu;
	private bool adIsShown;
	// Use this for initialization
	void Start () {
		menu.SetActive (false);
		adIsShown=false;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			pauseGame ();
		}
	}
	//level finished
	void OnTriggerEnter(){
		//next level unlocked
		PlayerPrefs.SetInt ("intro0Finished", 1);
		menu.SetActive (true);
		h.levelIsFinished = true;
		if (adIsShown == false) {
			adIsShown = true;
			StartCoroutine (showAfter ()); 
		}
	}
	//showing ad after a while
	IEnumerator showAfter(){
		yield return new WaitForSeconds (0.5f);
		admobAds.ShowInterstitial ();
	}

	public void pauseGame(){
		pauseMenu.SetActive (true);
		StartCoroutine (showAfter ());
	}
	public void resumeGame(){
		pauseMenu.SetActive (false);
	}
}
