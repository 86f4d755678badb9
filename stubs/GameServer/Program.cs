// Stand-in for the game server's process (the server is not rebuilt): serves on 127.0.0.1:<port> until stopped.
using System;
using System.Threading;

GameServer server = new GameServer(args.Length > 0 ? int.Parse(args[0]) : 8080);
Console.WriteLine("Game server stand-in on " + server.Url);
Thread.Sleep(Timeout.Infinite);
