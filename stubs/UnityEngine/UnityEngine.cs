// A plain stand-in for the Unity engine, not Unity: the members the scripts call, and a frame loop
// of its own (Engine) that sends the scripts their messages by name, as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;

namespace UnityEngine;

#pragma warning disable 660, 661
public class Object
{
	public string name;
	internal bool destroyed;

	// As in Unity, a destroyed object equals null.
	public static bool operator ==(Object a, Object b)
	{
		bool deadA = (object)a == null || a.destroyed, deadB = (object)b == null || b.destroyed;
		return deadA ? deadB : (object)a == b;
	}

	public static bool operator !=(Object a, Object b) => !(a == b);

	/// <summary>
	/// Destruction happens at once here, where Unity waits until the end of the current frame.
	/// </summary>
	public static void Destroy(Object obj)
	{
		if (obj == null)
			return;
		if (obj is Component component)
		{
			component.gameObject.components.Remove(component);
			component.Kill();
			return;
		}
		((GameObject)obj).transform.parent = null;
		foreach (Component part in ((GameObject)obj).GetComponentsInChildren<Component>())
		{
			part.gameObject.destroyed = true;
			part.Kill();
		}
	}

	// Fields that pointed into the original point into the copy.
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
	{
		Dictionary<Object, Object> copies = new();
		GameObject copy = Copy((GameObject)original, copies);
		foreach (Component component in copy.GetComponentsInChildren<Component>())
			foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if (field.GetValue(component) is Object value && copies.TryGetValue(value, out value))
					field.SetValue(component, value);
		copy.name = original.name + "(Clone)";
		copy.transform.position = position;
		copy.transform.rotation = rotation;
		return copy;
	}

	static GameObject Copy(GameObject original, Dictionary<Object, Object> copies)
	{
		GameObject copy = new GameObject(original.name);
		copies[original] = copy;
		copies[original.transform] = copy.transform;
		copy.transform.position = original.transform.position;
		copy.transform.localScale = original.transform.localScale;
		foreach (Component component in original.components.Skip(1))
			copies[component] = copy.Attach((Component)component.MemberwiseClone());
		foreach (Transform child in original.transform.children)
			Copy(child.gameObject, copies).transform.parent = copy.transform;
		return copy;
	}
}

public class GameObject : Object
{
	internal List<Component> components = new();
	public Transform transform;

	public GameObject(string name)
	{
		this.name = name;
		this.transform = this.Attach(new Transform());
	}

	internal T Attach<T>(T component) where T : Component
	{
		component.gameObject = this;
		this.components.Add(component);
		if (component is MonoBehaviour script)
			Engine.fresh.Add(script);
		return component;
	}

	public T AddComponent<T>() where T : Component, new() => this.Attach(new T());

	public T[] GetComponentsInChildren<T>() =>
		this.components.OfType<T>().Concat(this.transform.children.SelectMany(child => child.gameObject.GetComponentsInChildren<T>())).ToArray();
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => this.gameObject.transform;
	public Rigidbody rigidbody => this.GetComponent<Rigidbody>();
	public Renderer renderer => this.GetComponent<Renderer>();
	public Animation animation => this.GetComponent<Animation>();

	public T GetComponent<T>() => this.gameObject.components.OfType<T>().FirstOrDefault();
	public T GetComponentInChildren<T>() => this.GetComponentsInChildren<T>().FirstOrDefault();
	public T[] GetComponentsInChildren<T>() => this.gameObject.GetComponentsInChildren<T>();

	internal void Kill()
	{
		(this as MonoBehaviour)?.Send("OnDestroy");
		this.destroyed = true;
	}
}

public class Behaviour : Component
{
	public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
	internal float next, rate;
	internal string repeating;

	internal void Send(string message)
	{
		if (!this.destroyed)
			this.GetType().GetMethod(message, Type.EmptyTypes)?.Invoke(this, null);
	}

	/// <summary>
	/// A later call replaces the earlier one here, while Unity keeps every method invoked this way.
	/// </summary>
	public void InvokeRepeating(string methodName, float time, float repeatRate)
	{
		this.repeating = methodName;
		this.next = Time.time + time;
		this.rate = repeatRate;
	}

	/// <summary>
	/// Runs the whole routine within this call, ignoring what it yields, where Unity steps a
	/// coroutine over later frames.
	/// </summary>
	public void StartCoroutine(IEnumerator routine)
	{
		while (routine.MoveNext()) { }
	}
}

// The stand-in's own frame loop, in Unity's order.
public static class Engine
{
	internal static List<MonoBehaviour> scripts = new(), fresh = new();

	public static void Frame()
	{
		List<MonoBehaviour> started = fresh.ToList();
		fresh.Clear();
		scripts.AddRange(started);
		// Awake waits for the next frame here, where Unity calls it inside AddComponent.
		started.ForEach(script => script.Send("Awake"));
		started.ForEach(script => script.Send("Start"));
		scripts.RemoveAll(script => script.destroyed);
		// One FixedUpdate per frame here; Unity runs it on a fixed time step, so a frame may get
		// none or several.
		Send("FixedUpdate");
		Send("Update");
		foreach (MonoBehaviour script in scripts.ToList())
			if (script.repeating != null && script.next <= Time.time)
			{
				script.Send(script.repeating);
				script.next += script.rate;
			}
		Send("OnGUI");
		Time.frames++;
	}

	static void Send(string message) => scripts.Where(script => script.enabled).ToList().ForEach(script => script.Send(message));

	public static void Clear()
	{
		scripts.Clear();
		fresh.Clear();
		Time.frames = 0;
	}
}

public class Transform : Component
{
	public Vector3 position, eulerAngles, localScale = new Vector3(1, 1, 1);
	public Quaternion rotation;
	internal List<Transform> children = new();
	Transform parentTransform;

	public Transform parent
	{
		get => this.parentTransform;
		set
		{
			this.parentTransform?.children.Remove(this);
			this.parentTransform = value;
			value?.children.Add(this);
		}
	}

	public Transform root => this.parentTransform?.root ?? this;
}

public struct Vector3
{
	public float x, y, z;
	public static Vector3 up => new Vector3(0, 1, 0);

	public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

	public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
}

public struct Quaternion { }

public class Camera : Behaviour { }

// Mass 1, no gravity, no collisions: a force moves the body over one fixed step of 0.02 s.
public class Rigidbody : Component
{
	public bool freezeRotation;
	Vector3 velocity;

	public void AddForce(Vector3 force)
	{
		this.velocity += force * 0.02f;
		this.transform.position += this.velocity * 0.02f;
	}
}

public class Material : Object
{
	public int renderQueue;
}

public class Renderer : Behaviour
{
	public Material material = new();
}

public class Animation : Behaviour
{
	string playing;

	public void Play(string animation) => this.playing = animation;
	public bool IsPlaying(string name) => this.playing == name;
}

// Each frame moves the clock on by 1/60 s.
public static class Time
{
	internal static int frames;
	public static float time => frames / 60f;
	public static float realtimeSinceStartup => time;
}

public static class Screen
{
	/// <summary>
	/// Fixed here; Unity reports the real width of the screen.
	/// </summary>
	public static int width = 640;
}

// A text screen: a label is written when it differs from the one shown before.
public static class GUILayout
{
	static string shown;

	public static void BeginHorizontal() { }
	public static void Space(float pixels) { }
	public static void EndHorizontal() { }

	public static void Label(string text)
	{
		if (text != shown)
			Console.WriteLine(shown = text);
	}
}

public static class Network
{
	static UdpClient socket;
	public static int maxConnections;
	public static bool isServer => socket != null;

	public static void InitializeServer(int connections, int listenPort)
	{
		socket = new UdpClient(listenPort);
		maxConnections = connections;
	}
}

// Real HTTP, finished when the constructor returns.
public class WWW
{
	static HttpClient client = new();
	public string data, error;

	public WWW(string url, WWWForm form = null)
	{
		try
		{
			HttpResponseMessage response = form == null ? client.GetAsync(url).Result : client.PostAsync(url, new FormUrlEncodedContent(form.fields)).Result;
			this.data = response.Content.ReadAsStringAsync().Result;
			this.error = response.IsSuccessStatusCode ? null : "HTTP " + (int)response.StatusCode;
		}
		catch (Exception e)
		{
			this.error = e.GetBaseException().Message;
		}
	}

	public void Dispose() { }
}

public class WWWForm
{
	internal Dictionary<string, string> fields = new();

	public void AddField(string fieldName, string value) => this.fields[fieldName] = value;
}
