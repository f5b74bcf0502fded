using UnityEngine;

[System.Serializable]
public class Destroy : MonoBehaviour {
	public void OnTriggerExit(Collider other) {
		// Every object leaving this trigger is destroyed, except Paquito.
		if (other.gameObject.name == "Paquito")
			return;
		
		Destroy (other.gameObject);
	}
}
