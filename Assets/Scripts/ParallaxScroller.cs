/*
 * Scrolls its object left each frame at a speed scaled by GameManager.speed, and stops while
 * PahCollision.runnedIntoPah is set.
 */
using System;
using UnityEngine;

[Serializable]
public class ParallaxScroller : MonoBehaviour
{

    public float speed;

    public virtual void Update()
    {
        if (!PahCollision.runnedIntoPah) move(transform);
    }

    public virtual void move(Transform obj)
    {
        obj.Translate(getSpeedX(), 0, 0);
    }

    /// <summary>
    /// Negative so movement is leftward and frame-rate independent; e.g. speed 2, GameManager.speed
    /// 5, deltaTime 0.02 gives -0.2 units.
    /// </summary>
    public virtual float getSpeedX()
    {
        return -(speed * GameManager.speed) * Time.deltaTime;
    }
}
