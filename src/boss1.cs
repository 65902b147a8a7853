/*
 * Runs a boss that waits timerToShowBoss seconds, showing an alert panel in the last 5 seconds of
 * that wait. It then walks along its local x axis at speed 1 until touching the player stops it.
 * Each bullet or shotgun bullet hit takes 5 health. At zero the boss plays its death animation,
 * freezes and sets win. From then on, Update clears every object tagged forhel or enemy each frame
 * and shows the win panel after a one second delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class boss1 : MonoBehaviour {
    private float speed = 1f;
    public float Maxhealth;
    /// <summary>
    /// Public, but Start resets it to Maxhealth, so any value set before Start is overwritten.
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
        // timeshow is the countdown that Update lowers, and timerToShowBoss keeps the starting
        // value.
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
            // This runs every frame while win is true, so a new showWin coroutine starts each
            // frame. Each coroutine activates panelWin one second after it starts.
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
        // With timerToShowBoss at 20, the alert appears once 15 seconds have passed and the boss
        // starts walking at 20.
        timeshow -= Time.deltaTime;
		if(timeshow< 5)
		{
			alertPanel.SetActive(true);
		}
        // After the countdown ends, timeshow drops just below 0 each frame and is pulled back
        // here. So this branch keeps running and the boss keeps moving, and the alert set active
        // above is turned off again within the same frame.
        if(timeshow<=0)
        {
            timeshow = 0;
            alertPanel.SetActive(false);
            transform.Translate(new Vector3(1, 0, 0) * speed * Time.deltaTime);
        }
        // The speed chosen here is used by the Translate call in the next frame.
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
        // With Maxhealth at 200, one hit leaves 195 / 200 = 0.975 of the bar.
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

            // The collider is disabled in this block, so later bullets pass through and the death
            // steps do not repeat.
            if (Curhealth <= 0)
            {
                anim.Play("boss1ded");
                sound.PlayOneShot(ded, 1f);
                pol.enabled = false;
                // Setting hitPlayer keeps the dead boss still.
                hitPlayer = true;
                win = true;
            }
        }
        // Contact stops the boss, and OnTriggerExit2D releases it only while the collider is still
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
                anim.Play("boss1ded");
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
        anim.Play("boss1Anim");
    }
    IEnumerator showWin()
    {
        // panelWin appears one second after each coroutine starts.
        yield return new WaitForSeconds(1f);
        panelWin.SetActive(true);
    }
}
