// The example plays Unity's part: it loads the scene named on the command line, then reads the
// README's commands from standard input, one a line, until the input ends.
using System;

if (args.Length != 1 || !Scenes.Load(args[0]))
{
    Console.WriteLine("usage: dotnet run --project example -- SCENE (Stage1 ... Stage15 or Ending)");
    return 1;
}
UnityEngine.Engine.RunFrame();
string line;
while ((line = Console.ReadLine()) != null)
{
    try
    {
        Commands.Run(line);
    }
    catch (Exception e) when (e is FormatException or IndexOutOfRangeException)
    {
        Console.WriteLine($"bad command {line}");
    }
}
return 0;
