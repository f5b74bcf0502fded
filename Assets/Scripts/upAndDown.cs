/*
 * Bobs the object between minY and maxY at speed units per second, starting upward.
 */
using System;
using UnityEngine;

[Serializable]
public class upAndDown : MonoBehaviour
{

    public float speed;

    public float maxY;

    public float minY;

    private bool rising;

    public virtual void Update()
    {
        float ry = transform.position.y;
        // Moves while within bounds in the current direction; otherwise it reverses and skips
        // movement for that frame. Example: maxY 5 and y 5.1 while rising flips the direction, and
        // the next frame moves down.
        if (ry <= maxY && rising) up();
        else if (minY < ry && !rising) down();
        else rising = !rising;
    }

    public virtual void up()
    {
        transform.Translate(0, speed * Time.deltaTime, 0);
    }

    public virtual void down()
    {
        transform.Translate(0, -speed * Time.deltaTime, 0);
    }

    public upAndDown()
    {
        rising = true;
    }
}
