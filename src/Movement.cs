/*
 * Drives the object forward and back with the vertical axis, and on A or D starts a 90 degree turn
 * about Y from the current rotation; while that turn runs, translation stops and further turn keys
 * are ignored until the rotation reaches the stored target.
 */
using UnityEngine;

public class Movement : MonoBehaviour
{
    [SerializeField] private float moveSpeed = 10f;
    [SerializeField] private float rotationSpeed = 180f;
    public Transform orientation;

    private bool isTurning = false;
    private Quaternion targetRotation;
    
    private void Update()
    {
        
       RotatePlayer();
       MovePlayer();
    }
    
    private void RotatePlayer()
    {
        if (Input.GetKeyDown(KeyCode.A) && !isTurning) //90 grader til venstre
        {
             targetRotation = transform.rotation * Quaternion.Euler(0f, -90f, 0f);
            isTurning = true;
            
        }
        else if (Input.GetKeyDown(KeyCode.D) && !isTurning) //90 grader til højre
        {
             targetRotation = transform.rotation * Quaternion.Euler(0f, 90f, 0f);
            isTurning = true;
        }
    }
    
    private void MovePlayer()
    {
        if (!isTurning)
        {
            float move = Input.GetAxis("Vertical") * Time.deltaTime * moveSpeed;
            transform.Translate(0f, 0f, move);
        }
        else
        {
            // RotateTowards never overshoots, so at 180 degrees per second a 90 degree turn
            // finishes in about half a second and lands on the target.
            transform.rotation = Quaternion.RotateTowards(transform.rotation, targetRotation, rotationSpeed * Time.deltaTime);
            if (transform.rotation == targetRotation)
            {
                isTurning = false;
            }
        }
    }
}
