/*
 * Drives the third boss. It waits out timerToShowBoss, with an alert panel up during the final 5
 * seconds, and then advances along its local x axis at speed 1 unless it is touching the player.
 * Bullet and shotgun bullet hits each take 5 health and shrink the health bar to Curhealth /
 * Maxhealth. When health reaches zero it plays boss3ded, disables its collider, freezes and sets
 * win. Update then removes every forhel and enemy object each frame and activates the win panel
 * after one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class boss3 : MonoBehaviour {
    private float speed = 1f;
    public float Maxhealth;
    /// <summary>
    /// Overwritten with Maxhealth in Start, whatever it held before.
    /// </summary>
    public float Curhealth;
    public GameObject healthbar;
    private PolygonCollider2D pol;
    private Animator anim;
    public float destroyBytime;
    private bool hitPlayer;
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
        sound = GetComponent<AudioSource>();
        // timeshow counts down in Update, and timerToShowBoss stays as the initial value.
        timeshow = timerToShowBoss;
        win = false;
    }
    private void OnBecameVisible()
    {
        sound.PlayOneShot(anger2, 1f);
    }
    // Update is called once per frame
    void Update () {
        if (win)
        {
            // This branch repeats every frame after the win, starting another showWin coroutine
            // and clearing newly found forhel and enemy objects each time.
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
        // As an example, timerToShowBoss = 30 brings the alert up after 25 seconds and starts the
        // boss moving after 30.
        timeshow -= Time.deltaTime;
		if(timeshow< 5)
		{
			alertPanel.SetActive(true);
		}
        // After the countdown, timeshow is set back to 0 whenever it dips below, so movement
        // continues each frame. The alert is enabled above and disabled here in the same frame.
        if(timeshow<=0)
        {
            timeshow = 0;
            alertPanel.SetActive(false);
            transform.Translate(new Vector3(1, 0, 0) * speed * Time.deltaTime);
        }
        // The new speed applies from the next frame, since Translate ran first.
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
        // With Maxhealth = 150, the first hit leaves 145 / 150 ≈ 0.967 of the bar.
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

            // Only the lethal hit gets here, because disabling the collider ends further trigger
            // calls.
            if (Curhealth <= 0)
            {
                anim.Play("boss3ded");
                sound.PlayOneShot(ded, 1f);
                pol.enabled = false;
                // Stops the defeated boss moving.
                hitPlayer = true;
                win = true;
            }
        }
        // The boss stays stopped until OnTriggerExit2D sees the player leave while the collider is
        // enabled.
        if (other.gameObject.tag == "Player")
        {
            hitPlayer = true;
        }
        if (other.gameObject.tag == "shotgunbullet")
        {
            DicreseHealth();

            if (Curhealth <= 0)
            {
                anim.Play("boss3ded");
                sound.PlayOneShot(ded, 1f);
                pol.enabled = false;
                hitPlayer = true;
                win = true;
            }
        }
       
        
    }
    /// <summary>
    /// The player leaving restores the walk animation; after death the boss stays still.
    /// </summary>
    void OnTriggerExit2D(Collider2D enemwalk)
    {
        if (enemwalk.gameObject.tag != "Player" || !pol.enabled) return;
        hitPlayer = false;
        anim.Play("boss3Anim");
    }
    IEnumerator showWin()
    {
        // The one second wait delays the win panel after each coroutine starts.
        yield return new WaitForSeconds(1f);
        panelWin.SetActive(true);
    }
}
