/*
 * On start, shows the movie on this object's material and plays it looping.
 */
using UnityEngine;

public class playmovietexture : MonoBehaviour {
	public MovieTexture movieTexture;
	// Use this for initialization
	void Start () {
		movieTexture.loop = true;
		renderer.material.mainTexture = movieTexture;
		movieTexture.Play();
	}
	
}
