using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Has no behaviour; attaching it changes nothing.
/// </summary>
public class btnManager : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
