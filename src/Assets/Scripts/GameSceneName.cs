/*
 * Scene-name strings that UIManager passes to SceneManager.LoadScene.
 */
using UnityEngine;

public static class GameSceneName
{
    public static string TitleScene = "TitleScene";
    public static string GameScene1 = "GameScene1";
}
