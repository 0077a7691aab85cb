using UnityEngine;

public class wateverScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void enablePopUp(){
		this.transform.GetChild(0).gameObject.SetActive(true);
	}
	public void disablePopUp(){
		this.transform.GetChild(0).gameObject.SetActive(false);
	}
	public void rateUsClicked(){
		Application.OpenURL("http://play.google.com/store/apps/details?id=com.example.game");
	}
}
