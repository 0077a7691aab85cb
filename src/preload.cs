/*
 * Loads the scene at build index 1 as soon as it starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class preload : MonoBehaviour {
	void Start () {
		SceneManager.LoadScene (1);
	}
}
