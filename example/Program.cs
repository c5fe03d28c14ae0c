// The host's part: starts the game's launcher activity on the stand-in device, keeps its main loop
// running, and carries out typed commands, one a line, until the input ends:
//   screen | tap <id> | tap <list-id> <row> [<id>] | type <id> <text> | seek <id> <value>
//   scroll <list-id> <row> | back | wait <seconds>
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Threading;
using StandIn;

var app = typeof(Pandemic_Leader.Resource).Assembly;
try
{
	if (Host.Start(app) == null)
	{
		Console.WriteLine($"No launcher: {app.GetName().Name} has no activity marked [Activity(MainLauncher = true)].");
		return 1;
	}
}
catch (Exception e)
{
	Console.WriteLine("app crashed while starting: " + e);
	return 1;
}

var lines = new BlockingCollection<string>();
new Thread(() =>
{
	string line;
	while ((line = Console.ReadLine()) != null) lines.Add(line);
	lines.CompleteAdding();
}) { IsBackground = true }.Start();

while (true)
{
	string line = null;
	// The app runs meanwhile; the next command is taken between its messages.
	MainLoop.RunUntil(() => lines.TryTake(out line) || lines.IsCompleted, int.MaxValue);
	if (line == null) return 0;
	try { Console.Write(Run(line.Trim())); }
	catch (Exception e) { Console.WriteLine("app crashed: " + e); }
}

static string Run(string line)
{
	var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (w.Length == 0) return "";
	bool done = true;
	switch (w[0])
	{
		case "screen": return Host.Screen();
		case "tap" when w.Length == 2: done = Host.Tap(w[1]); break;
		case "tap" when w.Length >= 3: done = Host.TapRow(w[1], int.Parse(w[2]), w.Length > 3 ? w[3] : null); break;
		case "type" when w.Length >= 2: done = Host.Type(w[1], line.Substring(line.IndexOf(w[1], w[0].Length) + w[1].Length).Trim()); break;
		case "seek" when w.Length == 3: done = Host.Seek(w[1], int.Parse(w[2])); break;
		case "scroll" when w.Length == 3: done = Host.Scroll(w[1], int.Parse(w[2])); break;
		case "back": Host.Back(); break;
		case "wait" when w.Length == 2: Host.Wait(double.Parse(w[1], CultureInfo.InvariantCulture)); break;
		default: return $"unknown command: {line}\n";
	}
	return done ? "ok\n" : $"nothing to do: no such view on screen, or it is disabled ({line})\n";
}
