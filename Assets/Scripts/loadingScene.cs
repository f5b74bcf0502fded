/*
 * Polls each frame until the named scene is fully streamed, then loads it.
 */
using System;
using UnityEngine;

[Serializable]
public class loadingScene : MonoBehaviour
{

    public string scene;

    public virtual void Update()
    {
        // A progress of exactly 1 means the level is ready.
        if (Application.GetStreamProgressForLevel(scene) == 1) Application.LoadLevel(scene);
    }
}
