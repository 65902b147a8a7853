/*
 * Fires an enemy bullet along its local right axis at 20 units per second. It is removed after 1
 * second, about 20 units of travel, or on touching the player.
 */
using UnityEngine;

public class helmetbull : MonoBehaviour {
    private Rigidbody2D rb;
    private float speed = 20f;
    private float timer = 1f;
	// Use this for initialization
	void Start () {
        rb = GetComponent<Rigidbody2D>();
        // The velocity is set once, so the bullet keeps a straight line unless physics acts on it.
        rb.velocity = transform.right * speed;
        Destroy(this.gameObject, timer);
	}
	
	// Update is called once per frame
	void Update () {
       
	}
    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.tag == "Player")
        {
            Destroy(this.gameObject);
        }
    }
}
