/*
 * Destroys its game object five seconds after the component loads.
 */
using UnityEngine;

public class destroyafter5seconds : MonoBehaviour {

	void Awake () {
		 Destroy(gameObject,5);
	}
}
