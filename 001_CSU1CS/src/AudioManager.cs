/*
 * Puts the Wwise sound engine behind one static instance. Each bank is requested once, and the
 * Init bank is always loaded before the first other bank. Sound calls go to the given game object
 * or, when none is given, to the music object set by SetMusicSceneObj. PlaySoundEventIfEnd keeps a
 * set of event names per object, so a repeated name is not posted again until Stop or StopAll
 * clears that set.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's sound front over Wwise (AkSoundEngine): loads the banks, posts events on game
/// objects (the music object stands in for a null one) and sets states, switches and RTPCs.
/// </summary>
public class AudioManager
{
    public const string InitBank = "Init";
    public const string FirstMusicBank = "FirstMusic";
    public const string GameBank = "Game";
    /// <summary>
    /// Pool id passed to every LoadBank call.
    /// </summary>
    const int DefaultPoolId = -1;

    static AudioManager s_instance = new AudioManager();
    static bool s_initBankLoaded = false;
    static HashSet<string> s_loadedBanks = new HashSet<string>();

    GameObject mMusicObj;
    GameObject mSceneObj;
    // Events posted by PlaySoundEventIfEnd and still playing, by object and event name.
    Dictionary<GameObject, HashSet<string>> mPlaying = new Dictionary<GameObject, HashSet<string>>();

    public static AudioManager Instance
    {
        get { return s_instance; }
    }

    static void LoadBank(string name)
    {
        // The flag is set before the recursive call, so loading the Init bank does not recurse a
        // second time.
        if (!s_initBankLoaded)
        {
            s_initBankLoaded = true;
            LoadBank(InitBank);
        }
        // A name already in the set returns here, so each bank is requested at most once, even if
        // its first load failed.
        if (!s_loadedBanks.Add(name))
        {
            return;
        }
        uint bankId;
        AKRESULT result = AkSoundEngine.LoadBank(name, DefaultPoolId, out bankId);
        WELLANOLog.LogImpt("AudioManager load bank " + name + " " + result);
    }

    // The logo's sounds, before the resources are checked.
    public static void Initialize_FirstMusic()
    {
        LoadBank(FirstMusicBank);
    }

    public static void Initialize_GameBank()
    {
        LoadBank(GameBank);
    }

    public void SetMusicSceneObj(GameObject musicObj, GameObject sceneObj)
    {
        mMusicObj = musicObj;
        mSceneObj = sceneObj;
    }

    GameObject Target(GameObject obj)
    {
        // Null, or a destroyed Unity object under Unity's != comparison, falls back to the music
        // object.
        return obj != null ? obj : mMusicObj;
    }

    public uint PlaySoundEvent(string eventName, GameObject obj)
    {
        return AkSoundEngine.PostEvent(eventName, Target(obj));
    }

    public void PlaySoundEventIfEnd(string eventName, GameObject obj)
    {
        GameObject target = Target(obj);
        HashSet<string> playing;
        if (!mPlaying.TryGetValue(target, out playing))
        {
            playing = new HashSet<string>();
            mPlaying[target] = playing;
        }
        // HashSet.Add returns false for a name already recorded for this object, and then the
        // event is not posted.
        if (playing.Add(eventName))
        {
            AkSoundEngine.PostEvent(eventName, target);
        }
    }

    public void Stop(GameObject obj)
    {
        GameObject target = Target(obj);
        // Forgetting this object's names lets PlaySoundEventIfEnd post them again.
        mPlaying.Remove(target);
        AkSoundEngine.StopAll(target);
    }

    public void StopAll()
    {
        mPlaying.Clear();
        AkSoundEngine.StopAll();
    }

    public void SetState(string groupName, string stateName, GameObject obj)
    {
        // Sets a global Wwise state; no game object is involved.
        AkSoundEngine.SetState(groupName, stateName);
    }

    public void SetSwitch(string switchGroup, string switchState, GameObject obj)
    {
        AkSoundEngine.SetSwitch(switchGroup, switchState, Target(obj));
    }

    public uint SetRTPCValue(string rtpcName, float rtpcValue)
    {
        // The engine's result is cast to uint before it is returned.
        return (uint)AkSoundEngine.SetRTPCValue(rtpcName, rtpcValue);
    }
}
