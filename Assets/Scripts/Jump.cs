using UnityEngine;

public class Jump : MonoBehaviour {

	public float jumpSpeed = 60;
	public float gravity = 150;

	// The hero's velocity; y is exactly 0 on the ground.
	[System.NonSerialized]
	public static Vector3 moveDirection;

	private CharacterController controller;

	public void Start () {
		controller = GetComponent(typeof(CharacterController)) as CharacterController;
		moveDirection = new Vector3(0, 0, 0);
		TouchListener.jump = jump;
		TouchListener.pressing = pressing;
	}

	public void Update () {
		if (Input.GetKeyDown(KeyCode.UpArrow)) jump();
		if (!controller.isGrounded) moveDirection.y -= gravity * Time.deltaTime;
		controller.Move(moveDirection * Time.deltaTime);
		if (controller.isGrounded) moveDirection.y = 0;
	}

	public void jump() {
		if (controller.isGrounded) moveDirection.y = jumpSpeed;
	}

	/// <summary>
	/// Holding the jump in the air halves gravity, so the jump goes higher.
	/// </summary>
	public void pressing() {
		moveDirection.y += gravity / 2 * Time.deltaTime;
	}
}
