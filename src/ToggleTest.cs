/*
 * Switches an Image's sprite between its starting sprite and _InactiveSprite as the Toggle turns
 * on and off.
 */
using UnityEngine;
using UnityEngine.UI;


# region Toggle

[RequireComponent(typeof(Toggle))]
public class ToggleTest : MonoBehaviour
{
    public Sprite _InactiveSprite;
    Sprite _ActiveSprite;

    Image _Background;
    void Awake()
    {
        _Background = GetComponentInChildren<Image>();
        // Whatever sprite the Image has at Awake becomes the sprite shown while the toggle is on.
        _ActiveSprite = _Background.sprite;
        GetComponent<Toggle>().onValueChanged.AddListener(Toggle);
    }
    public void Toggle(bool change)
    {
        _Background.sprite = change ? _ActiveSprite : _InactiveSprite;
    }
}
# endregion
