using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainMenuTests
{
    [Fact]
    public void TopBarShowsLevelAndCarriesSurplusXpOnLevelUp()
    {
        Play.Boot();
        PlayerPrefs.SetInt("xplevel", 3);
        PlayerPrefs.SetInt("xp", 70);

        Play.Open("MainMenu");

        Assert.Equal("Level 4", Play.Get<Text>("experienceText").text);
        Assert.Equal(0.125f, Play.Get<Image>("xpBar").fillAmount);
        Assert.Equal(10, PlayerPrefs.GetInt("xp"));
    }
}
