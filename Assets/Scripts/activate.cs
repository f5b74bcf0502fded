/*
 * Toggles the object off and on at start, rerunning OnDisable and OnEnable on its components.
 */
using UnityEngine;

public class activate : MonoBehaviour {

	public void Start () {
		gameObject.SetActive(false);
		gameObject.SetActive(true);
	}
}
