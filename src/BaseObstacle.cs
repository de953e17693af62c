/*
 * Defines spawn data for an obstacle prefab, and an obstacle that spins about the vertical axis at
 * a fixed rate in a direction picked at random.
 */
using UnityEngine;
using System;

[Serializable]
public class ObstacleInfo
{
    [Range(0, 100)]
    public float chance;
    public GameObject prefab;
}

public class RotatingObstacle : BaseObstacle
{
    [Range(0, 100)]
    public float _Speed = 40;

    private float dir;

    public void Start()
    {
        // A coin flip on Random.value picks the sign, so about half of these obstacles spin each
        // way at _Speed degrees per second.
        dir = (UnityEngine.Random.value > 0.5f) ? _Speed : -_Speed;
    }

    void Update()
    {
        transform.Rotate(Vector3.up * Time.deltaTime * dir);
    }
}

public class BaseObstacle : MonoBehaviour
{
}
