/*
 * Drives the menu UI. Each screen is a TweenGroup whose name matches an ActiveScreen value, and
 * SwitchScreen slides the current screen's group out and the new one in, keeping the new screen in
 * currentScreen. Start parks every group except the first off screen, then starts analytics and
 * ads. Button handlers start the game, toggle music and sound volumes, open web pages, show ads
 * and play a random click sound. On the first game a stored flag sends the player to the tutorial
 * screen, and RemoveTutorial dismisses it so the game can run.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.Cloud.Analytics;
using UnityEngine.Advertisements;

public class InterfaceManager : MonoBehaviour
{
    private static InterfaceManager _instance;

    /// <summary>
    /// The instance is found by a scene search on first access and then cached; while none exists
    /// the search repeats on each read.
    /// </summary>
    public static InterfaceManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = GameObject.FindObjectOfType<InterfaceManager>();
            }

            return _instance;
        }
    }

    public TweenGroup[] tweenGroups;

    private ActiveScreen currentScreen;

    [Space(10)]
    public AudioSettings _AudioSettings;

    public ActiveScreen GetCurrentScreen()
    {
        return currentScreen;
    }

    void Awake()
    {
        DOTween.Init(true, true, LogBehaviour.ErrorsOnly);
    }

    // Use this for initialization
    void Start()
    {
        // Index 0 is skipped, so the first group keeps its authored position and is the screen
        // visible at launch.
        for (int i = 1; i < tweenGroups.Length; i++)
        {
            tweenGroups[i].SetStartingPosition(TweenGroup.StartingPosition.OffScreen);
        }

        //Init all tween groups
        for (int i = 0; i < tweenGroups.Length; i++)
        {
            tweenGroups[i].Init();
        }

        UnityAnalytics.StartSDK("YOUR_ANALYTICS_PROJECT_ID");

        if (Advertisement.isSupported)
        {
            Advertisement.allowPrecache = true;
            Advertisement.Initialize("YOUR_ADS_GAME_ID",false);
        } 
    }

    public void SelectGame()
    {
        // Does nothing while a game is already running.
        if (!Game.instance._IsRunning) 
        {
            Game.instance.StartGame();
			Camera.main.audio.Play();
            var firstTime = FirstPlay();

            if (firstTime)
            {
                // The tutorial slides in without tweening the old screen out, and _IsRunning is
                // cleared after StartGame, so play waits until RemoveTutorial sets it again.
                SwitchScreen(ActiveScreen.Tutorial, false);
                Game.instance._IsRunning = false;
            } 
        }
    }

    public void SelectMenu()
    {
        SwitchScreen(ActiveScreen.Menu, true);
    }

    public void ResumeGame()
    {
        SwitchScreen(ActiveScreen.Game, true);
    }

    public void RemoveTutorial()
    {
        TweenUtils.GetGroup(tweenGroups, "Tutorial").PlayAllTo();
        Game.instance._IsRunning = true;
    }

    public void ToggleMusic()
    {
        // Volume, not isPlaying, holds the on/off state: at volume 1 the music is paused and
        // muted, and at volume 0 it is resumed and set back to 1.
        var isPlaying = Camera.main.audio.volume > 0;
        if (isPlaying)
        {
            if (Camera.main.audio.isPlaying)
                Camera.main.audio.Pause();
        }
        else
        {
            if (!Camera.main.audio.isPlaying)
                Camera.main.audio.Play();
        }

        Camera.main.audio.volume = (isPlaying ? 0f : 1f);
    }

    public void ToggleSound()
    {
        // Both sources follow the _Game object's current volume: if it is above 0 both become 0,
        // otherwise both become 0.7.
        var volume = GameObject.Find("_Game").audio.volume > 0 ? 0.0f : 0.7f;
        this.audio.volume = volume;
        GameObject.Find("_Game").audio.volume = volume;
    }

    public void OpenFacebook()
    {
        Application.OpenURL("https://www.facebook.com/noxuslimited");
    }

    public void OpenTwitter()
    {
        Application.OpenURL("https://twitter.com/ValmeriaLtd");
    }

    public void OpenPaidVersion()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.valmeria.mateandroid");
    }

    public void DisplayAd()
    {
        ShowOptions options = new ShowOptions();
        options.pause = true;
        // The default handler only logs the ShowResult.
        options.resultCallback = result => {
            Debug.Log(result.ToString());
            // Right here on skip, result will be ShowResult.Skipped
            // on finish it will be ShowResult.Finished
        };
        Advertisement.Show(null, options); 
    }

    public void DisplayAd(System.Action<ShowResult> callback)
    {
        ShowOptions options = new ShowOptions();
        options.pause = true;
        options.resultCallback = callback;
        Advertisement.Show(null, options);
    }

    public void SwitchScreen(ActiveScreen _screen, bool tweenOld = true)
    {
        // Groups are matched by name to the enum's ToString, so ActiveScreen.Menu finds the group
        // named Menu; if no group matches the old screen, that step is skipped.
        var group = TweenUtils.GetGroup(tweenGroups, currentScreen.ToString());
        if (group != null && tweenOld)
        {
            group.PlayAllTo();
        }

        // currentScreen is updated before the second lookup, so the group that plays in is the new
        // screen's.
        currentScreen = _screen;

        var newgroup = TweenUtils.GetGroup(tweenGroups, currentScreen.ToString());
        newgroup.PlayAllFrom();
    }

    public void PlayButtonSound()
    {
        this.audio.PlayOneShot(_AudioSettings.RandomSound(), _AudioSettings._VolumeScale);
    }

    public TweenGroup GetGroup(string name)
    {
        return TweenUtils.GetGroup(tweenGroups, name);
    }

    /// <summary>
    /// Returns true only while the stored flag is unset, and sets the flag on that call, so every
    /// later call reads it back and returns false.
    /// </summary>
    private bool FirstPlay()
    {
        var firstTime = true;

        if (PlayerprefUtils.GetBool("FistPlay"))
        {
            firstTime = false;
        }
        else
        {
            PlayerprefUtils.SetBool("FistPlay", true);
            firstTime = true;
        }

        return firstTime;
    }
}
