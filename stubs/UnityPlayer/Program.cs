// Stand-in for Unity's player (engine is not rebuilt): makes the GlobalScripts object, runs frames until Ctrl-C or --frames N, then quits.
using System;
using System.Threading;
using UnityEngine;

int frames = -1;
int index = Array.IndexOf(args, "--frames");
if (index >= 0 && index + 1 < args.Length) frames = int.Parse(args[index + 1]);

bool stop = false;
Console.CancelKeyPress += (sender, e) => { e.Cancel = true; Volatile.Write(ref stop, true); };

new GameObject("GlobalScripts").AddComponent<GlobalScripts>();

for (int frame = 0; frame != frames && !Volatile.Read(ref stop); ++frame)
{
	PlayerLoop.RunFrame();
	Thread.Sleep(1000 / 60);
}

PlayerLoop.SendApplicationQuit();
Console.WriteLine("Frames run; scene loaded: " + (Application.loadedLevelName ?? "none"));
