/*
 * Spins this object about its Y axis at 15 degrees per second.
 */
using UnityEngine;

public class BallFX : MonoBehaviour
{
   
    void Update()
    {
        BallRotate();
    }
   
    private void BallRotate()
    {
        transform.Rotate(new Vector3(0f, 15f, 0f) * Time.deltaTime);
    }
}
