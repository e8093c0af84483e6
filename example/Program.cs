// Starts the quiz on the console: type a button's number; an empty line or the end of input ends it.
using System;

escena e = new escena ();
Console.Write (e.pantalla ());
string linea;
while (!string.IsNullOrEmpty (linea = Console.ReadLine ()))
{
	Console.Write (e.pulsar (linea));
}
