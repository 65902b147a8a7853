/*
 * Makes this object's AudioSource available through the static Audio field once Start has run.
 */
using UnityEngine;

public class Smanager : MonoBehaviour
{
	public AudioClip rifle;
	public static AudioSource Audio;

	void Start()
	{
		Audio = GetComponent<AudioSource>();

	}
}
