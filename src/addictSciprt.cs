/*
 * Walks an enemy along its local x axis and stops it to fight while it touches the player. Each
 * bullet or shotgun bullet hit takes 5 health until it dies. OnTriggerEnter2D changes health and
 * the hitPlayer flag, and Update reads that flag every frame to choose the speed and the fight
 * animation. On death the collider is turned off, which ends further trigger calls and makes
 * OnTriggerExit2D ignore the exit. A heart prefab is dropped where the enemy died.
 */
using UnityEngine;
public class addictSciprt : MonoBehaviour {
    private float speed = 5f;
    public float Maxhealth = 100f;
    /// <summary>
    /// Lowered by the KG damage upgrade in UpgradeButton; each addict keeps its own health below.
    /// </summary>
    public static float Curhealth;
    /// <summary>
    /// Health for this instance only, filled from Maxhealth in Start and lowered by DicreseHealth.
    /// </summary>
    private float health;

    public GameObject healthbar;
    public GameObject heart;
    private PolygonCollider2D pol;
    private Animator anim;
    public float destroyBytime;
    private bool hitPlayer;
    private score sc;
    public AudioClip anger;
    public AudioClip ded;
    public AudioClip punch;
    private AudioSource sound;

    // Use this for initialization
    void Start () {
        health = Maxhealth;


        pol = GetComponent<PolygonCollider2D>();
        anim = GetComponent<Animator>();
        hitPlayer = false;
        sound = GetComponent<AudioSource>();
        // Start needs an object tagged killing with a score component in the scene. If FindWithTag
        // finds none, this line throws.
        sc = GameObject.FindWithTag("killing").GetComponent<score>();
    }
    private void OnBecameVisible()
    {
        sound.PlayOneShot(anger, 2f);
    }
    // Update is called once per frame
    void Update () {
        // Movement runs before the speed below is updated, so each frame moves at the speed chosen
        // in the previous frame.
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
        health -= 5;
        // The ratio becomes the bar's x scale. With the default Maxhealth of 100, one hit gives 95
        // / 100 = 0.95, and 20 hits bring it to 0.
        float gertingPlayerIntoHealth = health / Maxhealth;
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

            // Only the hit that brings health to zero or below enters here, because the collider
            // is disabled inside this block and no later trigger call arrives.
            if(health<=0)
            {
                health = 0;
                anim.Play("dedAnim");
                pol.enabled = false;
                hitPlayer = false;
                sound.PlayOneShot(ded, 2f);
                Destroy(this.gameObject, destroyBytime);
                // The kill is reported through countKill before the heart is spawned at the
                // enemy's current position and rotation.
                sc.countKill();
                Instantiate(heart, transform.position, transform.rotation);
            }
        }
        if (other.gameObject.tag == "shotgunbullet")
        {
            DicreseHealth();
            if (health <= 0)
            {
                health = 0;
                anim.Play("dedAnim");
                pol.enabled = false;
                hitPlayer = false;
                sound.PlayOneShot(ded, 2f);
                Destroy(this.gameObject, destroyBytime);
                sc.countKill();
                Instantiate(heart, transform.position, transform.rotation);
            }
        }
        
        // Contact sets hitPlayer, and Update then switches to the fight animation and speed 0 on
        // the next frame.
        if (other.gameObject.tag == "Player")
        {
            hitPlayer = true;
            sound.PlayOneShot(punch, 1f);
        }
        // Touching an object tagged desenem removes the enemy at once, with no death animation,
        // kill count or heart.
        if (other.gameObject.tag == "desenem")
        {
            Destroy(this.gameObject);
        }
    }
    /// <summary>
    /// The player leaving resumes walking; a bullet leaving or the collider turned off at death does not.
    /// </summary>
    void OnTriggerExit2D(Collider2D enemwalk)
    {
        if (enemwalk.gameObject.tag != "Player" || !pol.enabled) return;
        hitPlayer = false;
        anim.Play("addictAnim");
    }
    
}
