/*
 * Keeps a list of the decal sprites under this canvas, fills it once in Awake and lets callers
 * look up, add or remove sprites; every sprite that enters the list gets canvasRoot pointing back
 * here.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A fast-decal canvas: the sprites under it, found by name. Sprites added later belong to it too.
/// </summary>
public class BGCUFastDecalCanvas : MonoBehaviour
{
    public List<BGCUFastDecalSprite> sprites = new List<BGCUFastDecalSprite>();

    public Transform fdTransform
    {
        get { return transform; }
    }

    public Transform mTransform
    {
        get { return transform; }
    }

    void Awake()
    {
        sprites.Clear();
        // The true argument also picks up sprites on inactive child objects.
        foreach (BGCUFastDecalSprite sprite in GetComponentsInChildren<BGCUFastDecalSprite>(true))
        {
            sprite.canvasRoot = this;
            sprites.Add(sprite);
        }
    }

    public BGCUFastDecalSprite GetSpriteByName(string spriteName)
    {
        // Returns the first sprite whose object name matches, or null when none does.
        return sprites.Find(s => s.name == spriteName);
    }

    public void AddSprite(BGCUFastDecalSprite sprite)
    {
        sprite.canvasRoot = this;
        sprites.Add(sprite);
    }

    public void RemoveSprite(BGCUFastDecalSprite sprite)
    {
        sprites.Remove(sprite);
        Object.Destroy(sprite.gameObject);
    }
}
