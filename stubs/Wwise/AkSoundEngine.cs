// Stand-in of the Wwise sound engine API (AkSoundEngine, AKRESULT): no sound is played; banks, states, switches and
// RTPC values are kept, and each posted event gets a new playing id.
using System.Collections.Generic;
using UnityEngine;

public enum AKRESULT
{
    AK_NotImplemented = 0,
    AK_Success = 1,
    AK_Fail = 2,
    AK_PartialSuccess = 3,
    AK_NotCompatible = 4,
    AK_AlreadyConnected = 5,
    AK_InvalidFile = 7,
    AK_BankAlreadyLoaded = 28,
    AK_IDNotFound = 15,
    AK_InvalidParameter = 31,
}

public static class AkSoundEngine
{
    public const uint AK_INVALID_PLAYING_ID = 0;

    private static readonly Dictionary<string, uint> s_Banks = new Dictionary<string, uint>();
    private static readonly Dictionary<string, string> s_States = new Dictionary<string, string>();
    private static readonly Dictionary<KeyValuePair<GameObject, string>, string> s_Switches = new Dictionary<KeyValuePair<GameObject, string>, string>();
    private static readonly Dictionary<string, float> s_Rtpcs = new Dictionary<string, float>();
    private static readonly Dictionary<uint, GameObject> s_Playing = new Dictionary<uint, GameObject>();
    private static uint s_NextPlayingId = 1;

    /// <summary>
    /// The id of a name, FNV-1 32-bit over the lower-case name as Wwise computes it.
    /// </summary>
    public static uint GetIDFromString(string name)
    {
        uint hash = 2166136261;
        foreach (char c in name.ToLowerInvariant())
        {
            hash *= 16777619;
            hash ^= (byte)c;
        }
        return hash;
    }

    /// <summary>
    /// memPoolId is ignored; the bank id is only the hash of its name, and no file is read.
    /// </summary>
    public static AKRESULT LoadBank(string bankName, int memPoolId, out uint bankID)
    {
        bankID = GetIDFromString(bankName);
        if (s_Banks.ContainsKey(bankName))
            return AKRESULT.AK_BankAlreadyLoaded;
        s_Banks[bankName] = bankID;
        return AKRESULT.AK_Success;
    }

    public static AKRESULT UnloadBank(string bankName, System.IntPtr inMemoryBankPtr)
    {
        return s_Banks.Remove(bankName) ? AKRESULT.AK_Success : AKRESULT.AK_IDNotFound;
    }

    public static uint PostEvent(string eventName, GameObject gameObject)
    {
        if (string.IsNullOrEmpty(eventName))
            return AK_INVALID_PLAYING_ID;
        uint id = s_NextPlayingId++;
        // Entries stay until a StopAll, whereas in Wwise a playing id ends once its sound has
        // finished.
        s_Playing[id] = gameObject;
        // No sound is played: the event posted is told in the log.
        Debug.Log("AkSoundEngine.PostEvent " + eventName);
        return id;
    }

    public static void StopAll(GameObject gameObject)
    {
        List<uint> stopped = new List<uint>();
        foreach (KeyValuePair<uint, GameObject> kv in s_Playing)
            if (kv.Value == gameObject)
                stopped.Add(kv.Key);
        foreach (uint id in stopped)
            s_Playing.Remove(id);
    }

    public static void StopAll()
    {
        s_Playing.Clear();
    }

    public static AKRESULT SetState(string stateGroup, string state)
    {
        s_States[stateGroup] = state;
        return AKRESULT.AK_Success;
    }

    public static AKRESULT SetSwitch(string switchGroup, string switchState, GameObject gameObject)
    {
        s_Switches[new KeyValuePair<GameObject, string>(gameObject, switchGroup)] = switchState;
        return AKRESULT.AK_Success;
    }

    public static AKRESULT SetRTPCValue(string rtpcName, float value)
    {
        s_Rtpcs[rtpcName] = value;
        return AKRESULT.AK_Success;
    }
}
