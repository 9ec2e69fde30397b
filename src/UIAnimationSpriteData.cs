using UnityEngine;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// Holds a sprite list for other components to read; it has no behaviour itself.
/// </summary>
public class UiAnimationSpriteData : MonoBehaviour
{
    public List<Sprite> spriteList = new List<Sprite>();
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
}
