using UnityEngine;

public class clock : MonoBehaviour {
	public float startTime;
	// Use this for initialization
	void Awake () {
		startTime = Time.time;
	}
	// Update is called once per frame
	void Update () {
		// Measured from Awake, so 75.4 seconds shows as 01:15:04.
		float t = Time.time - startTime;
		int minutes = (int)(t / 60);
		int seconds = (int)(t % 60);
		int tenths = (int)((t * 10) % 10);
		guiText.text = string.Format ("{0:00}:{1:00}:{2:00}", minutes, seconds, tenths);
	}
}
