/*
 * Answer button component that reports its stored correctness to the controller.
 */
using UnityEngine;

public class valor_respuesta : MonoBehaviour {

	public bool buena;
	public controlador_cuestionario c_c;

	public void submitear_valor()
	{
		c_c.respuesta_pulsada (buena);
	}
}
