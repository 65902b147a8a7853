/*
 * Assembles the Game1 scene from plain GameObjects: each helper creates objects, attaches the
 * game's scripts and components and fills their public fields, and Build calls the helpers in
 * dependency order and returns the player. Objects passed through Engine.Prefab are templates for
 * cloning, not scene members. Later lookups by name or tag depend on the names and tags chosen
 * here.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds Game1's objects in code from the real scripts, with the fields its scene would set. The
/// host's part only: no game rule is added here.
/// </summary>
public static class Level
{
    /// <summary>
    /// Parent is set before position, so x is a world coordinate: a child made at x 25 under a
    /// parent at x 25 gets local x 0. y and z stay 0.
    /// </summary>
    public static GameObject Make(string name, string tag = "Untagged", Transform parent = null, float x = 0, bool active = true)
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.parent = parent;
        go.transform.position = new Vector3(x, 0, 0);
        go.SetActive(active);
        return go;
    }

    public static T Add<T>(string name, string tag = "Untagged", float x = 0) where T : Component, new() => Make(name, tag, null, x).AddComponent<T>();

    public static Text Label(string name) => Add<Text>(name);

    /// <summary>A trigger box of the given size.</summary>
    public static T Box<T>(GameObject go, float width, float height) where T : Collider2D, new()
    {
        // Size is the full width and height, centred on the object: a 2 by 4 box meets a 1 by 1
        // box when their centres are at most 1.5 apart on x and 2.5 on y.
        var box = go.AddComponent<T>();
        box.size = new Vector2(width, height);
        return box;
    }

    /// <summary>A prefab that goes after its lifetime: a flash, a shield or, with a body and a box, a bullet.</summary>
    public static GameObject Timed(string name, string tag, float lifetime)
    {
        // Marked as a prefab, the object stays out of the scene and serves only as a template to
        // clone.
        var go = Engine.Prefab(Make(name, tag));
        go.AddComponent<destroyByTime>().dsetroyer = lifetime;
        return go;
    }

    public static AdmobAds Ads()
    {
        var ads = Add<AdmobAds>("AdmobAds");
        ads.BannerId = "banner-unit";
        ads.VideoId = "interstitial-unit";
        return ads;
    }

    public static score Kills()
    {
        // Tagged killing for the caller's FindWithTag lookup; the Text label is a separate root
        // object.
        var kills = Add<score>("killCounter", "killing");
        kills.killTxt = Label("killTxt");
        return kills;
    }

    public static heartpickHolder Hearts()
    {
        var hearts = Add<heartpickHolder>("heartCounter", "pick");
        hearts.heartcount = Label("heartTxt");
        return hearts;
    }

    public static Du30main Player(AdmobAds ads, float x)
    {
        // panelDie starts inactive; the caller stops its run once it becomes active.
        var du = Add<Du30main>("DUTERTE", "Player", x);
        du.gameObject.AddComponent<Rigidbody2D>();
        du.gameObject.AddComponent<Animator>();
        Box<PolygonCollider2D>(du.gameObject, 2, 4);
        du.speedX = 8;
        du.healthbar = Make("healthbar");
        du.panelDie = Make("panelDie", active: false);
        du.paneltofalsebtn = Make("paneltofalsebtn", active: false);
        du.shild = Timed("shield", "Untagged", 10);
        du.ads = ads;
        return du;
    }

    static GameObject Gun(weaponSlotManage slot, string name, weaponMain.Modes mode, string bulletTag, bool active = false)
    {
        // A child of the slot, which is itself a child of the player, so the gun moves with the
        // player; only the main gun is active.
        var gun = Make(name, "Untagged", slot.transform, active: active);
        var wpn = gun.AddComponent<weaponMain>();
        wpn.gunModes = mode;
        wpn.sprite = new Sprite { name = name };
        // Each gun gets its own bullet and flash prefabs: bullets last 1.5 and carry a Rigidbody2D
        // and a 0.5 by 0.2 box, the flash lasts 0.05.
        wpn.bullets = Timed(name + "Bullet", bulletTag, 1.5f);
        wpn.bullets.AddComponent<Rigidbody2D>();
        Box<Collider2D>(wpn.bullets, 0.5f, 0.2f);
        wpn.fires = Timed(name + "Flash", "Untagged", 0.05f);
        wpn.bulletSpeed = 30;
        return gun;
    }

    /// <summary>The player's weaponSlot child with the main gun, the five guns and their labels and buttons.</summary>
    public static weaponSlotManage WeaponSlot(Du30main player)
    {
        // x is the player's own, so after parenting the slot sits at local x 0 on the player.
        var slot = Make("weaponSlot", "Untagged", player.transform, player.transform.position.x).AddComponent<weaponSlotManage>();
        slot.gameObject.AddComponent<SpriteRenderer>();
        slot.gameObject.AddComponent<AudioSource>();
        // Both fields hold the same object at the start; the caller compares them to tell when the
        // main gun is in hand.
        slot.mainWeapon = slot.activeWeapon = Gun(slot, "mainGun", weaponMain.Modes.main, "bullet", true);
        slot.TimeBtWinShot = slot.timebtweenShots = 0.2222f;
        slot.rifle = Gun(slot, "rifle", weaponMain.Modes.Rifle, "bullet");
        slot.oshi = Gun(slot, "oshi", weaponMain.Modes.Oshi, "bullet");
        slot.knowgun = Gun(slot, "knowgun", weaponMain.Modes.knowGun, "bullet");
        slot.machine = Gun(slot, "machine", weaponMain.Modes.MachineGun, "bullet");
        slot.shotgun = Gun(slot, "shotgun", weaponMain.Modes.Shotgun, "shotgunbullet");
        slot.basil = Engine.Prefab(Make("casing"));
        slot.basil.AddComponent<bassScript>();
        slot.mainTxt = Label("mainTxt");
        slot.mainweapontxt = Make("mainweapontxt", active: false);
        // Per gun: count label, button and timer label; the caller reads the count label and the
        // button's activeSelf.
        slot.rifleTxt = Label("rifleTxt"); slot.rifleshow = Make("rifleBtn"); slot.timeToshowrifle = Label("rifleTimer");
        slot.oshiTxt = Label("oshiTxt"); slot.oshishow = Make("oshiBtn"); slot.timeToshowoshi = Label("oshiTimer");
        slot.knowgunTxt = Label("knowgunTxt"); slot.knowgunshow = Make("knowgunBtn"); slot.timeToshowknowgun = Label("knowgunTimer");
        slot.machineTxt = Label("machineTxt"); slot.machineShow = Make("machineBtn"); slot.timeToshowmachine = Label("machineTimer");
        slot.shotgunTxt = Label("shotgunTxt"); slot.shotgunshow = Make("shotgunBtn"); slot.timeToshowshotgun = Label("shotgunTimer");
        return slot;
    }

    public static weaponChoose Chooser(weaponSlotManage slot)
    {
        var choose = Add<weaponChoose>("weaponChoose");
        choose.KnowGunshow = slot.knowgun;
        choose.Oshishow = slot.oshi;
        choose.Rifleshow = slot.rifle;
        choose.Shotgunshow = slot.shotgun;
        choose.Machinegunshow = slot.machine;
        choose.loadSound = choose.gameObject.AddComponent<AudioSource>();
        choose.timeTxt = Label("healthTimer");
        choose.healthShow = Make("healthBtn");
        return choose;
    }

    /// <summary>An enemy prefab: its script, a health bar child, animator, sound and a 2 by 4 box.</summary>
    public static T Enemy<T>(string name, string tag) where T : MonoBehaviour, new()
    {
        var go = Engine.Prefab(Make(name, tag));
        go.AddComponent<Animator>();
        go.AddComponent<AudioSource>();
        Box<PolygonCollider2D>(go, 2, 4);
        // T is only known to be a MonoBehaviour, so healthbar and destroyBytime are set through
        // dynamic: every script passed here needs both as public members that take a GameObject
        // and a number, or the assignment throws a RuntimeBinderException.
        dynamic enemy = go.AddComponent<T>();
        enemy.healthbar = Make(name + "Health", "Untagged", go.transform);
        enemy.destroyBytime = 1f;
        return enemy;
    }

    public static GameObject Heart()
    {
        var heart = Engine.Prefab(Make("heart", "heart"));
        heart.AddComponent<AudioSource>();
        Box<Collider2D>(heart, 1, 1);
        heart.AddComponent<heartScript>();
        return heart;
    }

    /// <summary>A helmet with its zone that fires helmetbulls at a player inside it.</summary>
    public static helmetScript Helmet()
    {
        var helmet = Enemy<helmetScript>("helmet", "forhel");
        helmet.Maxhealth = 50;
        var zone = Make("helmetZone", "Untagged", helmet.transform);
        // Colliders under one root never meet, so the zone ignores its own helmet; a 2 wide player
        // box meets the 30 wide zone when the centres are at most 16 apart on x.
        Box<Collider2D>(zone, 30, 4);
        zone.AddComponent<AudioSource>();
        var gun = zone.AddComponent<helmetshootgun>();
        gun.helmetanim = helmet.gameObject;
        gun.bullPos = Make("bullPos", "Untagged", helmet.transform).transform;
        gun.bullet = Engine.Prefab(Make("helmetbull", "enemy"));
        gun.bullet.AddComponent<Rigidbody2D>();
        Box<Collider2D>(gun.bullet, 0.5f, 0.2f);
        gun.bullet.AddComponent<helmetbull>();
        return helmet;
    }

    /// <summary>The four enemies as prefabs: addict, killer, mask and helmet.</summary>
    public static GameObject[] Enemies()
    {
        // Made once and shared: the killer gets the same heart prefab as the addict.
        var addict = Enemy<addictSciprt>("addict", "enemy");
        addict.heart = Heart();
        var killer = Enemy<killerScript>("killer", "enemy");
        killer.heart = addict.heart;
        return new[] { addict.gameObject, killer.gameObject, Enemy<maskScript>("mask", "enemy").gameObject, Helmet().gameObject };
    }

    /// <summary>A spawn point at x, turned to face the player on its left.</summary>
    public static Transform SpawnPoint(float x)
    {
        var point = Make("spawnPoint", "Untagged", null, x).transform;
        // Euler(0, 180, 0) is the quaternion (0, 1, 0, about 0), which turns the right axis to
        // (-1, 0, 0), toward the player.
        point.rotation = Quaternion.Euler(new Vector3(0, 180, 0));
        return point;
    }

    public static T Timer<T>(float timing) where T : MonoBehaviour, new()
    {
        // Same dynamic rule as Enemy: T needs public Timing and paneWin members. The object's
        // name, gameTimer, is what the caller looks up.
        dynamic timer = Add<T>("gameTimer");
        timer.Timing = timing;
        timer.paneWin = Make("panelWin", active: false);
        return timer;
    }

    /// <summary>The whole level: the player at x 25 facing right, enemies coming from the right.</summary>
    public static Du30main Build(float levelTime)
    {
        // Order follows the references: ads before the player, the player before its slot, the
        // slot before the chooser.
        var ads = Ads();
        Kills();
        Hearts();
        var player = Player(ads, 25);
        Chooser(WeaponSlot(player));

        var spawn = Add<enemySpawn>("enemySpawn");
        spawn.delayTimer = 6;
        spawn.enemies = Enemies();
        // Spawn points at x 60 and 70 are 35 and 45 to the right of the player at 25.
        spawn.spawnPoint = new[] { SpawnPoint(60), SpawnPoint(70) };
        // desenem is a bare collider at x 5, left of the player, with the collider's default size.
        Add<Collider2D>("desenem", "desenem", 5);

        var shields = Add<spawnShield>("spawnShield", "Untagged", 0);
        shields.spawn = Engine.Prefab(Make("shieldPickup"));
        shields.spawn.AddComponent<AudioSource>();
        Box<Collider2D>(shields.spawn, 1, 1);
        shields.spawn.AddComponent<pickSHieldScript>();

        var fog = Add<instatiateFog>("instatiateFog");
        fog.delayTimer = 20;
        // Fog, birds and fogPos all start at x -20; fogPos alone is a live object, the other two
        // are prefabs.
        fog.fog = Engine.Prefab(Make("fog", "Untagged", null, -20));
        fog.fog.AddComponent<fogMoving>();
        fog.birds = Engine.Prefab(Make("birds", "Untagged", null, -20));
        fog.fogPos = Make("fogPos", "Untagged", null, -20);

        Timer<game1Timer>(levelTime);
        var cam = Add<cameraControll>("Main Camera");
        cam.player = player.gameObject;
        cam.Offset = 5;
        cam.offsetSmooth = 2;
        return player;
    }
}
