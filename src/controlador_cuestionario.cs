/*
 * Runs a quiz screen flow in Unity UI: an intro with a sex choice, a tab menu of three areas, four
 * situations per area, and a closing verdict. The texts come from a JSON resource deserialized
 * into the nested serializable classes. aplicar_datos_json copies the needed part of it into the
 * Text arrays according to a mode number. Public methods are wired to buttons and move between
 * panels, and valor_respuesta components on the answer buttons report correctness back through
 * respuesta_pulsada. The counters indice_pregunta_actual, ambitos_completados and puntos_actuales
 * carry progress across calls until volver_a_intro resets them.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Root of the JSON text. JsonUtility fills these fields by matching names, so a renamed field no
/// longer receives its value from the resource files. soy_chico decides whether siendo_chico or
/// siendo_chica is read.
/// </summary>
[System.Serializable]
public class cuestionario
{
	public intro intro;
	public seleccion_pestana seleccion_pestana;
	public ambitos siendo_chico;
	public ambitos siendo_chica;
	public sentencia[] sentencias_chica;
	public sentencia[] sentencias_chico;	
}
/// <summary>
/// Intro texts: textos_intro fills plain labels and the first entry, and sexo fills the other
/// button labels of the sex choice.
/// </summary>
[System.Serializable]
public class intro
{
	public string[] textos_intro;
	public string[] sexo;	
}
/// <summary>
/// Heading of the tab menu plus the tab names. pestanas is also indexed by ambito_actual for the
/// question heading, so its order must follow areas 0, 1, 2.
/// </summary>
[System.Serializable]
public class seleccion_pestana
{
	public string texto_seleccion_pestanas;
	public string[] pestanas;
}
/// <summary>
/// Situations for one sex, split by area. Each array is read at indices 0 to 3 through
/// indice_pregunta_actual.
/// </summary>
[System.Serializable]
public class ambitos
{	
	public situacion[] vosotros;
	public situacion[] las_redes;
	public situacion[] el_mundo;
}
/// <summary>
/// One situation: its text, the answer options that fill the answer buttons in order, and the label
/// of the next button.
/// </summary>
[System.Serializable]
public class situacion
{
	public int id;
	public string texto_situacion;
	public respuesta[] posibles_respuestas;
	public string texto_boton;
}
/// <summary>
/// respuesta_buena is copied onto the matching button's valor_respuesta and is worth one point when
/// chosen.
/// </summary>
[System.Serializable]
public class respuesta
{
	public bool respuesta_buena;
	public string texto_respuesta;	
}
/// <summary>
/// Closing verdict for one score band. Entries of textos_sentencia line up by index with the
/// controller's textos_sentencia labels.
/// </summary>
[System.Serializable]
public class sentencia
{
	public string[] textos_sentencia;
	public string texto_boton;	
}

public class controlador_cuestionario : MonoBehaviour
{
	/// <summary>
	/// Whole deserialized content of the current language; parsear_json replaces it.
	/// </summary>
	private cuestionario cuest;

	/// <summary>
	/// Position inside the current area, 0 to 3. It is reset to 0 when an area is finished.
	/// </summary>
	private int indice_pregunta_actual;

	/// <summary>
	/// Each correct answer adds one point, so the score is at most 12 over three areas of four
	/// situations.
	/// </summary>
	private float puntos_actuales;

	private int ambito_actual; //0 = vosotros, 1 = las_redes, 2 = el_mundo

	//OBJETOS UI
	public GameObject panel_seleccion_sexo;
	public Text[] textos_intro;
	public GameObject panel_seleccion_pestana;
	public Text[] texto_pestanas;
	public GameObject panel_pregunta;
	public Text[] textos_pregunta;
	public Text numero_indice_pregunta;
	public GameObject panel_sentencia;
	public Text[] textos_sentencia;
	public Image barra_estado;

	/// <summary>
	/// Found in Start rather than assigned in the inspector. It becomes clickable only once an
	/// answer is chosen.
	/// </summary>
	Button boton_siguiente;
	/// <summary>
	/// Tab buttons in hierarchy order. The index must equal the area number passed to
	/// mostrar_preguntas, so that the finished tab is the one disabled.
	/// </summary>
	Button[] pestanas_botones;

	public GameObject subraya_es;
	public GameObject subraya_eu;

	public GameObject foto_falda;

	RectTransform pregunta_content_t; //para moverla al tener imagen en el mundo virtual
	ScrollRect pregunta_scroll;
	Image pregunta_scroll_bar_handle;

	/// <summary>
	/// Set by respuesta_pulsada and consumed by siguiente_situacion, which adds
	/// puntos_respuesta_pulsada to the score.
	/// </summary>
	bool respuesta_seleccionada = false;
	float puntos_respuesta_pulsada;

	/// <summary>
	/// Counts finished areas; at 3 the quiz ends.
	/// </summary>
	int ambitos_completados;
	/// <summary>
	/// Marks that the photo layout is active, so that siguiente_situacion restores it.
	/// </summary>
	bool en_pregunta_con_foto;

	//JSONS
	string json_es = "json_textos_cas";
	string json_eu = "json_textos_eus";
	/// <summary>
	/// Selects the siendo_chico or siendo_chica data and the matching verdicts; mostrar_pestanas
	/// sets it.
	/// </summary>
	bool soy_chico = true;
	bool es = true; // se declara que el idioma por defecto es castellano

	string enlace_web_recursos = "http://campana.example/recursos-articulos-materiales/";
	

	// Use this for initialization
	void Start () 
	{	
		// Castellano is loaded first, and cambiar_idioma swaps the language later.
		parsear_json(json_es);

		//GESTION DE OBJETOS
		boton_siguiente = panel_pregunta.GetComponentsInChildren<Button>()[panel_pregunta.GetComponentsInChildren<Button>().Length-1]; //automatizar busqueda del botón "siguiente" en UI
		boton_siguiente.interactable = false;

		pestanas_botones = panel_seleccion_pestana.GetComponentsInChildren<Button>();

		// The first grandchild of the question panel is taken as the scroll content that is
		// shifted for the photo question.
		pregunta_content_t = panel_pregunta.transform.GetChild(0).GetChild(0).GetComponent<RectTransform>();
		pregunta_scroll = panel_pregunta.GetComponent<ScrollRect>();
		pregunta_scroll_bar_handle = panel_pregunta.GetComponentInChildren<Scrollbar>().GetComponentsInChildren<Image>()[1]; //antes de añadir la barra de scroll a las preguntas se obtenía el array completo de imágenes de las preguntas por posición. Sin embargo, al añadir la barra de scroll el orden varío y el array devuelve otra imagen. Problema solventado mediantedefinición de la imagen exacta que se quiere desasctivar por índice. 27/02/2018
		// Scrolling starts off and is turned on only for the photo question.
		pregunta_scroll.enabled = false;
		pregunta_scroll_bar_handle.enabled = false;

		mostrar_intro();
	}

	/// <summary>
	/// Loads a TextAsset by name from a Resources folder and overwrites cuest. A name with no
	/// resource leaves text_resource null, so ToString throws.
	/// </summary>
	void parsear_json(string json_s)
	{
		//PARSEAR JSON
		var text_resource = Resources.Load(json_s) as TextAsset;
		Debug.Log(text_resource);
		cuest = JsonUtility.FromJson<cuestionario>(text_resource.ToString());		
	}

	/// <summary>
	/// Copies texts from cuest into the UI for one mode: 0 intro, 1 tab menu, 2 current situation,
	/// 3 closing verdict. Each branch tells labels from buttons by whether the Text's parent has a
	/// Button, so the arrays must keep the hierarchy that the indices expect.
	/// </summary>
	void aplicar_datos_json(int intro_preguntas_sentencia)
	{
		switch (intro_preguntas_sentencia) 
		{			
			case 0: //intro

				for (int t = 0; t < textos_intro.Length; t++) 
				{
					// Plain labels take textos_intro at the same index.
					if (!textos_intro [t].transform.parent.GetComponent<Button> ()) 
					{
						textos_intro [t].text = cuest.intro.textos_intro [t];
					} 
					else 
					{
						if (t == 0) 
						{							
							textos_intro [t].text = cuest.intro.textos_intro [t];
						} 
						else 
						{							
							// Button labels other than index 0 read sexo[t - 4]; for t = 4 that is
							// sexo[0], and for t = 5 it is sexo[1].
							textos_intro [t].text = cuest.intro.sexo [t - 4];
						}
					}
				}
				break;

			case 1: // pestañas seleccion ambitos

				for (int p = 0; p < texto_pestanas.Length; p++) 
				{
					if (!texto_pestanas [p].transform.parent.GetComponent<Button> ()) 
					{
						texto_pestanas [p].text = cuest.seleccion_pestana.texto_seleccion_pestanas;					
					} 
					else 
					{						
						// The heading sits at index 0, so tab button p shows pestanas[p - 1]; p =
						// 1 shows the first tab name.
						texto_pestanas [p].text = cuest.seleccion_pestana.pestanas [p-1];
					}
				}
				break;

			case 2: // preguntas

				// Shows the position among the four situations of an area; index 0 shows 1/4.
				numero_indice_pregunta.text = ((indice_pregunta_actual+1).ToString())+"/4";

				// The six branches below do the same work on siendo_chico or siendo_chica for the
				// current area.
				if (soy_chico) 
				{
					switch (ambito_actual) 
					{
						case 0: // ambito vosotros (sexo)
							for (int i = 0; i < textos_pregunta.Length; i++) 
							{
								if (!textos_pregunta [i].transform.parent.GetComponent<Button> ()) 
								{
									if (i == 0) 
									{
										// Index 0 is the heading and shows the current area's tab
										// name.
										textos_pregunta [i].text = cuest.seleccion_pestana.pestanas [ambito_actual];
									} 
									else 
									{										
										textos_pregunta [i].text = cuest.siendo_chico.vosotros [indice_pregunta_actual].texto_situacion;
									}
								} 
								else 
								{
									// The last button is the next button. The other buttons, from
									// index 2 on, take answer i - 2, so i = 2 shows answer 0.
									if (i == textos_pregunta.Length - 1) 
									{
										textos_pregunta [i].text = cuest.siendo_chico.vosotros [indice_pregunta_actual].texto_boton;
									} 
									else 
									{
										textos_pregunta [i].text = cuest.siendo_chico.vosotros [indice_pregunta_actual].posibles_respuestas [i - 2].texto_respuesta;
										// Correctness is stored on the button's valor_respuesta,
										// which sends it to respuesta_pulsada when the button is
										// clicked.
										textos_pregunta [i].transform.GetComponentInParent<valor_respuesta> ().buena = cuest.siendo_chico.vosotros [indice_pregunta_actual].posibles_respuestas [i - 2].respuesta_buena;
									}
								}
							}
							break;

						case 1: // ambito redes
							for (int i = 0; i < textos_pregunta.Length; i++) 
							{
								if (!textos_pregunta [i].transform.parent.GetComponent<Button> ()) 
								{
									if (i == 0) 
									{
										textos_pregunta [i].text = cuest.seleccion_pestana.pestanas [ambito_actual];
									} 
									else 
									{										
										textos_pregunta [i].text = cuest.siendo_chico.las_redes [indice_pregunta_actual].texto_situacion;
									
										// Situation 3 of the networks area has a photo. The
										// content's bottom edge is moved 855 units down to make
										// room for it, and scrolling stays on until
										// siguiente_situacion undoes this.
										if(indice_pregunta_actual == 3)
										{
											foto_falda.SetActive(true);
											pregunta_content_t.offsetMin = new Vector2 (pregunta_content_t.offsetMin.x, -855);
											pregunta_content_t.offsetMax = new Vector2 (pregunta_content_t.offsetMax.x, 0);
											en_pregunta_con_foto = true;
											pregunta_scroll.enabled = true;
											pregunta_scroll_bar_handle.enabled = true;
										}
									}
								} 
								else 
								{
									if (i == textos_pregunta.Length - 1) 
									{
										textos_pregunta [i].text = cuest.siendo_chico.las_redes [indice_pregunta_actual].texto_boton;
									} 
									else 
									{
										textos_pregunta [i].text = cuest.siendo_chico.las_redes [indice_pregunta_actual].posibles_respuestas [i - 2].texto_respuesta;
										textos_pregunta [i].transform.GetComponentInParent<valor_respuesta> ().buena = cuest.siendo_chico.las_redes [indice_pregunta_actual].posibles_respuestas [i - 2].respuesta_buena;
									}
								}
							}
							break;

						case 2: // ambito mundo virtual
							for (int i = 0; i < textos_pregunta.Length; i++) 
							{
								if (!textos_pregunta [i].transform.parent.GetComponent<Button> ()) 
								{
									if (i == 0) 
									{
										textos_pregunta [i].text = cuest.seleccion_pestana.pestanas [ambito_actual];
									} 
									else 
									{										
										textos_pregunta [i].text = cuest.siendo_chico.el_mundo [indice_pregunta_actual].texto_situacion;
									}
								} 
								else 
								{
									if (i == textos_pregunta.Length - 1) 
									{
										textos_pregunta [i].text = cuest.siendo_chico.el_mundo [indice_pregunta_actual].texto_boton;
									} 
									else 
									{
										textos_pregunta [i].text = cuest.siendo_chico.el_mundo [indice_pregunta_actual].posibles_respuestas [i - 2].texto_respuesta;
										textos_pregunta [i].transform.GetComponentInParent<valor_respuesta> ().buena = cuest.siendo_chico.el_mundo [indice_pregunta_actual].posibles_respuestas [i - 2].respuesta_buena;
									}
								}
							}
							break;
					}
				} 
				else 
				{
					switch (ambito_actual) 
					{
					case 0: // ambito vosotros (sexo)
						for (int i = 0; i < textos_pregunta.Length; i++) 
						{
							if (!textos_pregunta [i].transform.parent.GetComponent<Button> ()) 
							{
								if (i == 0) 
								{
									textos_pregunta [i].text = cuest.seleccion_pestana.pestanas [ambito_actual];
								} 
								else 
								{
									
									textos_pregunta [i].text = cuest.siendo_chica.vosotros [indice_pregunta_actual].texto_situacion;
								}
							} 
							else 
							{
								if (i == textos_pregunta.Length - 1) 
								{
									textos_pregunta [i].text = cuest.siendo_chica.vosotros [indice_pregunta_actual].texto_boton;
								} 
								else 
								{
									textos_pregunta [i].text = cuest.siendo_chica.vosotros [indice_pregunta_actual].posibles_respuestas [i - 2].texto_respuesta;
									textos_pregunta [i].transform.GetComponentInParent<valor_respuesta> ().buena = cuest.siendo_chica.vosotros [indice_pregunta_actual].posibles_respuestas [i - 2].respuesta_buena;
								}
							}
						}
						break;

					case 1: // ambito redes
						for (int i = 0; i < textos_pregunta.Length; i++) 
						{
							if (!textos_pregunta [i].transform.parent.GetComponent<Button> ()) 
							{
								if (i == 0) 
								{
									textos_pregunta [i].text = cuest.seleccion_pestana.pestanas [ambito_actual];
								} 
								else 
								{									
									textos_pregunta [i].text = cuest.siendo_chica.las_redes [indice_pregunta_actual].texto_situacion;

									// Same photo layout as in the other sex's networks area.
									if(indice_pregunta_actual == 3)
									{
										foto_falda.SetActive(true);
										pregunta_content_t.offsetMin = new Vector2 (pregunta_content_t.offsetMin.x, -855);
										pregunta_content_t.offsetMax = new Vector2 (pregunta_content_t.offsetMax.x, 0);
										en_pregunta_con_foto = true;
										pregunta_scroll.enabled = true;
										pregunta_scroll_bar_handle.enabled = true;
									}
								}
							} 
							else 
							{
								if (i == textos_pregunta.Length - 1) 
								{
									textos_pregunta [i].text = cuest.siendo_chica.las_redes [indice_pregunta_actual].texto_boton;
								} 
								else 
								{
									textos_pregunta [i].text = cuest.siendo_chica.las_redes [indice_pregunta_actual].posibles_respuestas [i - 2].texto_respuesta;
									textos_pregunta [i].transform.GetComponentInParent<valor_respuesta> ().buena = cuest.siendo_chica.las_redes [indice_pregunta_actual].posibles_respuestas [i - 2].respuesta_buena;
								}
							}
						}
						break;

					case 2: // ambito mundo virtual
						for (int i = 0; i < textos_pregunta.Length; i++) 
						{
							if (!textos_pregunta [i].transform.parent.GetComponent<Button> ()) 
							{
								if (i == 0) 
								{
									textos_pregunta [i].text = cuest.seleccion_pestana.pestanas [ambito_actual];
								} 
								else 
								{
									
									textos_pregunta [i].text = cuest.siendo_chica.el_mundo [indice_pregunta_actual].texto_situacion;
								}
							} 
							else 
							{
								if (i == textos_pregunta.Length - 1) 
								{
									textos_pregunta [i].text = cuest.siendo_chica.el_mundo [indice_pregunta_actual].texto_boton;
								} 
								else 
								{
									textos_pregunta [i].text = cuest.siendo_chica.el_mundo [indice_pregunta_actual].posibles_respuestas [i - 2].texto_respuesta;
									textos_pregunta [i].transform.GetComponentInParent<valor_respuesta> ().buena = cuest.siendo_chica.el_mundo [indice_pregunta_actual].posibles_respuestas [i - 2].respuesta_buena;
								}
							}
						}
						break;
					}
				}				
				break;

			case 3: //sentencias finales

				int indice_sentencia = 0;

				// Maps the score to a verdict: above 0 up to 5 gives 0, above 5 up to 8 gives 1,
				// and above 8 up to 12 gives 2. A score of 0 keeps the initial 0. For example, 7
				// points gives verdict 1.
				if (puntos_actuales > 0 && puntos_actuales <= 5) 
				{
					indice_sentencia = 0;
				} 
				else if (puntos_actuales > 5 && puntos_actuales <= 8) 
				{
					indice_sentencia = 1;
				} 
				else if (puntos_actuales > 8 && puntos_actuales <= 12) 
				{
					indice_sentencia = 2;
				}
				
				// The top verdict places its first text at y = -880 instead of -460.
				if (indice_sentencia == 2) 
				{
					textos_sentencia [0].GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -880);
				} 
				else 
				{
					textos_sentencia [0].GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -460);
				}	
				
				// Non-button labels take the verdict text at the same index, and the button takes
				// texto_boton.
				for (int sentencias = 0; sentencias < textos_sentencia.Length; sentencias++) 
				{
					if (!textos_sentencia [sentencias].transform.parent.GetComponent<Button> ()) 
					{
						if (!soy_chico) 
						{
							textos_sentencia [sentencias].text = cuest.sentencias_chica [indice_sentencia].textos_sentencia [sentencias];
						} 
						else 
						{
							textos_sentencia [sentencias].text = cuest.sentencias_chico [indice_sentencia].textos_sentencia [sentencias];
						}
					} 
					else 
					{
						if (!soy_chico) 
						{
							textos_sentencia [sentencias].text = cuest.sentencias_chica [indice_sentencia].texto_boton;
						} 
						else 
						{
							textos_sentencia [sentencias].text = cuest.sentencias_chico [indice_sentencia].texto_boton;
						}
					}
				}				
				break;
		
		}	
	}
		

	//MÉTODOS PARA AVANZAR/RETROCEDER ENTRE PANELES depentiendo de la pregunta actual
	void mostrar_intro()
	{
		panel_seleccion_sexo.SetActive (true);
		aplicar_datos_json (0);
	}

	/// <summary>
	/// Called from the sex buttons. The choice decides which data set every later situation and the
	/// verdict read.
	/// </summary>
	public void mostrar_pestanas(bool chico_seleccionado)
	{
		soy_chico = chico_seleccionado;
	
		panel_seleccion_sexo.SetActive (false);
		panel_seleccion_pestana.SetActive (true);
		aplicar_datos_json (1);
	}
	/// <summary>
	/// ambito_seleccionado is 0, 1 or 2, as in the ambito_actual comment. It is reused later to
	/// disable the matching tab.
	/// </summary>
	public void mostrar_preguntas(int ambito_seleccionado)
	{
		panel_seleccion_pestana.SetActive (false);
		ambito_actual = ambito_seleccionado;
		panel_pregunta.SetActive (true);
		aplicar_datos_json (2);
	}
	public void mostrar_sentencia()
	{
		panel_pregunta.SetActive (false);

		panel_sentencia.SetActive (true);
		aplicar_datos_json (3);
	}

	/// <summary>
	/// Records the last clicked answer as 1 or 0 points without adding it yet. Clicking another
	/// answer before next replaces it, so only the final choice counts.
	/// </summary>
	public void respuesta_pulsada(bool respuesta_buena)
	{
		respuesta_seleccionada = true;
		boton_siguiente.interactable = true;

		if (respuesta_buena) 
		{
			puntos_respuesta_pulsada = 1;
		} 
		else 
		{
			puntos_respuesta_pulsada = 0;
		}
		Debug.Log (puntos_respuesta_pulsada);
	}

	/// <summary>
	/// Runs on the next button. It first restores the layout if the photo question was shown. It
	/// then scores the pending answer and either loads the next situation, returns to the tab menu
	/// or ends with the verdict.
	/// </summary>
	public void siguiente_situacion()
	{
		if (en_pregunta_con_foto) 
		{
			foto_falda.SetActive (false);
			pregunta_content_t.offsetMin = new Vector2 (pregunta_content_t.offsetMin.x, 0);
			pregunta_content_t.offsetMax = new Vector2 (pregunta_content_t.offsetMax.x, 0);
			en_pregunta_con_foto = false;
			pregunta_scroll.enabled = false;
			pregunta_scroll_bar_handle.enabled = false;
		}


		// Before the last situation, nothing advances unless an answer was picked.
		if (indice_pregunta_actual < 3 && respuesta_seleccionada) 
		{			
			//Otorgar puntos en la situación actual
			puntos_actuales += puntos_respuesta_pulsada;

			respuesta_seleccionada = false;
			boton_siguiente.interactable = false;
			
			indice_pregunta_actual++;
			aplicar_datos_json (2);			
		} 
		else if (indice_pregunta_actual >= 3) 
		{
			//Otorgar puntos en la última situación de la pestaña
			puntos_actuales += puntos_respuesta_pulsada;

			// The last situation is scored without testing respuesta_seleccionada; the next button
			// becomes clickable only after respuesta_pulsada.
			respuesta_seleccionada = false;
			
			ambitos_completados++;
			boton_siguiente.interactable = false;
			// With fewer than three areas done, the finished tab is disabled and the menu reopens
			// with the question index back at 0.
			if (ambitos_completados < 3) 
			{				
				panel_pregunta.SetActive (false);
				panel_seleccion_pestana.SetActive (true);
				pestanas_botones [ambito_actual].interactable = false;		
				indice_pregunta_actual = 0;
			} 
			else 
			{
				//Coloración de barra 
				if (puntos_actuales >= 0 && puntos_actuales <= 5) 
				{
					// The bar colour uses the same bands as the verdict: 0 to 5 red, above 5 up to
					// 8 yellow, above 8 up to 12 green.
					barra_estado.color = Color.red;
				} 
				else if (puntos_actuales > 5 && puntos_actuales <= 8) 
				{
					barra_estado.color = Color.yellow;
				} 
				else if (puntos_actuales > 8 && puntos_actuales <= 12) 
				{
					barra_estado.color = Color.green;
				}
				//Gestión de la barra
				barra_estado.fillAmount = puntos_actuales / 12;
				// The bar has just been filled to the score over 12, so 9 points gives 0.75,
				// before the verdict is shown.
				mostrar_sentencia (); 		
			}
		}	
	
		if (puntos_actuales < 0) 
		{
			puntos_actuales = 0;
		}

		Debug.Log ("puntos_actuales: " + puntos_actuales);
	}

	/// <summary>
	/// Resets progress for a new round from the verdict screen: score, question index, finished
	/// areas, bar and tab buttons. It then shows the intro panel again.
	/// </summary>
	public void volver_a_intro()
	{		
		indice_pregunta_actual = 0;

		puntos_actuales = 0;

		panel_sentencia.SetActive (false);
		// With the score at 0, this empties the bar.
		barra_estado.fillAmount = puntos_actuales / 12;

		ambitos_completados = 0;
		foreach (Button boton in pestanas_botones) 
		{
			boton.interactable = true;
		}

		panel_seleccion_sexo.SetActive (true);
	}

	//CAMBIO DE IDIOMA
	public void cambiar_idioma(GameObject boton_idiomas)
	{
		// Toggles between the two language resources and their underline markers. Only the intro
		// texts are rewritten here; other panels take the new language the next time
		// aplicar_datos_json fills them.
		if (es) 
		{
			parsear_json (json_eu);
			es = false;

			subraya_es.SetActive (false);
			subraya_eu.SetActive (true);
		} 
		else 
		{
			parsear_json (json_es);
			es = true;

			subraya_eu.SetActive (false);
			subraya_es.SetActive (true);
		}
		aplicar_datos_json (0);
	}

	//CARGA DE LA WEB DE RECURSOS
	public void cargar_web()
	{
		// Opens the resources page in the system browser.
		Application.OpenURL (enlace_web_recursos);
	}
	
}
