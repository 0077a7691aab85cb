using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class hummerScript : MonoBehaviour {
	public Transform centerOfRotation;
	public float rate;
	public float power;
	public bermaScript bScript;
	public float slerpingTime;
	public float collisionDrag;
	public float rotationSpeed;
	public float minDistanceRange;
	private Vector3 perpVector;
	public bool levelIsFinished;
	private float normalDrag;
	private Rigidbody rb;
	private Vector3 directionToGo;
	private Vector3 StartDirection;
	private Vector3 currentPos;
	private Transform firstChild;
	private Transform secondChild;
	private Transform thirdChild;
	private Transform fourthChild;
	private Transform fifthChild;
	private Transform sixthChild;
	private bool collisionStayIsCalled;
	private bool isInCollision;
	private Vector3 joyStickPosition;
	private int numberOfColliders;

	// Use this for initialization
	void Start () {
		levelIsFinished=false;
		numberOfColliders=0;
		collisionStayIsCalled=false;
		isInCollision=false;
		rb = GetComponent<Rigidbody> ();
		normalDrag = bScript.getDrag ();
		firstChild = this.transform.GetChild (0);
		secondChild = this.transform.GetChild (1);
		thirdChild = this.transform.GetChild (2);
		fourthChild = this.transform.GetChild (3);
		fifthChild = this.transform.GetChild (4);
		sixthChild = this.transform.GetChild (5);
	}
	
	// Update is called once per frame
	void Update () {
		//Setting target of the cart
		directionToGo = new Vector3 (CrossPlatformInputManager.GetAxis ("Horizontal"), CrossPlatformInputManager.GetAxis ("Vertical"), 0) * rate + centerOfRotation.position;
		//Taking input from joystick
		joyStickPosition=new Vector3(CrossPlatformInputManager.GetAxis ("Horizontal"), CrossPlatformInputManager.GetAxis ("Vertical"),0);
		//Checking if we are up or below the bridge
		//rotating the cart on its pivots
		if ((transform.position.y-centerOfRotation.position.y) > -0.5) {
			firstChild.rotation = Quaternion.Lerp (firstChild.rotation, thirdChild.rotation,rotationSpeed*Time.deltaTime);
			secondChild.rotation = Quaternion.Lerp (secondChild.rotation, fourthChild.rotation, rotationSpeed*Time.deltaTime);
		} else {
			firstChild.rotation = Quaternion.Lerp (firstChild.rotation, fifthChild.rotation, rotationSpeed*Time.deltaTime);
			secondChild.rotation = Quaternion.Lerp (secondChild.rotation, sixthChild.rotation, rotationSpeed*Time.deltaTime);
		}
		//turning the cart towards the center of rotation
		if (transform.position.x-centerOfRotation.position.x > 0) {
			transform.LookAt (centerOfRotation.position, Vector3.up);
		} else {
			transform.LookAt (centerOfRotation.position, -Vector3.up);
		}
	}
	void FixedUpdate(){
		collisionStayIsCalled=false;
		//no more forces once the level is finished
		if (levelIsFinished == true) {
			return;
		}
		//if the cart is in the range of the bridge
		if ((transform.position - centerOfRotation.position).magnitude < minDistanceRange) {
			//perpVector is the direction of the circular motion of the cart
			perpVector = Vector3.Cross (transform.position - centerOfRotation.position, -transform.right);
			//To give the cart a smooth circular motion the force towards the target is projected on perpVector
			rb.AddForce (Vector3.Project ((directionToGo - transform.position) * power * Time.deltaTime, perpVector.normalized));
			//force along the line through the center
			rb.AddForce ((transform.position - centerOfRotation.position).normalized * power/10 * Time.deltaTime);
		}
		//else if the cart is not within the bridge we just add a force towards the target
		else {
			rb.AddForce ((directionToGo - transform.position) * power * Time.deltaTime);	
		}
	}
	void OnCollisionEnter(){
		//Changing drag so the cart stops moving
		bScript.setDrag (collisionDrag);
		//Setting last known direction of the cart to the one where joystick pointed
		bScript.setLastDirection (joyStickPosition);
		//used to calculate number of hummer objects colliding with the berm
		numberOfColliders++;
	}
	void OnCollisionStay(){
		//no more forces once the level is finished
		if (levelIsFinished == true) {
			return;
		}
		//making sure it runs only once
		if (collisionStayIsCalled == false) {
			//based on the direction the cart is moving we change the angular velocity of the berm
			bScript.addForce (directionToGo, transform, joyStickPosition);
			collisionStayIsCalled = true;
		}
	}
	void OnCollisionExit(){
		//when all hummers are off the bridge the berm starts rotating again
		numberOfColliders--;
		if (numberOfColliders < 0) {
			numberOfColliders = 0;
		}
		if (numberOfColliders == 0) {
			bScript.setDrag (normalDrag);
		}
	}
}
