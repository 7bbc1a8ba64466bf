using System.IO;
using UnityEngine;
using Xunit;

// The stand-ins hold shared static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LevelTests
{
    static string NewResources()
    {
        Resources.folder = Directory.CreateTempSubdirectory().FullName;
        return Resources.folder;
    }

    [Fact]
    public void AwakeBuildsTheCatalogueInDocumentOrder()
    {
        // The second level repeats word and has no valids, and world B's first subworld has no
        // levels: these are the edge cases asserted below.
        File.WriteAllText(Path.Combine(NewResources(), "Levels.xml"),
            "<levels><world id='1' name='A'><subworld id='1' name='A1'>" +
            "<level id='1'><word>c,a,t</word><answers>cat,act</answers><valids>at,ta</valids></level>" +
            "<level id='2'><word>dog</word><answers>dog</answers><word>god</word></level>" +
            "</subworld></world><world id='2' name='B'><subworld id='1' name='B1'/>" +
            "<subworld id='2' name='B2'><level id='1'><word>x</word></level></subworld></world></levels>");
        XMLLevelController levels = new XMLLevelController();
        ScenePlayer.Play(levels);

        Assert.Equal(new[] { "A", "B" }, levels.worldList.ConvertAll(w => w.name));
        Assert.Equal(new[] { "B1", "B2" }, levels.worldList[1].subworlds.ConvertAll(s => s.name));
        Assert.Equal(2, levels.GetLevelCount(0, 0));
        Assert.Equal(0, levels.GetLevelCount(1, 0));
        Assert.Equal("x", levels.GetGameLevel(1, 1, 0).word);
        GameLevel first = levels.GetGameLevel(0, 0, 0);
        // Commas inside each element are expected to come out as pipes, so c,a,t becomes c|a|t.
        Assert.Equal(("c|a|t", "cat|act", "at|ta"), (first.word, first.answers, first.validWords));
        // A repeated element gives the last one; a missing one an empty string.
        GameLevel second = levels.GetGameLevel(0, 0, 1);
        Assert.Equal(("god", "dog", ""), (second.word, second.answers, second.validWords));
    }

    [Fact]
    public void GetNumLevelsCountsEveryFileOfTheFolder()
    {
        string folder = Directory.CreateDirectory(Path.Combine(NewResources(), "World_2", "SubWorld_3")).FullName;
        foreach (string name in new[] { "1.xml", "2.xml", "notes.txt" })
            File.WriteAllText(Path.Combine(folder, name), "");

        // Every file counts, not only .xml files: two XML files and a text file give 3, and a
        // SubWorld_4 folder that does not exist gives 0.
        Assert.Equal(3, Bravivio.Utils.GetNumLevels(2, 3));
        Assert.Equal(0, Bravivio.Utils.GetNumLevels(2, 4));
    }
}
