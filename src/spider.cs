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
		((Component)this).animation.Play("taunt");
		((Component)this).audio.PlayOneShot(Spidersound);
		// The taunt runs for one second before idle resumes. This repeats on every visibility.
		yield return new WaitForSeconds(1);
		((Component)this).animation.Play("idle");
	}
	public void Main () {}
}
