/*
 * Copies GameManager's distance, lives and nacho counts into HUD text meshes every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class textUpdater : MonoBehaviour
{

    public TextMesh textDistance;
    public TextMesh textLife;
    public TextMesh textNacho;
    public TextMesh textNachoPause;
    public TextMesh textTotalNacho;

    public virtual void Update()
    {
        // Floors the distance, so 12.7 is shown as 12.
        textDistance.text = Mathf.Floor(GameManager.distance).ToString();
        textLife.text = GameManager.playerLife.ToString();
        textNacho.text = GameManager.currentGameNachos.ToString();
        // The pause-screen count mirrors the in-game count already formatted above.
        textNachoPause.text = textNacho.text;
        textTotalNacho.text = GameManager.totalNachos.ToString();
    }
}
