/*
 * Fills the game-over score texts and stores the running total of nachos in PlayerPrefs.
 */
using System;
using UnityEngine;

[Serializable]
public class gameOverTextUpdate : MonoBehaviour
{

    public TextMesh textLastScore;
    public TextMesh textBestScore;
    public TextMesh textLastNacho;
    public TextMesh textTotalNacho;

    public virtual void Start()
    {
        // Stores the previous total plus this game's nachos under TotalNachos; it does not call
        // PlayerPrefs.Save here.
        PlayerPrefs.SetInt("TotalNachos", GameManager.totalNachos + GameManager.currentGameNachos);
    }

    /// <summary>
    /// Runs each time the object is enabled, so the texts show the saved scores at that moment.
    /// </summary>
    public virtual void OnEnable()
    {
        textLastScore.text = PlayerPrefs.GetInt("LastScore").ToString();
        textBestScore.text = PlayerPrefs.GetInt("BestScore").ToString();
        textLastNacho.text = GameManager.currentGameNachos.ToString();
        textTotalNacho.text = GameManager.totalNachos.ToString();
    }
}
