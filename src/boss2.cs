/*
 * Runs the second boss with the same cycle as the first. A countdown from timerToShowBoss shows an
 * alert panel for its last 5 seconds, then the boss walks at speed 1 until it meets the player.
 * Bullet and shotgun bullet hits each remove 5 health and rescale the health bar. At zero it plays
 * boss2ded, freezes and sets win. From then on, Update destroys all objects tagged forhel and
 * enemy each frame and raises the win panel a second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class boss2 : MonoBehaviour {
    private float speed = 1f;
    public float Maxhealth;
    /// <summary>
    /// Reset to Maxhealth in Start, so only Maxhealth sets the starting health.
    /// </summary>
    public float Curhealth;
    public GameObject healthbar;
    private PolygonCollider2D pol;
    private Animator anim;
    public float destroyBytime;
    private bool hitPlayer ;
    private bool win;
    public AudioClip ded;
    public AudioClip anger2;
    private AudioSource sound;
    public GameObject panelWin;
    public GameObject alertPanel;
    public float timerToShowBoss;
    public float timeshow;
    // Use this for initialization
    void Start () {
        Curhealth = Maxhealth;


        pol = GetComponent<PolygonCollider2D>();
        anim = GetComponent<Animator>();
        hitPlayer = false;
        win = false;
        sound = GetComponent<AudioSource>();
        // The countdown starts from timerToShowBoss and is lowered in Update.
        timeshow = timerToShowBoss;
    }
    private void OnBecameVisible()
    {
        sound.PlayOneShot(anger2, 1f);
    }
    // Update is called once per frame
    void Update () {
        if(win)
        {
			// While win holds, a fresh showWin coroutine is started every frame, and the tagged
			// objects are searched for and destroyed again each frame.
			StartCoroutine(showWin());
			//finding the object to destroy 
			GameObject[] gos = GameObject.FindGameObjectsWithTag("forhel");
			foreach (GameObject gObj in gos)
			{
			    Destroy(gObj);
			}
			GameObject[] gos2 = GameObject.FindGameObjectsWithTag("enemy");
			foreach (GameObject gObj in gos2)
			{
				Destroy(gObj);
			}
		}
        // If timerToShowBoss is 12, the alert shows from 7 seconds in and the boss moves from 12
        // seconds on.
        timeshow -= Time.deltaTime;
		if(timeshow< 5)
		{
			alertPanel.SetActive(true);
		}
        // Once the countdown is spent, timeshow is clamped to 0 each frame. The boss then moves
        // every frame, and the alert switched on above is switched off here.
        if(timeshow<=0)
        {
            timeshow = 0;
            alertPanel.SetActive(false);
            transform.Translate(new Vector3(1, 0, 0) * speed * Time.deltaTime);
        }
        
        // Translate has already used the previous speed, so the change takes effect next frame.
        if (hitPlayer == true)
        {
            
            speed = 0;
        }
        else
        {
            speed = 1;
        }

    }
    //health script
    void DicreseHealth()
    {
        Curhealth -= 5;
        // For example, a Maxhealth of 300 gives 295 / 300 ≈ 0.983 of the bar after the first hit.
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

            // Disabling the collider here stops further trigger calls, so this block runs once.
            if (Curhealth <= 0)
            {
                anim.Play("boss2ded");
                sound.PlayOneShot(ded, 1f);
                pol.enabled = false;
                // Freezes the defeated boss in place.
                hitPlayer = true;
                win = true;
            }
        }
        // Stopping on contact lasts until OnTriggerExit2D sees the player leave while the collider
        // is enabled.
        if (other.gameObject.tag == "Player")
        {
            hitPlayer = true;
        }
        if (other.gameObject.tag == "shotgunbullet")
        {
            DicreseHealth();

            if (Curhealth <= 0)
            {
                anim.Play("boss2ded");
                sound.PlayOneShot(ded, 1f);
                pol.enabled = false;
                hitPlayer = true;
                win = true;
            }
        }


    }
    /// <summary>
    /// The player leaving sets the boss walking again while it is alive.
    /// </summary>
    void OnTriggerExit2D(Collider2D enemwalk)
    {
        if (enemwalk.gameObject.tag != "Player" || !pol.enabled) return;
        hitPlayer = false;
        anim.Play("boss2Anim");
    }
    IEnumerator showWin()
    {
        // The win panel is activated one second after the coroutine begins.
        yield return new WaitForSeconds(1f);
        panelWin.SetActive(true);
    }
}
