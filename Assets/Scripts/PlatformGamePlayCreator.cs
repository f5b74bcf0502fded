/*
 * At start, spawns one gameplay object under this platform: definedGamePlay if it is set,
 * otherwise a random prefab. It also records whether a collider named "Paquito" has entered the
 * trigger.
 */
using UnityEngine;

public class PlatformGamePlayCreator : MonoBehaviour {

	public GameObject definedGamePlay;

	public GameObject[] platformGamePlayPrefabs;
	
	public bool paquitoStepped;
	private float x0, y0;
	
	// Use this for initialization
	public void Start () {
		randomGamePlay();
	}
	
	public void randomGamePlay(){
		GameObject obj = null;
		if (definedGamePlay)	obj = Instantiate( definedGamePlay ) as GameObject;
		else	obj = Instantiate(platformGamePlayPrefabs[Random.Range(0, platformGamePlayPrefabs.Length)]) as GameObject;
		obj.transform.parent = transform;
		position(obj);
	}
	
	/// <summary>
	/// After parenting, copies the child's world x and y into its local position, then puts it at
	/// local z -5.
	/// </summary>
	public void position(GameObject obj){
		Vector3 localPosition = obj.transform.localPosition;
		localPosition.x = obj.transform.position.x;
		obj.transform.localPosition = localPosition;

		localPosition = obj.transform.localPosition;
		localPosition.y = obj.transform.position.y;
		obj.transform.localPosition = localPosition;
		
		int zOnPlatform = -5;
		localPosition = obj.transform.localPosition;
		localPosition.z = zOnPlatform;
		obj.transform.localPosition = localPosition;
	}
	
	public void OnTriggerEnter(Collider other){
		// Once the flag is true it stays true, because exits never clear it.
		paquitoStepped = paquitoStepped || other.name == "Paquito";
	}
}
