using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Example;

// One class: the tests run in turn, each on a new scene.
public class Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test and each InlineData row, so every case starts from
    /// a fresh Build.
    /// </summary>
    public Tests() => Build();

    [Theory]
    [InlineData("camera size 6.09375")]
    [InlineData("list shown False, icons firejump")]
    [InlineData("market://details?id=com.example.firejump")]
    [InlineData("bonus shown False, continue shown True")]
    [InlineData("chair isMove, spotlight isTurnOn")]
    [InlineData("enemy _Hue 295")]
    public void StartDoesEachJob(string line)
    {
        StringWriter output = new();
        Console.SetOut(output);
        // Each row runs the whole Main again and checks for one complete output line.
        Main();
        Assert.Contains(line + Environment.NewLine, output.ToString());
    }

    [Fact]
    public void AppNameWithoutIconFolderGetsFirejumpIcon()
    {
        AppButton button = list.appButton.GetComponent<AppButton>();
        button.SetInformation("none", 0);
        Assert.Equal("firejump", button.buttonImage.sprite.name);
    }

    [Fact]
    public void BonusStaysShownBeforeItsFillIsEmpty()
    {
        // 192 frames at 1/60 s is 3.2 s of game time.
        Run(192);
        Assert.True(bonus.activeSelf && !next.activeSelf);
    }

    [Fact]
    public void OtherLayerContactSetsNoTrigger()
    {
        chair.gameObject.SendMessage("OnTriggerStay2D", new GameObject("Wall").AddComponent<Collider2D>());
        Assert.Empty(chair.triggers);
        Assert.Empty(spotLight.triggers);
    }

    [Theory]
    [InlineData(59, 70)]
    [InlineData(60, 0)]
    [InlineData(70, 295)]
    [InlineData(80, 220)]
    public void EnemyColourPicksHueBandOfHpRate(float hp, float hue)
    {
        // The enemy goes off and on again so OnEnable applies the new values.
        enemy.SetActive(false);
        // hp * 2 of 200 keeps the same rate as hp of 100: 59 gives 70, but 60 gives 0.
        enemy.GetComponent<ChangeColor>().SetEnemyColor(hp * 2, 200);
        enemy.SetActive(true);
        Assert.Equal(hue, Hue());
    }

    [Fact]
    public void RareEnemyCyclesHueInStepsOfFourBackToZero()
    {
        enemy.SetActive(false);
        enemy.GetComponent<ChangeColor>().isRare = true;
        enemy.SetActive(true);
        Run(1080);
        // 1080 frames times 4 is 4320, so the hue rises by 4 each frame. The next frame wraps it
        // to 0.
        Assert.Equal(4320, Hue());
        Run(1);
        Assert.Equal(0, Hue());
    }
}
