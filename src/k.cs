/*
 * Plays a finger animation and its sound whenever ;, l, k or j is pressed, and stops that
 * animation after a fixed delay. Start gives each finger clip its own layer, so CrossFade on one
 * finger does not fade out the others and several can play at once.
 */
using UnityEngine;
using System.Collections;

public class k : MonoBehaviour {
	public AudioClip pinkya;
	public AudioClip ringa;
	public AudioClip middlea;
	public AudioClip pointera;
	
	// Use this for initialization
	void Start () {
		animation.wrapMode = WrapMode.PingPong;
		animation["pinky"].layer = 1;
		animation["ring"].layer = 2;
		animation["middle"].layer = 3;
		animation["pointer"].layer = 4;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(";"))StartCoroutine (pinky());
		if(Input.GetKeyDown("l"))StartCoroutine (ring());
		if(Input.GetKeyDown("k"))StartCoroutine (middle());
		if(Input.GetKeyDown("j"))StartCoroutine (pointer());
	}
	
	IEnumerator pinky () {
		animation.CrossFade("pinky");
		audio.PlayOneShot(pinkya);
		// The delay uses the default clip's length, not this finger's, so all four fingers wait
		// the same time.
		yield return new WaitForSeconds (animation.clip.length / 8);
		animation.Stop("pinky");
	}
	IEnumerator ring () {
		animation.CrossFade("ring");
		audio.PlayOneShot(ringa);
		yield return new WaitForSeconds (animation.clip.length / 8);
		animation.Stop("ring");
	}
	IEnumerator middle () {
		animation.CrossFade("middle");
		audio.PlayOneShot(middlea);
		yield return new WaitForSeconds (animation.clip.length / 8);
		animation.Stop("middle");
	}
	IEnumerator pointer () {
		animation.CrossFade("pointer");
		audio.PlayOneShot(pointera);
		yield return new WaitForSeconds (animation.clip.length / 8);
		animation.Stop("pointer");
	}
}
