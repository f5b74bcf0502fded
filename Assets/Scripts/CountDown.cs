using UnityEngine;
using System.Collections;

public class CountDown : MonoBehaviour {

	/// <summary>
	/// Shows 3, 2, 1 a second apart, then clears the text.
	/// </summary>
	public IEnumerator StartCountDown() {
		TextMesh text = GetComponent(typeof(TextMesh)) as TextMesh;
		for (int i = 3; i > 0; i--) {
			text.text = i.ToString();
			yield return new WaitForSeconds(1);
		}
		text.text = string.Empty;
	}
}
