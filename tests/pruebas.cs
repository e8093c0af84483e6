// One test a job, through the example's scene and clicks: buttons 1 chico, 2 chica, 3 idioma,
// 4-6 tabs, 7-8 answers, 9 siguiente, 10 volver, 11 web.
using System;
using System.IO;
using Xunit;

public class pruebas
{
	// Picks the good (or a wrong) answer, then Siguiente.
	static string responder (escena e, bool buena)
	{
		// botones [6] is button 7, which is pressed when its answer's goodness matches the one
		// wanted; otherwise button 8 is pressed.
		e.pulsar (e.botones [6].GetComponent<valor_respuesta> ().buena == buena ? "7" : "8");
		return e.pulsar ("9");
	}

	// Plays situations desde to 11 of the three tabs in order, the first 'buenas' of them good.
	static string jugar (escena e, int buenas, int desde = 0)
	{
		string pantalla = "";
		// There are four situations per tab: at k = 0, 4 and 8 the tab buttons 4, 5 and 6 are
		// pressed, so a start such as 1 must find its tab already open.
		for (int k = desde; k < 12; k++)
		{
			if (k % 4 == 0)
			{
				e.pulsar ((4 + k / 4).ToString ());
			}
			// With buenas 5, situations 0 to 4 are answered well.
			pantalla = responder (e, k < buenas);
		}
		return pantalla;
	}

	[Fact]
	public void start_muestra_la_intro_en_castellano ()
	{
		string pantalla = new escena ().pantalla ();
		Assert.StartsWith ("== panel_seleccion_sexo\nRespeto en pareja, en las redes y en el mundo virtual\n", pantalla);
		Assert.Contains ("¿Eres chico o chica?\n[1] Chico\n[2] Chica\n[3] ES / EU\n<subraya_es>\n", pantalla);
		Assert.DoesNotContain ("panel_seleccion_pestana", pantalla);
	}

	[Fact]
	public void chico_o_chica_muestran_las_pestanas_y_sus_preguntas ()
	{
		escena chico = new escena ();
		// Choosing a sex hides the intro and shows only the tab panel.
		Assert.Equal ("== panel_seleccion_pestana\nElige un ámbito\n[4] Vosotros\n[5] Las redes\n[6] El mundo virtual\n", chico.pulsar ("1"));
		Assert.Contains ("Tu novia queda con sus amigas", chico.pulsar ("4"));
		escena chica = new escena ();
		chica.pulsar ("2");
		Assert.Contains ("Tu novio te pide que no quedes con tus amigas.", chica.pulsar ("4"));
	}

	[Fact]
	public void una_respuesta_deja_pasar_y_la_segunda_cambia_la_primera ()
	{
		escena e = new escena ();
		e.pulsar ("1");
		Assert.Contains ("1/4\nVosotros\nTu novia queda con sus amigas y tú querías verla.\n[7] Me parece bien, ya nos veremos otro día.\n[8] Le digo que si me quiere, se quede conmigo.\n[9] Siguiente (no se puede pulsar)\n", e.pulsar ("4"));
		// Pressing 9 before answering is refused.
		Assert.Equal ("El botón 9 no se puede pulsar.\n", e.pulsar ("9"));
		e.pulsar ("7");
		e.pulsar ("8");
		Assert.Contains ("2/4\n", e.pulsar ("9"));
		// Situations 1 to 11 answered well make 11 of 12, about 91.7 shown as 92%, so the first
		// situation counts once and not as good.
		Assert.Contains ("<barra_estado> 92% verde", jugar (e, 12, 1));
	}

	[Fact]
	public void la_foto_sale_solo_en_la_cuarta_de_las_redes ()
	{
		escena e = new escena ();
		e.pulsar ("1");
		e.pulsar ("5");
		string pantalla = "";
		for (int k = 0; k < 3; k++)
		{
			// Checks the screens of the second and third situations: no handle yet.
			Assert.DoesNotContain ("<Handle>", pantalla);
			pantalla = responder (e, true);
		}
		// After three answers the screen holds the tab's fourth situation, with the photo and a
		// visible scrollbar.
		Assert.Contains ("falda y todos se ríen de ella.\n<foto_falda>\n", pantalla);
		Assert.Contains ("<Scrollbar>\n<Handle>\n", pantalla);
		responder (e, true);
		// The tab is done; opening Vosotros must hide the photo and handle again.
		pantalla = e.pulsar ("4");
		Assert.DoesNotContain ("<foto_falda>", pantalla);
		Assert.DoesNotContain ("<Handle>", pantalla);
	}

	[Fact]
	public void acabar_un_ambito_vuelve_a_las_pestanas_sin_el ()
	{
		escena e = new escena ();
		e.pulsar ("1");
		// Only the third tab is played, from k 8, with every answer wrong.
		string pantalla = jugar (e, 0, 8);
		// The finished tab stays listed but disabled.
		Assert.Equal ("== panel_seleccion_pestana\nElige un ámbito\n[4] Vosotros\n[5] Las redes\n[6] El mundo virtual (no se puede pulsar)\n", pantalla);
		Assert.Equal ("El botón 6 no se puede pulsar.\n", e.pulsar ("6"));
	}

	/// <summary>
	/// 5 of 12 is 41.7, printed 42%; 6 of 12 is 50%.
	/// </summary>
	[Theory]
	[InlineData (12, "<barra_estado> 100% verde", "¡Enhorabuena!")]
	[InlineData (0, "<barra_estado> 0% rojo", "Tienes que mejorar.")]
	[InlineData (5, "<barra_estado> 42% rojo", "Tienes que mejorar.")]
	[InlineData (6, "<barra_estado> 50% amarillo", "Vas por buen camino.")]
	public void al_final_el_mensaje_y_la_barra_van_con_los_puntos (int buenas, string barra, string mensaje)
	{
		escena e = new escena ();
		e.pulsar ("1");
		string pantalla = jugar (e, buenas);
		Assert.StartsWith ("== panel_sentencia\n" + mensaje + "\n", pantalla);
		// The web button has no text, so it shows under its object name.
		Assert.EndsWith ("[10] Volver a empezar\n" + barra + "\n[11] web\n", pantalla);
	}

	[Fact]
	public void volver_a_empezar_deja_la_barra_vacia_y_las_pestanas_libres ()
	{
		escena e = new escena ();
		e.pulsar ("1");
		jugar (e, 12);
		Assert.StartsWith ("== panel_seleccion_sexo\n", e.pulsar ("10"));
		Assert.Equal (0, e.c_c.barra_estado.fillAmount);
		// No tab is left disabled from the finished run.
		Assert.DoesNotContain ("no se puede pulsar", e.pulsar ("2"));
		string pantalla = jugar (e, 0);
		// The same zero score as chica on a second run gives Cuidado., where the first chico run
		// gives Tienes que mejorar.
		Assert.StartsWith ("== panel_sentencia\nCuidado.\n", pantalla);
		Assert.Contains ("<barra_estado> 0% rojo", pantalla);
	}

	[Fact]
	public void el_boton_de_idioma_cambia_de_castellano_a_euskera_y_vuelve ()
	{
		escena e = new escena ();
		string pantalla = e.pulsar ("3");
		Assert.Contains ("Mutila ala neska zara?\n[1] Mutila\n[2] Neska\n[3] ES / EU\n<subraya_eu>\n", pantalla);
		Assert.DoesNotContain ("<subraya_es>", pantalla);
		Assert.Contains ("¿Eres chico o chica?\n[1] Chico\n[2] Chica\n[3] ES / EU\n<subraya_es>\n", e.pulsar ("3"));
	}

	[Fact]
	public void el_boton_web_abre_la_pagina_de_recursos ()
	{
		escena e = new escena ();
		e.pulsar ("1");
		jugar (e, 12);
		TextWriter consola = Console.Out;
		StringWriter salida = new StringWriter ();
		// Application.OpenURL writes the address to standard output, which is captured here and
		// put back before the assert.
		Console.SetOut (salida);
		e.pulsar ("11");
		Console.SetOut (consola);
		Assert.Equal ("http://campana.example/recursos-articulos-materiales/\n", salida.ToString ());
	}
}
