/*
 * Runs the player's weapon slot: it shows the active weapon's sprite, fires bullets from it and
 * counts down each special weapon's ammo on screen. Held fire (the Q key, or
 * startFiring/stopFiring) is handled in Update for the rifle, oshi, knowgun and machine gun modes,
 * while shootmainGun fires one shot per call for the main and shotgun modes. When a special
 * weapon's count reaches zero, the slot falls back to mainWeapon and a repeating invoke refills
 * that weapon's count and counts its timer down from 10. At zero the invoke is cancelled and the
 * weapon's show object is turned on again. Start must run first, because it loads wpn, the
 * AudioSource and the saved maxima.
 */
using UnityEngine;
using UnityEngine.UI;

public class weaponSlotManage : MonoBehaviour
{
    public GameObject mainWeapon;//gun
    public GameObject activeWeapon;//rifle
    /// <summary>
    /// Cached weaponMain of activeWeapon; its gunModes picks the firing branch, and Start,
    /// MainWeapon and Updateweapon each refresh it whenever activeWeapon changes.
    /// </summary>
    weaponMain wpn;
    /// <summary>
    /// True while fire is held; Update only fires when this is set, and the Q key and the mobile
    /// start/stop methods all write it.
    /// </summary>
    bool continueShoot;

    /// <summary>
    /// Earliest Time.time at which Update may fire again; it is pushed forward by TimeBtWinShot
    /// every time the gate opens, whether or not a shot was fired.
    /// </summary>
    float TimeStamp;
    public float TimeBtWinShot;
    /// <summary>
    /// Separate cooldown for shootmainGun, so the main gun and shotgun are not gated by Update's
    /// TimeStamp.
    /// </summary>
    float timeToshootMainAndShotgun;
    public float timebtweenShots;

    /// <summary>
    /// Static, so every instance shares these maxima; Start overwrites them from PlayerPrefs, and
    /// each refill tick copies them into the current counts.
    /// </summary>
    public static int MaxmachineGunBull = 15;
    public static int MaxknowgunBull = 20;
    public static int MaxshotgunBull = 25;
    public static int MaxoshiBull = 20;
    public static int MaxrifleBull = 20;

    #region adiudioclips
    //major
    public AudioClip maingunsound;
    public AudioClip riflesound;
    public AudioClip machinegunsound;
    public AudioClip knowgunsound;
    public AudioClip shotgunsound;
    public AudioClip oshisound;

    AudioSource Sound;

    #endregion

    #region text
    //texts
    public Text machineTxt;
    public Text knowgunTxt;
    public Text shotgunTxt;
    public Text oshiTxt;
    public Text rifleTxt;
    public Text mainTxt;
    public GameObject mainweapontxt;
    #endregion

    #region objects
    //guns
    public GameObject machine;
    public GameObject knowgun;
    public GameObject shotgun;
    public GameObject oshi;
    public GameObject rifle;

    #endregion

    #region machine
    //1.machine
    public int CurrmachinegunBull;
    public GameObject machineShow;
    public float machinetimer;
    public Text timeToshowmachine;
    #endregion

    #region konwgun
    //2.Know gun
    public int currknowgunbull;
    public GameObject knowgunshow;
    public float knowguntimer;
    public Text timeToshowknowgun;
    #endregion

    #region shotgun
    //2.Shotgun
    public int currshotgunbull;
    public GameObject shotgunshow;
    public float shotguntimer;
    public Text timeToshowshotgun;
    #endregion

    #region oshi
    //2.Oshi
    public int curroshibull;
    public GameObject oshishow;
    public float oshitimer;
    public Text timeToshowoshi;
    #endregion

    #region rifle
    //2.Rifle
    public int currriflebull;
    public GameObject rifleshow;
    public float rifletimer;
    public Text timeToshowrifle;
    #endregion

    /// <summary>
    /// Spawned at a fixed offset from the parent beside every shot, in addition to the bullet and
    /// fire objects.
    /// </summary>
    public GameObject basil;//prefeb

    void Start()
    {
        // activeWeapon must carry a weaponMain component, or wpn stays null and the first firing
        // check in Update fails.
        wpn = activeWeapon.GetComponent<weaponMain>();
        GetComponent<SpriteRenderer>().sprite = wpn.sprite;

        Sound = GetComponent<AudioSource>();
        // The saved maxima are read before the counts below are filled, so a saved value takes
        // effect at the first fill. Keys fall back to the current static value when nothing is saved.
        MaxoshiBull = PlayerPrefs.GetInt("oi",MaxoshiBull);
        MaxknowgunBull = PlayerPrefs.GetInt("kn",MaxknowgunBull);
        MaxmachineGunBull = PlayerPrefs.GetInt("mc",MaxmachineGunBull);
        MaxrifleBull = PlayerPrefs.GetInt("rf",MaxrifleBull);
        MaxshotgunBull = PlayerPrefs.GetInt("sh",MaxshotgunBull);
        #region machine
        //machine full bull
        CurrmachinegunBull = MaxmachineGunBull;
        machineTxt.text = "" + CurrmachinegunBull;
        // Each refill timer starts at 10, the number of refill ticks a weapon waits before its
        // show object returns.
        machinetimer = 10;
        timeToshowmachine.text = "" + machinetimer;

        #endregion

        #region knowgun
        //knowgun full bull
        currknowgunbull = MaxknowgunBull;
        knowgunTxt.text = "" + currknowgunbull;
        knowguntimer = 10;
        timeToshowknowgun.text = "" + knowguntimer;

        #endregion

        #region shotgun
        //shotgun full bull
        currshotgunbull = MaxshotgunBull;
        shotgunTxt.text = "" + currshotgunbull;
        shotguntimer = 10;
        timeToshowshotgun.text = "" + shotguntimer;
        #endregion

        #region Oshi
        //Oshi full bull
        curroshibull = MaxoshiBull;
        oshiTxt.text = "" + curroshibull;
        oshitimer = 10;
        timeToshowoshi.text = "" + oshitimer;
        #endregion

        #region rifle
        //rifle full bull
        currriflebull = MaxrifleBull;
        rifleTxt.text = "" + currriflebull;
        rifletimer = 10;
        timeToshowrifle.text = "" + rifletimer;
        #endregion


    }

    /// <summary>
    /// Called by InvokeRepeating("mahineshow",3,2) once machine gun ammo runs out. Each call
    /// restores the full count and lowers the timer by one, so with calls at 3, 5, …, 21 seconds
    /// the timer shows 9 down to 0. On the tenth call it is reset to 10, the repeat is cancelled
    /// and machineShow is shown again. The string passed to CancelInvoke must match this method's
    /// name exactly.
    /// </summary>
    void mahineshow()
    {
        CurrmachinegunBull =MaxmachineGunBull;
        machineTxt.text = "" + CurrmachinegunBull;
        machinetimer --;
        // N0 formats the float with no decimal places, so the label shows whole seconds.
        timeToshowmachine.text = "" + machinetimer.ToString("N0");
        if(machinetimer==0)
         {
             machinetimer = 10;
             timeToshowmachine.text =""+machinetimer;
             CancelInvoke("mahineshow");
             machineShow.SetActive(true);
         }

    }
    /// <summary>
    /// Same ten-tick refill and countdown as mahineshow, for the knowgun count, timer and show
    /// object.
    /// </summary>
    void knowShow()
    {
        currknowgunbull = MaxknowgunBull;
        knowgunTxt.text = "" + currknowgunbull;
        knowguntimer --;
        timeToshowknowgun.text = "" + knowguntimer.ToString("N0");
        if(knowguntimer==0)
         {
             knowguntimer = 10;
             timeToshowknowgun.text =""+knowguntimer;
             CancelInvoke("knowShow");
             knowgunshow.SetActive(true);
         }
    }
    /// <summary>
    /// Same ten-tick refill and countdown as mahineshow, for the oshi count, timer and show object.
    /// </summary>
    void oshiShow()
    {
        curroshibull = MaxoshiBull;
        oshiTxt.text = "" + curroshibull;
        oshitimer --;
        timeToshowoshi.text = "" + oshitimer.ToString("N0");
        if(oshitimer==0)
         {
             oshitimer = 10;
             timeToshowoshi.text =""+oshitimer;
             CancelInvoke("oshiShow");
             oshishow.SetActive(true);
         }
    }
    /// <summary>
    /// Same ten-tick refill and countdown as mahineshow, for the rifle count, timer and show
    /// object.
    /// </summary>
    void rifleShow()
    {
        currriflebull = MaxrifleBull;
        rifleTxt.text = "" + currriflebull;
        rifletimer --;
        timeToshowrifle.text = "" + rifletimer.ToString("N0");
        if(rifletimer==0)
         {
             rifletimer = 10;
             timeToshowrifle.text =""+rifletimer;
             CancelInvoke("rifleShow");
             rifleshow.SetActive(true);
         }
    }
    /// <summary>
    /// Same ten-tick refill and countdown as mahineshow, for the shotgun; it is started from
    /// shootmainGun rather than from Update.
    /// </summary>
    void shotShow()
    {
        currshotgunbull = MaxshotgunBull;
        shotgunTxt.text = "" + currshotgunbull;
        shotguntimer --;
        timeToshowshotgun.text = "" + shotguntimer.ToString("N0");
        if(shotguntimer==0)
         {
             shotguntimer = 10;
             timeToshowshotgun.text =""+shotguntimer;
             CancelInvoke("shotShow");
             shotgunshow.SetActive(true);
         }
    }
    /// <summary>
    /// Falls back to mainWeapon when a special weapon is empty, re-reading its weaponMain and
    /// sprite and turning off all five special gun objects.
    /// </summary>
    void MainWeapon()
    {
        activeWeapon = mainWeapon;
        wpn = activeWeapon.GetComponent<weaponMain>();
        GetComponent<SpriteRenderer>().sprite = wpn.sprite;

        machine.SetActive(false);
        knowgun.SetActive(false);
        shotgun.SetActive(false);
        oshi.SetActive(false);
        rifle.SetActive(false);


    }

    /// <summary>
    /// Public entry for swapping in another weapon object; it only replaces activeWeapon, wpn and
    /// the sprite, and leaves ammo counts and timers unchanged.
    /// </summary>
    public void Updateweapon(GameObject newWeapon)
    {
        activeWeapon = newWeapon;
        wpn = activeWeapon.GetComponent<weaponMain>();
        GetComponent<SpriteRenderer>().sprite = wpn.sprite;

    }

    void Update()
    {
        // The gate opens once per interval, and the check below decides whether that opening
        // produces a shot.
        if (Time.time >= TimeStamp)
        {

            if (continueShoot == true)
            {
                // The parent's x scale gives the facing: exactly 1 means no rotation, and any
                // other value (for example -1) rotates spawned objects 180 degrees about z.
                Vector3 shough = transform.parent.localScale.x == 1 ? Vector3.zero : Vector3.forward * 180;
                if (wpn.gunModes == weaponMain.Modes.Rifle)
                {
                    // The muzzle point is given in parent space, so with a scale of -1 the x
                    // offset of 2.64 lands on the left side, matching the flipped velocity below.
                    GameObject bullet = Instantiate(wpn.bullets, transform.parent.TransformPoint(2.64f, 0.23f, 0), Quaternion.Euler(shough));
                    // Sets the delay applied at the bottom of the gate, so this weapon fires once
                    // per 0.2222 s while held; the oshi, knowgun and machine gun branches use
                    // 0.1111 s.
                    TimeBtWinShot = 0.2222f;
                    Instantiate(wpn.fires, transform.parent.TransformPoint(2.64f, 0.23f, 0), Quaternion.Euler(shough));
                    // The velocity sign follows the x scale: with a scale of -1 and a bulletSpeed
                    // of 10, this gives (-10, 0).
                    bullet.GetComponent<Rigidbody2D>().velocity = transform.parent.localScale.x * Vector2.right * wpn.bulletSpeed;
                    currriflebull--;
                    rifleTxt.text = "" + currriflebull;
                    Sound.PlayOneShot(riflesound, 0.5F);

                    Instantiate(basil, transform.parent.TransformPoint(0.25f, 0.25f, 0), Quaternion.Euler(shough));
                    // On empty, the slot switches to the main gun and the rifle's show object is
                    // hidden. The refill starts 3 s later and repeats every 2 s until rifleShow
                    // cancels it.
                    if (currriflebull <= 0)
                    {
                        MainWeapon();
                        rifleshow.SetActive(false);
                        mainweapontxt.SetActive(true);
                        InvokeRepeating("rifleShow",3,2);
                    }

                }

                // The mode checks are separate ifs, not else-ifs, so a branch that calls
                // MainWeapon changes wpn before the later checks read it.
                if (wpn.gunModes == weaponMain.Modes.Oshi)
                {
                    GameObject bullet = Instantiate(wpn.bullets, transform.parent.TransformPoint(2.08f, 0.23f, 0), Quaternion.Euler(shough));
                    TimeBtWinShot = 0.1111f;
                    Instantiate(wpn.fires, transform.parent.TransformPoint(2.08f, 0.23f, 0), Quaternion.Euler(shough));
                    bullet.GetComponent<Rigidbody2D>().velocity =transform.parent.localScale.x * Vector2.right * wpn.bulletSpeed;
                    curroshibull--;
                    oshiTxt.text = "" + curroshibull;
                    Sound.PlayOneShot(oshisound, 0.5F);
                    Instantiate(basil, transform.parent.TransformPoint(0.25f, 0.25f, 0), Quaternion.Euler(shough));
                    if (curroshibull <= 0)
                    {
                        MainWeapon();
                        oshishow.SetActive(false);
                        mainweapontxt.SetActive(true);
                        InvokeRepeating("oshiShow",3,2);
                    }
                }
                if (wpn.gunModes == weaponMain.Modes.knowGun)
                {
                    GameObject bullet = Instantiate(wpn.bullets, transform.parent.TransformPoint(2.23f, 0.23f, 0), Quaternion.Euler(shough));
                    TimeBtWinShot = 0.1111f;
                    Instantiate(wpn.fires, transform.parent.TransformPoint(2.23f, 0.23f, 0), Quaternion.Euler(shough));
                    bullet.GetComponent<Rigidbody2D>().velocity =transform.parent.localScale.x * Vector2.right * wpn.bulletSpeed;
                    currknowgunbull--;
                    knowgunTxt.text = "" + currknowgunbull;
                    Sound.PlayOneShot(knowgunsound, 0.5F);
                    Instantiate(basil, transform.parent.TransformPoint(0.25f, 0.25f, 0), Quaternion.Euler(shough));
                    if (currknowgunbull <= 0)
                    {
                        MainWeapon();
                        knowgunshow.SetActive(false);
                        mainweapontxt.SetActive(true);
                        InvokeRepeating("knowShow",3,2);
                    }

                }

                if (wpn.gunModes == weaponMain.Modes.MachineGun)
                {
                    // The machine gun spawns lower than the other weapons (y -0.86), and its extra
                    // object is also spawned below the parent (y -0.25).
                    GameObject bullet = Instantiate(wpn.bullets,transform.parent.TransformPoint(2.82f, -0.86f, 0), Quaternion.Euler(shough));
                    TimeBtWinShot = 0.1111f;
                    Instantiate(wpn.fires, transform.parent.TransformPoint(2.82f, -0.86f, 0), Quaternion.Euler(shough));
                    bullet.GetComponent<Rigidbody2D>().velocity =transform.parent.localScale.x * Vector2.right * wpn.bulletSpeed;
                    CurrmachinegunBull--;
                    machineTxt.text = "" + CurrmachinegunBull;
                    Sound.PlayOneShot(machinegunsound, 0.5F);
                    Instantiate(basil, transform.parent.TransformPoint(0.25f, -0.25f, 0), Quaternion.Euler(shough));
                    if (CurrmachinegunBull <= 0)
                    {
                        MainWeapon();
                        machineShow.SetActive(false);
                        mainweapontxt.SetActive(true);
                        InvokeRepeating("mahineshow",3,2);
                    }

                }

            }
            // Runs even when continueShoot is false, so the gate reopens after the last interval
            // used rather than immediately on the next press.
            TimeStamp = Time.time + TimeBtWinShot;

        }

        // The key only sets and clears continueShoot; the shot itself happens in the next frame
        // whose time has passed TimeStamp.
        if (Input.GetKeyDown(KeyCode.Q))
        {
            continueShoot = true;
        }
        if (Input.GetKeyUp(KeyCode.Q))
        {
            continueShoot = false;
        }
    }
    //mobile....
    public void startFiring()
    {
        continueShoot = true;
    }
    public void stopFiring()
    {
        continueShoot = false;
    }

    /// <summary>
    /// Fires at most one shot per call, and only for the main and shotgun modes; any other mode
    /// still pushes the cooldown forward without firing.
    /// </summary>
    public void shootmainGun()
    {
        if (Time.time >= timeToshootMainAndShotgun)
        {
            Vector3 shough = transform.parent.localScale.x == 1 ? Vector3.zero : Vector3.forward * 180;
            // The main gun has no ammo count, so this branch never triggers a fallback or refill.
            if (wpn.gunModes == weaponMain.Modes.main)
            {
                GameObject bullet = Instantiate(wpn.bullets,transform.parent.TransformPoint(2.15f, 0.25f, 0), Quaternion.Euler(shough));
                timebtweenShots = 0.2222f;
                Instantiate(wpn.fires, transform.parent.TransformPoint(2.15f, 0.25f, 0), Quaternion.Euler(shough));
                bullet.GetComponent<Rigidbody2D>().velocity =transform.parent.localScale.x * Vector2.right * wpn.bulletSpeed;
                Sound.PlayOneShot(maingunsound, 0.5F);
                // The main gun's extra object spawns at x 1, closer to the parent than the
                // 0.25-offset objects of the other weapons.
                Instantiate(basil, transform.parent.TransformPoint(1f, 0.25f, 0), Quaternion.Euler(shough));
            }
            if (wpn.gunModes == weaponMain.Modes.Shotgun)
            {
                GameObject bullet = Instantiate(wpn.bullets, transform.parent.TransformPoint(2.64f, 0.23f, 0), Quaternion.Euler(shough));
                timebtweenShots = 0.2222f;
                Instantiate(wpn.fires, transform.parent.TransformPoint(2.64f, 0.23f, 0), Quaternion.Euler(shough));
                bullet.GetComponent<Rigidbody2D>().velocity =transform.parent.localScale.x * Vector2.right * wpn.bulletSpeed;
                currshotgunbull--;
                shotgunTxt.text = "" + currshotgunbull;
                Sound.PlayOneShot(shotgunsound, 0.5F);
                Instantiate(basil, transform.parent.TransformPoint(0.25f, 0.25f, 0), Quaternion.Euler(shough));
                // An empty shotgun uses the same fallback as the Update weapons: switch to main,
                // hide its show object and start the refill countdown.
                if (currshotgunbull <= 0)
                    {
                        MainWeapon();
                        shotgunshow.SetActive(false);
                        mainweapontxt.SetActive(true);
                        InvokeRepeating("shotShow",3,2);
                    }

            }

            // timebtweenShots is a public field. Until one of the branches above has set it, its
            // value comes from whatever is assigned outside this code, or 0 by default.
            timeToshootMainAndShotgun = Time.time + timebtweenShots;
        }
    }


}
