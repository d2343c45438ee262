// Reads the host's commands from standard input, one a line, until `quit` or the input's end.
using System;

var commands = new Commands();
string line;
while ((line = Console.ReadLine()) != null && commands.Run(line)) { }
commands.Run("quit");
