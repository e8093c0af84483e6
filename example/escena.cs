// Unity's part, played on the console: builds the scene as the Unity scene would hold it, calls
// Start, shows the active panels and passes the clicks. It is not the game's scene.
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The quiz controller under test; the constructor fills its public fields and only then runs its
/// Start.
/// </summary>
public class escena
{
	public controlador_cuestionario c_c;
	// Every Button of the scene, numbered from 1 in this order.
	public List<Button> botones = new List<Button> ();
	/// <summary>
	/// The four panel roots in screen order; pantalla prints only these and what lies under them.
	/// </summary>
	GameObject[] paneles;

	/// <summary>
	/// Buttons take their numbers from the order of the boton calls below: chico 1, chica 2, idioma
	/// 3, tabs 4 to 6, answers 7 and 8, siguiente 9, volver 10, web 11.
	/// </summary>
	public escena ()
	{
		c_c = new GameObject ("controlador").AddComponent<controlador_cuestionario> ();

		GameObject sexo = new GameObject ("panel_seleccion_sexo");
		c_c.panel_seleccion_sexo = sexo;
		// Four plain texts, then the captions of the chico and chica buttons, which pantalla
		// prints as those buttons' labels.
		c_c.textos_intro = new Text[]
		{
			texto (sexo), texto (sexo), texto (sexo), texto (sexo),
			texto (boton (crear ("chico", sexo), () => c_c.mostrar_pestanas (true))),
			texto (boton (crear ("chica", sexo), () => c_c.mostrar_pestanas (false)))
		};
		GameObject idioma = crear ("idioma", sexo);
		texto (boton (idioma, () => c_c.cambiar_idioma (idioma))).text = "ES / EU";
		c_c.subraya_es = imagen ("subraya_es", idioma);
		c_c.subraya_eu = imagen ("subraya_eu", idioma);
		c_c.subraya_eu.SetActive (false);

		GameObject pestana = new GameObject ("panel_seleccion_pestana");
		c_c.panel_seleccion_pestana = pestana;
		c_c.texto_pestanas = new Text[4];
		c_c.texto_pestanas [0] = texto (pestana);
		for (int k = 0; k < 3; k++)
		{
			// A fresh copy on each pass, because the lambda would otherwise capture k itself and
			// every tab would call mostrar_preguntas (3) after the loop.
			int ambito = k;
			c_c.texto_pestanas [k + 1] = texto (boton (crear ("pestana", pestana), () => c_c.mostrar_preguntas (ambito)));
		}

		GameObject pregunta = new GameObject ("panel_pregunta");
		c_c.panel_pregunta = pregunta;
		pregunta.AddComponent<ScrollRect> ();
		GameObject content = crear ("Content", crear ("Viewport", pregunta));
		c_c.numero_indice_pregunta = texto (content);
		// Slots 0 and 1 are plain texts, 2 and 3 the answer captions, and 4 the caption of
		// siguiente.
		c_c.textos_pregunta = new Text[5];
		c_c.textos_pregunta [0] = texto (content);
		c_c.textos_pregunta [1] = texto (content);
		// Blank placeholder of the photo: no sprite.
		c_c.foto_falda = imagen ("foto_falda", content);
		c_c.foto_falda.SetActive (false);
		for (int r = 2; r < 4; r++)
		{
			GameObject respuesta = crear ("respuesta", content);
			valor_respuesta valor = respuesta.AddComponent<valor_respuesta> ();
			valor.c_c = c_c;
			c_c.textos_pregunta [r] = texto (boton (respuesta, valor.submitear_valor));
		}
		c_c.textos_pregunta [4] = texto (boton (crear ("siguiente", content), c_c.siguiente_situacion));
		GameObject barra = crear ("Scrollbar", pregunta);
		barra.AddComponent<Scrollbar> ();
		barra.AddComponent<Image> ();
		// The Scrollbar's own Image makes pantalla print <Scrollbar>, then <Handle> from this
		// child, while both are active.
		imagen ("Handle", barra);

		GameObject sentencia = new GameObject ("panel_sentencia");
		c_c.panel_sentencia = sentencia;
		c_c.textos_sentencia = new Text[] { texto (sentencia), texto (sentencia), texto (boton (crear ("volver", sentencia), c_c.volver_a_intro)) };
		// The bar is the Image component, whose fill and colour pantalla reads.
		c_c.barra_estado = imagen ("barra_estado", sentencia).GetComponent<Image> ();
		// This button has no text child, so pantalla labels it with its object name, web.
		boton (crear ("web", sentencia), c_c.cargar_web);

		paneles = new GameObject[] { sexo, pestana, pregunta, sentencia };
		// Starts at 1, so only the sex choice panel stays active.
		for (int p = 1; p < paneles.Length; p++)
		{
			paneles [p].SetActive (false);
		}
		// Start is not public, so it is found and invoked through reflection, after every field
		// above is set.
		typeof (controlador_cuestionario).GetMethod ("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke (c_c, null);
	}

	GameObject crear (string nombre, GameObject padre)
	{
		GameObject objeto = new GameObject (nombre);
		// Each child is appended to its parent, so children print in the order they were created.
		objeto.transform.SetParent (padre.transform);
		return objeto;
	}

	Text texto (GameObject padre)
	{
		return crear ("texto", padre).AddComponent<Text> ();
	}

	GameObject imagen (string nombre, GameObject padre)
	{
		GameObject objeto = crear (nombre, padre);
		objeto.AddComponent<Image> ();
		return objeto;
	}

	GameObject boton (GameObject objeto, UnityAction al_pulsar)
	{
		Button b = objeto.AddComponent<Button> ();
		b.onClick.AddListener (al_pulsar);
		botones.Add (b);
		return objeto;
	}

	// What the screen shows: the active panels in order.
	public string pantalla ()
	{
		StringBuilder s = new StringBuilder ();
		foreach (GameObject panel in paneles)
		{
			if (panel.activeSelf)
			{
				s.AppendLine ("== " + panel.name);
				escribir (panel.transform, s);
			}
		}
		return s.ToString ();
	}

	/// <summary>
	/// Depth first; an inactive object hides its whole subtree.
	/// </summary>
	void escribir (Transform t, StringBuilder s)
	{
		if (!t.gameObject.activeSelf)
		{
			return;
		}
		Button b = t.GetComponent<Button> ();
		Text texto = t.GetComponent<Text> ();
		Image imagen = t.GetComponent<Image> ();
		if (b)
		{
			// The caption is the first Text found from this object down; without one, the object's
			// name is shown.
			Text etiqueta = t.GetComponentInChildren<Text> ();
			s.AppendLine ("[" + (botones.IndexOf (b) + 1) + "] " + (etiqueta ? etiqueta.text : t.gameObject.name) + (b.interactable ? "" : " (no se puede pulsar)"));
		}
		else if (texto && !t.parent.GetComponent<Button> ())
		{
			s.AppendLine (texto.text);
		}
		if (imagen && imagen.enabled)
		{
			s.Append ("<" + t.gameObject.name + ">");
			if (imagen == c_c.barra_estado)
			{
				Color c = imagen.color;
				// The fill prints as a rounded percent, so 0.5 gives 50% and 11/12 gives 92%.
				s.Append (" " + (imagen.fillAmount * 100).ToString ("0") + "% " + (c == Color.red ? "rojo" : c == Color.yellow ? "amarillo" : c == Color.green ? "verde" : "sin color"));
			}
			s.AppendLine ();
		}
		for (int i = 0; i < t.childCount; i++)
		{
			escribir (t.GetChild (i), s);
		}
	}

	// Clicks Button n as Unity would: only when it is active in the hierarchy and interactable.
	public string pulsar (string linea)
	{
		int n;
		// Rejects anything that is not a whole number from 1 to botones.Count, and buttons hidden
		// by an ancestor or not interactable; the text is echoed as typed.
		if (!int.TryParse (linea, out n) || n < 1 || n > botones.Count || !botones [n - 1].gameObject.activeInHierarchy || !botones [n - 1].interactable)
		{
			return "El botón " + linea + " no se puede pulsar.\n";
		}
		botones [n - 1].onClick.Invoke ();
		return pantalla ();
	}
}
