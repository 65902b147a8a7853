/*
 * Covers the map controller, the rating prompt and the upgrade shop. Shop fills an UpgradeButton's
 * GameObject and int[] fields by reflection. Purchases pairs each buy method with its price,
 * PlayerPrefs key and the field names that show its level, so one loop checks all fifteen. The
 * ammo limits and heart count are static, so each shop test resets them first, and a second Shop
 * followed by a step stands for a restart.
 */
using System;
using System.Linq;
using System.Reflection;
using admob;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Level;

public class MapTests : SceneTest
{
    [Fact]
    public void MapAsksForAnAdThenScansToOneRandomLevelAndLoadsEachLevel()
    {
        var ads = Add<AdmobAds>("ads");
        Engine.Step();
        // The count is taken after the ads object's first frame, so the map's own request is the
        // only one counted.
        int shown = Admob.Instance().interstitialsShown;

        var map = Add<scanManger>("scanManger");
        map.ads = ads;
        map.scan = Make("scan", active: false);
        map.lvls = new[] { Make("lvl1"), Make("lvl2", active: false), Make("lvl3", active: false) };
        Engine.Step();
        Assert.Equal(shown + 1, Admob.Instance().interstitialsShown);

        map.scanBtn();
        Assert.True(map.scan.activeSelf);
        Assert.False(map.lvls[0].activeSelf);
        // With the scan already showing, a second press leaves a level that was shown again as it
        // is.
        map.lvls[0].SetActive(true);
        map.scanBtn();
        Assert.True(map.lvls[0].activeSelf);
        map.lvls[0].SetActive(false);

        Engine.Run(map.Showtimer + 0.1f);
        Assert.False(map.scan.activeSelf);
        // After Showtimer the scan hides and exactly one of the three levels shows, even though
        // all three were hidden first.
        Assert.Single(map.lvls, l => l.activeSelf);

        var buttons = new Action[] { map.lvl0, map.lvl1, map.lvl2, map.lvl3, map.lvl4, map.lvl5, map.lvl6, map.lvl7, map.lvl8, map.lvl9 };
        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i]();
            Engine.Step();
            // The ten buttons load scenes Game1 to Game10 in order, and each is checked after a
            // step.
            Assert.Equal("Game" + (i + 1), SceneManager.GetActiveScene().name);
        }
        map.menu();
        Engine.Step();
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void RatePromptOpensAfterTenSecondsComesBackAfterNoAndStopsAfterYes()
    {
        var prompt = Add<rate>("rate");
        prompt.popUpWindow = Make("popUp");
        prompt.panelUpgrade = Make("panelUpgrade", active: false);
        Engine.Run(9.9f);
        Assert.False(prompt.popUpWindow.activeSelf);
        Engine.Run(0.2f);
        // The popup stays hidden until about 10 s.
        Assert.True(prompt.popUpWindow.activeSelf);

        prompt.NO();
        Assert.False(prompt.popUpWindow.activeSelf);
        // NO hides the popup and brings it back about 10 s later.
        Engine.Run(9.9f);
        Assert.False(prompt.popUpWindow.activeSelf);
        Engine.Run(0.2f);
        Assert.True(prompt.popUpWindow.activeSelf);

        prompt.YES();
        Assert.Equal(1, PlayerPrefs.GetInt("rate"));
        Assert.Contains("play.google.com/store/apps/details", Application.lastOpenedURL);
        // After YES, which saves rate as 1 and opens the store page, 20 seconds pass with no
        // popup.
        Engine.Run(20);
        Assert.False(prompt.popUpWindow.activeSelf);

        prompt.Upgrade();
        Assert.True(prompt.panelUpgrade.activeSelf);
        prompt.ExitUpgrade();
        Assert.False(prompt.panelUpgrade.activeSelf);
    }

    /// <summary>The shop as its panel holds it: indicators and max markers hidden, buttons shown, five slots a level.</summary>
    static UpgradeButton Shop()
    {
        var shop = Add<UpgradeButton>("UpgradeButton");
        // Every public GameObject field gets a new object, active if its name ends in Btn and
        // inactive otherwise, and every int[] field gets five zeros, so any field a purchase
        // touches exists.
        foreach (var f in typeof(UpgradeButton).GetFields())
            if (f.FieldType == typeof(GameObject)) f.SetValue(shop, f.Name.EndsWith("Btn") ? Make(f.Name) : Make(f.Name, active: false));
            else if (f.FieldType == typeof(int[])) f.SetValue(shop, new int[5]);
        return shop;
    }

    /// <summary>
    /// Reads a public field by name, which lets the Purchases table name indicators as strings.
    /// </summary>
    static GameObject Field(UpgradeButton shop, string name) => (GameObject)typeof(UpgradeButton).GetField(name).GetValue(shop);

    // purchase, price, level key, first indicator, button, max marker
    static readonly (string buy, int price, string key, string first, string button, string max)[] Purchases =
    {
        ("mOishi", 100, "Moshisave", "MoshiImg1", "OshiBtn", "OshiMax"),
        ("mKnowgun", 100, "MknowgunSave", "Mknow1", "KnowgunBtn", "KnowgunMax"),
        ("mMachinegun", 100, "MmachineSave", "Mmachine1", "MachineBtn", "MachineMax"),
        ("mRifle", 100, "MrifleSave", "Mrifle1", "RifleBtn", "RifleMax"),
        ("mShotgun", 100, "MshotSave", "Mshotg1", "ShotgunBtn", "ShotgunMax"),
        ("dOishi", 150, "DoshSave", "DoshiImg1", "DoshiBtn", "DoshiMax"),
        ("dKnowgun", 150, "DknowSave", "Dknow1", "DknowBtn", "DknowMax"),
        ("dRifle", 150, "DrifSave", "Drif1", "DrifBtn", "DrifMax"),
        ("dShotgun", 150, "DshotSave", "Dshot1", "DshotBtn", "DshotMax"),
        ("dMachinegun", 150, "DmachSave", "Dmach1", "DmachBtn", "DmachMax"),
        ("sOishi", 50, "SoshSave", "Sosh1", "SoshBtn", "SoshMax"),
        ("sKnowgun", 50, "SknowSave", "Sknow1", "SknowBtn", "SknowMax"),
        ("sRifle", 50, "Srifsave", "Srif1", "SrifBtn", "SrifMax"),
        ("sShotgun", 50, "SshotSave", "Sshot1", "SshotBtn", "SshotMax"),
        ("sMachinegun", 50, "SmachSave", "Smach1", "SmachBtn", "SmachMax"),
    };

    /// <summary>
    /// Puts the static ammo limits back to their starting values, since statics carry over from
    /// other tests in the run.
    /// </summary>
    static void ResetLimits()
    {
        weaponSlotManage.MaxoshiBull = 20;
        weaponSlotManage.MaxknowgunBull = 20;
        weaponSlotManage.MaxmachineGunBull = 15;
        weaponSlotManage.MaxrifleBull = 20;
        weaponSlotManage.MaxshotgunBull = 25;
    }

    [Fact]
    public void EachPurchaseTakesItsPriceRaisesItsLevelAndMaxesOutAtFive()
    {
        ResetLimits();
        var shop = Shop();
        Engine.Step();
        float addictHealth = addictSciprt.Curhealth;
        foreach (var p in Purchases)
        {
            var buy = typeof(UpgradeButton).GetMethod(p.buy);
            // With one heart short, the purchase must leave the count and the first indicator
            // untouched.
            heartpickHolder.count = p.price - 1;
            buy.Invoke(shop, null);
            Assert.Equal(p.price - 1, heartpickHolder.count);
            Assert.False(Field(shop, p.first).activeSelf);

            heartpickHolder.count = p.price;
            buy.Invoke(shop, null);
            Assert.Equal(0, heartpickHolder.count);
            Assert.Equal(1, PlayerPrefs.GetInt(p.key));
            Assert.True(Field(shop, p.first).activeSelf);

            // Four times the price pays for levels 2 to 5. The fifth indicator's name is the first
            // one's with 1 replaced by 5, as in Mrifle1 to Mrifle5.
            heartpickHolder.count = 4 * p.price;
            for (int i = 0; i < 4; i++) buy.Invoke(shop, null);
            Assert.Equal(5, PlayerPrefs.GetInt(p.key));
            Assert.True(Field(shop, p.first.Replace("1", "5")).activeSelf);
            Assert.False(Field(shop, p.button).activeSelf);
            Assert.True(Field(shop, p.max).activeSelf);
        }
        // All fifteen purchases together lower the static addict health by exactly 3.
        Assert.Equal(addictHealth - 3, addictSciprt.Curhealth);
    }

    [Fact]
    public void AmmoPurchasesRaiseTheGunLimitsAndARestartRestoresLimitsLevelsAndIndicators()
    {
        ResetLimits();
        var shop = Shop();
        Engine.Step();
        heartpickHolder.count = 2000;
        shop.mRifle();
        Assert.Equal(25, weaponSlotManage.MaxrifleBull);
        Assert.Equal(25, PlayerPrefs.GetInt("rf"));
        shop.mRifle();
        shop.mRifle();
        // The first rifle purchase adds 5 to the limit of 20 and later ones add 1 each: 25, then
        // 27 after two more, and 29 at level 5.
        Assert.Equal(27, weaponSlotManage.MaxrifleBull);
        shop.mRifle();
        shop.mRifle();
        Assert.Equal(29, weaponSlotManage.MaxrifleBull);
        Assert.Equal(29, PlayerPrefs.GetInt("rf"));
        shop.mOishi();
        shop.mKnowgun();
        shop.mMachinegun();
        shop.mShotgun();
        var limits = new[] { ("oi", 25), ("kn", 25), ("mc", 20), ("sh", 30) };
        // Each gun's first purchase adds 5: 20 to 25, 15 to 20 and 25 to 30, saved under its short
        // key.
        Assert.All(limits, l => Assert.Equal(l.Item2, PlayerPrefs.GetInt(l.Item1)));
        shop.mShotgun();
        shop.mShotgun();

        // The limits are reset here, so the new shop's start must restore 29, 25, 20 and 32 from
        // what was saved. The shotgun's three purchases, 25 + 5 + 1 + 1 = 32, show as indicators
        // up to 3.
        ResetLimits();
        var restarted = Shop();
        Engine.Step();
        Assert.Equal(29, weaponSlotManage.MaxrifleBull);
        Assert.Equal(25, weaponSlotManage.MaxoshiBull);
        Assert.Equal(20, weaponSlotManage.MaxmachineGunBull);
        Assert.Equal(32, weaponSlotManage.MaxshotgunBull);
        Assert.True(Field(restarted, "Mrifle5").activeSelf);
        Assert.False(Field(restarted, "RifleBtn").activeSelf);
        Assert.True(Field(restarted, "Mshotg3").activeSelf);
        Assert.False(Field(restarted, "Mshotg4").activeSelf);
        Assert.True(Field(restarted, "Mknow1").activeSelf);
        Assert.False(Field(restarted, "Mknow2").activeSelf);
    }
}
