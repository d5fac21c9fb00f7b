// Starts the game on scene 0, as Unity's player would, and plays it from commands on standard
// input, one a line; the end of input quits. The player's saved settings live in the user's
// local application data.
using System;
using System.IO;
using UnityEngine;

string prefs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "example-game", "PlayerPrefs.txt");
Directory.CreateDirectory(Path.GetDirectoryName(prefs));
Host.Start(prefs);
Console.Write(Host.Report());
for (string line; !PlayerLoop.quit && (line = Console.ReadLine()) != null;)
{
	if (line.Trim().Length == 0) continue;
	Console.WriteLine("> " + line);
	try
	{
		Host.Command(line);
		Console.Write(Host.Report());
	}
	catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
	{
		Console.WriteLine("commands: tap X Y, key NAME, wait SECONDS, move X Z");
	}
}
PlayerPrefs.Save();
