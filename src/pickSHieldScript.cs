/*
 * Moves a shield pickup along its local x axis at 8 units per second. On contact with the player
 * it plays its sound, sets the player's pickShieldActive flag and removes itself 0.3 seconds
 * later, which gives the sound time to start.
 */
using UnityEngine;


public class pickSHieldScript : MonoBehaviour
{
    AudioSource pickSound;
    Du30main du;

    private float speed = 8;

    void Start()
    {
        pickSound = GetComponent<AudioSource>();
        du = GameObject.FindWithTag("Player").GetComponent<Du30main>();
    }

    void Update()
    {
        transform.Translate(new Vector3(1, 0, 0) * speed * Time.deltaTime);
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            Destroy(gameObject, 0.3f);
            pickSound.Play();
            du.pickShieldActive = true;
        }
    }
}
