/*
 * Builds a water object whose material starts with _WaveAndDistance (0, 0, 1, 2) and a camera
 * object carrying a configured RiverRefraction, starts both scripts, then steps them for the given
 * number of frames and returns the script with the water material; Main runs three frames with
 * refraction on and prints every material value.
 */
using UnityEngine;

// Plays the engine's part.
public static class Example
{
	public static (RiverRefraction river, Material water) Run(bool refraction, int frames)
	{
		var renderer = new GameObject("Water").AddComponent<Renderer>();
		renderer.material.SetVector("_WaveAndDistance", new Vector4(0, 0, 1, 2));
		var waves = renderer.gameObject.AddComponent<WaveScroller>();
		var river = new GameObject("Camera").AddComponent<RiverRefraction>();
		river.gameObject.AddComponent<Camera>();
		river.renderers = [renderer];
		river.flowspeed = 12.5f;
		river.quality = 2;
		river.refraction = refraction;
		river.fallback = new Texture2D(1, 1, TextureFormat.RGB24, false);
		// Start runs on both scripts before the first frame's updates, as the engine would.
		waves.Start();
		river.Start();
		for (var i = 0; i < frames; i++)
		{
			waves.Update();
			river.Update();
			river.OnPreCull();
		}
		return (river, renderer.sharedMaterial);
	}

	public static void Main()
	{
		foreach (var (name, value) in Run(true, 3).water.values)
			Console.WriteLine($"{name}: {value}");
	}
}
