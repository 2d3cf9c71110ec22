// Stand-in for 2D Toolkit's sprite, sprite collection and sprite animator: they keep the sprite,
// colour, draw order and playing state; nothing is drawn.
using System;
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
    public Color color = Color.white;
    public int SortingOrder;
    public tk2dSpriteCollectionData Collection;
    public int spriteId;

    public void SetSprite(int newSpriteId)
    {
        spriteId = newSpriteId;
    }
}

public class tk2dSpriteCollectionData
{
    public string[] spriteNames;

    public tk2dSpriteCollectionData(params string[] spriteNames)
    {
        this.spriteNames = spriteNames;
    }

    public int GetSpriteIdByName(string name) => Array.IndexOf(spriteNames, name);
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    public bool Playing { get; private set; }
    public void Play() => Playing = true;
    public void Stop() => Playing = false;
}
