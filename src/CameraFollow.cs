/*
 * Keeps the camera at its starting offset from the target, easing toward that point each physics
 * step.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {
	
    public Transform target;  

    private Vector3 offset;
    public float smoothing = 5f;


    void Start()
    {
        offset = transform.position - target.position;
    }


    void FixedUpdate()
    {
        Vector3 targetCamPos = target.position + offset;
        // With a 0.02 s step, a smoothing of 5 closes a tenth of the gap each step.
        transform.position = Vector3.Lerp(transform.position, targetCamPos, smoothing * Time.deltaTime);
    }
}
