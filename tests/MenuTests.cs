/*
 * Opens menu scenes 0 to 3, which Build fills alike with one Menu. It clicks the Menu's public
 * methods by name, presses keys, and checks the loaded scene, the saved PlayerPrefs ints, which
 * objects show and what was printed. SceneTest's constructor empties the prefs and the output, so
 * each test starts with no coins, no unlocks and no printed lines. Counts such as Printed("Ad
 * asked for") therefore cover only that test.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    /// <summary>
    /// Level1 and Level2 both lead to scene 3 and differ only in the Level they save, which
    /// TimeBase reads in the next test; the other buttons leave Level at 0, the value GetInt gives
    /// for a missing key.
    /// </summary>
    [Theory]
    [InlineData("play", 1, 0)]
    [InlineData("Weapon", 2, 0)]
    [InlineData("Level1", 3, 1)]
    [InlineData("Level2", 3, 2)]
    [InlineData("Back", 0, 0)]
    [InlineData("Back2", 1, 0)]
    public void ButtonsOpenTheirScenes(string button, int scene, int savedLevel)
    {
        Scenes.Open(2);
        Run("click " + button);
        Assert.Equal(scene, Engine.LoadedLevel);
        Assert.Equal(savedLevel, PlayerPrefs.GetInt("Level"));
    }

    /// <summary>
    /// A saved level of 1 or 2 loads scene 4 or 5; with 0, LoadedLevel is still 3 and the loading
    /// panel shows. In each case one ad request and one activity indicator are printed.
    /// </summary>
    [Theory]
    [InlineData(1, 4)]
    [InlineData(2, 5)]
    [InlineData(0, 3)]
    public void TimeBaseOpensTheSavedLevel(int savedLevel, int scene)
    {
        PlayerPrefs.SetInt("Level", savedLevel);
        Scenes.Open(3);
        Run("click TimeBase");
        Assert.Equal(scene, Engine.LoadedLevel);
        Assert.Equal(1, Printed("Ad asked for"));
        Assert.Equal(1, Printed("Activity indicator started"));
        if (savedLevel == 0)
        {
            Assert.True(Shows("loadingPanel"));
        }
    }

    [Theory]
    [InlineData("BuyModern", 1000, "ModernLock", "buyModern", "lockWaepon2", 1)]
    [InlineData("BuyDelta", 2500, "DeltaLock", "buyDelta", "lockWaepon3", 2)]
    [InlineData("BuyVictor", 5000, "VictorLock", "buyVictor", "lockWaepon4", 3)]
    public void BuyingTakesThePriceAndEquips(string button, int price, string flag, string buy, string locked, int gun)
    {
        // One coin short of the price, for example 999 against BuyModern's 1000, so the purchase
        // is refused.
        PlayerPrefs.SetInt("TotalCoins", price - 1);
        Scenes.Open(2);
        Run("click " + button);
        Assert.True(Shows("notEnoubhCoins"));
        Assert.Equal(0, PlayerPrefs.GetInt(flag));
        // One second later the not-enough-coins notice is hidden again.
        Run("wait 1");
        Assert.False(Shows("notEnoubhCoins"));

        PlayerPrefs.SetInt("TotalCoins", price);
        // Clicking Weapon loads scene 2 again, so ScoreManager's Awake reads the new TotalCoins;
        // the scene already open still holds the old balance of price - 1.
        Run("click Weapon", "click " + button);
        Assert.Equal(1, PlayerPrefs.GetInt(flag));
        Assert.Equal(0, ScoreManager.Instance.Coins);
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
        Assert.False(Shows(buy) || Shows(locked));
        Assert.Equal(gun, PlayerPrefs.GetInt("CurrentGun"));
    }

    [Fact]
    public void UnlockDesertCosts30000()
    {
        PlayerPrefs.SetInt("TotalCoins", 29999);
        Scenes.Open(1);
        Run("click UnlockDesert");
        Assert.True(Shows("notEnoubhCoins"));
        Assert.False(Find("desertButton").GetComponent<Button>().interactable);

        PlayerPrefs.SetInt("TotalCoins", 35000);
        // Back2 reloads scene 1 so that Coins is read again; 35000 - 30000 leaves the 5000 checked
        // below.
        Run("click Back2", "click UnlockDesert");
        Assert.Equal(5000, PlayerPrefs.GetInt("TotalCoins"));
        Assert.True(Find("desertButton").GetComponent<Button>().interactable);
        Assert.False(Shows("lockLevel2"));
    }

    [Fact]
    public void OnlyASavedOneUnlocksOnStart()
    {
        PlayerPrefs.SetInt("ModernLock", 1);
        // VictorLock is saved as 2, and its lock and buy button still show, so only a value of 1
        // unlocks.
        PlayerPrefs.SetInt("VictorLock", 2);
        PlayerPrefs.SetInt("UnlockDesert", 1);
        Scenes.Open(2);
        Assert.False(Shows("lockWaepon2") || Shows("buyModern") || Shows("lockLevel2"));
        Assert.True(Find("desertButton").GetComponent<Button>().interactable);
        Assert.True(Shows("lockWaepon3") && Shows("buyDelta") && Shows("lockWaepon4") && Shows("buyVictor"));
    }

    [Theory]
    [InlineData("EquipGun1", 0)]
    [InlineData("EquipGun2", 1)]
    [InlineData("EquipGun3", 2)]
    [InlineData("EquipGun4", 3)]
    public void EquipSavesTheGunAndShowsAnAd(string button, int gun)
    {
        Scenes.Open(2);
        Run("click " + button);
        Assert.Equal(gun, PlayerPrefs.GetInt("CurrentGun"));
        Assert.Equal(1, Printed("Ad asked for"));
    }

    [Theory]
    [InlineData("ForwardGun2", "gUN2", "gUN1 gUN3 gUN4")]
    [InlineData("ForwardGun3", "gUN3", "gUN1 gUN2 gUN4")]
    [InlineData("ForwardGun4", "gUN4", "gUN1 gUN2 gUN3")]
    [InlineData("BackGun1", "gUN1", "gUN2 gUN3 gUN4")]
    [InlineData("BackGun2", "gUN2", "gUN1 gUN3 gUN4")]
    [InlineData("BackGun3", "gUN3", "gUN1 gUN2 gUN4")]
    [InlineData("ForwardMode2", "mode2", "mode1")]
    [InlineData("BackMode1", "mode1", "mode2")]
    [InlineData("forwardLevel2", "level2", "level1")]
    [InlineData("BackLevel1", "level1", "level2")]
    [InlineData("Mode2", "lockMode2", "mode2Pic")]
    [InlineData("ControlModeTouch", "TouchMode", "TiltMode")]
    [InlineData("ControlModeTilt", "TiltMode", "TouchMode")]
    public void ChoicesShowOneAndHideTheOthers(string button, string shown, string hidden)
    {
        Scenes.Open(3);
        // The object is hidden first, so the check proves the click shows it rather than Build
        // having left it active.
        Find(shown).SetActive(false);
        Run("click " + button);
        Assert.True(Shows(shown));
        Assert.DoesNotContain(hidden.Split(' '), Shows);
    }

    [Fact]
    public void ControlModesSaveOneForTouch()
    {
        Scenes.Open(3);
        Run("click ControlModeTouch");
        Assert.Equal(1, PlayerPrefs.GetInt("Controls"));
        Run("click ControlModeTilt");
        Assert.Equal(0, PlayerPrefs.GetInt("Controls"));
    }

    [Fact]
    public void QuitAndOptionPanels()
    {
        Scenes.Open(0);
        Run("click OnClickOption");
        Assert.True(Shows("pause") && !Shows("home"));
        Run("key Escape");
        Assert.False(Shows("QuitPanel"));
        Run("click BackMenue");
        Assert.True(Shows("home") && !Shows("pause"));

        Run("key Escape");
        Assert.True(Shows("QuitPanel") && !Shows("home"));
        Run("click No");
        Assert.True(Shows("home") && !Shows("QuitPanel"));
        Run("click Quit");
        Assert.True(Shows("QuitPanel"));
        // Two ad requests are printed over these steps, and quitting waits for Yes.
        Assert.Equal(2, Printed("Ad asked for"));
        Assert.False(Engine.Quitting);
        Run("click Yes");
        Assert.True(Engine.Quitting);
    }

    [Fact]
    public void NumlockAddsToTheSavedCoinsAndDeleteWipesAll()
    {
        PlayerPrefs.SetInt("ModernLock", 1);
        Scenes.Open(0);
        // Each Numlock adds 1000 to the saved TotalCoins (0, 1000, 2000), while the scene's Coins
        // stays 0 because ScoreManager reads TotalCoins only in Awake.
        Run("key Numlock", "key Numlock");
        Assert.Equal(2000, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(0, ScoreManager.Instance.Coins);
        Run("key Delete");
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(0, PlayerPrefs.GetInt("ModernLock"));
    }

    [Fact]
    public void RateAndShareSendTheStorePageAndMoreTheDeveloperPage()
    {
        Scenes.Open(0);
        Run("click Share", "click Rate", "click More");
        // The address is the text after the colon of the line ShareURL printed, up to the first
        // space, and Rate must open that same address.
        string store = Regex.Match(output.ToString(), "Share \".+\": (\\S+)").Groups[1].Value;
        Assert.Contains("play.google.com/store/apps/details?id=", store);
        Assert.Equal(1, Printed("OpenURL " + store));
        Assert.Equal(1, Printed("OpenURL https://play.google.com/store/apps/developer?id="));
    }
}
