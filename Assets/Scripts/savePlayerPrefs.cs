using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class savePlayerPrefs : MonoBehaviour
{

    public virtual void OnApplicationQuit()
    {
        // Save comes after persistConfig so that whatever it stores is included.
        GameManager.persistConfig();
        PlayerPrefs.Save();
    }

    public savePlayerPrefs() { }
}
