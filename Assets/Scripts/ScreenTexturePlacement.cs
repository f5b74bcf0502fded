/*
 * At start, sets the GUITexture's inset offset. pixelInset is read as pixels, or as percentages of
 * screen size when percent is set.
 */
using UnityEngine;

public class ScreenTexturePlacement : MonoBehaviour {

	public Vector2 pixelInset;
	public bool percent;
	
	// Use this for initialization
	public void Start () {
		GUITexture texture = GetComponent(typeof(GUITexture)) as GUITexture;
		
		Rect inset = texture.pixelInset;
		inset.x = pixelInset.x;
		inset.y = pixelInset.y;
		
		if (percent){
			// For example, 50 on an 800-wide screen gives 400.
			inset.x = pixelInset.x/100 * Screen.width;
			inset.y = pixelInset.y/100 * Screen.height;
		}
		
		texture.pixelInset = inset;
	}
}
