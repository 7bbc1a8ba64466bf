using System.Collections.Generic;

/// <summary>
/// A subworld of a world, holding its levels in document order.
/// </summary>
[System.Serializable]
public class SubWorld
{
    public string name;
    public List<GameLevel> levels = new List<GameLevel>();
}
