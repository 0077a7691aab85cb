using UnityEngine;

public class thisWayScam : MonoBehaviour {
	private GameObject thisWay;
	private GameObject sorry;
	// Use this for initialization
	void Start () {
		thisWay = this.transform.GetChild (1).gameObject;
		sorry = this.transform.GetChild (2).gameObject;
		thisWay.SetActive (true);
		sorry.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(){
		thisWay.SetActive (false);
		sorry.SetActive (true);
	}
}
