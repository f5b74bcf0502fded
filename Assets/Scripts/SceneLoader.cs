/*
 * Switches to the scene named in myLevel. It first calls GameManager.persistConfig and then
 * clearSettings. With loadingScreen set, it also shows the scene listed as "loading/" plus the
 * level name, if GameManager.Scenes has one.
 */
using System;
using UnityEngine;

[Serializable]
public class SceneLoader : MonoBehaviour
{

    public string myLevel;

    public bool loadingScreen;

    public virtual void switchScene()
    {
        GameManager.persistConfig();
        GameManager.clearSettings();
        if (loadingScreen) asyncLoad();
        else syncLoad();
    }

    public virtual void asyncLoad()
    {
        Application.LoadLevelAsync(myLevel);
        // Shown only when GameManager.Scenes holds a matching entry; otherwise only the async load
        // runs.
        int loadingIndex = indexOf(GameManager.Scenes, "loading/" + myLevel);
        if (loadingIndex != -1) Application.LoadLevel(loadingIndex);
    }

    public virtual void syncLoad()
    {
        Application.LoadLevel(myLevel);
    }

    /// <summary>
    /// Scans from the end, so the last match wins; returns -1 when nothing matches or the array is
    /// empty.
    /// </summary>
    public virtual int indexOf(UnityScript.Lang.Array array, string find)
    {
        int i = array.length - 1;
        for (; i >= 0; --i) if (Equals(array[i], find)) return i;
        return -1;
    }

    public SceneLoader()
    {
        // Default only; an inspector value replaces it.
        loadingScreen = true;
    }
}
