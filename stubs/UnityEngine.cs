// Stand-in for the Unity engine, which can't run here: only the members that src/ and the example call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
	}

	public class Object
	{
		public string name;

		public static implicit operator bool(Object o) => o != null;

		/// <summary>
		/// Finds the first component of type T on a live object of the scene.
		/// </summary>
		public static T FindObjectOfType<T>() where T : Object
		{
			return GameObject.sScene.SelectMany(g => g.mComponents).OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Copies the object into the scene and writes its name, as a screen would show the new view.
		/// </summary>
		public static GameObject Instantiate(GameObject original)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			System.Console.WriteLine("Opened " + copy.name);
			return copy;
		}
	}

	public class GameObject : Object
	{
		public static readonly List<GameObject> sScene = new List<GameObject>();
		public readonly List<Component> mComponents = new List<Component>();
		public readonly Transform transform = new Transform();

		public GameObject(string name)
		{
			this.name = name;
			sScene.Add(this);
		}

		public GameObject gameObject => this;

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			mComponents.Add(component);
			return component;
		}
	}

	public class Transform
	{
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		/// <summary>
		/// Looks on the object itself first; the stand-in's objects have no children.
		/// </summary>
		public T GetComponentInChildren<T>()
		{
			return gameObject.mComponents.OfType<T>().FirstOrDefault();
		}
	}

	public class MonoBehaviour : Component { }

	public static class Random
	{
		static readonly System.Random sRandom = new System.Random();

		/// <summary>
		/// Excludes the upper bound, as the engine's integer Range does.
		/// </summary>
		public static int Range(int min, int max) => sRandom.Next(min, max);
	}

	public static class Application
	{
		public static void OpenURL(string url) => System.Console.WriteLine("Open URL " + url);
	}

	public static class Debug
	{
		public static void Log(object message) => System.Console.WriteLine(message);
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}
}

namespace UnityEngine.EventSystems { }
