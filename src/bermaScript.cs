/*
 * Moves the player's rigidbody in response to the hammer. FixedUpdate adds torques that keep the
 * body upright, and Update eases drag toward a target and clamps the tilt. addForce is called from
 * outside with the hammer and joystick state, and it pushes the body away from the hammer's target
 * point.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
public class bermaScript : MonoBehaviour //berma script is attached to player
{
    Transform center;
    public float power;
    float acceleration;
    public float rotationPOwer;
    Transform centerOfRotation;
    Vector3 perpForce;
    Quaternion rot;
    int forceType;
    float lastVelocity;
    Rigidbody rb ;
    public float lerpTime;
    float targetDrag;
    public float sheitLerpTime;
    Vector3 distanceDelta;
    Vector3 lastDirection;
    bool jump;
    private void Awake()
    {
        rb = GetComponent<Rigidbody>();
        // The first child is the pivot that the arm vectors in addForce are measured from.
        centerOfRotation = this.transform.GetChild(0);
        

    }
    // Use this for initialization
    void Start () {
        lastVelocity = rb.velocity.x;
        jump = false;
        distanceDelta = Vector3.zero;
        lastDirection = Vector3.zero;
    }
	void FixedUpdate ()
    {
        // The change in x velocity since the last physics step. The first torque leans the body
        // against that change.
        acceleration = (rb.velocity.x - lastVelocity);
        lastVelocity = rb.velocity.x;

        rb.AddTorque(0, 0, -acceleration * rotationPOwer );
        // The x part of this projection works out to cos(t)·sin(t) for a tilt t. The torque is
        // then -sin(2t)·rotationPOwer. For example, at t = 10° it is about -0.34·rotationPOwer,
        // which turns the body back toward upright.
        Vector3 upDown = Vector3.Project(Vector3.down, this.transform.up);
        rb.AddTorque(0, 0, -upDown.x * rotationPOwer *2); 
    }

    
    void Update()
    {
        // Drag moves a fraction sheitLerpTime·deltaTime of the way toward the target each frame,
        // so setDrag changes drag gradually.
        rb.drag = Mathf.Lerp(rb.drag, targetDrag, sheitLerpTime* Time.deltaTime);


        // Tilt is kept within ±20°. An angle in (20, 280) snaps to 20, and an angle in [280, 340)
        // snaps to 340.
        if (this.transform.eulerAngles.z > 20f && this.transform.eulerAngles.z < 280f)
        {
            rb.rotation = Quaternion.Euler(0f, 0f, 20f);
        }
        else if (this.transform.eulerAngles.z > 100f && this.transform.eulerAngles.z < 340f)
        {
            rb.rotation = Quaternion.Euler(0f, 0f, 340f);
        }
    }
    public void addForce(Vector3 direction , Transform hummer , Vector3 joystick)
    {
        // distanceDelta is how far the joystick moved since the previous call.
        distanceDelta = joystick - lastDirection;
        lastDirection = joystick;

        // A direction perpendicular to both the arm and the hammer's right axis. Forces projected
        // onto it act sideways to the arm.
        perpForce = Vector3.Cross(hummer.position - centerOfRotation.position, -hummer.right);

        // Above 150°, the target point lies almost straight out past the hammer from the pivot.
        if (Vector3.Angle(direction - hummer.position, centerOfRotation.position - hummer.position) > 150f)
        {
            if (transform.position.y > hummer.position.y)
            {
                // Only joystick movement along the arm counts. A push needs more than 0.03 of it,
                // and the force grows by a factor of 100 times that amount.
                distanceDelta = Vector3.Project(distanceDelta, centerOfRotation.position - hummer.position);
                if (distanceDelta.magnitude > 0.03f)
                {
                    rb.AddForce((hummer.position - direction) * power * distanceDelta.magnitude * 100f);
                    setDrag(4f);
                }
                else
                {
                    setDrag(targetDrag);
                }

            }

        }


        // The pull is capped at length 3. A hammer-to-target vector of length 5 is scaled to 3 and
        // multiplied by power·1.5 before the sideways projection.
        rb.AddForce(Vector3.Project( Vector3.ClampMagnitude(hummer.position - direction , 3f) * power * 1.5f , perpForce.normalized));
        // When the arm is nearly in line with the target (over 140° or under 30°), the capped push
        // is also applied directly.
        if (Vector3.Angle(hummer.position - centerOfRotation.position, hummer.position - direction) > 140f
                
                || Vector3.Angle(hummer.position - centerOfRotation.position, hummer.position - direction) < 30f )
        {
            rb.AddForce(Vector3.ClampMagnitude(hummer.position - direction, 3f) * power);
        }
    }
   public void setDrag(float value)
    {
        targetDrag = value;
    }
    public float getDrag()
    {
        return rb.drag;
    }
    public void setJump()
    {
        jump = !jump;
    }
    public void setLastDirection(Vector3 distance)
    {
        lastDirection = distance;
    }
}
