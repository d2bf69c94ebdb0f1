using UnityEngine;

// Plays the engine's part: makes the GameManager object as the game's first scene would, then runs
// three seconds of frames, so that AdManager.Init's loads and their events run, and exits.
new GameObject("GameManager").AddComponent<GameManager>();
for (int frame = 0; frame < 180; frame++)
{
    PlayerLoop.RunFrame(1f / 60f);
}
