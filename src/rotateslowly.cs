/*
 * Spins the object about its up axis by speed degrees each physics step.
 */
using UnityEngine;

public class rotateslowly : MonoBehaviour {

    public float speed;

    void FixedUpdate ()
    {
        transform.Rotate(Vector3.up * speed);
        
    }
}
