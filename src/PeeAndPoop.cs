/*
 * Plays toilet sounds on button input and counts poops and pees. When both counts reach a
 * threshold, it starts Monster, which fires seven extra Pooping runs, and resets both counts to
 * zero. Update only reads input while monsteraktiv is not 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class PeeAndPoop: MonoBehaviour {

	public AudioClip Poop;

	public AudioClip Pee;

	public AudioClip Splash;

	public AudioClip Flush;

	public AudioClip zombie_sound;

	public AudioSource heartbeat;

	public GameObject zombie;

	public GameObject lichtAus;

	public int anzahl_pee;

	public int anzahl_poop;

	public int monsteraktiv;

	public virtual IEnumerator Monster()
	{
		int i = 0;
		while (i < 7) {
			// Delays grow 1 s, 2 s, up to 7 s, so the seven runs span 28 s.
			yield return new WaitForSeconds(1f + i);
			StartCoroutine_Auto(Pooping());
			i += 1;
		}
	}
	public virtual IEnumerator Pooping()
	{
		audio.PlayOneShot(Poop);
		yield return new WaitForSeconds(0.8f);
		audio.PlayOneShot(Splash);
		// Counted only after the 0.8 s splash delay.
		anzahl_poop++;
		if (anzahl_poop >= 5 && anzahl_pee >= 3) {
			StartCoroutine_Auto(Monster());
			anzahl_poop = 0;
			anzahl_pee = 0;
		}
	}
	public virtual void Peeing()
	{
		audio.PlayOneShot(Pee);
		anzahl_pee++;
		// Needs more than the Pooping check (5 and 3) before triggering.
		if (anzahl_poop >= 8 && anzahl_pee >= 5) {
			StartCoroutine_Auto(Monster());
			anzahl_poop = 0;
			anzahl_pee = 0;
		}
	}
	public virtual void Flushing()
	{
		audio.PlayOneShot(Flush);
	}
	public virtual void Update()
	{
		if (monsteraktiv != 1) {
			if (Input.GetButtonDown("Poop")) {
				StartCoroutine_Auto(Pooping());
			}
			if (Input.GetButtonDown("Pee")) {
				Peeing();
			}
			if (Input.GetButtonUp("Pee")) {
				audio.Stop();
			}
			if (Input.GetButtonDown("Flush")) {
				Flushing();
			}
		}
	}
	public void Main () {}
}
