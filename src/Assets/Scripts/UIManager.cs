using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UIManager : MonoBehaviour
{
    public static UIManager Instance { get; private set; }

    public GameObject gameOverPanel, menuPanel;
    public Text score, timeValue,bestScore;
    public Button soundToggleButton;
    public Sprite soundOnSprite;
    public Sprite soundOffSprite;

    void Awake()
    {
        Instance = this;
    }

    public void ToggleSound()
    {
        if (AudioListener.volume == 0)
        {
            AudioListener.volume = 1;
            soundToggleButton.image.sprite = soundOffSprite;
        }
        else
        {
            AudioListener.volume = 0;
            soundToggleButton.image.sprite = soundOnSprite;
        }
    }
    public void OpenMenu()
    {
        Time.timeScale = 0;
        if (menuPanel != null)
        {
            ScoreManager.Instance.PauseScoring();
            menuPanel.SetActive(true);
        }
    }

    public void CloseMenu()
    {
        ScoreManager.Instance.ResumeScoring();
        Time.timeScale = 1;
        if (menuPanel != null)
        {
            menuPanel.SetActive(false);
        }
    }
    public void GameOver()
    {
        Transform buttonTransform = gameOverPanel.transform.Find("Button");

        for (int i = 0; i < buttonTransform.childCount; i++)
        {
            Transform child = buttonTransform.GetChild(i);

            // 设置子物体为开启状态
            child.gameObject.SetActive(true);
        }

        gameOverPanel.SetActive(true);
    }
    public void PressStartBtn()
    {
        gameOverPanel.SetActive(false);
        SceneManager.LoadScene(GameSceneName.GameScene1);
    }

    public void Restart()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void BackToTitle()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene(GameSceneName.TitleScene);
    }

    public void Quit()
    {
        //退出遊戲
#if UNITY_EDITOR
        UnityEditor.EditorApplication.isPlaying = false;
#elif UNITY_WEBGL
        Application.ExternalEval("window.close()");
#else
        Application.Quit();
#endif
    }
    public void UpdateTimeText()
    {
        timeValue.text = ((int)GameObject.Find("GameSystem").GetComponent<GameSystem>().GameCountTimer).ToString();
    }
    public void UpdateScoreText()
    {
        score.text = ScoreManager.Instance.score.ToString();
    }
}
