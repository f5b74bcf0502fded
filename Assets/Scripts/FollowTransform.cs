using System;
using UnityEngine;

[Serializable]
public class FollowTransform : MonoBehaviour {

	public Transform targetTransform;
	public bool faceForward;
	
	private Transform thisTransform;
	
	// Use this for initialization
	public virtual void Start () {
		// Cached once to reuse each frame.
		thisTransform = transform;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Update position
		thisTransform.position = targetTransform.position;
		// Position is copied every frame, but direction only when faceForward is set.
		if(faceForward)
			thisTransform.forward = targetTransform.forward;
	}
}
