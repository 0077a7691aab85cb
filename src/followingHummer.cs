/*
 * Keeps this canvas object at the hammer's world position every frame, so the image inside it
 * follows the hammer.
 */
using UnityEngine;

public class followingHummer : MonoBehaviour {
//THIS SCRIPT SHOWS THE HAMMER IN THE BACKGROUND ONTO THE CAMERA CANVAS 

//BY WAY OF ATTAKCHING THIS SCRIPT TO A GAMEOBJECT PUT INSIDE THE CANVAS O WHICH A RAW IMAGE WILL FOLLOW
//drag the hummer.rigidbody to hammer field called "player transform"  to see the effect
    public Transform hummer;
	// Use this for initialization
	void Start () {
        // Setting the position in Start as well means it is already correct on the first rendered
        // frame.
        this.transform.position = hummer.position;

    }
	
	// Update is called once per frame
	void Update () {
        this.transform.position = hummer.position;
    }
}
