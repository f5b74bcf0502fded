/*
 * At start, instantiates the prefab as a child placed at this object's world position.
 */
using UnityEngine;

public class PrefabCreator : MonoBehaviour {
	
	public GameObject prefab;

	public void Start () {
		GameObject obj = Instantiate(prefab) as GameObject;
		obj.transform.parent = transform;
		obj.transform.position = transform.position;
	}
	
}
