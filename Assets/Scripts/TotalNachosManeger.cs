/*
 * Adjusts the persisted TotalNachos count. A win adds nachosToWin only while AlreadyWon is unset.
 * A loss subtracts nachosToLoose once per AlreadyLost flag, or on every call in the shop.
 */
using UnityEngine;

public class TotalNachosManeger : MonoBehaviour {
	
	public int nachosToWin;
	public int nachosToLoose;
	public bool isShop;
	
	public void winNachos(){
		if (PlayerPrefs.GetString("AlreadyWon") != "true") {
			PlayerPrefs.SetInt("TotalNachos", PlayerPrefs.GetInt("TotalNachos") + nachosToWin);
			PlayerPrefs.SetString("AlreadyWon", "true");
		}
	}
	
	public void checkLooseNachos(){
		if (!isShop) {
			if (PlayerPrefs.GetString("AlreadyLost") != "true") {
				looseNachos();
				PlayerPrefs.SetString("AlreadyLost", "true");
			}
		} else
			looseNachos();
	}
	
	public void looseNachos(){
		// Deducts only when the total exceeds the cost, so a total of 10 with a cost of 10 stays
		// 10.
		if (PlayerPrefs.GetInt("TotalNachos") > nachosToLoose)
			PlayerPrefs.SetInt("TotalNachos", PlayerPrefs.GetInt("TotalNachos") - nachosToLoose);
	}

}
