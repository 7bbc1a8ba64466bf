using UnityEngine;

/// <summary>
/// One level: its word, the answers to find and the other valid words, each list separated by pipes.
/// </summary>
public class GameLevel : ScriptableObject
{
    public string word;
    public string answers;
    public string validWords;
}
