/*
 * The first time the object becomes visible, it falls under gravity, plays Messersound and raises
 * the heartbeat's volume and pitch, then fades that volume after 2.5 s.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class messer: MonoBehaviour {

	public AudioClip Messersound;

	public int abgespielt;

	public AudioSource heartbeat;

	public virtual void Start()
	{
	}
	public virtual IEnumerator OnBecameVisible()
	{
		if (abgespielt != 1) {
			abgespielt = 1;
			heartbeat.audio.volume = 0.8f;
			heartbeat.audio.pitch = 1.5f;
			rigidbody.useGravity = true;
			audio.PlayOneShot(Messersound);
			yield return new WaitForSeconds(2.5f);
			int i = 16;
			while (i > 0) {
				yield return new WaitForSeconds(0.3f);
				// Runs from 0.8 down to 0.05 over 4.8 s.
				heartbeat.audio.volume = 0.05f * i;
				i--;
			}
		}
	}
	public void Main () {}
}
