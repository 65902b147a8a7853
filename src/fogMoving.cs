using UnityEngine;

/// <summary>
/// Drifts right at 10 units a second forever; it has no lifetime of its own.
/// </summary>
public class fogMoving : MonoBehaviour {
    private Rigidbody2D rb;
    private float speed = 10f;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        transform.Translate(new Vector3(1, 0, 0) * speed * Time.deltaTime);

    }
}
