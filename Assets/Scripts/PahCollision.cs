using UnityEngine;

public class PahCollision : MonoBehaviour {

	[System.NonSerialized]
	public static bool runnedIntoPah;

	/// <summary>
	/// Running into Pah kills the hero at once.
	/// </summary>
	public void OnTriggerEnter(Collider other) {
		if (other.name != "Paquito") return;
		runnedIntoPah = true;
		GameManager.playerLife = 0;
	}
}
