/*
 * Groups UI tween items so that a screen moves as one: PlayAllFrom brings every item on screen,
 * PlayAllTo sends every item off, and _OnScreen records which was last requested.
 * SetStartingPosition snaps all items to one end before any play.
 */
using UnityEngine;
using System.Linq;

[System.Serializable]
public class TweenGroup
{
    public enum StartingPosition
    {
        OnScreen,
        OffScreen
    }

    public bool _OnScreen = false;
    public string name = "Tween Group";
    [Space(2)]
    public TweenItem[] tweens;

    // Use this for initialization
    public void Init()
    {
        for (int i = 0; i < tweens.Length; i++)
        {
            
        }
    }

    public void DebugDraw()
    {
        for (int i = 0; i < tweens.Length; i++)
        {
            tweens[i].DebugDraw();
        }
    }

    public void PlayAllTo()
    {
        _OnScreen = false;

        for (int i = 0; i < tweens.Length; i++)
        {
            tweens[i].TweenTo();
        }
    }

    public void PlayAllFrom()
    {
        _OnScreen = true;

        for (int i = 0; i < tweens.Length; i++)
        {
            tweens[i].TweenFrom();
        }
    }

    public bool AnimationCompleted()
    {
        // Completion is judged only by the item with the largest speed value, while other items
        // may still be tweening; First needs at least one item.
        TweenItem _item = tweens.OrderByDescending(x => x.speed).First();

        return !_item.isTweening;
    }

    public void SetStartingPosition(StartingPosition startingPosition)
    {
        for (int i = 0; i < tweens.Length; i++)
        {
            // _OnScreen is set inside the loop, so with an empty tweens array it keeps its earlier
            // value.
            if (startingPosition == StartingPosition.OffScreen)
            {
                _OnScreen = false;
                tweens[i].StartFromEnd();
            }
            else
            {
                _OnScreen = true;
                tweens[i].StartFromStart();
            }
        }
    }
}
