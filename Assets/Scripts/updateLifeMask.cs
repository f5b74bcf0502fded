/*
 * Swaps the life sprite to match GameManager.playerLife whenever it changes.
 */
using System;
using UnityEngine;

[Serializable]
public class updateLifeMask : MonoBehaviour
{

    private tk2dSprite sprite;
    /// <summary>
    /// Starts at 0, so the first frame sets the mask if lives are nonzero.
    /// </summary>
    private int lastNumberOfLifes;

    public virtual void Start()
    {
        sprite = (tk2dSprite)GetComponent(typeof(tk2dSprite));
    }

    public virtual void Update()
    {
        if (lastNumberOfLifes != GameManager.playerLife)
        {
            setLifeMask();
        }
        lastNumberOfLifes = GameManager.playerLife;
    }

    public virtual void setLifeMask()
    {
        // Sprite names follow the life count, e.g. 3 lives gives "masc3".
        sprite.SetSprite("masc" + GameManager.playerLife);
    }
}
