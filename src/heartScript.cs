using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Heart pickup: touching the player adds to the shared heart count and removes the heart after 0.3
/// seconds.
/// </summary>
public class heartScript : MonoBehaviour {
    private heartpickHolder hph;
    float timer = 0.3f;
    private AudioSource heartsound;
    // Use this for initialization
    void Start () {
        hph = GameObject.FindGameObjectWithTag("pick").GetComponent<heartpickHolder>();
        heartsound = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// The collider is turned off at the first touch, so the heart counts once during the 0.3
    /// second delay.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            // The short delay before Destroy lets the pickup sound start from this object.
            heartsound.Play();
            hph.CountingHearts();
            GetComponent<Collider2D>().enabled = false;
            Destroy(this.gameObject, timer);
            
        }
    }
}
