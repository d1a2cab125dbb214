// A plain stand-in for the Unity engine, which does not run here.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		bool destroyed;

		public static implicit operator bool(Object o) => o is not null && !o.destroyed;

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			// Unlike Unity's full copy, this stub makes a bare named object and returns null
			// unless T is GameObject.
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone as T;
		}

		/// <summary>
		/// Marks the object destroyed at once, where Unity delays destruction to the end of the
		/// frame.
		/// </summary>
		public static void Destroy(Object obj) => obj.destroyed = true;
	}

	public class GameObject : Object
	{
		static List<GameObject> all = new();
		List<Component> components = new();
		public Transform transform = new();
		public bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components)
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}

		/// <summary>
		/// Unlike Unity, which skips inactive objects, this stub ignores activeSelf.
		/// </summary>
		public static GameObject Find(string name) => all.FindLast(o => o && o.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

		public float magnitude => (float)System.Math.Sqrt(x * x + y * y + z * z);

		public override string ToString() => $"({x}, {y}, {z})";
	}

	public struct Quaternion
	{
	}

	public class Collision
	{
		public Vector3 impactForceSum;
	}

	public class AudioSource : Component
	{
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> prefs = new();

		public static bool HasKey(string key) => prefs.ContainsKey(key);

		public static string GetString(string key) => prefs.GetValueOrDefault(key, "");

		public static void SetString(string key, string value) => prefs[key] = value;

		public static void SetInt(string key, int value) => prefs[key] = value.ToString();

		public static void Save()
		{
		}

		public static void DeleteAll() => prefs.Clear();
	}
}
