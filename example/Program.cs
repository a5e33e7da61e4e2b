// Starts the host example: reads its commands on standard input, one a line, and prints what the
// game logs and loads.
using System;

Host host = new Host();
for (string line; (line = Console.ReadLine()) != null;)
{
	if (line.Trim().Length > 0 && !line.Trim().StartsWith("#")) Console.WriteLine("> " + line.Trim());
	host.Run(line);
}
