/*
 * Handles the player's death and the move to the game-over screen. Update counts a life lost each
 * frame the player is below y -100, and it calls paquitoDeath once lives drop under 1.
 * paquitoDeath runs its body only once because of isDead. It strips the player's controls, plays a
 * random death clip and animation, then schedules callGameOver for when the clip ends.
 * callGameOver saves the scores, pauses and shows GameOverBar.
 */
using System;
using UnityEngine;

[Serializable]
public class gameOverListener : MonoBehaviour
{
    public Transform paquitoTransform;
    public AudioClip[] deathAudio;
    public Transform track;
    public GameObject GameOverBar;
    public WelnoVan.PauseController pauseController;
    public GameObject pauseButton;

    /// <summary>
    /// Latches true on first death so later Update calls cannot replay the death sequence.
    /// </summary>
    private bool isDead;
    private SpriteAnimator spriteAnim;
    public Roll roll;
    public FallAtPlatform fallAtPlatform;
    public Jump jump;

    public virtual void callGameOver()
    {
        PahCollision.runnedIntoPah = false;
        // Distance is truncated to an int, e.g. 152.9 is stored as 152.
        PlayerPrefs.SetInt("LastScore", (int)GameManager.distance);
        // BestScore changes only when strictly beaten; a missing key reads as 0.
        if (PlayerPrefs.GetInt("LastScore") > PlayerPrefs.GetInt("BestScore")) PlayerPrefs.SetInt("BestScore", PlayerPrefs.GetInt("LastScore"));
        PlayerPrefs.Save();
        pauseController.ActivatePauseProtocol();
        GameOverBar.SetActive(true);
    }

    public virtual void paquitoDeath()
    {
        if (!isDead)
        {
            isDead = true;
            Destroy(pauseButton);
            if (track.active) track.active = false;
            // Pushes the player to z -80 for a normal death; a Pah collision leaves it where it
            // is.
            if (!PahCollision.runnedIntoPah) paquitoTransform.position = new Vector3(paquitoTransform.position.x, paquitoTransform.position.y, -80);
            Destroy(fallAtPlatform);
            Destroy(roll);
            // Range excludes its upper bound, so any clip index is valid; deathAudio must hold at
            // least one clip.
            int ind = UnityEngine.Random.Range(0, deathAudio.Length);
            audio.PlayOneShot(deathAudio[ind]);
            if (!PahCollision.runnedIntoPah) spriteAnim.Play("Death");
            else spriteAnim.Play("FastDeath");
            // Delays the game-over screen by the chosen clip's length so the sound finishes first.
            Invoke("callGameOver", deathAudio[ind].length);
        }
    }

    public virtual void Update()
    {
        // Applies on every frame the player stays below -100, not once per fall.
        if (paquitoTransform.position.y < -100) GameManager.decreaseLife();
        if (GameManager.playerLife < 1) paquitoDeath();
    }

    /// <summary>
    /// Runs at start, so spriteAnim is set before paquitoDeath needs it.
    /// </summary>
    public virtual void Start()
    {
        spriteAnim = (SpriteAnimator)GetComponent(typeof(SpriteAnimator));
        roll = (Roll)GetComponent(typeof(Roll));
        fallAtPlatform = (FallAtPlatform)GetComponent(typeof(FallAtPlatform));
        jump = (Jump)GetComponent(typeof(Jump));
    }
}
