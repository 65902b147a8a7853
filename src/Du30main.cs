/*
 * Drives the player character. Arrow keys or the walkRight, walkLeft and stopWalk calls set a
 * horizontal speed, and Update applies it, flips the sprite to face the move and clamps x to the
 * level bounds. While the player overlaps an enemy or boss trigger, life drops by one per physics
 * step and the health bar shrinks. At zero, the death animation plays, an interstitial is
 * requested, and after three seconds the die panel shows and time is paused.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Du30main : MonoBehaviour
{
    public int speedX;
    private Rigidbody2D rb;
    private Animator anim;
    int speed;
    Vector3 position;


    /// <summary>
    /// The health bar's x scale is curLife / maxLife, so 150 of 300 gives 0.5.
    /// </summary>
    public float maxLife = 300f;
    public float curLife;
    public GameObject healthbar;
    public GameObject panelDie;
    public GameObject paneltofalsebtn;
    public GameObject shild;

    public AdmobAds ads;

    PolygonCollider2D collide;
    float collideTime;

    bool facingRight;
    public float curTime;
    bool shieldActive;
    /// <summary>
    /// Public flag: setting it true makes the next Update spawn a shield and start a 10-second
    /// timer, and Update then clears the flag.
    /// </summary>
    public bool pickShieldActive;


    // Start is called before the first frame update
    void Start()
    {
        collide = GetComponent<PolygonCollider2D>();

        // timeScale is global and diedslow sets it to 0, so it is reset here.
        Time.timeScale = 1;
        healthbar.SetActive(true);
        curLife = maxLife;
        anim = GetComponent<Animator>();
        rb = GetComponent<Rigidbody2D>();
        facingRight = true;
    }

	// Update is called once per frame
	void Update()
	{

        if (pickShieldActive == true)
        {
            SpawnShield();
            shieldActive = true;
            pickShieldActive = false;
            collideTime = 10f;
            curTime = collideTime;

        }

        // The collider stays disabled until curTime reaches 0, so the player takes no trigger
        // damage while the shield lasts.
        if (shieldActive == true)
        {
			curTime -= Time.deltaTime;
            if (curTime <= 0)
            {
                collide.enabled = true;
                shieldActive = false;
                curTime = collideTime;
                pickShieldActive = false;

            }
        }
		// Applies the speed from earlier frames; the key checks below only change it for the next
		// frame.
		movePlayer(speed);

		if (Input.GetKeyDown(KeyCode.LeftArrow))
		{
			speed = -(speedX);
		}
		// Releasing either arrow stops movement, even if the other arrow is still held.
		if (Input.GetKeyUp(KeyCode.LeftArrow))
		{
			speed = 0;
		}

		if (Input.GetKeyDown(KeyCode.RightArrow))
		{
			speed = (speedX);
		}

		if (Input.GetKeyUp(KeyCode.RightArrow))
		{
			speed = 0;
		}
		// Flips only when the sign of speed disagrees with facing; a speed of 0 keeps the current
		// facing.
		if (speed > 0 && !facingRight || speed < 0 && facingRight)
		{
			facingRight = !facingRight;
			Vector3 theScale = transform.localScale;
			theScale.x *= -1;
			transform.localScale = theScale;
		}
		position = transform.position;
		position.x = Mathf.Clamp(position.x, 19.38839f, 155.4144f);
		transform.position = position;

        if (curLife <= 0)
        {
            stopWalk();
            StartCoroutine("diedslow");
        }
	}

    void movePlayer(int Playerspeed)
    {
        if (Playerspeed < 0 || Playerspeed > 0)
        {
            anim.SetInteger("State", 1);
        }

        if (Playerspeed == 0)
        {
            anim.SetInteger("State", 0);
        }
        // Velocity comes from the speed field, while the parameter only picks the animator State:
        // 1 for walking, 0 for idle.
        rb.velocity = new Vector2(speed, 0);
    }

    public void walkRight()
    {
        speed = speedX;
    }

    public void walkLeft()
    {
        speed = -(speedX);
    }

    public void stopWalk()
    {
        speed = 0;
    }

    IEnumerator diedslow()
    {
        yield return new WaitForSeconds(3);
        panelDie.SetActive(true);
        Time.timeScale = 0f;
    }

    void OnTriggerStay2D(Collider2D duter)
    {
        // Enemy and boss contacts are handled the same way, costing one life point for each
        // physics step of overlap.
        if (duter.gameObject.tag == "enemy")
		{
			DicreaseHealth();
			if (curLife <= 0)
			{
				anim.Play("dieduterte");

				healthbar.SetActive(false);
				stopWalk();

				paneltofalsebtn.SetActive(true);
			}
		}
		if (duter.gameObject.tag == "bosses")
		{
			DicreaseHealth();
			if (curLife <= 0)
			{
				anim.Play("dieduterte");

				healthbar.SetActive(false);
				stopWalk();

				paneltofalsebtn.SetActive(true);
			}
		}
    }

    public void IncreaseHealth()
    {
        // Sets life to 300, which is the default maxLife, then redraws the bar.
        curLife = 300f;
        float calcHealth = curLife / maxLife;
        setHealth(calcHealth);
    }

    void DicreaseHealth()
    {
        curLife -= 1;
        float calcHealth = curLife / maxLife;
        setHealth(calcHealth);
        GameOverAds();
    }

    void GameOverAds()
    {
		// With the default 300 and steps of 1, life equals exactly 0 at only one step, so the ad
		// is requested once.
		if (curLife == 0)
		{
			ads.ShowVideo();
		}

	}

    public void setHealth(float playerHealth)
    {
        healthbar.transform.localScale = new Vector3(playerHealth, healthbar.transform.localScale.y, healthbar.transform.localScale.z);
    }

    public void Map()
    {
        SceneManager.LoadScene("Map");

        panelDie.SetActive(false);
        paneltofalsebtn.SetActive(false);
    }

    public void SpawnShield()
    {
        Instantiate(shild, transform.position, transform.rotation);
        // Trigger damage stays off until the shield timer in Update turns the collider back on.
        collide.enabled = false;

    }
}
