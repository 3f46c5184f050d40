using System;

namespace Example
{
    /// <summary>
    /// The start: plays the game from commands on standard input, one a line, until the input ends.
    /// The one argument is the saved-data file (default: playerprefs.txt in the working folder).
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            Runner runner = new Runner(args.Length > 0 ? args[0] : "playerprefs.txt");
            string line;
            while ((line = Console.ReadLine()) != null)
                runner.Run(line);
        }
    }
}
