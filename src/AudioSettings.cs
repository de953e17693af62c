/*
 * Holds the click sounds and their volume scale, and picks one of the sounds at random.
 */
using UnityEngine;

[System.Serializable]
public class AudioSettings
{
    public AudioClip[] _ClickSounds;
    [Range(0, 1)]
    public float _VolumeScale = 1;

    public AudioClip RandomSound()
    {
        return _ClickSounds[Random.Range(0, _ClickSounds.Length)];
    }
}
