/*
 * Acts as a helmet enemy's firing range. While the player stays inside this trigger, it fires a
 * bullet prefab from bullPos every 8 seconds and plays a shot sound at half volume.
 */
using UnityEngine;

public class helmetshootgun : MonoBehaviour {

    public GameObject bullet;
    public Transform bullPos;
    public GameObject helmetanim;
    Animator other;
    /// <summary>
    /// timer starts at 0, so the first shot comes on the first stay callback with the player
    /// inside.
    /// </summary>
    private float timer;
    private float maxtime = 8f;

    public AudioClip shootSound;
    private AudioSource sound;
    // Use this for initialization
    void Awake()
    {
        // Sets its helmet's speed when this component wakes.
        helmetanim.GetComponent<helmetScript>().speed = 4;
    }
    void Start () {
        other = helmetanim.GetComponent<Animator>();
        sound = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerStay2D(Collider2D col)
    {
        if(col.gameObject.tag == "Player")
        {
            // The helmet's walk animation is replayed on every stay callback while the player is
            // in range.
            other.Play("walkhelAnim");

            // OnTriggerStay2D runs in the physics step, where Time.deltaTime reads as the fixed
            // time step, so timer counts time spent in range.
            timer -= Time.deltaTime;
            if(timer<= 0)
            {
                Instantiate(bullet, bullPos.position, bullPos.rotation);
                sound.PlayOneShot(shootSound, 0.5f);
                timer = maxtime;
            }
        }
    }


}
