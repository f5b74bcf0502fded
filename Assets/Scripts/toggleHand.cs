/*
 * Lines the hand-choice FSM up with the saved "Hand" preference, and lets UI events set
 * GameManager.hand.
 */
using System;
using UnityEngine;

[Serializable]
public class toggleHand : MonoBehaviour
{

    public virtual void Start()
    {
        PlayMakerFSM fsm = (PlayMakerFSM)GetComponent(typeof(PlayMakerFSM));
        string _hand = PlayerPrefs.GetString("Hand", string.Empty);
        // A missing preference counts as Right.
        if (_hand == string.Empty) _hand = "Right";
        // && binds before ||, so FINISHED is sent only when the saved hand and the active state
        // disagree.
        if (_hand == "Right" && fsm.ActiveStateName == "Left" || _hand == "Left" && fsm.ActiveStateName == "Right") fsm.SendEvent("FINISHED");
    }

    public virtual void handLeft()
    {
        // Sets only GameManager.hand; nothing is written to PlayerPrefs here.
        GameManager.hand = "Left";
    }

    public virtual void handRight()
    {
        GameManager.hand = "Right";
    }
}
