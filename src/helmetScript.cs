using UnityEngine;

public class helmetScript : MonoBehaviour {
    /// <summary>
    /// Each helmet's own speed, so one stopping at the player stops only itself.
    /// </summary>
    public float speed = 4;
    public float Maxhealth; //create the health variable
    public float Curhealth; //Create the currents health variable

    public GameObject healthbar; //reference the healthbar 
    private PolygonCollider2D pol;
    private Animator anim;
    public float destroyBytime;
    private bool hitPlayer;
    private score sc;
    public AudioClip ded;
    public AudioClip anger2;
    private AudioSource sound;
    // Use this for initialization
    void Start () {
        // Maxhealth has no default here; if it stays 0 the bar ratio divides by zero.
        Curhealth = Maxhealth;


        pol = GetComponent<PolygonCollider2D>();
        anim = GetComponent<Animator>();
        hitPlayer = false;
        sound = GetComponent<AudioSource>();
        sc = GameObject.FindWithTag("killing").GetComponent<score>();
    }
    private void OnBecameVisible()
    {
        sound.PlayOneShot(anger2, 2f);
    }
    // Update is called once per frame
    void Update () {
        // Movement uses this helmet's speed, set by the trigger callbacks and helmetshootgun.
        transform.Translate(new Vector3(1, 0, 0) * speed * Time.deltaTime);
        if (hitPlayer == true)
        {
            // Plays the shoot animation each frame while in contact.
            anim.Play("helshootAnim");
        }

    }
    //health script
    void DicreseHealth()
    {
        // Each hit removes 5, so Maxhealth 50 takes 10 hits.
        Curhealth -= 5;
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
            // No clamp to 0 here, so a final hit can leave health negative and the bar scale below
            // 0.
            if (Curhealth <= 0)
            {
                
                anim.Play("heldedAnim");
                
                // Logs the remaining health at death.
                Debug.Log("zero kana" + Curhealth);
                pol.enabled = false;
                hitPlayer = false;
                sound.PlayOneShot(ded, 2f);
                Destroy(this.gameObject, destroyBytime);
                // Helmets count a kill but drop no heart.
                sc.countKill();
            }
        }
        if (other.gameObject.tag == "shotgunbullet")
        {
            DicreseHealth();
            if (Curhealth <= 0)
            {
                
                anim.Play("heldedAnim");
                
                Debug.Log("zero kana"+ Curhealth);
                pol.enabled = false;
                hitPlayer = false;
                sound.PlayOneShot(ded, 2f);
                Destroy(this.gameObject, destroyBytime);
                sc.countKill();
            }
        }
        
        if (other.gameObject.tag == "Player")
        {
            hitPlayer = true;
            speed = 0;
        }
        if (other.gameObject.tag == "desenem")
        {
            Destroy(this.gameObject);
        }
    }
    /// <summary>
    /// Restores this helmet's speed to 4 when the player leaves it while it is alive.
    /// </summary>
    void OnTriggerExit2D(Collider2D enemwalk)
    {
        if (enemwalk.gameObject.tag != "Player" || !pol.enabled) return;
        hitPlayer = false;
        anim.Play("walkhelAnim");
        speed = 4f;
    }
}
