// A plain stand-in for the Unity engine.
using System.Numerics;

namespace UnityEngine;

public enum TextureFormat { RGB24, ARGB32 }
public record struct Vector2(float x, float y) { public static Vector2 operator -(Vector2 v) => new(-v.x, -v.y); }
public record struct Vector4(float x, float y, float z, float w);
public record struct Rect(float x, float y, float width, float height);
public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
public static class Screen { public const int width = 640, height = 480; }
/// <summary>
/// A fixed 1/60 here, whereas Unity measures deltaTime each frame.
/// </summary>
public static class Time { public const float deltaTime = 1 / 60f; }
public static class Random { public static float value => System.Random.Shared.NextSingle(); }
public class Transform { public Vector3 position; public Quaternion rotation; }

public class GameObject(string name)
{
	public string name = name;
	public Transform transform = new();
	readonly List<MonoBehaviour> components = [];
	public T AddComponent<T>() where T : MonoBehaviour, new() { components.Add(new T { gameObject = this }); return (T)components[^1]; }
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
}
public class Camera : MonoBehaviour { public bool enabled; public float farClipPlane, depth; public int cullingMask; public Rect rect; public void Render() { } }
/// <summary>
/// material returns the shared material itself here, whereas Unity gives this renderer its own copy
/// on first access.
/// </summary>
public class Renderer : MonoBehaviour { public Material sharedMaterial = new(); public Material material => sharedMaterial; }

public class Material
{
	public Dictionary<string, object> values = [];
	public void SetTextureOffset(string name, Vector2 value) => values[name] = value;
	public void SetTexture(string name, Texture2D value) => values[name] = value;
	public void SetVector(string name, Vector4 value) => values[name] = value;
	public Vector4 GetVector(string name) => (Vector4)values[name];
}

public class Texture2D
{
	public int width, height;
	public Texture2D(int width, int height, TextureFormat format, bool mipChain) => Resize(width, height, format, mipChain);
	public void Resize(int width, int height, TextureFormat format, bool mipChain) => (this.width, this.height) = (width, height);
	/// <summary>
	/// Copies no pixels in this stub, unlike Unity.
	/// </summary>
	public void ReadPixels(Rect source, int destX, int destY) { }
	public void Apply() { }
}
