/*
 * Adds frame time to the game clock and refreshes the timer text each frame until the player dies.
 * On that frame it stops scoring, saves the best score and shows game over, once only.
 */
using UnityEngine;

public class GameSystem : MonoBehaviour
{
    public float GameCountTimer;
    bool isGameOver;

    void Start()
    {
        ScoreManager.Instance.StartScoring();
    }

    void Update()
    {
        if (isGameOver)
            return;
        GameCountTimer += Time.deltaTime;
        UIManager.Instance.UpdateTimeText();
        if (PlayerController.instance.GetPlayerBoolDie())
        {
            isGameOver = true;
            ScoreManager.Instance.StopScoring();
            ScoreManager.Instance.SaveBestScore();
            UIManager.Instance.GameOver();
        }
    }
}
