// Stand-in for Unity, the host that loads the quiz's scripts; it is not Unity. It holds only the
// UnityEngine members that src/ and example/ call, so that they build and run without Unity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// As in Unity: an object stands for true, a missing one for false.
		public static implicit operator bool (Object objeto)
		{
			return objeto is not null;
		}
	}

	public class GameObject : Object
	{
		readonly List<Component> componentes = new List<Component> ();
		bool activo = true;

		public GameObject (string name)
		{
			this.name = name;
			// Every object here is a UI object, so its transform is a RectTransform.
			transform = AddComponent<RectTransform> ();
		}

		public Transform transform { get; }
		public bool activeSelf => activo;
		public bool activeInHierarchy => activo && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value)
		{
			activo = value;
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T componente = new T ();
			componente.gameObject = this;
			componentes.Add (componente);
			return componente;
		}

		public T GetComponent<T> ()
		{
			foreach (Component componente in componentes)
			{
				if (componente is T buscado)
				{
					return buscado;
				}
			}
			return default;
		}

		// Depth first, in child order, this object first; inactive objects included.
		public T[] GetComponentsInChildren<T> ()
		{
			List<T> encontrados = new List<T> ();
			recoger (encontrados);
			return encontrados.ToArray ();
		}

		void recoger<T> (List<T> encontrados)
		{
			foreach (Component componente in componentes)
			{
				if (componente is T buscado)
				{
					encontrados.Add (buscado);
				}
			}
			for (int i = 0; i < transform.childCount; i++)
			{
				transform.GetChild (i).gameObject.recoger (encontrados);
			}
		}

		public T GetComponentInChildren<T> ()
		{
			T[] encontrados = GetComponentsInChildren<T> ();
			return encontrados.Length > 0 ? encontrados [0] : default;
		}

		// This object first, then up its parents.
		public T GetComponentInParent<T> ()
		{
			T buscado = GetComponent<T> ();
			if (buscado is null && transform.parent is not null)
			{
				return transform.parent.gameObject.GetComponentInParent<T> ();
			}
			return buscado;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () => gameObject.GetComponent<T> ();
		public T[] GetComponentsInChildren<T> () => gameObject.GetComponentsInChildren<T> ();
		public T GetComponentInChildren<T> () => gameObject.GetComponentInChildren<T> ();
		public T GetComponentInParent<T> () => gameObject.GetComponentInParent<T> ();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		readonly List<Transform> hijos = new List<Transform> ();

		public Transform parent { get; private set; }
		public int childCount => hijos.Count;

		public Transform GetChild (int index) => hijos [index];

		public void SetParent (Transform p)
		{
			parent = p;
			p.hijos.Add (this);
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 offsetMin;
		public Vector2 offsetMax;
		public Vector2 anchoredPosition;
	}

	public record struct Vector2 (float x, float y);

	public record struct Color (float r, float g, float b, float a)
	{
		public static Color red => new Color (1, 0, 0, 1);
		public static Color yellow => new Color (1, 1, 0, 1);
		public static Color green => new Color (0, 1, 0, 1);
	}

	public static class Debug
	{
		// Unity's log, not the screen: it goes to standard error.
		public static void Log (object message)
		{
			Console.Error.WriteLine (message);
		}
	}

	public class TextAsset : Object
	{
		readonly string texto;

		public TextAsset (string text)
		{
			texto = text;
		}

		public override string ToString () => texto;
	}

	public static class Resources
	{
		// Reads Resources/<path>.json beside the built program; null where there is none.
		public static Object Load (string path)
		{
			string archivo = Path.Combine (AppContext.BaseDirectory, "Resources", path + ".json");
			return File.Exists (archivo) ? new TextAsset (File.ReadAllText (archivo)) : null;
		}
	}

	public static class JsonUtility
	{
		static readonly JsonSerializerOptions opciones = new JsonSerializerOptions { IncludeFields = true };

		public static T FromJson<T> (string json) => JsonSerializer.Deserialize<T> (json, opciones);
	}

	public static class Application
	{
		// There is no browser here: the address asked for is written on standard output.
		public static void OpenURL (string url)
		{
			Console.WriteLine (url);
		}
	}
}
