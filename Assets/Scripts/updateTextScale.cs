/*
 * Scales the object with the main camera's orthographic size so it keeps the same on-screen size
 * it has at cameraZoom.MIN.
 */
using System;
using UnityEngine;

[Serializable]
public class updateTextScale : MonoBehaviour
{

    private float xScale;
    private float yScale;

    public virtual void Start()
    {
        // Records the starting scale as the size that goes with cameraZoom.MIN.
        xScale = transform.localScale.x;
        yScale = transform.localScale.y;
    }

    public virtual void Update()
    {
        // Scales linearly with zoom, e.g. start 0.5, MIN 10 and size 20 give 1.0.
        float _scale = Camera.main.orthographicSize * xScale / cameraZoom.MIN;
        Vector3 localScale = transform.localScale;
        localScale.x = _scale;
        transform.localScale = localScale;
        _scale = Camera.main.orthographicSize * yScale / cameraZoom.MIN;
        localScale = transform.localScale;
        localScale.y = _scale;
        transform.localScale = localScale;
    }
}
