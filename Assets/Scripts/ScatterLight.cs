/*
 * Each time the object is enabled, fades the sprite and enlarges it every 0.05 s until it is
 * transparent, then deactivates the object and restores it.
 */
using UnityEngine;

public class ScatterLight : MonoBehaviour {

	private tk2dSprite sprite;

	public void OnEnable() {
		sprite = GetComponent(typeof(tk2dSprite)) as tk2dSprite;
		InvokeRepeating ("Scatter", 0, 0.05F); 
	}

	public void Scatter(){

		Color color = sprite.color;
		color.a -= 0.05F;
		sprite.color = color;

		float scale = 0.05F*9;
		sprite.scale += new Vector3(scale, scale, scale);

		// Starting from alpha 1 and losing 0.05 per tick, about twenty ticks, roughly one second,
		// pass before this triggers.
		if(sprite.color.a < 0){
			CancelInvoke("Scatter");
			resetLight();
		}
	}

	public void resetLight(){
		this.gameObject.SetActive(false);
		Color color = sprite.color;
		color.a = 1;
		sprite.color = color;
		sprite.scale = new Vector3(1, 1, 1);
	}

	public void Update(){}

}
