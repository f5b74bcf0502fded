/*
 * Zooms the orthographic main camera with the player. On the ground, the size shrinks at zoom*50
 * per second. In the air, Jump.moveDirection.y*zoom is added each frame, so the view widens while
 * rising and narrows while falling. Sizes stay strictly between the starting size and twice it.
 */
using UnityEngine;

public class cameraZoom : MonoBehaviour {

	public Transform paquito;
	public float zoom;

	[System.NonSerialized]
	public static int MIN;
	[System.NonSerialized]
	public static int MAX;

	private CharacterController controller;

	private Vector3 paquitoMoveDirection;
	
	public void Start () {
		controller = paquito.GetComponent(typeof(CharacterController)) as CharacterController;
		
		MIN = (int) Camera.main.orthographicSize ;
		MAX = MIN * 2;
	}
	public void Update () {
		if (controller.isGrounded) 	updateCameraPaquitoIsGrounded();
		else						updateCameraPaquitoIsJumping();
	}
	
	void updateCameraPaquitoIsGrounded(){
		
		float nextOrthographicSize =  (Camera.main.orthographicSize - zoom * 50 * Time.deltaTime);
		
		// A step that would reach either bound is skipped rather than clamped, so the size stops
		// just short of it.
		if (nextOrthographicSize > MIN && nextOrthographicSize < MAX) 
			Camera.main.orthographicSize = nextOrthographicSize;
	}
	
	void updateCameraPaquitoIsJumping(){
		paquitoMoveDirection = Jump.moveDirection;

		float dY = paquitoMoveDirection.y * zoom;
		float nextOrthographicSize =  (Camera.main.orthographicSize + dY);
		
		if (!GameManager.paused && nextOrthographicSize > MIN && nextOrthographicSize < MAX) 
			Camera.main.orthographicSize = nextOrthographicSize;
	}
}
