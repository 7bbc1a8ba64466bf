using System.Collections.Generic;

/// <summary>
/// A world of the level catalogue, holding its subworlds in document order.
/// </summary>
[System.Serializable]
public class World
{
    public string name;
    public List<SubWorld> subworlds = new List<SubWorld>();
}
