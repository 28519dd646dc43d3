// The start: reads commands from standard input, one a line, and prints what each did.
using System;

Scene scene = new Scene();
string line;
while ((line = Console.ReadLine()) != null)
	if (line.Trim() != "")
		Console.WriteLine(scene.Command(line));
