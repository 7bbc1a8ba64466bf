/*
 * Builds the level tree from the Levels text asset when the component awakes. Each world element
 * becomes a World, its child nodes become SubWorlds, and their children become GameLevel objects
 * filled from word, answers and valids elements. The getters index that tree by position, so they
 * rely on Awake having run first.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class XMLLevelController : MonoBehaviour 
{
	public static XMLLevelController instance;

	XmlDocument doc;
    public List<World> worldList;

    public void Awake ()
    {
        instance = this;

		doc = new XmlDocument();
		// With no resolver, loading does not fetch external resources that the XML refers to.
		doc.XmlResolver = null;
		TextAsset xmlfile = Resources.Load<TextAsset> ("Levels");
		doc.LoadXml(xmlfile.text);

		worldList = new List<World>();

		// Matches world elements at any depth in document order, and a world's index in worldList
		// follows that order.
		XmlNodeList worlds = doc.GetElementsByTagName("world");
		for(int i = 0; i < worlds.Count; i++)
		{
			XmlAttributeCollection attributes = worlds.Item(i).Attributes;
			
			XmlNode idAttribute =  attributes.GetNamedItem ("id");
			XmlNode nameAttribute = attributes.GetNamedItem("name");

			XmlNodeList subworlds=worlds.Item(i).ChildNodes;

			World world = new World();
            
            // A world or subworld without a name attribute leaves nameAttribute null, and this
            // line throws.
            world.name = nameAttribute.Value;
			
			worldList.Add(world);

			for(int j = 0; j < subworlds.Count; j++)
			{
				attributes = subworlds.Item(j).Attributes;
				
				SubWorld subworld = new SubWorld ();
				world.subworlds.Add(subworld);
				
				idAttribute =  attributes.GetNamedItem ("id");
				nameAttribute = attributes.GetNamedItem("name");
                
                subworld.name = nameAttribute.Value;

				XmlNodeList levels = subworlds.Item(j).ChildNodes;

				for(int k = 0; k < levels.Count; k++)
				{
					attributes = levels.Item(k).Attributes;

					idAttribute =  attributes.GetNamedItem ("id");

					XmlNodeList level_elements = levels.Item(k).ChildNodes;
                    // A level missing one of these elements keeps an empty string for it, and if
                    // an element repeats, the last one wins.
                    string word = string.Empty;
                    string answers = string.Empty;
                    string valids = string.Empty;

					for(int l = 0; l < level_elements.Count; l++)
					{
						if(level_elements.Item(l).Name.Equals("word"))
						{
							// Commas become pipes, so "cat,act" is stored as "cat|act".
							word = ReplaceAll(level_elements.Item(l).InnerText.Trim(), ',', '|');
						}
                        
						if(level_elements.Item(l).Name.Equals("answers"))
						{
							answers = ReplaceAll(level_elements.Item(l).InnerText.Trim(), ',', '|');
						}

						if(level_elements.Item(l).Name.Equals("valids"))
						{
							valids = ReplaceAll(level_elements.Item(l).InnerText.Trim(), ',', '|');
						}
					}
					
					GameLevel lvl = ScriptableObject.CreateInstance<GameLevel>();
					
					lvl.word = word;
					lvl.answers = answers;

					lvl.validWords = valids;
					
					subworld.levels.Add(lvl);
				}
			}
		}
	}

	public int GetLevelCount(int w, int sw)
	{
		// Throws ArgumentOutOfRangeException if either index is outside the loaded lists.
		return worldList[w].subworlds[sw].levels.Count;
	}

	public GameLevel GetGameLevel(int w, int sw, int l)
	{
		return worldList[w].subworlds[sw].levels[l];
	}

    /// <summary>
    /// Builds the result one character at a time, and an empty input returns an empty string.
    /// </summary>
    string ReplaceAll(string input, char target, char replace)
    {
        string build = string.Empty;
        for(int i = 0; i < input.Length; i++)
        {
            if(input[i] == target)
            {
                build += replace;
            }
            else
            {
                build += input[i];
            }
        }


        return build;
    }
}
