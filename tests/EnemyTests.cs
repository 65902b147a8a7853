/*
 * Drives each enemy prefab from Enemies frame by frame against a player object that Toucher puts
 * at x 30. Shoot fires one bullet into a target, and Spawn places a prefab that faces left. The
 * tests check that each enemy walks in and halts at the player, how many hits a kill takes, and
 * the bar, kill text, heart drop and removal that follow. They also check that a desenem trigger
 * removes an enemy without a kill, that health stays with each instance, and when the helmet
 * shoots.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Level;

public class EnemyTests : SceneTest
{
    /// <summary>A bullet that flies into the target; returns in the frame it ends there.</summary>
    static void Shoot(GameObject target, string tag)
    {
        // The bullet starts two units left of the target and flies right at 30 units a second, so
        // it reaches the target quickly; the wait ends once no shot is left, with ten steps as a
        // cap.
        var bullet = Make("shot", tag, null, target.transform.position.x - 2);
        bullet.AddComponent<Rigidbody2D>().velocity = new Vector2(30, 0);
        Box<Collider2D>(bullet, 0.5f, 0.2f);
        bullet.AddComponent<destroyByTime>().dsetroyer = 1;
        for (int i = 0; i < 10 && GameObject.Find("shot") != null; i++) Engine.Step();
    }

    static GameObject Spawn(GameObject prefab, float x) => UnityEngine.Object.Instantiate(prefab, new Vector3(x, 0, 0), SpawnPoint(x).rotation);

    [Fact]
    public void EnemiesWalkAtThePlayerFightItAndDieAfterHitsCountingAKill()
    {
        var kills = Kills();
        Hearts();
        Toucher("DUTERTE", "Player", 30);
        var prefabs = Enemies();
        // Each entry gives a prefab's fight state, death state, hits to kill and whether a heart
        // drops; the helmet at index 3 dies in 10 hits.
        var rules = new[] { ("fightAnim", "dedAnim", 20, true), ("fightAnim", "dedAnim", 20, true), ("MaskfightAnim", "maskdedAnim", 20, false), ("helshootAnim", "heldedAnim", 10, false) };
        for (int i = 0; i < prefabs.Length; i++)
        {
            var (fight, death, hitsToKill, dropsHeart) = rules[i];
            foreach (var tag in new[] { "bullet", "shotgunbullet" })
            {
                var enemy = Spawn(prefabs[i], 40);
                var anim = enemy.GetComponent<Animator>();
                GameObject bar = ((dynamic)enemy.GetComponent<MonoBehaviour>()).healthbar;
                Engine.Run(1);
                Assert.InRange(enemy.transform.position.x, 35, 36.1f);
                Engine.Run(2);
                float x = enemy.transform.position.x;
                Engine.Run(0.5f);
                Assert.Equal(x, enemy.transform.position.x);
                Assert.Equal(fight, anim.currentState);

                int before = kills.kills, hits = 0, hearts = GameObject.FindGameObjectsWithTag("heart").Length;
                while (kills.kills == before && hits < 50)
                {
                    Shoot(enemy, tag);
                    if (++hits > 1) continue;
                    // This is checked only after the first hit: the bar reads 1 - 1/hitsToKill,
                    // which is 0.95 for 20 hits and 0.9 for 10.
                    Assert.Equal(1 - 5f / (hitsToKill * 5), bar.transform.localScale.x, 3);
                    Engine.Run(0.1f);
                    Assert.Equal((x, fight), (enemy.transform.position.x, anim.currentState));
                }
                Assert.Equal(hitsToKill, hits);
                Assert.Equal((before + 1).ToString(), kills.killTxt.text);
                Assert.Equal(hearts + (dropsHeart ? 1 : 0), GameObject.FindGameObjectsWithTag("heart").Length);
                Engine.Run(0.5f);
                // A helmet's zone plays its walk while the player is inside, dead or not.
                if (i < 3) Assert.Equal(death, anim.currentState);
                Engine.Run(0.6f);
                Assert.Null(GameObject.Find(enemy.name));
            }

            // The trigger at 37 removes an enemy walking in from 40. Kills stay at two per prefab,
            // the two shot ones, so this removal counts none.
            var wall = Toucher("desenem", "desenem", 37);
            var walker = Spawn(prefabs[i], 40);
            Engine.Run(1);
            Assert.Null(GameObject.Find(walker.name));
            Assert.Equal(2 * (i + 1), kills.kills);
            UnityEngine.Object.Destroy(wall);
        }
    }

    [Fact]
    public void EachEnemyKeepsItsOwnHealthAndOnlyTheOneAtThePlayerStops()
    {
        Kills();
        Hearts();
        Toucher("DUTERTE", "Player", 30);
        var prefabs = Enemies();
        var addict = Spawn(prefabs[0], 60);
        GameObject bar = addict.GetComponent<addictSciprt>().healthbar;
        Shoot(addict, "bullet");
        Spawn(prefabs[0], 10);
        Engine.Step();
        Shoot(addict, "bullet");
        // Two hits out of twenty leave 0.9, so the addict spawned between them does not restore
        // the first one's health.
        Assert.Equal(0.9f, bar.transform.localScale.x, 3);

        var stopped = Spawn(prefabs[3], 40);
        Engine.Run(3);
        float x = stopped.transform.position.x;
        var walker = Spawn(prefabs[3], 70);
        Engine.Run(1);
        Assert.Equal(x, stopped.transform.position.x);
        Assert.InRange(walker.transform.position.x, 65.9f, 66.1f);
    }

    [Fact]
    public void AHelmetShootsAPlayerInsideItsZoneEveryEightSecondsWithBulletsThatEndOnThePlayerOrAfterASecond()
    {
        Kills();
        var player = Toucher("DUTERTE", "Player", 30);
        Spawn(Enemies()[3], 44);
        Engine.Run(0.04f);
        var bullet = GameObject.Find("helmetbull(Clone)");
        Engine.Step();
        // The bullet flies left at 20 units a second and covers the 14 units from 44 to the player
        // in 0.7 s, so it is gone by 0.8.
        Assert.Equal(-20, bullet.GetComponent<Rigidbody2D>().velocity.x, 3);
        Engine.Run(0.8f);
        Assert.Null(GameObject.Find("helmetbull(Clone)"));

        // Lifted to y 3, the player is missed, so the next bullet ends by its lifetime.
        player.transform.position = new Vector3(30, 3, 0);
        // About 7.85 s have passed here and 8.05 s after the next run, so the second shot comes
        // near eight seconds.
        Engine.Run(7.0f);
        Assert.Null(GameObject.Find("helmetbull(Clone)"));
        Engine.Run(0.2f);
        Assert.NotNull(GameObject.Find("helmetbull(Clone)"));
        Engine.Run(0.9f);
        Assert.NotNull(GameObject.Find("helmetbull(Clone)"));
        Engine.Run(0.2f);
        Assert.Null(GameObject.Find("helmetbull(Clone)"));
    }
}
