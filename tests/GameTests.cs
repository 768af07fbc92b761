/*
 * Plays scripted sessions through Host.Main with console input and output redirected, then matches
 * the printed lines against regular expressions. Each session first presses start on the title
 * screen, so the listed commands run in GameScene1.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
    static string Play(string lines)
    {
        StringWriter output = new();
        Console.SetOut(output);
        // Clearing the stored prefs keeps a best score saved by one session out of the next, which
        // is why a first game over still prints an empty best score.
        PlayerPrefs.DeleteAll();
        // Semicolons split the commands, so each becomes one input line and gets its own state
        // line back.
        Console.SetIn(new StringReader("UIManager PressStartBtn\n" + lines.Replace(';', '\n')));
        Host.Main();
        return output.ToString();
    }

    [Theory]
    [InlineData("wait 2.5", "time 2 ")]
    [InlineData("wait 1.1;UIManager OpenMenu;wait 1;UIManager CloseMenu;wait 0.95", "score 6 time 1 .*True .*timeScale 0 (.*\n){3}.*score 11 time 2 .*timeScale 1 ")]
    [InlineData("hit Bubble3;wait 0.5;hit Bubble6;wait 0.6;wait 0.5", "player 0 .*\n.*player 6 .*\n$")]
    [InlineData("wait 1.1;hit Arrow;wait 0.5;wait 0.5", "getHurt 5.5\n.*dead True\n.*score 6 time 1 best  .*gameover True.*\n.*best 6 ")]
    [InlineData("wait 1.1;hit Arrow;wait 1;UIManager Restart;wait 0.8;hit Arrow;wait 1", "score 4 time 0 best  .*\n$")]
    [InlineData("UIManager OpenMenu;UIManager Restart;UIManager OpenMenu;UIManager BackToTitle;UIManager Quit;UIManager PressStartBtn", "GameScene1 .*menu False .*timeScale 1 .*\n.*\n(.*TitleScene .*timeScale 1 .*\n){2}$")]
    [InlineData("SoundManager SetBGMVolume 40;SoundManager SetAllSound true;SoundManager SetAllSound false;SoundManager SetAllSound true", "bgm 40 sfx 100 .*\n.*bgm 0 sfx 0 .*\n.*bgm 0 sfx 0 ")]
    [InlineData("SoundManager PlayJumpSFX;SoundManager PlayDashSFX", "play jump 0.5\n.*\nplay dash 0.5\n")]
    public void Job(string lines, string state) => Assert.Matches(state, Play(lines));

    [Fact]
    public void SoundToggle()
    {
        Assert.Matches("volume 0 .*\n.*volume 1 ", Play("UIManager ToggleSound;UIManager ToggleSound"));
        // The UIManager here is the one left by the session that just finished.
        Assert.Equal("soundOff", UIManager.Instance.soundToggleButton.image.sprite.name);
    }
}
