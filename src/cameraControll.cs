/*
 * Moves the camera toward the player's x position, shifted by Offset in the direction the player
 * faces. The camera's own y and z stay unchanged.
 */
using UnityEngine;

public class cameraControll : MonoBehaviour {
    public GameObject player;
    public float Offset;
    private Vector3 playerPos;
    public float offsetSmooth ;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        playerPos = new Vector3(player.transform.position.x,transform.position.y,transform.position.z);
        // The sign of the player's x scale gives the facing: positive puts the target Offset ahead
        // on the right, otherwise on the left.
        if(player.transform.localScale.x > 0)
        {
            playerPos = new Vector3(playerPos.x + Offset, playerPos.y, playerPos.z);
        }
        else
        {
            playerPos = new Vector3(playerPos.x - Offset, playerPos.y, playerPos.z);
        }
        // Each frame the camera covers offsetSmooth × deltaTime of the remaining gap. With
        // offsetSmooth 2 at 60 fps, that is about 3% per frame.
        transform.position = Vector3.Lerp(transform.position, playerPos, offsetSmooth*Time.deltaTime);
	}
}
