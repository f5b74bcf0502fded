/*
 * Lines the sound FSM up with the saved "Sound" preference. soundOn and soundOff set
 * GameManager.sound and the global audio listener.
 */
using System;
using UnityEngine;

[Serializable]
public class toggleSound : MonoBehaviour
{

    public virtual void Start()
    {
        PlayMakerFSM fsm = (PlayMakerFSM)GetComponent(typeof(PlayMakerFSM));
        int _sound = PlayerPrefs.GetInt("Sound", -1);
        // A missing preference (read as -1) counts as sound on.
        if (_sound == -1) _sound = 1;
        // Any nonzero value means on; FINISHED is sent only when the active state disagrees with
        // the preference.
        if (_sound != 0 && fsm.ActiveStateName == "SoundOff" || _sound == 0 && fsm.ActiveStateName == "SoundOn") fsm.SendEvent("FINISHED");
    }

    public virtual void soundOff()
    {
        GameManager.sound = 0;
        // Pauses the listener and sets its volume to zero, so all sound goes silent.
        AudioListener.pause = true;
        AudioListener.volume = 0;
    }

    public virtual void soundOn()
    {
        GameManager.sound = 1;
        AudioListener.pause = false;
        AudioListener.volume = 1;
    }
}
