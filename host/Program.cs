// Reads the host's commands from standard input, one a line, until `quit` or the input's end,
// where it saves PlayerPrefs as `quit` does.
var commands = new Commands();
string line;
while ((line = System.Console.ReadLine()) != null)
    if (!commands.Run(line)) return;
commands.Run("quit");
