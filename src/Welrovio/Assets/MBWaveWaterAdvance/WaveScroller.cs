using System;
using UnityEngine;
 
[Serializable]
public class WaveScroller : MonoBehaviour {
	public void Start () {
	}
	 public void Update () {
	var offs = GetComponent<Renderer> ().material.GetVector ("_WaveAndDistance");
	var k = offs.w;
	  
        offs.x += Time.deltaTime * 0.1f * k * UnityEngine.Random.value;
	   
	offs.y -= Time.deltaTime * 0.1f * k * UnityEngine.Random.value;
	  GetComponent<Renderer> ().material.SetVector ("_WaveAndDistance", new Vector4 (offs.x, offs.y, offs.z, offs.w));
	}
}
