/*
 * Shows a finger hint for the first 60 seconds of the scene. The hint hides while shitty.x is true
 * and reappears when it is false. After 60 seconds it stays hidden.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
public class fingerControll : MonoBehaviour {

    GameObject finger;
    public Joystick shitty;
    float timer;

    // Use this for initialization
    void Start () {
        // The hint is found by child index, so it depends on this hierarchy's order.
        finger = this.transform.GetChild(2).GetChild(0).gameObject;
        timer = 0f;
	}
	
	// Update is called once per frame
	void Update () {
       // timer stops growing at 60, so the else branch then runs every frame.
       if(timer < 60f)
        {
            timer += Time.deltaTime;
            if (shitty.x)
            {
                finger.SetActive(false);
            }
            else
            {
                finger.SetActive(true);

            }

        }
        else
        {
            finger.SetActive(false);

        }
	}
}
