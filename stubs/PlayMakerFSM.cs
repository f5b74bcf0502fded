// Stand-in for the state-machine tool's FSM component: only the members the game calls. The scene sets its
// states: an event follows the transition set from the active state, and entering a state calls the
// method set for it on the FSM's GameObject.
using System.Collections.Generic;
using UnityEngine;

public class PlayMakerFSM : MonoBehaviour
{
	public string ActiveStateName;
	/// <summary>
	/// "state/EVENT" to the next state.
	/// </summary>
	public Dictionary<string, string> transitions = new Dictionary<string, string>();
	/// <summary>
	/// State to the method its entry calls.
	/// </summary>
	public Dictionary<string, string> enterMethods = new Dictionary<string, string>();

	public void SendEvent(string eventName)
	{
		string next, method;
		if (!transitions.TryGetValue(ActiveStateName + "/" + eventName, out next)) return;
		ActiveStateName = next;
		if (enterMethods.TryGetValue(next, out method)) Engine.SendMessage(gameObject, method);
	}
}
