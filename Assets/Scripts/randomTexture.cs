/*
 * Gives the object's GUITexture one texture picked at random at start.
 */
using System;
using UnityEngine;

[Serializable]
public class randomTexture : MonoBehaviour
{

    public Texture[] textures;

    public virtual void Start()
    {
        GUITexture texture = (GUITexture)GetComponent(typeof(GUITexture));
        // Range excludes the upper bound; textures must be non-empty.
        texture.texture = textures[UnityEngine.Random.Range(0, textures.Length)];
    }
}
