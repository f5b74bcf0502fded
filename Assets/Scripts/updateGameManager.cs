/*
 * Drives the pause/play button sprite and GameManager.paused. Resuming restarts the countdown.
 */
using System;
using UnityEngine;

[Serializable]
public class updateGameManager : MonoBehaviour
{

    public GameObject countDownText;
    private CountDown countdown;
    private tk2dSprite sprite;

    public virtual void Start()
    {
        sprite = (tk2dSprite)GetComponent(typeof(tk2dSprite));
        countdown = (CountDown)countDownText.GetComponent(typeof(CountDown));
    }

    public virtual void pause()
    {
        // Shows the "play" sprite while paused, because pressing it next will resume.
        sprite.SetSprite("play");
        GameManager.paused = true;
    }

    public virtual void play()
    {
        // Ignored unless paused, so the countdown cannot start twice.
        if (!GameManager.paused) return;
        sprite.SetSprite("pause");
        GameManager.paused = false;
        // Unity's implicit bool skips the countdown when the CountDown component is absent.
        if (countdown) StartCoroutine(countdown.StartCountDown());
    }
}
