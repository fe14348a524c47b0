/*
 * On load, hides and locks the mouse cursor.
 */
using UnityEngine;

public class cursorlock : MonoBehaviour {

	void Awake () {
		Screen.showCursor = false;
		Screen.lockCursor = true;
	}
}
