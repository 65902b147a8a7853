/*
 * Walks a masked enemy along its local x axis at speed 5 until it touches the player, then holds
 * it still in a fight animation. Bullet and shotgun bullet hits each take 5 health. At zero it
 * plays its death animation, disables its collider, reports the kill and is destroyed after
 * destroyBytime, with no heart drop. OnTriggerExit2D restores walking while the collider is still
 * enabled.
 */
using UnityEngine;

public class maskScript : MonoBehaviour {
    private float speed = 5f;
    public float Maxhealth = 100f;    public float Curhealth;

    public GameObject healthbar;
    private PolygonCollider2D pol;
    private Animator anim;
    public float destroyBytime;
    private bool hitPlayer;
    private score sc;
    public AudioClip ded;
    public AudioClip anger1;
    public AudioClip punch;
    private AudioSource sound;
    // Use this for initialization
    void Start () {
        // Health is per instance here, as in the other enemies.
        Curhealth = Maxhealth;


        pol = GetComponent<PolygonCollider2D>();
        anim = GetComponent<Animator>();
        hitPlayer = false;
        // Needs an object tagged killing carrying a score component, or Start throws here.
        sc = GameObject.FindWithTag("killing").GetComponent<score>();
        sound = GetComponent<AudioSource>();
    }
	// Update is called once per frame
	void Update () {
        // Translate uses the speed chosen in the previous frame, because speed is updated after
        // it.
        transform.Translate(new Vector3(1, 0, 0) * speed * Time.deltaTime);
        if (hitPlayer == true)
        {
            anim.Play("MaskfightAnim");
            speed = 0;
        }
        else
        {
            speed = 5;
        }

    }
    //health script
    void DicreseHealth()
    {
        Curhealth -= 5;
        // With Maxhealth 100, one hit sets the bar to 0.95, and 20 hits bring it to 0.
        float gertingPlayerIntoHealth = Curhealth / Maxhealth;
        setHealth(gertingPlayerIntoHealth);

    }
    public void setHealth(float playerHealth)
    {
        healthbar.transform.localScale = new Vector3(playerHealth, healthbar.transform.localScale.y, healthbar.transform.localScale.z);
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "bullet")
        {
            DicreseHealth();

            // Disabling the collider here stops later trigger calls, so this runs once.
            if (Curhealth <= 0)
            {
                anim.Play("maskdedAnim");
                sound.PlayOneShot(ded, 1f);
                pol.enabled = false;
                hitPlayer = false;
                Destroy(this.gameObject, destroyBytime);
                sc.countKill();
            }
        }
        if (other.gameObject.tag == "shotgunbullet")
        {
            DicreseHealth();
            if (Curhealth <= 0)
            {
                anim.Play("maskdedAnim");
                sound.PlayOneShot(ded, 1f);
                pol.enabled = false;
                hitPlayer = false;
                Destroy(this.gameObject, destroyBytime);
                sc.countKill();
            }
        }
        
        // The punch sound plays on each new contact, and the fight animation begins on the next
        // Update.
        if (other.gameObject.tag == "Player")
        {
            hitPlayer = true;
            sound.PlayOneShot(punch, 1f);
        }
        // A desenem object destroys the mask at once, without the death animation or kill count.
        if (other.gameObject.tag == "desenem")
        {
            Destroy(this.gameObject);
        }
    }
    void OnTriggerExit2D(Collider2D enemwalk)
    {
        // Ignores anything but the player, and the disabled collider after death keeps a dying
        // mask from walking again.
        if (enemwalk.gameObject.tag != "Player" || !pol.enabled) return;
        hitPlayer = false;
        anim.Play("walkmaskAnim");
    }
}
