/*
 * Shows the jump and roll tutorial images for two seconds, swapping their positions when the saved
 * hand is "Left", then deactivates itself.
 */
using UnityEngine;
using System.Collections;

public class Tuts : MonoBehaviour {
	
	private GUITexture jumpGUI;
	private GUITexture rollGUI;

	public IEnumerator Start () {
		yield return new WaitForSeconds(0.0f);
		StartCoroutine(positionAndShow());
	}
	
	public IEnumerator positionAndShow(){
		jumpGUI = transform.Find("Jump").GetComponent(typeof(GUITexture)) as GUITexture;
		rollGUI = transform.Find("Roll").GetComponent(typeof(GUITexture)) as GUITexture;
		
		string hand = PlayerPrefs.GetString("Hand", string.Empty);
		
		if(hand == "Left") handLeft();

		yield return new WaitForSeconds(2.0f);
		
		gameObject.SetActive(false);
	}
	
	public void handLeft(){
		// Saves jump's x and y before they are overwritten so the two images can trade places;
		// width and height stay unchanged.
		Vector2 jumpPos = new Vector2(jumpGUI.pixelInset.x, jumpGUI.pixelInset.y);
		
		Rect jumpInset = jumpGUI.pixelInset;
		jumpInset.x = rollGUI.pixelInset.x;
		jumpInset.y = rollGUI.pixelInset.y;
		jumpGUI.pixelInset = jumpInset;

		Rect rollInset = rollGUI.pixelInset;
		rollInset.x = jumpPos.x;
		rollInset.y = jumpPos.y;
		rollGUI.pixelInset = rollInset;
	}
}
