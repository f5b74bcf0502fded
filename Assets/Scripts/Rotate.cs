/*
 * Spins the object about z at speed degrees per second, independent of frame rate.
 */
using UnityEngine;

public class Rotate : MonoBehaviour {
	
	public int speed;

	public void Update () {
		transform.Rotate(0, 0, speed * Time.deltaTime);
	}
}
