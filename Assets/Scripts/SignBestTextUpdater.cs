/*
 * Shows the saved BestScore, or 0 if unset, refreshed every frame.
 */
using UnityEngine;

public class SignBestTextUpdater : MonoBehaviour {
	
	public TextMesh textBestScore;
	
	public void Update () {
		textBestScore.text = PlayerPrefs.GetInt("BestScore").ToString();
	}
}
