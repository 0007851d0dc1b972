using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainMenuTests
{
    [Fact]
    public void TopBarShowsLevelAndCarriesSurplusXpOnLevelUp()
    {
        EngineHost.Reset(null);
        PlayerPrefs.SetInt("xplevel", 3);
        PlayerPrefs.SetInt("xp", 70);
        TopBar bar = new GameObject("TopBar").AddComponent<TopBar>();
        bar.xpBar = new GameObject("xpBar").AddComponent<Image>();
        bar.experienceText = new GameObject("level").AddComponent<Text>();
        bar.gold = new GameObject("gold").AddComponent<Text>();
        bar.cash = new GameObject("cash").AddComponent<Text>();

        EngineHost.Run(2);

        Assert.Equal("Level 4", bar.experienceText.text);
        Assert.Equal(0.125f, bar.xpBar.fillAmount);
        Assert.Equal(10, PlayerPrefs.GetInt("xp"));
    }
}
