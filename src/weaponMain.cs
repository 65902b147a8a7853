using UnityEngine;

public class weaponMain : MonoBehaviour
{
    public Sprite sprite;
    public GameObject bullets;
    public float bulletSpeed;
    public Modes gunModes;
    public GameObject fires;
    /// <summary>
    /// Weapon kinds a gun can be set to, chosen per prefab in the inspector.
    /// </summary>
    public enum Modes
    {
        main,
        knowGun,
        Oshi,
        MachineGun,
        Shotgun,
        Rifle
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }


}
