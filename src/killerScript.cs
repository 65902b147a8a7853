/*
 * Walks a knife enemy along its local x axis at speed 5 and stops it to fight while it touches the
 * player. Each bullet or shotgun bullet hit takes 5 health. OnTriggerEnter2D updates health and
 * hitPlayer, and Update turns hitPlayer into speed and animation every frame. At zero health the
 * enemy disables its collider, reports the kill, drops a heart and is destroyed after
 * destroyBytime. OnTriggerExit2D sets it walking again only while the collider is enabled.
 */
using UnityEngine;

public class killerScript : MonoBehaviour {
    private float speed = 5f;
    /// <summary>
    /// Curhealth is reset to Maxhealth in Start, so each killer starts full.
    /// </summary>
    public float Maxhealth = 100f;    public float Curhealth;
    public GameObject healthbar;
    public GameObject heart;
    private PolygonCollider2D pol;
    private Animator anim;
    public float destroyBytime;
    private bool hitPlayer;
    private score sc;
    public AudioClip ded;
    public AudioClip anger2;
    public AudioClip knife;
    private AudioSource sound;
    // Use this for initialization
    void Start () {
        Curhealth = Maxhealth;


        pol = GetComponent<PolygonCollider2D>();
        anim = GetComponent<Animator>();
        hitPlayer = false;
        sound = GetComponent<AudioSource>();
        // Start throws if no object tagged killing with a score component exists.
        sc = GameObject.FindWithTag("killing").GetComponent<score>();
    }
    private void OnBecameVisible()
    {
        sound.PlayOneShot(anger2, 1f);
    }
    // Update is called once per frame
    void Update () {
        // This frame's move uses the speed set at the end of the previous frame.
        transform.Translate(new Vector3(1, 0, 0) * speed * Time.deltaTime);
        if (hitPlayer == true)
        {
            anim.Play("fightAnim");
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
        // At the default Maxhealth of 100, the bar goes 0.95, 0.90 and so on, and reaches 0 on the
        // 20th hit.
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

            // Turning off the collider in this block means only the lethal hit reaches it.
            if (Curhealth <= 0)
            {
                anim.Play("dedAnim");
                sound.PlayOneShot(ded, 1f);
                pol.enabled = false;
                hitPlayer = false;
                Destroy(this.gameObject, destroyBytime);
                sc.countKill();
                // The heart prefab is spawned at the body's position as it dies.
                Instantiate(heart, transform.position, transform.rotation);
            }
        }
        if (other.gameObject.tag == "shotgunbullet")
        {
            DicreseHealth();
            if (Curhealth <= 0)
            {
                anim.Play("dedAnim");
                sound.PlayOneShot(ded, 1f);
                pol.enabled = false;
                hitPlayer = false;
                Destroy(this.gameObject, destroyBytime);
                sc.countKill();
                Instantiate(heart, transform.position, transform.rotation);
            }
        }
        
        // The knife sound plays on each new contact, and the fight pose starts on the next Update.
        if (other.gameObject.tag == "Player")
        {
            hitPlayer = true;
            sound.PlayOneShot(knife, 1f);
        }
        // A desenem object removes the killer immediately, with no kill count or heart.
        if (other.gameObject.tag == "desenem")
        {
            Destroy(this.gameObject);
        }
    }
    /// <summary>
    /// The player leaving sets the killer walking again while it is alive.
    /// </summary>
    void OnTriggerExit2D(Collider2D enemwalk)
    {
        if (enemwalk.gameObject.tag != "Player" || !pol.enabled) return;
        hitPlayer = false;
        anim.Play("walkkillAnim");
    }
}
