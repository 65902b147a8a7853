/*
 * Builds small scenes from Level's helpers and checks level-wide behaviour over simulated time:
 * the spawners, when bullets and casings end, the heart and shield pickups, the kill counter, the
 * five level timers and the five bosses. Objects sit at chosen x positions so that timings and
 * speeds can be read off their positions. The timer and boss theories reach generic methods
 * through reflection because the type under test arrives as a Type.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Level;

public class LevelTests : SceneTest
{
    [Fact]
    public void SpawnersPutARandomEnemyAtARandomPointEachDelayAShieldEachSeventySecondsAndFogThatDrifts()
    {
        var spawn = Add<enemySpawn>("enemySpawn");
        spawn.delayTimer = 6;
        spawn.enemies = new[] { Engine.Prefab(Make("e0", "spawned")), Engine.Prefab(Make("e1", "spawned")) };
        spawn.spawnPoint = new[] { SpawnPoint(60), SpawnPoint(70) };
        var shields = Add<spawnShield>("spawnShield", "Untagged", 3);
        shields.spawn = Engine.Prefab(Make("pickup"));
        var fog = Add<instatiateFog>("instatiateFog");
        fog.delayTimer = 20;
        fog.fog = Engine.Prefab(Make("fog", "fog", null, -20));
        fog.fog.AddComponent<fogMoving>();
        fog.birds = Engine.Prefab(Make("birds", "birds"));
        fog.fogPos = Make("fogPos");

        // One frame is enough for the first fog and birds, so the fog spawner fires at start
        // rather than after its 20-second delay.
        Engine.Step();
        Assert.Single(GameObject.FindGameObjectsWithTag("fog"));
        Assert.Single(GameObject.FindGameObjectsWithTag("birds"));
        Engine.Run(59.9f);
        var spawned = GameObject.FindGameObjectsWithTag("spawned");
        // Ten enemies in just under 60 seconds match the 6-second delay.
        Assert.Equal(10, spawned.Length);
        Assert.All(spawned, e => Assert.Contains(e.transform.position.x, new[] { 60f, 70f }));
        Assert.All(spawned, e => Assert.Equal(-1, e.transform.right.x, 3));
        Assert.Equal(2, spawned.Select(e => e.name).Distinct().Count());
        Assert.Equal(2, spawned.Select(e => e.transform.position.x).Distinct().Count());
        Assert.Equal(3, GameObject.FindGameObjectsWithTag("fog").Length);
        // The first fog found has drifted right from -20 at 10 units a second: -20 + 599 = 579,
        // checked to the nearest whole unit.
        Assert.Equal(-20 + 10 * 59.9f, GameObject.FindGameObjectsWithTag("fog")[0].transform.position.x, 0);

        Engine.Run(10);
        Assert.Null(GameObject.Find("pickup(Clone)"));
        Engine.Run(0.2f);
        // The pickup appears between 69.9 and 70.1 seconds, at the spawner's own x of 3.
        Assert.Equal(3, GameObject.Find("pickup(Clone)").transform.position.x);
    }

    [Fact]
    public void BulletsEndAfterTheirLifetimeOrOnHittingAnEnemyHelmetOrBossAndCasingsAfterASecond()
    {
        // Targets sit at x = tag length × 10: enemy at 50, forhel and bosses both at 60, and
        // Untagged at 80. Each bullet is made on its own tag's target.
        foreach (var tag in new[] { "enemy", "forhel", "bosses", "Untagged" }) Toucher(tag + "Target", tag, tag.Length * 10);
        foreach (var tag in new[] { "enemy", "forhel", "bosses", "Untagged" })
        {
            var bullet = Make(tag + "Bullet", "bullet", null, tag.Length * 10);
            Box<Collider2D>(bullet, 0.5f, 0.2f);
            bullet.AddComponent<destroyByTime>().dsetroyer = 1.5f;
        }
        Make("casing").AddComponent<bassScript>();
        Engine.Run(0.1f);
        // After 0.1 s only the bullet on the Untagged target is left, so contact with the other
        // tags ends a bullet.
        Assert.Equal(new[] { "UntaggedBullet" }, GameObject.FindGameObjectsWithTag("bullet").Select(b => b.name));
        Engine.Run(0.85f);
        Assert.NotNull(GameObject.Find("casing"));
        Engine.Run(0.1f);
        Assert.Null(GameObject.Find("casing"));
        Engine.Run(0.4f);
        Assert.NotNull(GameObject.Find("UntaggedBullet"));
        Engine.Run(0.1f);
        Assert.Null(GameObject.Find("UntaggedBullet"));
    }

    [Fact]
    public void AHeartThePlayerTouchesAddsTwoSavedAndShownThenGoesAndAStartRestoresTheCount()
    {
        PlayerPrefs.SetInt("heart", 10);
        heartpickHolder.count = 0;
        var hearts = Hearts();
        Toucher("DUTERTE", "Player", 30);
        Engine.Step();
        // The static count was zeroed and 10 was saved, so reading 10 after one frame shows that
        // starting the hearts object restores the count from PlayerPrefs.
        Assert.Equal(10, heartpickHolder.count);
        UnityEngine.Object.Instantiate(Heart(), new Vector3(30, 0, 0), Quaternion.identity);
        Engine.Run(0.1f);
        Assert.Equal(12, heartpickHolder.count);
        Assert.Equal("12", hearts.heartcount.text);
        Assert.Equal(12, PlayerPrefs.GetInt("heart"));
        Assert.NotNull(GameObject.Find("heart(Clone)"));
        // The heart is still there at 0.1 s but gone by 0.4 s after the touch.
        Engine.Run(0.3f);
        Assert.Null(GameObject.Find("heart(Clone)"));
    }

    [Fact]
    public void AShieldPickupDriftsIntoThePlayerAndStartsItsShield()
    {
        var du = Player(null, 30);
        var pickup = Add<pickSHieldScript>("shieldPickup", "Untagged", 20);
        pickup.gameObject.AddComponent<AudioSource>();
        Box<Collider2D>(pickup.gameObject, 1, 1);
        Engine.Run(0.5f);
        // Starting from 20, the pickup moves 8 units a second toward the player at 30: it is at 24
        // after 0.5 s and makes contact near 1.25 s, between the two checks.
        Assert.Equal(24, pickup.transform.position.x, 0);
        Assert.True(du.GetComponent<PolygonCollider2D>().enabled);
        Engine.Run(0.8f);
        Assert.False(du.GetComponent<PolygonCollider2D>().enabled);
        Assert.NotNull(GameObject.Find("shield(Clone)"));
        Engine.Run(0.3f);
        Assert.Null(GameObject.Find("shieldPickup"));
    }

    [Fact]
    public void EachKillAddsOneToTheShownTotal()
    {
        var kills = Kills();
        kills.countKill();
        kills.countKill();
        Assert.Equal("2", kills.killTxt.text);
    }

    [Theory]
    [InlineData(typeof(game1Timer))]
    [InlineData(typeof(game2Timer))]
    [InlineData(typeof(game3Timer))]
    [InlineData(typeof(game4Timer))]
    [InlineData(typeof(game5Timer))]
    public void WhenTheLevelTimeRunsOutEnemiesAndHelmetsGoAndTheWinPanelShowsASecondLater(Type timerType)
    {
        // Level.Timer is generic, so the type from InlineData is applied with MakeGenericMethod;
        // the enemies are gone at about this many seconds.
        dynamic timer = typeof(Level).GetMethod("Timer").MakeGenericMethod(timerType).Invoke(null, new object[] { 5f });
        GameObject win = timer.paneWin;
        Make("enemy", "enemy");
        Make("helmet", "forhel");
        Engine.Run(4.9f);
        Assert.NotNull(GameObject.FindWithTag("enemy"));
        Engine.Run(0.2f);
        Assert.Null(GameObject.FindWithTag("enemy"));
        Assert.Null(GameObject.FindWithTag("forhel"));
        Assert.False(win.activeSelf);
        Engine.Run(1);
        Assert.True(win.activeSelf);
    }

    [Theory]
    [InlineData(typeof(boss1))]
    [InlineData(typeof(boss2))]
    [InlineData(typeof(boss3))]
    [InlineData(typeof(boss4))]
    [InlineData(typeof(boss5))]
    public void ABossComesAfterItsAlertStandsAtThePlayerAndItsDeathClearsTheLevel(Type bossType)
    {
        Toucher("DUTERTE", "Player", 30);
        var go = Make("boss", "bosses", null, 35);
        go.transform.rotation = SpawnPoint(35).rotation;
        go.AddComponent<Animator>();
        go.AddComponent<AudioSource>();
        Box<PolygonCollider2D>(go, 2, 4);
        // AddComponent is generic, so the boss type is bound through reflection, and the result is
        // used dynamically to set its public fields.
        dynamic boss = go.GetType().GetMethod("AddComponent").MakeGenericMethod(bossType).Invoke(go, null);
        boss.Maxhealth = 100f;
        boss.healthbar = Make("bossHealth", "Untagged", go.transform);
        boss.timerToShowBoss = 10f;
        boss.alertPanel = Make("alert", active: false);
        boss.panelWin = Make("win", active: false);
        GameObject alert = boss.alertPanel, win = boss.panelWin, bar = boss.healthbar;

        Engine.Run(4.9f);
        Assert.False(alert.activeSelf);
        Engine.Run(0.2f);
        // With timerToShowBoss at 10, the alert appears at about 5 s while the boss is still at
        // 35, and it is hidden again by 10.1 s.
        Assert.True(alert.activeSelf);
        Assert.Equal(35, go.transform.position.x);
        Engine.Run(5);
        Assert.False(alert.activeSelf);
        Engine.Run(5);
        float x = go.transform.position.x;
        // By 15.1 s the boss has walked left and stopped near 32, short of the player at 30, and
        // it then stays put.
        Assert.InRange(x, 31.9f, 32.1f);
        Engine.Run(1);
        Assert.Equal(x, go.transform.position.x);

        Make("enemy", "enemy");
        Make("helmet", "forhel");
        for (int hit = 1; hit <= 20; hit++)
        {
            // Bullets alternate between shotgunbullet and bullet on the boss, and each takes a
            // twentieth of the bar: 0.95 after the first hit and 0 after the twentieth.
            var bullet = Make("shot", hit % 2 == 0 ? "bullet" : "shotgunbullet", null, x);
            Box<Collider2D>(bullet, 0.5f, 0.2f);
            bullet.AddComponent<destroyByTime>().dsetroyer = 1;
            Engine.Step();
            Assert.Equal(1 - hit / 20f, bar.transform.localScale.x, 3);
            // The extra step is skipped after the last hit so that the death state is read in the
            // frame of the kill.
            if (hit < 20) Engine.Step();
        }
        Assert.Equal(bossType.Name + "ded", go.GetComponent<Animator>().currentState);
        Engine.Step();
        // One frame after death, the enemy and helmet are cleared. The win panel follows a second
        // later, while the boss keeps its place and its death state.
        Assert.Null(GameObject.FindWithTag("enemy"));
        Assert.Null(GameObject.FindWithTag("forhel"));
        Assert.False(win.activeSelf);
        Engine.Run(1);
        Assert.True(win.activeSelf);
        Assert.Equal(x, go.transform.position.x);
        Assert.Equal(bossType.Name + "ded", go.GetComponent<Animator>().currentState);
    }
}
