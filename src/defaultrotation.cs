using UnityEngine;
using System.Collections;

public class defaultrotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	StartCoroutine(defaultRotation());
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Waits two frames so this rotation overrides anything set during the first frames.
	/// </summary>
	IEnumerator defaultRotation () {
		yield return null;
		yield return null;
		transform.eulerAngles = new Vector3 (38,-90,0);
	}
}
