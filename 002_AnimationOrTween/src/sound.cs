/*
 * Plays clips[index] as a one-shot, but skips it while gameprocess sound is off.
 */
using UnityEngine;

public class sound : MonoBehaviour {

	public AudioClip[] clips;
	
	// Use this for initialization
	void Start () {
	}

	public void play(int index)
	{
		if(gameprocess.Instance.sound==false)
		{
			return;
		}

		GetComponent<AudioSource>().PlayOneShot(clips[index]);
	}
}
