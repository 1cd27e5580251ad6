/*
 * Attached as a component, but Start and Update do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class zombieerscheinen: MonoBehaviour {

	public virtual void Start()
	{
	}
	public virtual void Update()
	{
	}
	public void Main () {}
}
