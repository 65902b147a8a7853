/*
 * Handles the weapon-select and heal buttons. Each weapon button plays the load sound, passes its
 * preview object to weaponSlotManage.Updateweapon, hides the main-weapon text and leaves only the
 * chosen weapon among the manager's five weapon objects active. The heal button heals the player
 * through Du30main. It then hides itself behind a cooldown that counts down in timeTxt and shows
 * the button again at zero. Start must run before any button is pressed, because it looks up both
 * components by object name.
 */
using UnityEngine;
using UnityEngine.UI;

public class weaponChoose : MonoBehaviour
{
    public GameObject KnowGunshow;
    public GameObject Oshishow;
    public GameObject Rifleshow;
    public GameObject Shotgunshow;
    public GameObject Machinegunshow;
    weaponSlotManage wep;
    public AudioSource loadSound;
    public Text timeTxt;
    public GameObject healthShow;


    /// <summary>
    /// Cooldown counter shown in timeTxt; it starts at 20 and returns to 20 at the end of each
    /// cooldown.
    /// </summary>
    float timer;
    Du30main du;

    // Start is called before the first frame update
    void Start()
    {
        // Looks up both scene objects by exact name, so renaming either object in the scene breaks
        // these lookups.
        wep = GameObject.Find("weaponSlot").GetComponent<weaponSlotManage>();
        du = GameObject.Find("DUTERTE").GetComponent<Du30main>();
        timer = 20;
        timeTxt.text = "" + timer;
    }

    public void clkKnowgun()
    {
        loadSound.Play();
        GameObject.Find("weaponSlot").GetComponent<weaponSlotManage>().Updateweapon(KnowGunshow);
        // Each weapon handler turns off the other four weapon objects, so only one weapon is
        // active afterwards.
        wep.machine.SetActive(false);
        wep.mainweapontxt.SetActive(false);
        wep.knowgun.SetActive(true);
        wep.shotgun.SetActive(false);
        wep.rifle.SetActive(false);
        wep.oshi.SetActive(false);

    }

    public void clkOshi()
    {
        loadSound.Play();
        GameObject.Find("weaponSlot").GetComponent<weaponSlotManage>().Updateweapon(Oshishow);
        wep.machine.SetActive(false);
        wep.mainweapontxt.SetActive(false);
        wep.knowgun.SetActive(false);
        wep.shotgun.SetActive(false);
        wep.rifle.SetActive(false);
        wep.oshi.SetActive(true);

    }

    public void clkRifle()
    {
        loadSound.Play();
        GameObject.Find("weaponSlot").GetComponent<weaponSlotManage>().Updateweapon(Rifleshow);
        wep.machine.SetActive(false);
        wep.mainweapontxt.SetActive(false);
        wep.knowgun.SetActive(false);
        wep.shotgun.SetActive(false);
        wep.rifle.SetActive(true);
        wep.oshi.SetActive(false);
    }

    public void clkShotgun()
    {
        loadSound.Play();
        GameObject.Find("weaponSlot").GetComponent<weaponSlotManage>().Updateweapon(Shotgunshow);
        wep.machine.SetActive(false);
        wep.mainweapontxt.SetActive(false);
        wep.knowgun.SetActive(false);
        wep.shotgun.SetActive(true);
        wep.rifle.SetActive(false);
        wep.oshi.SetActive(false);
    }
    public void clkMachinegun()
    {
        loadSound.Play();
        GameObject.Find("weaponSlot").GetComponent<weaponSlotManage>().Updateweapon(Machinegunshow);
        // The machine gun is the only weapon turned on here; the other four and the text are
        // hidden.
        wep.machine.SetActive(true);
        wep.mainweapontxt.SetActive(false);
        wep.knowgun.SetActive(false);
        wep.shotgun.SetActive(false);
        wep.rifle.SetActive(false);
        wep.oshi.SetActive(false);
    }


    public void IncreaseHealth()
    {
        du.IncreaseHealth();
        // Hiding the button prevents a second InvokeRepeating from starting while a cooldown is
        // running.
        healthShow.SetActive(false);
        // The first tick comes 3 seconds after the click and then every 2 seconds, so 20 ticks
        // make the button return 3 + 19 × 2 = 41 seconds after the click.
        InvokeRepeating("ShowHealthBTn", 3f, 2f);
    }

    void ShowHealthBTn()
    {
        timer--;
        // N0 formats the float with no decimal places.
        timeTxt.text = "" + timer.ToString("N0");
        // Timer drops by whole numbers from 20, so the float reaches exactly 0 and this equality
        // check holds.
        if (timer == 0)
        {
            timer = 20;
            timeTxt.text = "" + timer;
            CancelInvoke("ShowHealthBTn");
            healthShow.SetActive(true);
        }
    }
}
