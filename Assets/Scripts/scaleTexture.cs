/*
 * Stretches the GUITexture to cover the whole screen from the bottom-left corner at start.
 */
using System;
using UnityEngine;

[Serializable]
public class scaleTexture : MonoBehaviour
{

    public virtual void Start()
    {
        GUITexture texture = (GUITexture)GetComponent(typeof(GUITexture));
        // Four pixels larger than the screen on each axis, e.g. 1024x768 becomes 1028x772.
        float width = Screen.width + 4;
        float height = Screen.height + 4;
        Rect inset = texture.pixelInset;
        inset.width = width;
        inset.height = height;
        // Resets the inset origin so the texture starts at the screen corner.
        inset.x = 0;
        inset.y = 0;
        texture.pixelInset = inset;
    }
}
