/*
 * Slides a button bar up or down and swaps the menu and arrow visibility. switchIsReady flips the
 * visible objects and the target direction together. Update then moves the bar a fixed step each
 * frame toward the matching end.
 */
using System;
using UnityEngine;

[Serializable]
public class toggleMenu : MonoBehaviour
{

    public Transform btnBarTransform;
    public GameObject menu;
    public GameObject arrowDown;
    public GameObject arrowUp;
    public float speed;
    private bool isReady;
    /// <summary>
    /// Lowest bar position, taken at Start; the raised position is 11 units above it.
    /// </summary>
    private float startYPosition;

    public virtual void Start()
    {
        startYPosition = btnBarTransform.position.y;
    }

    public virtual void Update()
    {
        if (isReady)
        {
            // Steps are per frame, not per second, so the bar can pass the limit by up to one step
            // of speed.
            if (btnBarTransform.position.y < startYPosition + 11) btnBarTransform.Translate(0, speed, 0);
        }
        else if (btnBarTransform.position.y > startYPosition) btnBarTransform.Translate(0, -speed, 0);
    }

    public virtual void switchIsReady()
    {
        toggleButtons();
        // Toggling both together keeps the bar's direction matched to the visible arrow.
        isReady = !isReady;
    }

    public virtual void toggleButtons()
    {
        // Each object flips on its own, so the menu and arrows stay opposite only if they start
        // opposite.
        menu.active = !menu.active;
        arrowUp.active = !arrowUp.active;
        arrowDown.active = !arrowDown.active;
    }
}
