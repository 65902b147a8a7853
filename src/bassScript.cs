using UnityEngine;

public class bassScript : MonoBehaviour {
    float destroy = 1f;
    public AudioSource fall;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Destroy is scheduled again every frame; the object still goes one second after the first
        // call.
        Destroy(this.gameObject,destroy);
	}
    void OnCollisionEnter2D(Collision2D col) {
        if(col.gameObject.tag == "floor")
        {

        }
    }

}
