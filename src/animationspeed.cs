using UnityEngine;

public class animationspeed : MonoBehaviour {

	public float animationSpeed;

	void Update () {
		// Reapplied every frame, so any speed set elsewhere on these states is overwritten.
		foreach(AnimationState ap in animation){
		ap.speed = animationSpeed;
		}
	}
	
}
