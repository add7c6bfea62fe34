/*
 * Keeps water materials supplied with a refraction texture and scrolling offsets. Start creates a
 * second camera one depth below this one and a screen-sized texture, and must run before OnPreCull
 * uses them. Each frame while refraction is on, OnPreCull moves that camera to this camera's pose
 * and renders it into a corner of the screen. It then copies those pixels into the texture and
 * assigns it to each renderer's shared material as _RefractTex. Update advances the offsets and
 * chooses between that texture and fallback.
 */
using System;
using UnityEngine;
 
[Serializable]
public class RiverRefraction : MonoBehaviour
{
	public Texture2D tex;
	public Texture2D fallback;
	private Vector2 offset= new Vector2( 0, 0 );
	[Range(1,8)]
	public int quality=1;
	public float flowspeed;
	public Renderer[] renderers;
	public bool refraction;
	private GameObject WaterCam;
	public int FarClipPlane;
	public void Start()
	{
		tex = new Texture2D(Screen.width,Screen.height,TextureFormat.RGB24,false);
		offset = new Vector2( 0, 0 );
		WaterCam = new GameObject("RefractCamera");
		WaterCam.AddComponent<Camera>();
		WaterCam.GetComponent<Camera>().enabled = true;
		WaterCam.GetComponent<Camera>().farClipPlane=GetComponent<Camera>().farClipPlane;
        WaterCam.GetComponent<Camera>().depth = GetComponent<Camera>().depth-1;
        // Bit 0 only, so the refraction camera draws layer 0 alone.
        WaterCam.GetComponent<Camera>().cullingMask = 1;
		
		
	}
	public void Update()
	{
	    // The offset steps per frame, not per second; flowspeed 1 moves it 0.01 each frame, and
	    // _Normals gets the negated value so it scrolls the opposite way.
	    offset.x+=(flowspeed/100);
		offset.y-=(flowspeed/100);
		
		for (var i=0; i<renderers.Length; i++)
		{
					renderers[i].sharedMaterial.SetTextureOffset("_Normals", -offset);
					renderers[i].sharedMaterial.SetTextureOffset("_ReflectTex", offset);
					renderers[i].sharedMaterial.SetTextureOffset("_WaveMap", offset);
					if(refraction)
					renderers[i].sharedMaterial.SetTexture("_RefractTex", tex);
					else
					renderers[i].sharedMaterial.SetTexture("_RefractTex", fallback);
		}
	}
    public void OnPreCull()
	{
		if(refraction)
		{
		
		WaterCam.transform.position = transform.position;
		WaterCam.transform.rotation = transform.rotation;

		// With quality 2 the viewport is the lower-left quarter, and the read below takes
		// Screen.width/2 by Screen.height/2 pixels from the same origin.
		WaterCam.GetComponent<Camera>().rect =   new Rect( 0, 0, 1f/quality, 1f/quality );
		WaterCam.GetComponent<Camera>().Render();
		tex.Resize(Screen.width/quality,Screen.height/quality,TextureFormat.ARGB32,false);
		tex.ReadPixels(new Rect(0, 0, Screen.width/quality, Screen.height/quality), 0, 0);
		tex.Apply();
		for (var i=0; i<renderers.Length; i++)
		renderers[i].sharedMaterial.SetTexture("_RefractTex", tex);
		}
	}
}
