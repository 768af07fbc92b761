/*
 * Once StartScoring runs, InvokeRepeating adds one point every 0.2 seconds and pushes each change
 * to UIManager; pause and stop cancel the repeat, and resume restarts it. SaveBestScore writes a
 * new record to PlayerPrefs and refreshes the best-score text after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ScoreManager : MonoBehaviour
{
    public static ScoreManager Instance { get; private set; }
    public int score = 0;
    public int bestScore;

    void Awake()
    {
        Instance = this;
    }

    public void AddScore()
    {
        score++;
        UIManager.Instance.UpdateScoreText();
    }

    public void StartScoring()
    {
        Debug.Log("StartScoring");
        // The first call is immediate, then the score rises at five points per second.
        InvokeRepeating("AddScore", 0f, 0.2f);
    }

    public void PauseScoring()
    {
        CancelInvoke("AddScore");
    }

    public void ResumeScoring()
    {
        InvokeRepeating("AddScore", 0f, 0.2f);
    }

    public void StopScoring()
    {
        CancelInvoke("AddScore");
    }

    public void SaveBestScore()
    {
        if (score > PlayerPrefs.GetInt("BestScore", 0))
        {
            bestScore = score; // Update bestScore with the current score
            PlayerPrefs.SetInt("BestScore", bestScore);
            StartCoroutine(UpdateBestScoreDisplayAfterDelay(0.8f));
        }
    }

    IEnumerator UpdateBestScoreDisplayAfterDelay(float delay)
    {
        // WaitForSeconds uses scaled time, so this update stalls while Time.timeScale is 0.
        yield return new WaitForSeconds(delay);
        UIManager.Instance.bestScore.text = PlayerPrefs.GetInt("BestScore").ToString();
    }
}
