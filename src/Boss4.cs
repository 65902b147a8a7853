/*
 * Runs a boss that waits out a countdown, then walks along its local x axis until it touches the
 * player, and loses 5 health per bullet or shotgun bullet. When health reaches zero it plays its
 * death clip, disables its collider and starts the win sequence. The trigger callbacks only set
 * the hitPlayer and win flags. Update reads those flags to drive the countdown, the alert panel
 * and movement. Nothing clears win once it is set, so every later frame also destroys any object
 * tagged forhel or enemy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class boss4 : MonoBehaviour
{

    public float Maxhealth;
    public float Curhealth;
    public GameObject healthbar;
    PolygonCollider2D pol;
    Animator anim;
    public float destroyBytime;
    bool hitPlayer;
    bool win;
    public AudioClip ded;
    public AudioClip anger2;
    AudioSource sound;
    public GameObject panelWin;
    public GameObject alertPanel;
    /// <summary>
    /// Seconds the boss stays still after Start; the alert panel is shown during the last 5 of
    /// them.
    /// </summary>
    public float timerToShowBoss;
    public float timeshow;

    /// <summary>
    /// Units per second of movement, 0 while hitPlayer is set and 1 otherwise.
    /// </summary>
    private float speed = 1;

    // Start is called before the first frame update
    void Start()
    {
        Curhealth = Maxhealth;
        pol = GetComponent<PolygonCollider2D>();
        anim = GetComponent<Animator>();
        hitPlayer = false;
        win = false;
        sound = GetComponent<AudioSource>();
        timeshow = timerToShowBoss;

    }
    private void OnBecameVisible()
    {
        sound.PlayOneShot(anger2, 1);
    }
    // Update is called once per frame
    void Update()
    {


        if(win == true)
        {
            StartCoroutine(showWin());
            GameObject[] f4 = GameObject.FindGameObjectsWithTag("forhel");
            foreach (GameObject t in f4)
            {
                Destroy(t);
            }
            GameObject[] thespan = GameObject.FindGameObjectsWithTag("enemy");
            foreach (GameObject cur in thespan)
            {
                Destroy(cur);

            }
        }

        timeshow -= Time.deltaTime;
        // With timerToShowBoss at 12 the alert appears about 7 seconds in and hides at 12, when
        // movement starts; a value of 5 or less shows it from the first frame.
        if(timeshow < 5)
        {
            alertPanel.SetActive(true);
        }
        if(timeshow <= 0)
        {
            timeshow = 0;
            alertPanel.SetActive(false);
            transform.Translate(new Vector3(1, 0, 0) * speed * Time.deltaTime);
        }
        // The move above uses the speed left by the previous frame, so a new hitPlayer value
        // changes movement one frame later.
        if(hitPlayer == true)
        {
            speed = 0;
        }
        else
        {
            speed = 1;
        }

        

    }

    void DicreseHealth()
    {
        Curhealth -= 5;
        // The bar's x scale is the remaining fraction; with Maxhealth 100, three hits give 85 /
        // 100 = 0.85.
        float calcHealth = Curhealth / Maxhealth;
        setHealth(calcHealth);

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
            if (Curhealth <= 0)
            {
                anim.Play("boss4ded");
                sound.PlayOneShot(ded, 1);
                // With the collider off, no more hits register, and OnTriggerExit2D uses this
                // state to keep the boss from walking again.
                pol.enabled = false;
                hitPlayer = true;
                win = true;
            }
        }



        if (other.gameObject.tag == "Player")
        {
            hitPlayer = true;
        }
        if (other.gameObject.tag == "shotgunbullet")
        {

            DicreseHealth();
            if (Curhealth <= 0)
            {
                anim.Play("boss4ded");
                sound.PlayOneShot(ded, 1);
                pol.enabled = false;
                hitPlayer = true;
                win = true;
            }
        }


    }




    /// <summary>
    /// The player leaving resumes movement and restores the walking animation while the boss is alive.
    /// </summary>
    void OnTriggerExit2D(Collider2D enemwalk)
    {
        if (enemwalk.gameObject.tag != "Player" || !pol.enabled) return;
        hitPlayer = false;
        anim.Play("boss4Anim");
    }

    IEnumerator showWin()
    {
        yield return new WaitForSeconds(1f);
        panelWin.SetActive(true);
    }
}
