/*
 * On each semicolon key press, plays this GameObject's default Animation clip and logs "pinky" to
 * the console.
 */
using System;
using UnityEngine;

[Serializable]
public class animation2 : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        if (Input.GetKeyDown(";"))
        {
            GetComponent<Animation>().Play();
            UnityEngine.Debug.Log("pinky");
        }
    }
    public virtual void Main()
    {
    }
}
