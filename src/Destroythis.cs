/*
 * Destroys its own GameObject once a Player-tagged collider enters its trigger.
 */
using UnityEngine;

public class Destroythis : MonoBehaviour {
	void OnTriggerEnter (Collider other) {
		if (other.tag == "Player"){
			Destroy (this.gameObject);
		}
	}
}
