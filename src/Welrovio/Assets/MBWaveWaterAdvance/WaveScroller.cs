/*
 * Drifts this renderer's _WaveAndDistance vector each frame, raising x and lowering y by random
 * amounts scaled by frame time and its w component.
 */
using System;
using UnityEngine;
 
[Serializable]
public class WaveScroller : MonoBehaviour {
	public void Start () {
	}
	 public void Update () {
	var offs = GetComponent<Renderer> ().material.GetVector ("_WaveAndDistance");
	  
        offs.x += Time.deltaTime * 0.1f * offs.w * UnityEngine.Random.value;
	   
	offs.y -= Time.deltaTime * 0.1f * offs.w * UnityEngine.Random.value;
	  GetComponent<Renderer> ().material.SetVector ("_WaveAndDistance", offs);
	}
}
