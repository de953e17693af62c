/// <summary>
/// Holds fixed gameplay tuning values as read-only static properties, each returning a constant.
/// The starting-point and color getters build a new array or struct on every read, so a caller can
/// change the returned Vector3 array without affecting later reads. The values cover rotation and
/// movement speed, the timer interval, render range, maximum points, lives, obstacle count and
/// vignette colors.
/// </summary>
public static class Settings
{
    public static float _RotateSpeed { get { return 300f; } }
   
    public static float _MovementSpeed { get { return 45f; } }

    public static float _TimerInterval { get { return 0.6f; } }

    public static UnityEngine.Vector3[] _StartingPoints 
    { 
        get 
        {
            return new UnityEngine.Vector3[4] 
            {
                new UnityEngine.Vector3(-20f, -11f, 0f), 
                new UnityEngine.Vector3(-8.5f, -3.5f, 0f),
                new UnityEngine.Vector3(6f, -5f, 0f),
                new UnityEngine.Vector3(25, 12, 0)
            };
        } 
    }

    public static float _RenderEnd { get { return 1f; } }

    public static float _RenderStart { get { return 0f; } }

    public static int _MaxPoints { get { return 25; } }

    public static int _MaxLives { get { return 3; } }

    public static int _ObstacleCounter { get { return 6; } }

    public static UnityEngine.Color32 _VignetteBaseColor { get { return new UnityEngine.Color32(44, 116, 116, 255); } }

    public static UnityEngine.Color32 _VignetteHitColor { get { return new UnityEngine.Color32(230, 78, 78, 255); } }
}
