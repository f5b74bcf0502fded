/*
 * On quit, writes the game config out and forces PlayerPrefs to disk.
 */
using System;
using UnityEngine;

[Serializable]
public class savePlayerPrefs : MonoBehaviour
{

    public virtual void OnApplicationQuit()
    {
        GameManager.persistConfig();
        PlayerPrefs.Save();
    }
}
