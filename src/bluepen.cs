/*
 * All three methods are empty, so the component has no behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class bluepen : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
    }
    public virtual void Main()
    {
    }
}
