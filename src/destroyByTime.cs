/*
 * Removes the object it is attached to after dsetroyer seconds, or at once when it touches an
 * object tagged enemy, forhel or bosses.
 */
using UnityEngine;

public class destroyByTime : MonoBehaviour {
    public float dsetroyer;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // Each frame asks Unity to destroy this object after dsetroyer seconds.
        Destroy(this.gameObject, dsetroyer);
	}
    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.tag == "enemy")
        {
            Destroy(this.gameObject);
        }
        if (col.gameObject.tag == "forhel")
        {
            Destroy(this.gameObject);
        }
        if (col.gameObject.tag == "bosses")
        {
            Destroy(this.gameObject);
        }
    }

}
