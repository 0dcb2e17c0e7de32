// The host: plays the engine's part. It loads the Splash scene, then runs one command a line
// from standard input until `quit` or the end of input (see README.md for the commands).
using System;
using UnityEngine;

static class Program
{
    static void Main()
    {
        Scenes.Register();
        Host.LoadScene(0);
        string line;
        while (!Host.Quitting && (line = Console.ReadLine()) != null) Shell.Run(line);
    }
}
