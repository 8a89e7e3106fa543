using UnityEngine;

public class rotateOneWay : MonoBehaviour {

    float speed;

	// Use this for initialization
	void Start () {
        // The int overload excludes the max, so speed is a whole number from -4 to 3; 0 gives no
        // spin.
        speed = Random.Range(-4, 4);
	}
	
	// Update is called once per frame
	void FixedUpdate () {
        // Runs per physics step, so spin stops while timeScale is 0.
        transform.Rotate(Vector3.forward * speed);
	}
}
