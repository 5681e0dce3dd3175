// Starts the game: opens the menu, then reads one command a line until the input ends or the game quits.
using System;

Game.Begin();
string line;
while (!UnityEngine.Engine.quit && (line = Console.ReadLine()) != null) Game.Do(line);
