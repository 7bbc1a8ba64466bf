// Does the host's part that Unity would: builds the scene, plays it for a few frames through the
// engine stand-in, then prints the level catalogue it loaded. An argument names another Resources folder.
using System;
using UnityEngine;

if (args.Length > 0) Resources.folder = args[0];
ScenePlayer.Play(new XMLLevelController(), new TapjoyController(), new UnityAdsController(), new FyberController());
for (int i = 0; i < 3; i++) ScenePlayer.Frame(1 / 60f);

XMLLevelController levels = XMLLevelController.instance;
for (int w = 0; w < levels.worldList.Count; w++)
{
    World world = levels.worldList[w];
    Console.WriteLine("World " + world.name);
    for (int sw = 0; sw < world.subworlds.Count; sw++)
    {
        Console.WriteLine("  SubWorld " + world.subworlds[sw].name + ": " + levels.GetLevelCount(w, sw) + " levels");
        for (int l = 0; l < levels.GetLevelCount(w, sw); l++)
        {
            GameLevel level = levels.GetGameLevel(w, sw, l);
            Console.WriteLine("    word: " + level.word + "  answers: " + level.answers + "  valid: " + level.validWords);
        }
    }
}
