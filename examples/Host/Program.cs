using System;
using System.Text;

/// <summary>
/// The start: does Unity's part. Builds the scene, then reads the player's commands from
/// standard input, one a line, and prints what they show.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Console.OutputEncoding = Encoding.UTF8;
        PackageFor packageFor = args.Length > 0 ? Enum.Parse<PackageFor>(args[0]) : PackageFor.ForCyrerio;
        Scene.Build(packageFor);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (Console.IsInputRedirected)
            {
                Console.WriteLine("> " + line);
            }
            try
            {
                foreach (string shown in Commands.Do(line))
                {
                    Console.WriteLine(shown);
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }
    }
}
