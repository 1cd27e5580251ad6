/*
 * Plays the taunt animation and Spidersound each time the object becomes visible, returning to
 * idle after one second.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class spider: MonoBehaviour {

	public AudioClip Spidersound;

	public virtual void Start()
	{
	}
	public virtual IEnumerator OnBecameVisible()
	{
		animation.Play("taunt");
		audio.PlayOneShot(Spidersound);
		yield return new WaitForSeconds(1);
		animation.Play("idle");
	}
	public void Main () {}
}
