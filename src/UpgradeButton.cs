/*
 * Runs an upgrade shop for five weapons across three stats (ammo, damage and stability), each with
 * five levels shown as indicator objects. Each level is held in a five-slot int array that every
 * purchase increments in step and writes to PlayerPrefs under one key per weapon and stat, so the
 * stored number is the level itself. Start reads those keys back, along with the saved ammo
 * capacities on weaponSlotManage, and turns on the indicators to match. The fifteen public
 * purchase methods each check and deduct heartpickHolder.count, raise a level and redraw its
 * indicators. Ammo purchases also raise weaponSlotManage capacities on some levels, and the
 * knowgun damage purchase lowers addictSciprt.Curhealth; OnDestroy ends with PlayerPrefs.Save.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every GameObject field must be assigned and every Count array must hold at least five elements.
/// Start reads and writes indices 0 to 4 of each array and calls SetActive on whichever indicators
/// the stored level selects, so a short array throws IndexOutOfRangeException and an unassigned
/// reference throws as soon as its branch runs.
/// </summary>
public class UpgradeButton : MonoBehaviour
{
    //AMMO-------------------------
    //O
    public GameObject MoshiImg1;
    public GameObject MoshiImg2;
    public GameObject MoshiImg3;
    public GameObject MoshiImg4;
    public GameObject MoshiImg5;
    /// <summary>
    /// OshiBtn is hidden and OshiMax shown once the oshi ammo level reaches 5, both in Start and in
    /// mOishi. Nothing in this class shows the button again.
    /// </summary>
    public GameObject OshiBtn;
    public GameObject OshiMax;
    //KG
    public GameObject Mknow1;
    public GameObject Mknow2;
    public GameObject Mknow3;
    public GameObject Mknow4;
    public GameObject Mknow5;
    public GameObject KnowgunBtn;
    public GameObject KnowgunMax;
    //MG
    public GameObject Mmachine1;
    public GameObject Mmachine2;
    public GameObject Mmachine3;
    public GameObject Mmachine4;
    public GameObject Mmachine5;
    public GameObject MachineBtn;
    public GameObject MachineMax;
    //RG
    public GameObject Mrifle1;
    public GameObject Mrifle2;
    public GameObject Mrifle3;
    public GameObject Mrifle4;
    public GameObject Mrifle5;
    public GameObject RifleBtn;
    public GameObject RifleMax;
    //SG
    public GameObject Mshotg1;
    public GameObject Mshotg2;
    public GameObject Mshotg3;
    public GameObject Mshotg4;
    public GameObject Mshotg5;
    public GameObject ShotgunBtn;
    public GameObject ShotgunMax;
    //DAMAGE-----------------------
    //O
    public GameObject DoshiImg1;
    public GameObject DoshiImg2;
    public GameObject DoshiImg3;
    public GameObject DoshiImg4;
    public GameObject DoshiImg5;
    public GameObject DoshiBtn;
    public GameObject DoshiMax;
    //KG
    public GameObject Dknow1;
    public GameObject Dknow2;
    public GameObject Dknow3;
    public GameObject Dknow4;
    public GameObject Dknow5;
    public GameObject DknowBtn;
    public GameObject DknowMax;
    //RG
    public GameObject Drif1;
    public GameObject Drif2;
    public GameObject Drif3;
    public GameObject Drif4;
    public GameObject Drif5;
    public GameObject DrifBtn;
    public GameObject DrifMax;
    //SG
    public GameObject Dshot1;
    public GameObject Dshot2;
    public GameObject Dshot3;
    public GameObject Dshot4;
    public GameObject Dshot5;
    public GameObject DshotBtn;
    public GameObject DshotMax;
    //MG
    public GameObject Dmach1;
    public GameObject Dmach2;
    public GameObject Dmach3;
    public GameObject Dmach4;
    public GameObject Dmach5;
    public GameObject DmachBtn;
    public GameObject DmachMax;
    //STABILITY--------------------
    //O
    public GameObject Sosh1;
    public GameObject Sosh2;
    public GameObject Sosh3;
    public GameObject Sosh4;
    public GameObject Sosh5;
    public GameObject SoshBtn;
    public GameObject SoshMax;
    //KG
    public GameObject Sknow1;
    public GameObject Sknow2;
    public GameObject Sknow3;
    public GameObject Sknow4;
    public GameObject Sknow5;
    public GameObject SknowBtn;
    public GameObject SknowMax;
    //RG
    public GameObject Srif1;
    public GameObject Srif2;
    public GameObject Srif3;
    public GameObject Srif4;
    public GameObject Srif5;
    public GameObject SrifBtn;
    public GameObject SrifMax;
    //SG
    public GameObject Sshot1;
    public GameObject Sshot2;
    public GameObject Sshot3;
    public GameObject Sshot4;
    public GameObject Sshot5;
    public GameObject SshotBtn;
    public GameObject SshotMax;
    //MG
    public GameObject Smach1;
    public GameObject Smach2;
    public GameObject Smach3;
    public GameObject Smach4;
    public GameObject Smach5;
    public GameObject SmachBtn;
    public GameObject SmachMax;

    //AMMO
    int oshimag;
    int knowgunmag;
    int riflemag;
    int shotgunmag;
    int machinegunmag;

    /// <summary>
    /// Level arrays for the ammo upgrades. All five slots are incremented together on each purchase
    /// and loaded from one shared key, so after a purchase or a load they hold equal values
    /// whenever they started equal.
    /// </summary>
    public int[] oshiCount;
    public int[] knowgunCount;
    public int[] machineCount;
    public int[] rifleCount;
    public int[] shotgunCount;
    //DAMAGE
    int oshidam;
    int knowgundam;
    int rifledam;
    int shotgundam;
    int machindam;

    /// <summary>
    /// Damage level arrays, one per weapon, each saved under a single key such as DoshSave or
    /// DrifSave.
    /// </summary>
    public int[] OshDamageCount;
    public int[] knowDamageCount;
    public int[] rifDamageCount;
    public int[] shotDamageCount;
    public int[] machDamageCount;
    //STABILITY
    int oshstab;
    int knowstab;
    int rifstab;
    int shotstab;
    int machstab;

    /// <summary>
    /// Stability level arrays. The rifle one uses the key Srifsave, with a lowercase s in "save",
    /// and Start, OnDestroy and sRifle must all spell it the same way to share the value.
    /// </summary>
    public int[] OshstabCount;
    public int[] KnowstabCount;
    public int[] RifstabCount;
    public int[] ShotstabCount;
    public int[] SmachstabCount;

    /// <summary>
    /// Restores the saved shop state when the object starts: it loads capacities and levels from
    /// PlayerPrefs, sets the prices, and then lights indicators for every stored level. Loading has
    /// to come before drawing because the drawing loops read the arrays.
    /// </summary>
    void Start()
    {
        // GetInt falls back to the current static capacity when a key is absent, so a first run
        // keeps whatever weaponSlotManage already holds. Example: with MaxrifleBull at 20 and no
        // "rf" key, it stays 20.
        weaponSlotManage.MaxoshiBull = PlayerPrefs.GetInt("oi", weaponSlotManage.MaxoshiBull);
        weaponSlotManage.MaxknowgunBull = PlayerPrefs.GetInt("kn", weaponSlotManage.MaxknowgunBull);
        weaponSlotManage.MaxmachineGunBull = PlayerPrefs.GetInt("mc", weaponSlotManage.MaxmachineGunBull);
        weaponSlotManage.MaxrifleBull = PlayerPrefs.GetInt("rf", weaponSlotManage.MaxrifleBull);
        weaponSlotManage.MaxshotgunBull = PlayerPrefs.GetInt("sh", weaponSlotManage.MaxshotgunBull);
        //AMMO
        oshimag = 100;
        knowgunmag = 100;
        riflemag = 100;
        shotgunmag = 100;
        machinegunmag = 100;
        //DAMAGE
        oshidam = 150;
        knowgundam = 150;
        rifledam = 150;
        shotgundam = 150;
        machindam = 150;
        //STABILITY
        oshstab = 50;
        knowstab = 50;
        rifstab = 50;
        shotstab = 50;
        machstab = 50;

        //AMMO///////
        //O
        for (int i = 0; i < 5; i++)
        {
            // Each slot reads the same key, with its own current value as the fallback. When
            // Moshisave exists, all five slots become the stored level; when it is missing, each
            // slot keeps its Inspector value.
            oshiCount[i] = PlayerPrefs.GetInt("Moshisave", oshiCount[i]);
        }
        //KG
        for (int i = 0; i < 5; i++)
        {
            // Same load for the knowgun ammo level, under MknowgunSave.
            knowgunCount[i] = PlayerPrefs.GetInt("MknowgunSave", knowgunCount[i]);
        }
        //MG
        for (int i = 0; i < 5; i++)
        {
            // Same load for the machine gun ammo level, under MmachineSave.
            machineCount[i] = PlayerPrefs.GetInt("MmachineSave", machineCount[i]);
        }
        //RG
        for (int i = 0; i < 5; i++)
        {
            // Same load for the rifle ammo level, under MrifleSave.
            rifleCount[i] = PlayerPrefs.GetInt("MrifleSave", rifleCount[i]);
        }
        //SG
        for (int i = 0; i < 5; i++)
        {
            // Same load for the shotgun ammo level, under MshotSave.
            shotgunCount[i] = PlayerPrefs.GetInt("MshotSave", shotgunCount[i]);
        }
        //DAMAGE///////
        //O///
        for (int i = 0; i < 5; i++)
        {
            // Loads the oshi damage level from DoshSave into all five slots.
            OshDamageCount[i] = PlayerPrefs.GetInt("DoshSave", OshDamageCount[i]);
        }
        //KG///
        for (int i = 0; i < 5; i++)
        {
            // Loads the knowgun damage level from DknowSave. addictSciprt.Curhealth is not changed
            // here; its saved value is stored separately under addictMinus.
            knowDamageCount[i] = PlayerPrefs.GetInt("DknowSave", knowDamageCount[i]);
        }
        //RG///
        for (int i = 0; i < 5; i++)
        {
            // Loads the rifle damage level from DrifSave.
            rifDamageCount[i] = PlayerPrefs.GetInt("DrifSave", rifDamageCount[i]);
        }
        //SG///
        for (int i = 0; i < 5; i++)
        {
            // Loads the shotgun damage level from DshotSave.
            shotDamageCount[i] = PlayerPrefs.GetInt("DshotSave", shotDamageCount[i]);
        }
        //MG//
        for (int i = 0; i < 5; i++)
        {
            // Loads the machine gun damage level from DmachSave.
            machDamageCount[i] = PlayerPrefs.GetInt("DmachSave", machDamageCount[i]);
        }
        //STABILITY///////
        //O
        for (int i = 0; i < 5; i++)
        {
            // Loads the oshi stability level from SoshSave.
            OshstabCount[i] = PlayerPrefs.GetInt("SoshSave", OshstabCount[i]);
        }
        //KG
        for (int i = 0; i < 5; i++)
        {
            // Loads the knowgun stability level from SknowSave.
            KnowstabCount[i] = PlayerPrefs.GetInt("SknowSave", KnowstabCount[i]);
        }
        //RG
        for (int i = 0; i < 5; i++)
        {
            // Loads the rifle stability level from Srifsave.
            RifstabCount[i] = PlayerPrefs.GetInt("Srifsave", RifstabCount[i]);
        }
        //SG
        for (int i = 0; i < 5; i++)
        {
            // Loads the shotgun stability level from SshotSave.
            ShotstabCount[i] = PlayerPrefs.GetInt("SshotSave", ShotstabCount[i]);
        }
        //MG
        for (int i = 0; i < 5; i++)
        {
            // Loads the machine gun stability level from SmachSave.
            SmachstabCount[i] = PlayerPrefs.GetInt("SmachSave", SmachstabCount[i]);
        }
        //AMMO----------------------

        //O
        for (int i = 0; i < 5; i++)
        {
            // Drawing rule shared by all fifteen blocks below: a slot value of k turns on markers
            // 1 to k, and 5 also swaps the buy button for the max marker. A value of 0, a negative
            // value or anything above 5 matches no branch and changes nothing. The loop runs once
            // per slot; because markers are only ever turned on, slots with different values leave
            // the highest level lit. Example: a stored level of 3 activates MoshiImg1 to MoshiImg3
            // five times over.
            if (oshiCount[i] == 1)
            {
                MoshiImg1.SetActive(true);
            }
            if (oshiCount[i] == 2)
            {
                MoshiImg1.SetActive(true);
                MoshiImg2.SetActive(true);
            }
            if (oshiCount[i] == 3)
            {
                MoshiImg1.SetActive(true);
                MoshiImg2.SetActive(true);
                MoshiImg3.SetActive(true);
            }
            if (oshiCount[i] == 4)
            {
                MoshiImg1.SetActive(true);
                MoshiImg2.SetActive(true);
                MoshiImg3.SetActive(true);
                MoshiImg4.SetActive(true);
            }
            // Level 5 is the cap: along with all five markers it hides the buy button, so the
            // player cannot start another oshi ammo purchase from this button.
            if (oshiCount[i] == 5)
            {
                MoshiImg1.SetActive(true);
                MoshiImg2.SetActive(true);
                MoshiImg3.SetActive(true);
                MoshiImg4.SetActive(true);
                MoshiImg5.SetActive(true);
                // The button is hidden rather than disabled, and the Max object takes its place.
                OshiBtn.SetActive(false);
                OshiMax.SetActive(true);
            }
        }

        //KG
        for (int i = 0; i < 5; i++)
        {
            // Knowgun ammo indicators, drawn from knowgunCount by the same rule.
            if (knowgunCount[i] == 1)
            {
                Mknow1.SetActive(true);
            }
            if (knowgunCount[i] == 2)
            {
                Mknow1.SetActive(true);
                Mknow2.SetActive(true);
            }
            if (knowgunCount[i] == 3)
            {
                Mknow1.SetActive(true);
                Mknow2.SetActive(true);
                Mknow3.SetActive(true);
            }
            if (knowgunCount[i] == 4)
            {
                Mknow1.SetActive(true);
                Mknow2.SetActive(true);
                Mknow3.SetActive(true);
                Mknow4.SetActive(true);
            }
            if (knowgunCount[i] == 5)
            {
                Mknow1.SetActive(true);
                Mknow2.SetActive(true);
                Mknow3.SetActive(true);
                Mknow4.SetActive(true);
                Mknow5.SetActive(true);
                KnowgunBtn.SetActive(false);
                KnowgunMax.SetActive(true);
            }
        }
        //MG
        for (int i = 0; i < 5; i++)
        {
            // Machine gun ammo indicators, drawn from machineCount.
            if (machineCount[i] == 1)
            {
                Mmachine1.SetActive(true);
            }
            if (machineCount[i] == 2)
            {
                Mmachine1.SetActive(true);
                Mmachine2.SetActive(true);
            }
            if (machineCount[i] == 3)
            {
                Mmachine1.SetActive(true);
                Mmachine2.SetActive(true);
                Mmachine3.SetActive(true);
            }
            if (machineCount[i] == 4)
            {
                Mmachine1.SetActive(true);
                Mmachine2.SetActive(true);
                Mmachine3.SetActive(true);
                Mmachine4.SetActive(true);
            }
            if (machineCount[i] == 5)
            {
                Mmachine1.SetActive(true);
                Mmachine2.SetActive(true);
                Mmachine3.SetActive(true);
                Mmachine4.SetActive(true);
                Mmachine5.SetActive(true);
                MachineBtn.SetActive(false);
                MachineMax.SetActive(true);
            }
        }
        //RG
        for (int i = 0; i < 5; i++)
        {
            // Rifle ammo indicators, drawn from rifleCount.
            if (rifleCount[i] == 1)
            {
                Mrifle1.SetActive(true);
            }
            if (rifleCount[i] == 2)
            {
                Mrifle1.SetActive(true);
                Mrifle2.SetActive(true);
            }
            if (rifleCount[i] == 3)
            {
                Mrifle1.SetActive(true);
                Mrifle2.SetActive(true);
                Mrifle3.SetActive(true);
            }
            if (rifleCount[i] == 4)
            {
                Mrifle1.SetActive(true);
                Mrifle2.SetActive(true);
                Mrifle3.SetActive(true);
                Mrifle4.SetActive(true);
            }
            if (rifleCount[i] == 5)
            {
                Mrifle1.SetActive(true);
                Mrifle2.SetActive(true);
                Mrifle3.SetActive(true);
                Mrifle4.SetActive(true);
                Mrifle5.SetActive(true);
                RifleBtn.SetActive(false);
                RifleMax.SetActive(true);
            }
        }
        //SG
        for (int i = 0; i < 5; i++)
        {
            // Shotgun ammo indicators, drawn from shotgunCount.
            if (shotgunCount[i] == 1)
            {
                Mshotg1.SetActive(true);
            }
            if (shotgunCount[i] == 2)
            {
                Mshotg1.SetActive(true);
                Mshotg2.SetActive(true);
            }
            if (shotgunCount[i] == 3)
            {
                Mshotg1.SetActive(true);
                Mshotg2.SetActive(true);
                Mshotg3.SetActive(true);
            }
            if (shotgunCount[i] == 4)
            {
                Mshotg1.SetActive(true);
                Mshotg2.SetActive(true);
                Mshotg3.SetActive(true);
                Mshotg4.SetActive(true);
            }
            if (shotgunCount[i] == 5)
            {
                Mshotg1.SetActive(true);
                Mshotg2.SetActive(true);
                Mshotg3.SetActive(true);
                Mshotg4.SetActive(true);
                Mshotg5.SetActive(true);
                ShotgunBtn.SetActive(false);
                ShotgunMax.SetActive(true);
            }
        }

        //DAMAGE----------
        //O--------
        for (int i = 0; i < 5; i++)
        {
            // Oshi damage indicators, drawn from OshDamageCount.
            if (OshDamageCount[i] == 1)
            {
                DoshiImg1.SetActive(true);
            }
            if (OshDamageCount[i] == 2)
            {
                DoshiImg1.SetActive(true);
                DoshiImg2.SetActive(true);
            }
            if (OshDamageCount[i] == 3)
            {
                DoshiImg1.SetActive(true);
                DoshiImg2.SetActive(true);
                DoshiImg3.SetActive(true);
            }
            if (OshDamageCount[i] == 4)
            {
                DoshiImg1.SetActive(true);
                DoshiImg2.SetActive(true);
                DoshiImg3.SetActive(true);
                DoshiImg4.SetActive(true);
            }
            if (OshDamageCount[i] == 5)
            {
                DoshiImg1.SetActive(true);
                DoshiImg2.SetActive(true);
                DoshiImg3.SetActive(true);
                DoshiImg4.SetActive(true);
                DoshiImg5.SetActive(true);
                DoshiBtn.SetActive(false);
                DoshiMax.SetActive(true);
            }
        }
        //KG
        for (int i = 0; i < 5; i++)
        {
            // Knowgun damage indicators, drawn from knowDamageCount. Only markers change here; the
            // health reduction applied on purchase is not reapplied.
            if (knowDamageCount[i] == 1)
            {
                Dknow1.SetActive(true);
            }
            if (knowDamageCount[i] == 2)
            {
                Dknow1.SetActive(true);
                Dknow2.SetActive(true);
            }
            if (knowDamageCount[i] == 3)
            {
                Dknow1.SetActive(true);
                Dknow2.SetActive(true);
                Dknow3.SetActive(true);
            }
            if (knowDamageCount[i] == 4)
            {
                Dknow1.SetActive(true);
                Dknow2.SetActive(true);
                Dknow3.SetActive(true);
                Dknow4.SetActive(true);
            }
            if (knowDamageCount[i] == 5)
            {
                Dknow1.SetActive(true);
                Dknow2.SetActive(true);
                Dknow3.SetActive(true);
                Dknow4.SetActive(true);
                Dknow5.SetActive(true);
                DknowBtn.SetActive(false);
                DknowMax.SetActive(true);
            }
        }

        //RG
        for (int i = 0; i < 5; i++)
        {
            // Writes each slot back under DrifSave before drawing it. When the key exists the
            // slots already equal the stored value, so nothing changes; when it does not, the key
            // ends up holding slot 4's value after the loop.
            PlayerPrefs.SetInt("DrifSave", rifDamageCount[i]);
            if (rifDamageCount[i] == 1)
            {
                Drif1.SetActive(true);
            }
            if (rifDamageCount[i] == 2)
            {
                Drif1.SetActive(true);
                Drif2.SetActive(true);
            }
            if (rifDamageCount[i] == 3)
            {
                Drif1.SetActive(true);
                Drif2.SetActive(true);
                Drif3.SetActive(true);
            }
            if (rifDamageCount[i] == 4)
            {
                Drif1.SetActive(true);
                Drif2.SetActive(true);
                Drif3.SetActive(true);
                Drif4.SetActive(true);
            }
            if (rifDamageCount[i] == 5)
            {
                Drif1.SetActive(true);
                Drif2.SetActive(true);
                Drif3.SetActive(true);
                Drif4.SetActive(true);
                Drif5.SetActive(true);
                DrifBtn.SetActive(false);
                DrifMax.SetActive(true);
            }
        }
        //SG
        for (int i = 0; i < 5; i++)
        {
            // Same write-back for DshotSave before the shotgun damage indicators are drawn.
            PlayerPrefs.SetInt("DshotSave", shotDamageCount[i]);
            if (shotDamageCount[i] == 1)
            {
                Dshot1.SetActive(true);
            }
            if (shotDamageCount[i] == 2)
            {
                Dshot1.SetActive(true);
                Dshot2.SetActive(true);
            }
            if (shotDamageCount[i] == 3)
            {
                Dshot1.SetActive(true);
                Dshot2.SetActive(true);
                Dshot3.SetActive(true);
            }
            if (shotDamageCount[i] == 4)
            {
                Dshot1.SetActive(true);
                Dshot2.SetActive(true);
                Dshot3.SetActive(true);
                Dshot4.SetActive(true);
            }
            if (shotDamageCount[i] == 5)
            {
                Dshot1.SetActive(true);
                Dshot2.SetActive(true);
                Dshot3.SetActive(true);
                Dshot4.SetActive(true);
                Dshot5.SetActive(true);
                DshotBtn.SetActive(false);
                DshotMax.SetActive(true);
            }
        }
        //MG
        for (int i = 0; i < 5; i++)
        {
            // Machine gun damage indicators, drawn from machDamageCount.
            if (machDamageCount[i] == 1)
            {
                Dmach1.SetActive(true);
            }
            if (machDamageCount[i] == 2)
            {
                Dmach1.SetActive(true);
                Dmach2.SetActive(true);
            }
            if (machDamageCount[i] == 3)
            {
                Dmach1.SetActive(true);
                Dmach2.SetActive(true);
                Dmach3.SetActive(true);
            }
            if (machDamageCount[i] == 4)
            {
                Dmach1.SetActive(true);
                Dmach2.SetActive(true);
                Dmach3.SetActive(true);
                Dmach4.SetActive(true);
            }
            if (machDamageCount[i] == 5)
            {
                Dmach1.SetActive(true);
                Dmach2.SetActive(true);
                Dmach3.SetActive(true);
                Dmach4.SetActive(true);
                Dmach5.SetActive(true);
                DmachBtn.SetActive(false);
                DmachMax.SetActive(true);
            }
        }

        //STABILITY-------------
        //O
        for (int i = 0; i < 5; i++)
        {
            // Oshi stability indicators, drawn from OshstabCount.
            if (OshstabCount[i] == 1)
            {
                Sosh1.SetActive(true);
            }
            if (OshstabCount[i] == 2)
            {
                Sosh1.SetActive(true);
                Sosh2.SetActive(true);
            }
            if (OshstabCount[i] == 3)
            {
                Sosh1.SetActive(true);
                Sosh2.SetActive(true);
                Sosh3.SetActive(true);
            }
            if (OshstabCount[i] == 4)
            {
                Sosh1.SetActive(true);
                Sosh2.SetActive(true);
                Sosh3.SetActive(true);
                Sosh4.SetActive(true);
            }
            if (OshstabCount[i] == 5)
            {
                Sosh1.SetActive(true);
                Sosh2.SetActive(true);
                Sosh3.SetActive(true);
                Sosh4.SetActive(true);
                Sosh5.SetActive(true);
                SoshBtn.SetActive(false);
                SoshMax.SetActive(true);
            }
        }
        //KG
        for (int i = 0; i < 5; i++)
        {
            // Knowgun stability indicators, drawn from KnowstabCount.
            if (KnowstabCount[i] == 1)
            {
                Sknow1.SetActive(true);
            }
            if (KnowstabCount[i] == 2)
            {
                Sknow1.SetActive(true);
                Sknow2.SetActive(true);
            }
            if (KnowstabCount[i] == 3)
            {
                Sknow1.SetActive(true);
                Sknow2.SetActive(true);
                Sknow3.SetActive(true);
            }
            if (KnowstabCount[i] == 4)
            {
                Sknow1.SetActive(true);
                Sknow2.SetActive(true);
                Sknow3.SetActive(true);
                Sknow4.SetActive(true);
            }
            if (KnowstabCount[i] == 5)
            {
                Sknow1.SetActive(true);
                Sknow2.SetActive(true);
                Sknow3.SetActive(true);
                Sknow4.SetActive(true);
                Sknow5.SetActive(true);
                SknowBtn.SetActive(false);
                SknowMax.SetActive(true);
            }
        }

        //RG
        for (int i = 0; i < 5; i++)
        {
            // Rifle stability indicators, drawn from RifstabCount.
            if (RifstabCount[i] == 1)
            {
                Srif1.SetActive(true);
            }
            if (RifstabCount[i] == 2)
            {
                Srif1.SetActive(true);
                Srif2.SetActive(true);
            }
            if (RifstabCount[i] == 3)
            {
                Srif1.SetActive(true);
                Srif2.SetActive(true);
                Srif3.SetActive(true);
            }
            if (RifstabCount[i] == 4)
            {
                Srif1.SetActive(true);
                Srif2.SetActive(true);
                Srif3.SetActive(true);
                Srif4.SetActive(true);
            }
            if (RifstabCount[i] == 5)
            {
                Srif1.SetActive(true);
                Srif2.SetActive(true);
                Srif3.SetActive(true);
                Srif4.SetActive(true);
                Srif5.SetActive(true);
                SrifBtn.SetActive(false);
                SrifMax.SetActive(true);
            }
        }
        //SG
        for (int i = 0; i < 5; i++)
        {
            // Shotgun stability indicators, drawn from ShotstabCount.
            if (ShotstabCount[i] == 1)
            {
                Sshot1.SetActive(true);
            }
            if (ShotstabCount[i] == 2)
            {
                Sshot1.SetActive(true);
                Sshot2.SetActive(true);
            }
            if (ShotstabCount[i] == 3)
            {
                Sshot1.SetActive(true);
                Sshot2.SetActive(true);
                Sshot3.SetActive(true);
            }
            if (ShotstabCount[i] == 4)
            {
                Sshot1.SetActive(true);
                Sshot2.SetActive(true);
                Sshot3.SetActive(true);
                Sshot4.SetActive(true);
            }
            if (ShotstabCount[i] == 5)
            {
                Sshot1.SetActive(true);
                Sshot2.SetActive(true);
                Sshot3.SetActive(true);
                Sshot4.SetActive(true);
                Sshot5.SetActive(true);
                SshotBtn.SetActive(false);
                SshotMax.SetActive(true);
            }
        }
        //MG
        for (int i = 0; i < 5; i++)
        {
            // Machine gun stability indicators, drawn from SmachstabCount.
            if (SmachstabCount[i] == 1)
            {
                Smach1.SetActive(true);
            }
            if (SmachstabCount[i] == 2)
            {
                Smach1.SetActive(true);
                Smach2.SetActive(true);
            }
            if (SmachstabCount[i] == 3)
            {
                Smach1.SetActive(true);
                Smach2.SetActive(true);
                Smach3.SetActive(true);
            }
            if (SmachstabCount[i] == 4)
            {
                Smach1.SetActive(true);
                Smach2.SetActive(true);
                Smach3.SetActive(true);
                Smach4.SetActive(true);
            }
            if (SmachstabCount[i] == 5)
            {
                Smach1.SetActive(true);
                Smach2.SetActive(true);
                Smach3.SetActive(true);
                Smach4.SetActive(true);
                Smach5.SetActive(true);
                SmachBtn.SetActive(false);
                SmachMax.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Runs when the object is destroyed, for example on a scene change. It reloads every level
    /// array from its key and then flushes PlayerPrefs. The purchase methods have already stored
    /// each new level with SetInt, so the reload leaves the slots at the last saved level.
    /// </summary>
    void OnDestroy()
    {
        //AMMO
        //O
        for (int i = 0; i < 5; i++)
        {
            // Same reads as in Start, with the current slot value as the fallback when the key is
            // absent.
            oshiCount[i] = PlayerPrefs.GetInt("Moshisave", oshiCount[i]);
        }
        //KG
        for (int i = 0; i < 5; i++)
        {
            knowgunCount[i] = PlayerPrefs.GetInt("MknowgunSave", knowgunCount[i]);
        }
        //MG
        for (int i = 0; i < 5; i++)
        {
            machineCount[i] = PlayerPrefs.GetInt("MmachineSave", machineCount[i]);
        }
        //RG
        for (int i = 0; i < 5; i++)
        {
            rifleCount[i] = PlayerPrefs.GetInt("MrifleSave", rifleCount[i]);
        }
        //SG
        for (int i = 0; i < 5; i++)
        {
            shotgunCount[i] = PlayerPrefs.GetInt("MshotSave", shotgunCount[i]);
        }


        //DAMAGE
        //O///
        for (int i = 0; i < 5; i++)
        {
            // Reloads the damage levels from their keys.
            OshDamageCount[i] = PlayerPrefs.GetInt("DoshSave", OshDamageCount[i]);
        }
        //KG///
        for (int i = 0; i < 5; i++)
        {
            knowDamageCount[i] = PlayerPrefs.GetInt("DknowSave", knowDamageCount[i]);
        }
        //RG///
        for (int i = 0; i < 5; i++)
        {
            rifDamageCount[i] = PlayerPrefs.GetInt("DrifSave", rifDamageCount[i]);
        }
        //SG///
        for (int i = 0; i < 5; i++)
        {
            shotDamageCount[i] = PlayerPrefs.GetInt("DshotSave", shotDamageCount[i]);
        }
        //MG//
        for (int i = 0; i < 5; i++)
        {
            machDamageCount[i] = PlayerPrefs.GetInt("DmachSave", machDamageCount[i]);
        }
        //STABILITY
        //O//
        for (int i = 0; i < 5; i++)
        {
            // Reloads the stability levels from their keys.
            OshstabCount[i] = PlayerPrefs.GetInt("SoshSave", OshstabCount[i]);
        }
        //KG//
        for (int i = 0; i < 5; i++)
        {
            KnowstabCount[i] = PlayerPrefs.GetInt("SknowSave", KnowstabCount[i]);
        }
        //RG//
        for (int i = 0; i < 5; i++)
        {
            // The rifle stability key keeps the lowercase spelling used by Start and sRifle.
            RifstabCount[i] = PlayerPrefs.GetInt("Srifsave", RifstabCount[i]);
        }
        //SG//
        for (int i = 0; i < 5; i++)
        {
            ShotstabCount[i] = PlayerPrefs.GetInt("SshotSave", ShotstabCount[i]);
        }
        //MG//
        for (int i = 0; i < 5; i++)
        {
            SmachstabCount[i] = PlayerPrefs.GetInt("SmachSave", SmachstabCount[i]);
        }
        // Writes all pending PlayerPrefs changes to storage. This includes the levels, the
        // capacity keys (oi, kn, mc, rf, sh) and addictMinus that the purchase methods set in
        // memory.
        PlayerPrefs.Save();
    }


    //-----AMMO---------------------------
    //--O--
    public void mOishi()
    {
        // The two comparisons together mean the count is at least the price. Example: a count of
        // 120 passes and drops to 20; a count of 99 fails, and nothing is charged, saved or drawn.
        if (heartpickHolder.count > oshimag || heartpickHolder.count == oshimag)
        {
            // The charge is the literal 100, not oshimag, so both must change together for the
            // price to stay consistent.
            heartpickHolder.count -= 100;
            // Moves all five slots up one level together and saves each under Moshisave. The key
            // is overwritten five times, ending with slot 4's value, which equals the others when
            // they started equal.
            for (int i = 0; i < 5; i++)
            {
                oshiCount[i]++;
                PlayerPrefs.SetInt("Moshisave", oshiCount[i]);
            }
            //--O--
            for (int i = 0; i < 1; i++)
            {
                // The redraw loop stops after index 0, so the capacity bonus for a level is
                // applied once per purchase, not once per slot.
                PlayerPrefs.SetInt("Moshisave", oshiCount[i]);
                // Stores the capacity as it was before this purchase; the branches below store it
                // again after any increase.
                PlayerPrefs.SetInt("oi", weaponSlotManage.MaxoshiBull);
                // Ammo capacity rises only on levels 1, 3 and 5: +5, +2 and +2, once a purchase, so
                // only the first of the equal slots is read. Levels 2 and 4 change only the indicators.
                if (oshiCount[i] == 1)
                {
                    MoshiImg1.SetActive(true);
                    // Level 1 adds 5 to the oshi capacity and saves it. Example: 30 becomes 35,
                    // and levels 3 and 5 then take it to 37 and 39.
                    weaponSlotManage.MaxoshiBull += 5;
                    PlayerPrefs.SetInt("oi", weaponSlotManage.MaxoshiBull);

                }
                if (oshiCount[i] == 2)
                {
                    MoshiImg1.SetActive(true);
                    MoshiImg2.SetActive(true);

                }
                if (oshiCount[i] == 3)
                {
                    MoshiImg1.SetActive(true);
                    MoshiImg2.SetActive(true);
                    MoshiImg3.SetActive(true);
                    // Level 3 adds 2 and saves the raised capacity under "oi".
                    weaponSlotManage.MaxoshiBull += 2;
                    PlayerPrefs.SetInt("oi", weaponSlotManage.MaxoshiBull);

                }
                if (oshiCount[i] == 4)
                {
                    MoshiImg1.SetActive(true);
                    MoshiImg2.SetActive(true);
                    MoshiImg3.SetActive(true);
                    MoshiImg4.SetActive(true);

                }
                if (oshiCount[i] == 5)
                {
                    MoshiImg1.SetActive(true);
                    MoshiImg2.SetActive(true);
                    MoshiImg3.SetActive(true);
                    MoshiImg4.SetActive(true);
                    MoshiImg5.SetActive(true);
                    OshiBtn.SetActive(false);
                    OshiMax.SetActive(true);
                    // Level 5 adds the last 2, and the button is hidden in the same branch, so
                    // this is the final capacity change reachable through OshiBtn. Beyond 5, a
                    // direct call still charges and increments the level but matches no branch.
                    weaponSlotManage.MaxoshiBull += 2;
                    PlayerPrefs.SetInt("oi", weaponSlotManage.MaxoshiBull);

                }
            }
        }
    }
    //--KG--
    public void mKnowgun()
    {
        // Buys one knowgun ammo level when heartpickHolder.count is at least knowgunmag (100),
        // then charges the literal 100.
        if (heartpickHolder.count > knowgunmag || heartpickHolder.count == knowgunmag)
        {
            heartpickHolder.count -= 100;
            for (int i = 0; i < 5; i++)
            {
                knowgunCount[i]++;
                // All five slots move up together and each is saved under MknowgunSave, so the
                // stored value is the new level.
                PlayerPrefs.SetInt("MknowgunSave", knowgunCount[i]);
                // Stores the capacity before any bonus is added. It is written five times with the
                // same value and overwritten by the level branches below whenever the capacity
                // rises.
                PlayerPrefs.SetInt("kn", weaponSlotManage.MaxknowgunBull);
            }
            // Runs once, on slot 0, so each capacity bonus is added a single time per purchase.
            for (int i = 0; i < 1; i++)
            {
                PlayerPrefs.SetInt("MknowgunSave", knowgunCount[i]);
                if (knowgunCount[i] == 1)
                {
                    Mknow1.SetActive(true);
                    // Level 1 adds 5 to MaxknowgunBull and saves it under "kn". Levels 3 and 5 add
                    // 2 each, for a total of +9 at the cap.
                    weaponSlotManage.MaxknowgunBull += 5;
                    PlayerPrefs.SetInt("kn", weaponSlotManage.MaxknowgunBull);

                }
                if (knowgunCount[i] == 2)
                {
                    Mknow1.SetActive(true);
                    Mknow2.SetActive(true);

                }
                if (knowgunCount[i] == 3)
                {
                    Mknow1.SetActive(true);
                    Mknow2.SetActive(true);
                    Mknow3.SetActive(true);
                    weaponSlotManage.MaxknowgunBull += 2;
                    PlayerPrefs.SetInt("kn", weaponSlotManage.MaxknowgunBull);

                }
                if (knowgunCount[i] == 4)
                {
                    Mknow1.SetActive(true);
                    Mknow2.SetActive(true);
                    Mknow3.SetActive(true);
                    Mknow4.SetActive(true);

                }
                if (knowgunCount[i] == 5)
                {
                    Mknow1.SetActive(true);
                    Mknow2.SetActive(true);
                    Mknow3.SetActive(true);
                    Mknow4.SetActive(true);
                    Mknow5.SetActive(true);
                    KnowgunBtn.SetActive(false);
                    KnowgunMax.SetActive(true);
                    weaponSlotManage.MaxknowgunBull += 2;
                    PlayerPrefs.SetInt("kn", weaponSlotManage.MaxknowgunBull);

                }
            }

        }


    }
    //--RG--
    public void mRifle()
    {
        // Buys one rifle ammo level when heartpickHolder.count is at least riflemag (100).
        if (heartpickHolder.count > riflemag || heartpickHolder.count == riflemag)
        {
            heartpickHolder.count -= 100;
            for (int i = 0; i < 5; i++)
            {
                rifleCount[i]++;
                // All five rifle slots rise together and are saved under MrifleSave.
                PlayerPrefs.SetInt("MrifleSave", rifleCount[i]);
                // Saves the unchanged capacity under "rf" on each pass; the value that persists is
                // the one written after the redraw loop.
                PlayerPrefs.SetInt("rf", weaponSlotManage.MaxrifleBull);

            }
            // Reads slot 0 only, so each bonus applies once per purchase.
            for (int i = 0; i < 1; i++)
            {
                if (rifleCount[i] == 1)
                {
                    // This SetInt runs before the +5, so it stores the old capacity. The raised
                    // value is stored by the SetInt after the loop. Example: 20 is written here,
                    // then 25 is written at the end.
                    PlayerPrefs.SetInt("rf", weaponSlotManage.MaxrifleBull);
                    Mrifle1.SetActive(true);
                    // Level 1 bonus of +5 to MaxrifleBull; levels 3 and 5 add 2 each.
                    weaponSlotManage.MaxrifleBull += 5;

                }
                if (rifleCount[i] == 2)
                {
                    Mrifle1.SetActive(true);
                    Mrifle2.SetActive(true);

                }
                if (rifleCount[i] == 3)
                {
                    PlayerPrefs.SetInt("rf", weaponSlotManage.MaxrifleBull);
                    Mrifle1.SetActive(true);
                    Mrifle2.SetActive(true);
                    Mrifle3.SetActive(true);
                    weaponSlotManage.MaxrifleBull += 2;

                }
                if (rifleCount[i] == 4)
                {
                    Mrifle1.SetActive(true);
                    Mrifle2.SetActive(true);
                    Mrifle3.SetActive(true);
                    Mrifle4.SetActive(true);

                }
                if (rifleCount[i] == 5)
                {
                    // As at level 1, this stores the pre-bonus capacity; the final write after the
                    // loop records the +2.
                    PlayerPrefs.SetInt("rf", weaponSlotManage.MaxrifleBull);
                    Mrifle1.SetActive(true);
                    Mrifle2.SetActive(true);
                    Mrifle3.SetActive(true);
                    Mrifle4.SetActive(true);
                    Mrifle5.SetActive(true);
                    RifleBtn.SetActive(false);
                    RifleMax.SetActive(true);
                    weaponSlotManage.MaxrifleBull += 2;

                }
            }
            // Persists the capacity after any bonus from this purchase. On levels 2 and 4 it
            // simply rewrites the unchanged value.
            PlayerPrefs.SetInt("rf", weaponSlotManage.MaxrifleBull);
        }

    }
    //--SG--
    public void mShotgun()
    {
        // Same flow for the shotgun ammo upgrade, saved under "sh".
        if (heartpickHolder.count > shotgunmag || heartpickHolder.count == shotgunmag)
        {
            // The charge is the literal 100, matching shotgunmag as set in Start.
            heartpickHolder.count -= 100;
            for (int i = 0; i < 5; i++)
            {
                shotgunCount[i]++;
                PlayerPrefs.SetInt("MshotSave", shotgunCount[i]);
                // Saves the pre-bonus shotgun capacity on each pass; the final SetInt after the
                // redraw loop stores the raised value.
                PlayerPrefs.SetInt("sh", weaponSlotManage.MaxshotgunBull);

            }
            for (int i = 0; i < 1; i++)
            {
                if (shotgunCount[i] == 1)
                {
                    PlayerPrefs.SetInt("sh", weaponSlotManage.MaxshotgunBull);
                    Mshotg1.SetActive(true);
                    weaponSlotManage.MaxshotgunBull += 5;

                }
                if (shotgunCount[i] == 2)
                {
                    Mshotg1.SetActive(true);
                    Mshotg2.SetActive(true);

                }
                if (shotgunCount[i] == 3)
                {
                    PlayerPrefs.SetInt("sh", weaponSlotManage.MaxshotgunBull);
                    Mshotg1.SetActive(true);
                    Mshotg2.SetActive(true);
                    Mshotg3.SetActive(true);
                    weaponSlotManage.MaxshotgunBull += 2;

                }
                if (shotgunCount[i] == 4)
                {
                    Mshotg1.SetActive(true);
                    Mshotg2.SetActive(true);
                    Mshotg3.SetActive(true);
                    Mshotg4.SetActive(true);

                }
                if (shotgunCount[i] == 5)
                {
                    PlayerPrefs.SetInt("sh", weaponSlotManage.MaxshotgunBull);
                    Mshotg1.SetActive(true);
                    Mshotg2.SetActive(true);
                    Mshotg3.SetActive(true);
                    Mshotg4.SetActive(true);
                    Mshotg5.SetActive(true);
                    ShotgunBtn.SetActive(false);
                    ShotgunMax.SetActive(true);
                    weaponSlotManage.MaxshotgunBull += 2;

                }
            }
            // Persists MaxshotgunBull after the level branch: +5 at level 1, and +2 at levels 3
            // and 5.
            PlayerPrefs.SetInt("sh", weaponSlotManage.MaxshotgunBull);
        }
    }
    //--MG--
    public void mMachinegun()
    {
        // Same flow for the machine gun ammo upgrade, saved under "mc".
        if (heartpickHolder.count > machinegunmag || heartpickHolder.count == machinegunmag)
        {
            // Charges the literal 100 after the at-least-machinegunmag check passes.
            heartpickHolder.count -= 100;
            for (int i = 0; i < 5; i++)
            {
                machineCount[i]++;
                PlayerPrefs.SetInt("MmachineSave", machineCount[i]);
                // Stores the pre-bonus machine gun capacity; it is superseded by the write after
                // the loop.
                PlayerPrefs.SetInt("mc", weaponSlotManage.MaxmachineGunBull);

            }
            for (int i = 0; i < 1; i++)
            {
                if (machineCount[i] == 1)
                {
                    PlayerPrefs.SetInt("mc", weaponSlotManage.MaxmachineGunBull);
                    Mmachine1.SetActive(true);
                    weaponSlotManage.MaxmachineGunBull += 5;

                }
                if (machineCount[i] == 2)
                {
                    Mmachine1.SetActive(true);
                    Mmachine2.SetActive(true);

                }
                if (machineCount[i] == 3)
                {
                    PlayerPrefs.SetInt("mc", weaponSlotManage.MaxmachineGunBull);
                    Mmachine1.SetActive(true);
                    Mmachine2.SetActive(true);
                    Mmachine3.SetActive(true);
                    weaponSlotManage.MaxmachineGunBull += 2;

                }
                if (machineCount[i] == 4)
                {
                    Mmachine1.SetActive(true);
                    Mmachine2.SetActive(true);
                    Mmachine3.SetActive(true);
                    Mmachine4.SetActive(true);

                }
                if (machineCount[i] == 5)
                {
                    PlayerPrefs.SetInt("mc", weaponSlotManage.MaxmachineGunBull);
                    Mmachine1.SetActive(true);
                    Mmachine2.SetActive(true);
                    Mmachine3.SetActive(true);
                    Mmachine4.SetActive(true);
                    Mmachine5.SetActive(true);
                    MachineBtn.SetActive(false);
                    MachineMax.SetActive(true);
                    weaponSlotManage.MaxmachineGunBull += 2;

                }
            }
            // Persists MaxmachineGunBull after any bonus, so the next Start loads the raised
            // capacity from "mc".
            PlayerPrefs.SetInt("mc", weaponSlotManage.MaxmachineGunBull);
        }
    }

    //------------DAMAGE---------------------
    //--O--
    public void dOishi()
    {
        // Damage upgrades cost 150. Example: a count of 150 passes and leaves 0; 149 fails, and
        // nothing changes.
        if (heartpickHolder.count > oshidam || heartpickHolder.count == oshidam)
        {
            // The charge is the literal 150; oshidam only sets the threshold.
            heartpickHolder.count -= 150;
            // All five oshi damage slots rise together and are stored under DoshSave. No stat is
            // changed in this class for this upgrade; the saved level is the effect.
            for (int i = 0; i < 5; i++)
            {
                OshDamageCount[i]++;
                PlayerPrefs.SetInt("DoshSave", OshDamageCount[i]);
            }
            //--O--
            for (int i = 0; i < 5; i++)
            {
                // This redraw loop visits all five slots and writes DoshSave again each time.
                // Since markers are only turned on, repeated passes with equal slots give the same
                // result as one pass.
                PlayerPrefs.SetInt("DoshSave", OshDamageCount[i]);
                if (OshDamageCount[i] == 1)
                {
                    DoshiImg1.SetActive(true);
                }
                if (OshDamageCount[i] == 2)
                {
                    DoshiImg1.SetActive(true);
                    DoshiImg2.SetActive(true);
                }
                if (OshDamageCount[i] == 3)
                {
                    DoshiImg1.SetActive(true);
                    DoshiImg2.SetActive(true);
                    DoshiImg3.SetActive(true);
                }
                if (OshDamageCount[i] == 4)
                {
                    DoshiImg1.SetActive(true);
                    DoshiImg2.SetActive(true);
                    DoshiImg3.SetActive(true);
                    DoshiImg4.SetActive(true);
                }
                // At level 5 the damage button gives way to DoshiMax, ending purchases from the
                // UI.
                if (OshDamageCount[i] == 5)
                {
                    DoshiImg1.SetActive(true);
                    DoshiImg2.SetActive(true);
                    DoshiImg3.SetActive(true);
                    DoshiImg4.SetActive(true);
                    DoshiImg5.SetActive(true);
                    DoshiBtn.SetActive(false);
                    DoshiMax.SetActive(true);
                }
            }
        }
    }

    //--KG--
    public void dKnowgun()
    {
        // Buys one knowgun damage level when heartpickHolder.count is at least knowgundam (150).
        if (heartpickHolder.count > knowgundam || heartpickHolder.count == knowgundam)
        {
            // The charge is the literal 150.
            heartpickHolder.count -= 150;
            for (int i = 0; i < 5; i++)
            {
                knowDamageCount[i]++;
                PlayerPrefs.SetInt("DknowSave", knowDamageCount[i]);
            }
            //--KG--
            for (int i = 0; i < 1; i++)
            {
                // This redraw reads slot 0 only, so the Curhealth change below happens once per
                // purchase.
                PlayerPrefs.SetInt("DknowSave", knowDamageCount[i]);
                if (knowDamageCount[i] == 1)
                {
                    Dknow1.SetActive(true);
                    // The reduction happens on levels 1 (-1) and 4 (-2), once a purchase, so only the
                    // first of the equal slots is read.
                    // The result is stored as a float under "addictMinus", so whatever reads that
                    // key must use GetFloat.
                    addictSciprt.Curhealth -= 1;
                    PlayerPrefs.SetFloat("addictMinus", addictSciprt.Curhealth);
                }
                if (knowDamageCount[i] == 2)
                {
                    Dknow1.SetActive(true);
                    Dknow2.SetActive(true);
                }
                if (knowDamageCount[i] == 3)
                {
                    Dknow1.SetActive(true);
                    Dknow2.SetActive(true);
                    Dknow3.SetActive(true);
                }
                if (knowDamageCount[i] == 4)
                {
                    Dknow1.SetActive(true);
                    Dknow2.SetActive(true);
                    Dknow3.SetActive(true);
                    Dknow4.SetActive(true);
                    // Level 4 subtracts a further 2 and saves the result. Example: Curhealth 10
                    // becomes 9 at level 1 and 7 at level 4; levels 2, 3 and 5 leave it unchanged.
                    addictSciprt.Curhealth -= 2;
                    PlayerPrefs.SetFloat("addictMinus", addictSciprt.Curhealth);
                }
                // Level 5 changes indicators and the button only; no further Curhealth reduction
                // is applied.
                if (knowDamageCount[i] == 5)
                {
                    Dknow1.SetActive(true);
                    Dknow2.SetActive(true);
                    Dknow3.SetActive(true);
                    Dknow4.SetActive(true);
                    Dknow5.SetActive(true);
                    DknowBtn.SetActive(false);
                    DknowMax.SetActive(true);
                }
            }
        }
    }

    //--RG--
    public void dRifle()
    {
        // Buys one rifle damage level for 150; the level is kept under DrifSave and drawn with
        // Drif markers.
        if (heartpickHolder.count > rifledam || heartpickHolder.count == rifledam)
        {
            heartpickHolder.count -= 150;
            for (int i = 0; i < 5; i++)
            {
                rifDamageCount[i]++;
                PlayerPrefs.SetInt("DrifSave", rifDamageCount[i]);
            }
            //--RG--
            for (int i = 0; i < 5; i++)
            {
                // Visits all five slots, rewriting DrifSave and redrawing; with equal slots every
                // pass lights the same markers.
                PlayerPrefs.SetInt("DrifSave", rifDamageCount[i]);
                if (rifDamageCount[i] == 1)
                {
                    Drif1.SetActive(true);
                }
                if (rifDamageCount[i] == 2)
                {
                    Drif1.SetActive(true);
                    Drif2.SetActive(true);
                }
                if (rifDamageCount[i] == 3)
                {
                    Drif1.SetActive(true);
                    Drif2.SetActive(true);
                    Drif3.SetActive(true);
                }
                if (rifDamageCount[i] == 4)
                {
                    Drif1.SetActive(true);
                    Drif2.SetActive(true);
                    Drif3.SetActive(true);
                    Drif4.SetActive(true);
                }
                if (rifDamageCount[i] == 5)
                {
                    Drif1.SetActive(true);
                    Drif2.SetActive(true);
                    Drif3.SetActive(true);
                    Drif4.SetActive(true);
                    Drif5.SetActive(true);
                    DrifBtn.SetActive(false);
                    DrifMax.SetActive(true);
                }
            }
        }
    }

    //--SG--
    public void dShotgun()
    {
        // Buys one shotgun damage level for 150, saved under DshotSave.
        if (heartpickHolder.count > shotgundam || heartpickHolder.count == shotgundam)
        {
            heartpickHolder.count -= 150;
            for (int i = 0; i < 5; i++)
            {
                shotDamageCount[i]++;
                PlayerPrefs.SetInt("DshotSave", shotDamageCount[i]);
            }
            //--SG--
            for (int i = 0; i < 5; i++)
            {
                PlayerPrefs.SetInt("DshotSave", shotDamageCount[i]);
                if (shotDamageCount[i] == 1)
                {
                    Dshot1.SetActive(true);
                }
                if (shotDamageCount[i] == 2)
                {
                    Dshot1.SetActive(true);
                    Dshot2.SetActive(true);
                }
                if (shotDamageCount[i] == 3)
                {
                    Dshot1.SetActive(true);
                    Dshot2.SetActive(true);
                    Dshot3.SetActive(true);
                }
                if (shotDamageCount[i] == 4)
                {
                    Dshot1.SetActive(true);
                    Dshot2.SetActive(true);
                    Dshot3.SetActive(true);
                    Dshot4.SetActive(true);
                }
                if (shotDamageCount[i] == 5)
                {
                    Dshot1.SetActive(true);
                    Dshot2.SetActive(true);
                    Dshot3.SetActive(true);
                    Dshot4.SetActive(true);
                    Dshot5.SetActive(true);
                    DshotBtn.SetActive(false);
                    DshotMax.SetActive(true);
                }
            }
        }
    }

    //--MG--
    public void dMachinegun()
    {
        // Buys one machine gun damage level for 150, saved under DmachSave.
        if (heartpickHolder.count > machindam || heartpickHolder.count == machindam)
        {
            heartpickHolder.count -= 150;
            for (int i = 0; i < 5; i++)
            {
                machDamageCount[i]++;
                PlayerPrefs.SetInt("DmachSave", machDamageCount[i]);
            }
            //--MG--
            for (int i = 0; i < 5; i++)
            {
                PlayerPrefs.SetInt("DmachSave", machDamageCount[i]);
                if (machDamageCount[i] == 1)
                {
                    Dmach1.SetActive(true);
                }
                if (machDamageCount[i] == 2)
                {
                    Dmach1.SetActive(true);
                    Dmach2.SetActive(true);
                }
                if (machDamageCount[i] == 3)
                {
                    Dmach1.SetActive(true);
                    Dmach2.SetActive(true);
                    Dmach3.SetActive(true);
                }
                if (machDamageCount[i] == 4)
                {
                    Dmach1.SetActive(true);
                    Dmach2.SetActive(true);
                    Dmach3.SetActive(true);
                    Dmach4.SetActive(true);
                }
                if (machDamageCount[i] == 5)
                {
                    Dmach1.SetActive(true);
                    Dmach2.SetActive(true);
                    Dmach3.SetActive(true);
                    Dmach4.SetActive(true);
                    Dmach5.SetActive(true);
                    DmachBtn.SetActive(false);
                    DmachMax.SetActive(true);
                }
            }
        }
    }
    //------------STABILITY----------------------
    //--O--
    public void sOishi()
    {
        // Stability upgrades cost 50. Example: a count of 70 passes and leaves 20; 49 fails, and
        // nothing changes.
        if (heartpickHolder.count > oshstab || heartpickHolder.count == oshstab)
        {
            // The charge is the literal 50; oshstab only sets the threshold.
            heartpickHolder.count -= 50;
            // Raises all five oshi stability slots and saves each under SoshSave. In this class
            // the effect of the upgrade is the saved level and its markers.
            for (int i = 0; i < 5; i++)
            {
                OshstabCount[i]++;
                PlayerPrefs.SetInt("SoshSave", OshstabCount[i]);
            }
            //--O--
            for (int i = 0; i < 5; i++)
            {
                // Rewrites SoshSave on every pass before redrawing; the final value is slot 4's,
                // the same as the others when the slots are equal.
                PlayerPrefs.SetInt("SoshSave", OshstabCount[i]);
                if (OshstabCount[i] == 1)
                {
                    Sosh1.SetActive(true);
                }
                if (OshstabCount[i] == 2)
                {
                    Sosh1.SetActive(true);
                    Sosh2.SetActive(true);
                }
                if (OshstabCount[i] == 3)
                {
                    Sosh1.SetActive(true);
                    Sosh2.SetActive(true);
                    Sosh3.SetActive(true);
                }
                if (OshstabCount[i] == 4)
                {
                    Sosh1.SetActive(true);
                    Sosh2.SetActive(true);
                    Sosh3.SetActive(true);
                    Sosh4.SetActive(true);
                }
                if (OshstabCount[i] == 5)
                {
                    Sosh1.SetActive(true);
                    Sosh2.SetActive(true);
                    Sosh3.SetActive(true);
                    Sosh4.SetActive(true);
                    Sosh5.SetActive(true);
                    SoshBtn.SetActive(false);
                    SoshMax.SetActive(true);
                }
            }
        }
    }

    //--KG--
    public void sKnowgun()
    {
        // Buys one knowgun stability level for 50, saved under SknowSave.
        if (heartpickHolder.count > knowstab || heartpickHolder.count == knowstab)
        {
            heartpickHolder.count -= 50;
            for (int i = 0; i < 5; i++)
            {
                KnowstabCount[i]++;
                PlayerPrefs.SetInt("SknowSave", KnowstabCount[i]);
            }
            //--KG--
            for (int i = 0; i < 5; i++)
            {
                PlayerPrefs.SetInt("SknowSave", KnowstabCount[i]);
                if (KnowstabCount[i] == 1)
                {
                    Sknow1.SetActive(true);
                }
                if (KnowstabCount[i] == 2)
                {
                    Sknow1.SetActive(true);
                    Sknow2.SetActive(true);
                }
                if (KnowstabCount[i] == 3)
                {
                    Sknow1.SetActive(true);
                    Sknow2.SetActive(true);
                    Sknow3.SetActive(true);
                }
                if (KnowstabCount[i] == 4)
                {
                    Sknow1.SetActive(true);
                    Sknow2.SetActive(true);
                    Sknow3.SetActive(true);
                    Sknow4.SetActive(true);
                }
                if (KnowstabCount[i] == 5)
                {
                    Sknow1.SetActive(true);
                    Sknow2.SetActive(true);
                    Sknow3.SetActive(true);
                    Sknow4.SetActive(true);
                    Sknow5.SetActive(true);
                    SknowBtn.SetActive(false);
                    SknowMax.SetActive(true);
                }
            }
        }
    }

    //--RG--
    public void sRifle()
    {
        // Buys one rifle stability level for 50.
        if (heartpickHolder.count > rifstab || heartpickHolder.count == rifstab)
        {
            heartpickHolder.count -= 50;
            for (int i = 0; i < 5; i++)
            {
                RifstabCount[i]++;
                // Saved under Srifsave, with the lowercase spelling that Start and OnDestroy read
                // back.
                PlayerPrefs.SetInt("Srifsave", RifstabCount[i]);
            }
            //--RG--
            for (int i = 0; i < 5; i++)
            {
                PlayerPrefs.SetInt("Srifsave", RifstabCount[i]);
                if (RifstabCount[i] == 1)
                {
                    Srif1.SetActive(true);
                }
                if (RifstabCount[i] == 2)
                {
                    Srif1.SetActive(true);
                    Srif2.SetActive(true);
                }
                if (RifstabCount[i] == 3)
                {
                    Srif1.SetActive(true);
                    Srif2.SetActive(true);
                    Srif3.SetActive(true);
                }
                if (RifstabCount[i] == 4)
                {
                    Srif1.SetActive(true);
                    Srif2.SetActive(true);
                    Srif3.SetActive(true);
                    Srif4.SetActive(true);
                }
                if (RifstabCount[i] == 5)
                {
                    Srif1.SetActive(true);
                    Srif2.SetActive(true);
                    Srif3.SetActive(true);
                    Srif4.SetActive(true);
                    Srif5.SetActive(true);
                    SrifBtn.SetActive(false);
                    SrifMax.SetActive(true);
                }
            }
        }
    }

    //--SG--
    public void sShotgun()
    {
        // Buys one shotgun stability level for 50, saved under SshotSave.
        if (heartpickHolder.count > shotstab || heartpickHolder.count == shotstab)
        {
            heartpickHolder.count -= 50;
            for (int i = 0; i < 5; i++)
            {
                ShotstabCount[i]++;
                PlayerPrefs.SetInt("SshotSave", ShotstabCount[i]);
            }
            //--SG--
            for (int i = 0; i < 5; i++)
            {
                PlayerPrefs.SetInt("SshotSave", ShotstabCount[i]);
                if (ShotstabCount[i] == 1)
                {
                    Sshot1.SetActive(true);
                }
                if (ShotstabCount[i] == 2)
                {
                    Sshot1.SetActive(true);
                    Sshot2.SetActive(true);
                }
                if (ShotstabCount[i] == 3)
                {
                    Sshot1.SetActive(true);
                    Sshot2.SetActive(true);
                    Sshot3.SetActive(true);
                }
                if (ShotstabCount[i] == 4)
                {
                    Sshot1.SetActive(true);
                    Sshot2.SetActive(true);
                    Sshot3.SetActive(true);
                    Sshot4.SetActive(true);
                }
                if (ShotstabCount[i] == 5)
                {
                    Sshot1.SetActive(true);
                    Sshot2.SetActive(true);
                    Sshot3.SetActive(true);
                    Sshot4.SetActive(true);
                    Sshot5.SetActive(true);
                    SshotBtn.SetActive(false);
                    SshotMax.SetActive(true);
                }
            }
        }
    }

    //--MG--
    public void sMachinegun()
    {
        // Buys one machine gun stability level for 50, saved under SmachSave and drawn with the
        // Smach markers.
        if (heartpickHolder.count > machstab || heartpickHolder.count == machstab)
        {
            heartpickHolder.count -= 50;
            for (int i = 0; i < 5; i++)
            {
                SmachstabCount[i]++;
                PlayerPrefs.SetInt("SmachSave", SmachstabCount[i]);
            }
            //--MG--
            for (int i = 0; i < 5; i++)
            {
                PlayerPrefs.SetInt("SmachSave", SmachstabCount[i]);
                if (SmachstabCount[i] == 1)
                {
                    Smach1.SetActive(true);
                }
                if (SmachstabCount[i] == 2)
                {
                    Smach1.SetActive(true);
                    Smach2.SetActive(true);
                }
                if (SmachstabCount[i] == 3)
                {
                    Smach1.SetActive(true);
                    Smach2.SetActive(true);
                    Smach3.SetActive(true);
                }
                if (SmachstabCount[i] == 4)
                {
                    Smach1.SetActive(true);
                    Smach2.SetActive(true);
                    Smach3.SetActive(true);
                    Smach4.SetActive(true);
                }
                if (SmachstabCount[i] == 5)
                {
                    Smach1.SetActive(true);
                    Smach2.SetActive(true);
                    Smach3.SetActive(true);
                    Smach4.SetActive(true);
                    Smach5.SetActive(true);
                    // At level 5 SmachBtn is hidden and SmachMax shown, the same swap Start makes
                    // when this level is loaded as 5.
                    SmachBtn.SetActive(false);
                    SmachMax.SetActive(true);
                }
            }
        }
    }
}
