// Starts the game as the phone would, then plays the typed commands until the input ends.
Example.Commands.Start();
for (string line; (line = System.Console.ReadLine()) != null;)
    Example.Commands.Run(line);
