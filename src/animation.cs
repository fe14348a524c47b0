/*
 * Plays the "pinky" clip on this GameObject's Animation component when the semicolon key is
 * pressed.
 */
using System;
using UnityEngine;

[Serializable]
public class animation : UnityEngine.MonoBehaviour
{
    public UnityEngine.AnimationClip fullAnim;
    public UnityEngine.Animation myAnimation;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        // Fires once per key press.
        if (Input.GetKeyDown(";")) GetComponent<Animation>().Play("pinky");
    }
    public virtual void Main()
    {
    }
}
