/*
 * Checks the player made by Player, its weapon slot and chooser, and the camera, driven by keys
 * held through Engine.Press and Engine.Release, by the player's button methods and by simulated
 * time. Player takes the ads object or null, plus an x, and Toucher puts objects with enemy or
 * boss tags on the player to hurt it. Ammo limits are static, so the firing tests reset them with
 * DefaultLimits, and UntilShot marks single shots.
 */
using System;
using System.Linq;
using admob;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Level;

public class PlayerTests : SceneTest
{
    [Fact]
    public void ArrowsAndWalkButtonsMoveAndTurnThePlayerInsideTheLevel()
    {
        var du = Player(null, 30);
        Engine.Step();
        Engine.Press(KeyCode.RightArrow);
        Engine.Run(1);
        Assert.InRange(du.transform.position.x, 37, 38.1f);
        Assert.Equal(1, du.transform.localScale.x);
        Assert.Equal(1, du.GetComponent<Animator>().GetInteger("State"));
        Engine.Release(KeyCode.RightArrow);
        Engine.Run(0.1f);
        float stopped = du.transform.position.x;
        Engine.Press(KeyCode.LeftArrow);
        Engine.Run(1);
        Assert.InRange(du.transform.position.x, stopped - 8.1f, stopped - 7);
        Assert.Equal(-1, du.transform.localScale.x);
        Engine.Release(KeyCode.LeftArrow);
        Engine.Step();
        du.walkLeft();
        Engine.Run(5);
        // Five seconds of walking left would carry the player far past this point, so 19.388 is
        // where the level stops it.
        Assert.Equal(19.38839f, du.transform.position.x, 3);
        du.walkRight();
        Engine.Run(0.1f);
        Assert.Equal(1, du.transform.localScale.x);
        du.stopWalk();
        Engine.Run(0.1f);
        Assert.Equal(0, du.GetComponent<Animator>().GetInteger("State"));
    }

    [Fact]
    public void TouchingEnemiesDrainsLifeUntilDeathShowsTheAdThenTheDiePanelAndPauses()
    {
        var ads = Ads();
        Engine.Step();
        int shown = Admob.Instance().interstitialsShown;
        var du = Player(ads, 30);
        var boss = Toucher("bosses", "bosses", 30);
        Engine.Run(1);
        // Touching a boss takes about 50 of the 300 life in one second, and the bar's x scale is
        // life over 300.
        Assert.InRange(du.curLife, 248, 252);
        Assert.Equal(du.curLife / 300, du.healthbar.transform.localScale.x, 3);
        du.IncreaseHealth();
        Assert.Equal(300, du.curLife);
        Assert.Equal(1, du.healthbar.transform.localScale.x);

        boss.SetActive(false);
        Toucher("enemy", "enemy", 30);
        // With the boss switched off and an enemy on the player, all 300 life is gone within 6.1
        // s.
        Engine.Run(6.1f);
        Assert.True(du.curLife <= 0);
        Assert.Equal("dieduterte", du.GetComponent<Animator>().currentState);
        Assert.False(du.healthbar.activeSelf);
        Assert.True(du.paneltofalsebtn.activeSelf);
        // Death shows one interstitial at once. The die panel comes 3 s later and sets timeScale
        // to 0, and no second ad follows.
        Assert.Equal(shown + 1, Admob.Instance().interstitialsShown);
        Assert.False(du.panelDie.activeSelf);
        Engine.Run(3);
        Assert.True(du.panelDie.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Engine.Run(1);
        Assert.Equal(shown + 1, Admob.Instance().interstitialsShown);

        du.Map();
        Engine.Step();
        Assert.Equal("Map", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void APickedShieldSpawnsAndTurnsThePlayersColliderOffForTenSeconds()
    {
        var du = Player(null, 30);
        Toucher("enemy", "enemy", 30);
        Engine.Step();
        du.pickShieldActive = true;
        Engine.Step();
        float life = du.curLife;
        Assert.NotNull(GameObject.Find("shield(Clone)"));
        var collider = du.GetComponent<PolygonCollider2D>();
        Assert.False(collider.enabled);
        Engine.Run(9.8f);
        Assert.False(collider.enabled);
        // While the collider is off, the enemy on the player takes no life; the collider comes
        // back on between 9.8 and 10.1 s.
        Assert.Equal(life, du.curLife);
        Engine.Run(0.3f);
        Assert.True(collider.enabled);
    }

    static void DefaultLimits()
    {
        weaponSlotManage.MaxoshiBull = weaponSlotManage.MaxknowgunBull = weaponSlotManage.MaxrifleBull = 20;
        weaponSlotManage.MaxmachineGunBull = 15;
        weaponSlotManage.MaxshotgunBull = 25;
    }

    /// <summary>Runs frames until the label changes: one shot.</summary>
    static void UntilShot(UnityEngine.UI.Text label)
    {
        string before = label.text;
        // The wait is capped at 50 frames, so a gun that never fires does not hang the test.
        for (int i = 0; i < 50 && label.text == before; i++) Engine.Step();
    }

    [Fact]
    public void HeldFireShootsEachGunAtItsRateTheWayThePlayerFacesAndADryGunRefills()
    {
        DefaultLimits();
        PlayerPrefs.SetInt("rf", 30);
        var du = Player(null, 30);
        var slot = WeaponSlot(du);
        Engine.Step();
        // The rifle label starts at the saved rf limit of 30, not the default 20.
        Assert.Equal("30", slot.rifleTxt.text);

        slot.Updateweapon(slot.rifle);
        Engine.Press(KeyCode.Q);
        UntilShot(slot.rifleTxt);
        Assert.Equal("29", slot.rifleTxt.text);
        Assert.Equal(30, GameObject.Find("rifleBullet(Clone)").GetComponent<Rigidbody2D>().velocity.x);
        Assert.NotNull(GameObject.Find("rifleFlash(Clone)"));
        Assert.NotNull(GameObject.Find("casing(Clone)"));
        Engine.Run(2.4f);
        // Ten more rounds go in 2.4 s of holding Q, about one every 0.24 s.
        Assert.Equal("19", slot.rifleTxt.text);
        Engine.Release(KeyCode.Q);
        Engine.Run(1.6f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("bullet"));
        Assert.Null(GameObject.Find("casing(Clone)"));

        du.walkLeft();
        Engine.Run(0.1f);
        du.stopWalk();
        slot.startFiring();
        UntilShot(slot.rifleTxt);
        // Walking left briefly turns the player, so the next shot flies at -30.
        Assert.Equal(-30, GameObject.Find("rifleBullet(Clone)").GetComponent<Rigidbody2D>().velocity.x);
        // Fires until the empty rifle hands over to the main weapon, with 500 frames as a cap.
        for (int i = 0; i < 500 && slot.activeWeapon != slot.mainWeapon; i++) Engine.Step();
        Assert.Equal("0", slot.rifleTxt.text);
        Assert.False(slot.rifleshow.activeSelf);
        Assert.True(slot.mainweapontxt.activeSelf);
        slot.stopFiring();
        Engine.Run(20.9f);
        Assert.False(slot.rifleshow.activeSelf);
        Engine.Run(0.2f);
        Assert.True(slot.rifleshow.activeSelf);
        Assert.Equal("30", slot.rifleTxt.text);
        // The rifle comes back between 20.9 and 21.1 s after firing stops, refilled to the saved
        // limit of 30, with its timer label reading 10.
        Assert.Equal("10", slot.timeToshowrifle.text);

        foreach (var (gun, label, full) in new[] { (slot.oshi, slot.oshiTxt, 20), (slot.knowgun, slot.knowgunTxt, 20), (slot.machine, slot.machineTxt, 15) })
        {
            slot.Updateweapon(gun);
            slot.startFiring();
            UntilShot(label);
            Engine.Run(1.1f);
            slot.stopFiring();
            // One shot plus 1.1 s of fire spends ten rounds with each of these three guns.
            Assert.Equal(full - 10, int.Parse(label.text));
        }
    }

    [Fact]
    public void MainGunAndShotgunFireOnceEachCooldownAndOnlyTheShotgunCountsRounds()
    {
        DefaultLimits();
        var slot = WeaponSlot(Player(null, 30));
        Engine.Step();
        slot.shootmainGun();
        slot.shootmainGun();
        Engine.Step();
        // Two calls in one frame make one bullet, and after 0.22 s the cooldown allows another.
        Assert.Single(GameObject.FindGameObjectsWithTag("bullet"));
        Engine.Run(0.22f);
        slot.shootmainGun();
        Engine.Step();
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("bullet").Length);

        slot.Updateweapon(slot.shotgun);
        for (int i = 0; i < 25; i++)
        {
            Engine.Run(0.24f);
            slot.shootmainGun();
        }
        Assert.Equal("0", slot.shotgunTxt.text);
        Assert.Same(slot.mainWeapon, slot.activeWeapon);
        Assert.False(slot.shotgunshow.activeSelf);
    }

    [Fact]
    public void WeaponButtonsShowOnlyTheirGunAndTheHealthButtonRefillsThenComesBack()
    {
        var du = Player(null, 30);
        var slot = WeaponSlot(du);
        var choose = Chooser(slot);
        Engine.Step();
        var guns = new[] { slot.knowgun, slot.oshi, slot.rifle, slot.shotgun, slot.machine };
        var buttons = new Action[] { choose.clkKnowgun, choose.clkOshi, choose.clkRifle, choose.clkShotgun, choose.clkMachinegun };
        slot.mainweapontxt.SetActive(true);
        for (int i = 0; i < guns.Length; i++)
        {
            buttons[i]();
            Assert.Same(guns[i], slot.activeWeapon);
            // Each button leaves exactly its own gun active and hides the main weapon text, which
            // was switched on first so the hiding can be seen.
            Assert.Equal(new[] { guns[i] }, guns.Where(g => g.activeSelf));
            Assert.False(slot.mainweapontxt.activeSelf);
        }

        du.curLife = 100;
        choose.IncreaseHealth();
        // The chooser's health button refills life from 100 to 300 and hides itself. It returns
        // between 40.9 and 41.1 s with its label at 20.
        Assert.Equal(300, du.curLife);
        Assert.False(choose.healthShow.activeSelf);
        Engine.Run(40.9f);
        Assert.False(choose.healthShow.activeSelf);
        Engine.Run(0.2f);
        Assert.True(choose.healthShow.activeSelf);
        Assert.Equal("20", choose.timeTxt.text);
    }

    [Fact]
    public void CameraFollowsThePlayerSmoothlyLeadingOnTheSideItFaces()
    {
        var du = Player(null, 50);
        var cam = Add<cameraControll>("Main Camera");
        cam.player = du.gameObject;
        cam.Offset = 5;
        cam.offsetSmooth = 2;
        Engine.Step();
        // Starting from 0, one frame moves the camera only to between 2 and 2.5 on its way toward
        // 55, which shows the smoothing.
        Assert.InRange(cam.transform.position.x, 2, 2.5f);
        Engine.Run(5);
        // After 5 s the camera settles on the player's 50 plus the Offset of 5, leading on the
        // right while the player faces right.
        Assert.Equal(55, cam.transform.position.x, 1);
        du.walkLeft();
        Engine.Step();
        du.stopWalk();
        Engine.Run(5);
        // Facing left, the camera settles 5 units to the player's left instead.
        Assert.Equal(du.transform.position.x - 5, cam.transform.position.x, 1);
    }
}
