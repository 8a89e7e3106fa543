/*
 * Teleports any collider entering the trigger to a random x at height 9 and holds its physics
 * briefly; also loads "Selection" on click and quits on Escape.
 */
using UnityEngine;
using System.Collections;


public class mainMTrigger : MonoBehaviour {

	IEnumerator OnTriggerEnter (Collider other) {
	
		other.transform.position = new Vector3 (Random.Range (-6.6f, 6.8f), 9f, 0f);
		other.GetComponent<Rigidbody> ().isKinematic = true;
		// Random 0.1–0.5 second hold staggers when respawned objects start falling again.
		yield return new WaitForSeconds(Random.Range (0.1f, 0.5f));
		other.GetComponent<Rigidbody> ().isKinematic = false;
	
	}

	public void OnMyClick () {
	
		Application.LoadLevel ("Selection");
	}

	void Update () {
	
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit ();
		}
	}
}
