/*
 * Hides the splash texture, fades it in and then out with short pauses, then loads the scene named
 * by nextscene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class splashscreen: MonoBehaviour {

	public GUITexture guiObject;
	public float fadeTime = 1.0f;
	public string nextscene = "demoscene";

	public virtual IEnumerator Start()
	{
		Color _;
		Color color = _ = guiObject.color;
		color.a = 0;
		Color color2;
		guiObject.color = color2 = color;
		yield return new WaitForSeconds(0.5f);
		yield return StartCoroutine_Auto(FadeGUITexture(guiObject, fadeTime, Fade.In));
		yield return new WaitForSeconds(0.25f);
		yield return StartCoroutine_Auto(FadeGUITexture(guiObject, fadeTime, Fade.Out));
		yield return new WaitForSeconds(0.25f);
		Application.LoadLevel(nextscene);
	}
	public virtual IEnumerator FadeGUITexture(GUITexture guiObject, float timer, Fade fadeType)
	{
		// Fade.In runs from 0 to 1; any other value runs from 1 to 0.
		float start = fadeType != Fade.In ? 1f : 0;
		float end = fadeType != Fade.In ? 0 : 1f;
		float i = 0f;
		// With fadeTime 1, i reaches 1 after about one second of frames; fadeTime 0 gives an
		// infinite step and ends after one frame.
		float step = 1f / timer;
		while (i < 1.0f) {
			i += step * Time.deltaTime;
			Color _;
			Color color = _ = guiObject.color;
			// Alpha peaks at 0.5, not 1; Lerp clamps i past 1.
			color.a = Mathf.Lerp(start, end, i) * 0.5f;
			Color color2;
			guiObject.color = color2 = color;
			yield return null;
		}
	}
	public void Main () {}
}
public enum Fade { In, Out }
