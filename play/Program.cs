// The start: does the Unity player's part for the game's scripts. It builds the scene, starts
// it, then reads one command a line (see Commands) and prints the screen after each, and where a
// coroutine pauses; "screen" only prints it, "quit" ends.
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        bool quitting = false;
        Application.quitting += () => quitting = true;
        GameScene.Build();
        WaitForSeconds.paused = () => Console.Write("---- (pause)\n" + Commands.Screen());
        Console.Write(Commands.Screen());
        string line;
        while (!quitting && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            if (line.Trim() != "" && line.Trim() != "screen")
            {
                try
                {
                    Commands.Run(line);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.GetType().Name + ": " + e.Message);
                    Console.WriteLine(e.StackTrace);
                }
            }
            Console.WriteLine("----");
            Console.Write(Commands.Screen());
        }
    }
}
