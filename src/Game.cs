/*
 * Holds the running flag; StartGame sets it and switches the interface to the game screen.
 */
using UnityEngine;

public class Game : MonoBehaviour
{
    private static Game _instance;

    public static Game instance
    {
        get
        {
            // A destroyed cached Game compares equal to null, so it is found afresh.
            if (_instance == null)
            {
                _instance = GameObject.FindObjectOfType<Game>();
            }

            return _instance;
        }
    }

    public bool _IsRunning;

    public void StartGame()
    {
        _IsRunning = true;
        InterfaceManager.instance.SwitchScreen(ActiveScreen.Game);
    }
}
