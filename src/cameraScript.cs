/*
 * Makes the camera follow its target at a fixed position offset, which is captured when the scene
 * starts. The offset is reapplied after all Update calls each frame. Only position is copied, so
 * the camera never rotates with the target.
 */
using UnityEngine;

public class cameraScript : MonoBehaviour
{
    //camera script is attached to the scene's camera

    //to use this code : drag player's transform to "object to follow's transform field" then drag camera itself to inspector
    //this code causes camera to follow player's path with an offset (relative position) to player's position

    public Transform objectToFollow;
    Vector3 offset;

    private void Awake()
    {
        // Caps rendering at 50 frames per second for the whole application.
        Application.targetFrameRate = 50;
     
    }
    // Use this for initialization
    void Start()
    {
          // For example, a camera at (0, 2, -10) with the target at (0, 0, 0) keeps the offset (0,
          // 2, -10).
          offset = this.transform.position - objectToFollow.position;

    }

    // Update is called once per frame
    void LateUpdate()
    {
          // Running in LateUpdate means this uses the target's position after it has moved this
          // frame.
          this.transform.position=  offset +objectToFollow.position  ;

 
    }
}
