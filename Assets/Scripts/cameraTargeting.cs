/*
 * Keeps this object at the offset from target that existed at start, reapplied every frame.
 */
using UnityEngine;

public class cameraTargeting : MonoBehaviour {

	public Transform target;
	public Vector3 relativePosition;

	// Use this for initialization
	public void Start () {
		relativePosition = target.transform.position - transform.position;		
	}
	
	public void Update () {
		transform.position = target.transform.position - relativePosition;
	}
}
