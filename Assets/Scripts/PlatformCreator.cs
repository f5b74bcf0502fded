/*
 * Generates platforms endlessly. This object is a trigger that spans the gap ahead of the newest
 * platform. When that platform leaves the trigger, the trigger is stretched to a random width, and
 * a random prefab is spawned just past its right edge at a random height. The static lastPlatform
 * links successive spawns, so Start must seed it with the first child of "Platforms".
 */
using UnityEngine;

public class PlatformCreator : MonoBehaviour {

	public float maxWidthDistance;
	public float minWidthDistance;
	public float maxHeightDistance;
	public float minHeightDistance;
	public GameObject[] platformPrefabs;

	private Transform platforms;
	
	[System.NonSerialized]
	public static GameObject lastPlatform;
	
	private float minPlatformY = -85;
	private float maxPlatformY = 50;
	
	// Use this for initialization
	public void Start () {
		platforms = GameObject.Find("Platforms").transform;
		lastPlatform = platforms.GetChild(0).gameObject;
	}
		
	public void OnTriggerExit (Collider other){
		if (lastPlatform != null && other.gameObject.name == lastPlatform.name ){
			randomNextDistance();
			create();
		}
	}
	
	public void randomNextDistance(){
		
		// Scaling grows around the pivot, so the left edge moves. Shifting x by the change in
		// min.x puts the left edge back where it was. For example, if min.x goes from 10 to 8, the
		// position moves by +2.
		float oldMinX = collider.bounds.min.x;
		
		Vector3 scale = transform.localScale;
		scale.x = Random.Range(minWidthDistance, maxWidthDistance);
		transform.localScale = scale;
		
		float newMinX = collider.bounds.min.x;
		float distX = transform.position.x - (newMinX - oldMinX);
		Vector3 position = transform.position;
		position.x = distX;
		transform.position = position;
	}
	
	public void create(){ // after collisions finished
		GameObject obj = Instantiate( platformPrefabs[Random.Range(0, platformPrefabs.Length)]) as GameObject;
		obj.name = "p" + Util.uniqueId(4);
		obj.transform.parent = platforms;

		setPosition(obj);
	
		lastPlatform = obj;
	}

	public void setPosition(GameObject p){
		Vector3 position = p.transform.position;
		position.x = getX(p);
		position.y = getY();
		position.z = p.transform.parent.position.z;
		p.transform.position = position;
	}
	
	public float getX(GameObject p){
		// Centres the new platform half its own width beyond the trigger's right edge, so its left
		// edge meets the trigger's max x.
		return collider.bounds.max.x + p.collider.bounds.size.x/2;
	}
	
	public float getY(){
		// Retries recursively until the height falls strictly between minPlatformY and
		// maxPlatformY.
		float worldSpaceY = lastPlatform.collider.bounds.min.y + Random.Range(minHeightDistance, maxHeightDistance);
		return (worldSpaceY <= minPlatformY || worldSpaceY >= maxPlatformY) 
			? getY() 
			: worldSpaceY;

	}
}
