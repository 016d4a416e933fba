/*
 * Forces a full garbage collection once every 60 frames.
 */
using System;
using UnityEngine;

public class Control_GarbageCollector : MonoBehaviour
{
    public void Update()
    {
        //GC.Collect time interval
        if (Time.frameCount % 60 == 0)
            GC.Collect();
    }
}
