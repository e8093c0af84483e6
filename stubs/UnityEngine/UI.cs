// Stand-in for Unity's UI and events (not Unity): only the members that src/ and example/ call.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public delegate void UnityAction ();

	public class UnityEvent
	{
		readonly List<UnityAction> oyentes = new List<UnityAction> ();

		public void AddListener (UnityAction call)
		{
			oyentes.Add (call);
		}

		public void Invoke ()
		{
			foreach (UnityAction oyente in oyentes)
			{
				oyente ();
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}

	public class Image : MonoBehaviour
	{
		/// <summary>
		/// All zeros by default here, whereas Unity's Image starts white.
		/// </summary>
		public Color color;
		public float fillAmount = 1;
	}

	public class Selectable : MonoBehaviour
	{
		public bool interactable = true;
	}

	public class Button : Selectable
	{
		public UnityEvent onClick = new UnityEvent ();
	}

	public class Scrollbar : Selectable
	{
	}

	public class ScrollRect : MonoBehaviour
	{
	}
}
