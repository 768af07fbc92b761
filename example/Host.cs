// Unity's player: lays out each scene, then runs typed lines.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the game from standard input: each line runs one command and is answered with one line of
/// game state, though a command may print lines of its own first.
/// </summary>
public static class Host
{
    public static void Main()
    {
        bool quit = false;
        // Application.Quit sets this flag, so the loop stops before reading another line and later
        // input is ignored.
        Application.quitting = () => quit = true;
        // Assigned, not added, so each Main call replaces the handler. Layout then runs on every
        // scene load, after the stub has cleared all objects, so each scene gets fresh ones.
        SceneManager.sceneLoaded = Layout;
        SceneManager.LoadScene(GameSceneName.TitleScene);
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
            Console.WriteLine(Run(line));
    }

    static GameObject Make(string name, bool active = true, GameObject parent = null)
    {
        GameObject g = new(name);
        g.SetActive(active);
        g.transform.SetParent(parent?.transform);
        return g;
    }

    /// <summary>
    /// Awake runs inside each AddComponent, before the fields set below exist; Start waits for the
    /// first Time.Step, when they do. The title scene gets only the two managers.
    /// </summary>
    static void Layout(Scene scene)
    {
        UIManager ui = Make("UIManager").AddComponent<UIManager>();
        ui.gameOverPanel = Make("GameOverPanel", false);
        GameObject buttons = Make("Button", true, ui.gameOverPanel);
        Make("RestartButton", false, buttons);
        Make("TitleButton", false, buttons);
        ui.menuPanel = Make("MenuPanel", false);
        ui.score = new Text();
        ui.timeValue = new Text();
        ui.bestScore = new Text();
        ui.soundToggleButton = new Button { image = new Image() };
        ui.soundOnSprite = new Sprite { name = "soundOn" };
        ui.soundOffSprite = new Sprite { name = "soundOff" };
        SoundManager sound = Make("SoundManager").AddComponent<SoundManager>();
        sound._jumpClip = new AudioClip { name = "jump" };
        sound._dashClip = new AudioClip { name = "dash" };
        sound._getHurtClip = new AudioClip { name = "getHurt" };
        sound.bgmSlider = new Slider();
        sound.sfxSlider = new Slider();
        if (scene.name != GameSceneName.GameScene1)
            return;
        Make("ScoreManager").AddComponent<ScoreManager>();
        Make("GameSystem").AddComponent<GameSystem>();
        Make("Player").AddComponent<PlayerController>();
        foreach (int x in new[] { 3, 6 })
        {
            GameObject bubble = Make("Bubble" + x);
            bubble.transform.position = new Vector3(x, 2, 0);
            bubble.AddComponent<Collider2D>();
            bubble.AddComponent<BubbleController>().bubbleTime = 1;
        }
        Make("Arrow").tag = "Arrow";
    }

    /// <summary>
    /// "wait S" steps round(S/0.02) frames, so wait 2.5 gives 125 steps. "hit NAME" sends the
    /// player a collision with that object. Otherwise "OBJECT METHOD [ARG]" calls the method, with
    /// the text argument converted to its parameter type, so "40" becomes a float. An unknown
    /// object makes that last form do nothing.
    /// </summary>
    static string Run(string line)
    {
        string[] words = line.Split(' ');
        if (words[0] == "wait")
            for (int i = (int)Math.Round(float.Parse(words[1]) / 0.02); i > 0; i--)
                Time.Step(0.02f);
        else if (words[0] == "hit")
            GameObject.Find("Player")?.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = GameObject.Find(words[1]) });
        else
            GameObject.Find(words[0])?.SendMessage(words[1], words.Length > 2 ? words[2] : null);
        UIManager ui = UIManager.Instance;
        SoundManager sound = SoundManager.Instance;
        // Null when no active Player exists, as in the title scene, which drops the player part of
        // the line.
        PlayerController player = GameObject.Find("Player")?.GetComponent<PlayerController>();
        return $"scene {SceneManager.GetActiveScene().name} score {ui.score.text} time {ui.timeValue.text} best {ui.bestScore.text} menu {ui.menuPanel.activeSelf} gameover {ui.gameOverPanel.activeSelf} timeScale {Time.timeScale} volume {AudioListener.volume} bgm {sound.bgmSlider.value} sfx {sound.sfxSlider.value}"
            + (player == null ? "" : $" player {player.transform.position.x} dead {player.GetPlayerBoolDie()}");
    }
}
