/*
 * Sets the shared GameManager.paused flag, which halts GameManager's distance count.
 */
using UnityEngine;

namespace WelnoVan {
	public class PauseController : MonoBehaviour {

		public void ActivatePauseProtocol() {
			GameManager.paused = true;
		}
	}
}
