/*
 * Bridges the YouMeVoiceAPI singleton and Lua. SDK callbacks arrive as strings in OnEvent and
 * OnMemberChange, which parse them where needed and forward them to delegates assigned from Lua;
 * nothing is forwarded while a delegate is null. The remaining public methods wrap singleton
 * calls, casting ints to SDK enums on the way in and result codes back to int on the way out, and
 * most log before and after.
 */
using UnityEngine;
using YouMe;

public class YoumeVoiceHandler : MonoBehaviour
{
    public YoumeFuncDelegate onEventLua;
    public YoumeChangeDelegate onMemberChangeLua;

    public void OnEvent(string strParam)
    {
        WELLANOLog.LogImpt("YoumeVoiceHandler OnEvent");

        // A count of 4 keeps any commas after the third inside the last field, so "1,0,room1,a,b"
        // gives event 1, code 0, channel "room1" and param "a,b". Fewer than four fields makes the
        // indexing below throw, and so does a non-numeric first or second field in int.Parse.
        string[] paramArr = strParam.Split(new char[] { ',' }, 4);

        if(paramArr == null)
        {
            return;
        }

        int eventType = int.Parse(paramArr[0]);
        int err_code = int.Parse(paramArr[1]);
        string channelID = paramArr[2];
        string param = paramArr[3];

        WELLANOLog.LogImpt("YoumeVoiceHandler OnEvent, eventType:" + eventType + " errorCode:" + err_code + " channelID:" + channelID + " param" + param);

        if (onEventLua != null) {
            onEventLua(eventType,err_code,channelID,param);
        }
    }

    public void OnMemberChange(string strResult)
    {
        WELLANOLog.LogImpt("YoumeVoiceHandler OnMemberChange" + strResult);
        if (onMemberChangeLua != null)
        {
            onMemberChangeLua(strResult);
        }
    }
       
    public int InitApi(string strAppKey,string strAPPSecret,int serverRegionId, string strExtServerRegionName)
    {
        WELLANOLog.LogImpt("YoumeVoiceHandler Init Begin");
    
        // serverRegionId is cast straight to YOUME_RTC_SERVER_REGION, so Lua must pass that enum's
        // numeric value. The returned code is cast to int for the caller.
        int res = (int)YouMeVoiceAPI.GetInstance().Init(strAppKey, strAPPSecret, (YOUME_RTC_SERVER_REGION)serverRegionId, strExtServerRegionName);
        WELLANOLog.LogImpt("YoumeVoiceHandler Init End, res:" + res.ToString());
        return res;
    }

    public int UnInitApi()
    {
        WELLANOLog.LogImpt("YoumeVoiceHandler UnInitApi Begin");
        int res = (int)YouMeVoiceAPI.GetInstance().UnInit();
        WELLANOLog.LogImpt("YoumeVoiceHandler UnInitApi End, res:" + res.ToString());
        return res;
    }

    public void SetServerRegion(int serverRegionId, string strExtServerRegionName)
    {
        YouMeVoiceAPI.GetInstance().SetServerRegion((YOUME_RTC_SERVER_REGION)serverRegionId, strExtServerRegionName);
    }

    public int JoinChannel(string strUserID, string strChannelID, int userRole, bool bCheckRoomExist)
    {
        WELLANOLog.LogImpt("YoumeVoiceHandler JoinChannel Begin, strChannelID:" + strChannelID.ToString());
        // userRole is cast directly to YouMeUserRole, and the single-mode join is always used.
        int res = (int)YouMeVoiceAPI.GetInstance().JoinChannelSingleMode(strUserID, strChannelID, (YouMeUserRole)userRole, bCheckRoomExist);
        WELLANOLog.LogImpt("YoumeVoiceHandler JoinChannel End, res:" + res.ToString());
        return res;
    }

    public int LeaveChannel()
    {
        WELLANOLog.LogImpt("YoumeVoiceHandler LeaveChannel Begin");
        // Leaves every channel, not just the one passed to JoinChannel.
        int res = (int)YouMeVoiceAPI.GetInstance().LeaveChannelAll();
        WELLANOLog.LogImpt("YoumeVoiceHandler LeaveChannel End, res:" + res.ToString());
        return res;
    }

    public bool GetSpeakerStatus()
    {
        // Returns the mute flag, so true means muted, which matches a SetSpeakerStatus call with
        // 0.
        return YouMeVoiceAPI.GetInstance().GetSpeakerMute();
    }

    public void SetSpeakerStatus(int iStatus)
    {
        WELLANOLog.LogImpt("YoumeVoiceHandler SetSpeakerStatus " + iStatus);
        // 0 means mute, and any other value unmutes, so 1 turns the speaker on.
        YouMeVoiceAPI.GetInstance().SetSpeakerMute(iStatus == 0 ? true : false);
    }

    public bool GetMicStatus()
    {
        return YouMeVoiceAPI.GetInstance().GetMicrophoneMute();
    }

    public void SetMicStatus(int iStatus)
    {
        WELLANOLog.LogImpt("YoumeVoiceHandler SetMicStatus " + iStatus);
        // Same mapping as the speaker: 0 mutes the microphone, and any other value unmutes it.
        YouMeVoiceAPI.GetInstance().SetMicrophoneMute(iStatus == 0 ? true : false);
    }

	public void SetVolume(uint iVolume)
	{
		WELLANOLog.LogImpt("YoumeVoiceHandler SetVolume " + iVolume);
		// The volume goes to the SDK unchanged, with no range check here.
		YouMeVoiceAPI.GetInstance ().SetVolume (iVolume);
	}

	public int GetVolume()
	{
		return YouMeVoiceAPI.GetInstance().GetVolume();
	}

    public void SetAutoSendStatus(bool bSendStatus)
    {
        WELLANOLog.LogImpt("YoumeVoiceHandler SetAutoSendStatus " + bSendStatus);
        YouMeVoiceAPI.GetInstance().SetAutoSendStatus(bSendStatus);
    }

    public int SetListenOtherVoice(string userID, bool isOn)
    {
        int result = (int)YouMeVoiceAPI.GetInstance().SetListenOtherVoice(userID, isOn);
        return result;
    }

    public int GetChannelUserList(string channelID,int maxCount,bool notifyMemChange)
    {
        // Returns the SDK's result code as an int.
        int result = (int)YouMeVoiceAPI.GetInstance().GetChannelUserList(channelID, maxCount, notifyMemChange);
        return result;
    }

    void Start()
    {
         WELLANOLog.LogImpt("YoumeVoiceHandler Start");
    }

    void Update()
    {
    }
}
