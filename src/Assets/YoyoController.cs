/*
 * While the vertical axis is negative, this moves the object down, lengthens the hinge anchor by
 * the step, plays the second AudioSource and shows the yoyo. Otherwise it zeroes the body's motion
 * and hides the yoyo. At least two AudioSources are needed.
 */
using UnityEngine;

public class YoyoController : MonoBehaviour
{
    public GameObject yoyo;
    private HingeJoint joint;
    private Rigidbody body;
    private Vector3 initialTransform;
    private float initialAnchorY;
    private AudioSource audio;

    void Start()
    {
        joint = GetComponent<HingeJoint>();
        body = GetComponent<Rigidbody>();
        audio = GetComponents<AudioSource>()[1];
        this.initialTransform = this.transform.localPosition;
        this.initialAnchorY = joint.anchor.y;
    }
    
    void FixedUpdate()
    {
        float v = Input.GetAxis("Vertical");

        if (v < 0)
        {
            if (!audio.isPlaying)
                audio.Play();

            // The reference point resets every step, so distance is only this step's move rather
            // than the total; v = -0.5 moves 1.3 units and sets anchor y to initialAnchorY + 1.3.
            this.initialTransform = this.transform.localPosition;
            this.transform.localPosition -= this.transform.TransformDirection(Vector3.down) * v * 2.6f;
            float distance = Vector3.Distance(this.transform.localPosition, this.initialTransform);

            joint.anchor = new Vector3(joint.anchor.x, this.initialAnchorY + distance, joint.anchor.z);
        } else
        {
            body.velocity = Vector3.zero;
            body.angularVelocity = Vector3.zero;
        }

        yoyo.SetActive(v < 0);
    }
}
