/*
 * Each frame, forces every animation state's speed to animationSpeed.
 */
using UnityEngine;

public class animationspeed : MonoBehaviour {

	public float animationSpeed;

	void Update () {
		foreach(AnimationState state in animation){
		state.speed = animationSpeed;
		}
	}
	
}
