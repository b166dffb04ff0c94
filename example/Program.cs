// The host's part, which Unity does for the real game: it builds the scenes, runs the frames and takes the
// player's input as typed commands, one a line, until the input ends or the game quits.
using System;
using UnityEngine;

Game.Start();
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
    var answer = Game.Do(line);
    if (answer != null) Console.WriteLine(answer);
}
