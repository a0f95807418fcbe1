// Stand-in of the YouMe voice SDK (YouMe.YouMeVoiceAPI): no voice service; each call answers success, keeps its state
// and sends the events it causes to the callback object, as "event,error,channel,param" to its OnEvent.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace YouMe
{
    public enum YouMeErrorCode
    {
        YOUME_SUCCESS = 0,
        YOUME_ERROR_API_NOT_SUPPORTED = -1,
        YOUME_ERROR_INVALID_PARAM = -2,
        YOUME_ERROR_ALREADY_INIT = -3,
        YOUME_ERROR_NOT_INIT = -4,
        YOUME_ERROR_CHANNEL_EXIST = -5,
        YOUME_ERROR_CHANNEL_NOT_EXIST = -6,
        YOUME_ERROR_WRONG_STATE = -7,
        YOUME_ERROR_NOT_ALLOWED_MOBILE_NETWROK = -8,
        YOUME_ERROR_WRONG_CHANNEL_MODE = -9,
        YOUME_ERROR_TOO_MANY_CHANNELS = -10,
        YOUME_ERROR_TOKEN_ERROR = -11,
        YOUME_ERROR_NOT_IN_CHANNEL = -12,
        YOUME_ERROR_UNKNOWN = -1000,
    }

    public enum YOUME_RTC_SERVER_REGION
    {
        RTC_CN_SERVER = 0,
        RTC_HK_SERVER = 1,
        RTC_US_SERVER = 2,
        RTC_SG_SERVER = 3,
        RTC_KR_SERVER = 4,
        RTC_AU_SERVER = 5,
        RTC_DE_SERVER = 6,
        RTC_BR_SERVER = 7,
        RTC_IN_SERVER = 8,
        RTC_JP_SERVER = 9,
        RTC_IE_SERVER = 10,
        RTC_USW_SERVER = 11,
        RTC_USM_SERVER = 12,
        RTC_CA_SERVER = 13,
        RTC_LON_SERVER = 14,
        RTC_FRA_SERVER = 15,
        RTC_DXB_SERVER = 16,
        RTC_EXT_SERVER = 10000,
        RTC_DEFAULT_SERVER = 10001,
    }

    public enum YouMeUserRole
    {
        YOUME_USER_NONE = 0,
        YOUME_USER_TALKER_FREE = 1,
        YOUME_USER_TALKER_ON_DEMAND = 2,
        YOUME_USER_LISTENER = 3,
        YOUME_USER_COMMANDER = 4,
        YOUME_USER_HOST = 5,
        YOUME_USER_GUSET = 6,
    }

    /// <summary>
    /// Event codes this stand-in sends (the first field of OnEvent).
    /// </summary>
    public enum YouMeEvent
    {
        YOUME_EVENT_INIT_OK = 0,
        YOUME_EVENT_INIT_FAILED = 1,
        YOUME_EVENT_JOIN_OK = 2,
        YOUME_EVENT_JOIN_FAILED = 3,
        YOUME_EVENT_LEAVED_ONE = 4,
        YOUME_EVENT_LEAVED_ALL = 5,
        YOUME_EVENT_PAUSED = 6,
        YOUME_EVENT_RESUMED = 7,
        YOUME_EVENT_SPEAK_SUCCESS = 8,
        YOUME_EVENT_SPEAK_FAILED = 9,
        YOUME_EVENT_BGM_STOPPED = 13,
        YOUME_EVENT_LISTEN_OTHER_ON = 27,
        YOUME_EVENT_LISTEN_OTHER_OFF = 28,
        YOUME_EVENT_LOCAL_MIC_ON = 29,
        YOUME_EVENT_LOCAL_MIC_OFF = 30,
        YOUME_EVENT_LOCAL_SPEAKER_ON = 31,
        YOUME_EVENT_LOCAL_SPEAKER_OFF = 32,
        YOUME_EVENT_SEND_MESSAGE_RESULT = 48,
        YOUME_EVENT_KICK_RESULT = 50,
    }

    public class YouMeVoiceAPI
    {
        public delegate void UnityPcmCallbackDelegate(IntPtr data);

        public class YoumePcmCallbackData
        {
            public int channelNum;
            public int samplingRateHz;
            public int bytesPerSample;
            public byte[] data;
            public int dataSizeInByte;
        }

        private const int SdkVersion = 0x02050000;

        private static YouMeVoiceAPI s_Instance;

        private string m_CallbackObject;
        private bool m_Inited;
        private YOUME_RTC_SERVER_REGION m_Region = YOUME_RTC_SERVER_REGION.RTC_CN_SERVER;
        private string m_ExtRegionName = string.Empty;
        private string m_UserID;
        private YouMeUserRole m_Role = YouMeUserRole.YOUME_USER_NONE;
        private readonly List<string> m_Channels = new List<string>();
        private string m_SpeakChannel;
        private bool m_Paused;
        private bool m_SpeakerMute;
        private bool m_MicMute = true;
        private bool m_AutoSendStatus;
        private bool m_OutputToSpeaker = true;
        private bool m_UseMobileNetwork = true;
        private uint m_Volume = 100;
        private int m_BgmVolume = 50;
        private string m_Bgm;
        private float m_PitchSemiTones;
        private string m_Token = string.Empty;
        private readonly HashSet<string> m_NotListened = new HashSet<string>();
        private int m_MessageSerial;
        private Action<YoumePcmCallbackData> m_PcmCallback;

        public static YouMeVoiceAPI GetInstance()
        {
            if (s_Instance == null)
                s_Instance = new YouMeVoiceAPI();
            return s_Instance;
        }

        /// <summary>
        /// Names the GameObject whose OnEvent and OnMemberChange receive the SDK's messages.
        /// </summary>
        public void SetCallback(string strObjName)
        {
            m_CallbackObject = strObjName;
        }

        private void Raise(YouMeEvent evt, YouMeErrorCode err, string channel, string param)
        {
            YouMeCallbackDispatcher.Post(m_CallbackObject, "OnEvent", (int)evt + "," + (int)err + "," + (channel ?? string.Empty) + "," + (param ?? string.Empty));
        }

        private void RaiseMemberChange(string channel, IEnumerable<string> users, bool isJoin)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{\"channelid\":\"").Append(channel).Append("\",\"memchange\":[");
            bool first = true;
            foreach (string user in users)
            {
                if (!first)
                    sb.Append(',');
                sb.Append("{\"userid\":\"").Append(user).Append("\",\"isJoin\":").Append(isJoin ? "true" : "false").Append('}');
                first = false;
            }
            sb.Append("]}");
            YouMeCallbackDispatcher.Post(m_CallbackObject, "OnMemberChange", sb.ToString());
        }

        /// <summary>
        /// The app secret is ignored and no server is contacted: any non-empty key succeeds, and
        /// INIT_OK reaches the callback object only on a later frame.
        /// </summary>
        public YouMeErrorCode Init(string strAppKey, string strAPPSecret, YOUME_RTC_SERVER_REGION serverRegionId, string strExtServerRegionName)
        {
            if (string.IsNullOrEmpty(strAppKey))
                return YouMeErrorCode.YOUME_ERROR_INVALID_PARAM;
            if (m_Inited)
                return YouMeErrorCode.YOUME_ERROR_ALREADY_INIT;
            m_Inited = true;
            SetServerRegion(serverRegionId, strExtServerRegionName);
            Raise(YouMeEvent.YOUME_EVENT_INIT_OK, YouMeErrorCode.YOUME_SUCCESS, string.Empty, string.Empty);
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public YouMeErrorCode UnInit()
        {
            if (!m_Inited)
                return YouMeErrorCode.YOUME_ERROR_NOT_INIT;
            m_Channels.Clear();
            m_SpeakChannel = null;
            m_Inited = false;
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public void SetServerRegion(string[] regionNames)
        {
            m_Region = YOUME_RTC_SERVER_REGION.RTC_EXT_SERVER;
            m_ExtRegionName = regionNames != null ? string.Join(",", regionNames) : string.Empty;
        }

        public void SetServerRegion(YOUME_RTC_SERVER_REGION serverRegionId, string strExtServerRegionName)
        {
            m_Region = serverRegionId;
            m_ExtRegionName = strExtServerRegionName ?? string.Empty;
        }

        public YouMeErrorCode SetOutputToSpeaker(bool bOutputToSpeaker)
        {
            m_OutputToSpeaker = bOutputToSpeaker;
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public void SetSpeakerMute(bool bOn)
        {
            if (m_SpeakerMute == bOn)
                return;
            m_SpeakerMute = bOn;
            Raise(bOn ? YouMeEvent.YOUME_EVENT_LOCAL_SPEAKER_OFF : YouMeEvent.YOUME_EVENT_LOCAL_SPEAKER_ON, YouMeErrorCode.YOUME_SUCCESS, m_SpeakChannel, m_UserID);
        }

        public bool GetSpeakerMute()
        {
            return m_SpeakerMute;
        }

        public void SetMicrophoneMute(bool mute)
        {
            if (m_MicMute == mute)
                return;
            m_MicMute = mute;
            Raise(mute ? YouMeEvent.YOUME_EVENT_LOCAL_MIC_OFF : YouMeEvent.YOUME_EVENT_LOCAL_MIC_ON, YouMeErrorCode.YOUME_SUCCESS, m_SpeakChannel, m_UserID);
        }

        public bool GetMicrophoneMute()
        {
            return m_MicMute;
        }

        public void SetAutoSendStatus(bool bAutoSend)
        {
            m_AutoSendStatus = bAutoSend;
        }

        public void SetVolume(uint uiVolume)
        {
            m_Volume = Math.Min(uiVolume, 100u);
        }

        public int GetVolume()
        {
            return (int)m_Volume;
        }

        public void SetUseMobileNetworkEnabled(bool bEnabled)
        {
            m_UseMobileNetwork = bEnabled;
        }

        public bool GetUseMobileNetworkEnabled()
        {
            return m_UseMobileNetwork;
        }

        /// <summary>
        /// Joins one channel, leaving the others first; the join event and the local user's arrival follow.
        /// </summary>
        public YouMeErrorCode JoinChannelSingleMode(string strUserID, string strChannelID, YouMeUserRole userRole, bool bCheckRoomExist)
        {
            if (m_Channels.Count > 0 && !m_Channels.Contains(strChannelID))
                LeaveChannelAll();
            return Join(strUserID, strChannelID, userRole);
        }

        public YouMeErrorCode JoinChannelMultiMode(string strUserID, string strChannelID, bool bCheckRoomExist)
        {
            return Join(strUserID, strChannelID, YouMeUserRole.YOUME_USER_LISTENER);
        }

        public YouMeErrorCode JoinChannelMultiMode(string strUserID, string strChannelID, YouMeUserRole userRole, bool bCheckRoomExist)
        {
            return Join(strUserID, strChannelID, userRole);
        }

        private YouMeErrorCode Join(string strUserID, string strChannelID, YouMeUserRole userRole)
        {
            if (!m_Inited)
                return YouMeErrorCode.YOUME_ERROR_NOT_INIT;
            if (string.IsNullOrEmpty(strUserID) || string.IsNullOrEmpty(strChannelID))
                return YouMeErrorCode.YOUME_ERROR_INVALID_PARAM;
            if (m_Channels.Contains(strChannelID))
                return YouMeErrorCode.YOUME_ERROR_CHANNEL_EXIST;
            m_UserID = strUserID;
            m_Role = userRole;
            m_Channels.Add(strChannelID);
            m_SpeakChannel = strChannelID;
            Raise(YouMeEvent.YOUME_EVENT_JOIN_OK, YouMeErrorCode.YOUME_SUCCESS, strChannelID, strUserID);
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public YouMeErrorCode SpeakToChannel(string strChannelID)
        {
            if (!m_Channels.Contains(strChannelID))
                return YouMeErrorCode.YOUME_ERROR_CHANNEL_NOT_EXIST;
            m_SpeakChannel = strChannelID;
            Raise(YouMeEvent.YOUME_EVENT_SPEAK_SUCCESS, YouMeErrorCode.YOUME_SUCCESS, strChannelID, m_UserID);
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public YouMeErrorCode LeaveChannelMultiMode(string strChannelID)
        {
            if (!m_Channels.Remove(strChannelID))
                return YouMeErrorCode.YOUME_ERROR_CHANNEL_NOT_EXIST;
            if (m_SpeakChannel == strChannelID)
                m_SpeakChannel = m_Channels.Count > 0 ? m_Channels[0] : null;
            Raise(YouMeEvent.YOUME_EVENT_LEAVED_ONE, YouMeErrorCode.YOUME_SUCCESS, strChannelID, m_UserID);
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public YouMeErrorCode LeaveChannelAll()
        {
            if (!m_Inited)
                return YouMeErrorCode.YOUME_ERROR_NOT_INIT;
            m_Channels.Clear();
            m_SpeakChannel = null;
            Raise(YouMeEvent.YOUME_EVENT_LEAVED_ALL, YouMeErrorCode.YOUME_SUCCESS, string.Empty, m_UserID);
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        /// <summary>
        /// The callback is kept but never called, since no audio is captured; bOutputToSpeaker is
        /// ignored.
        /// </summary>
        public YouMeErrorCode SetPcmCallback(Action<YoumePcmCallbackData> callback, bool bOutputToSpeaker)
        {
            m_PcmCallback = callback;
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        /// <summary>
        /// This and SetOtherSpeakerMute only check that some channel is joined: the user id and
        /// mute flag are ignored and no event is raised.
        /// </summary>
        public YouMeErrorCode SetOtherMicMute(string strUserID, bool mute)
        {
            return m_Channels.Count > 0 ? YouMeErrorCode.YOUME_SUCCESS : YouMeErrorCode.YOUME_ERROR_NOT_IN_CHANNEL;
        }

        public YouMeErrorCode SetOtherSpeakerMute(string strUserID, bool mute)
        {
            return m_Channels.Count > 0 ? YouMeErrorCode.YOUME_SUCCESS : YouMeErrorCode.YOUME_ERROR_NOT_IN_CHANNEL;
        }

        public YouMeErrorCode SetListenOtherVoice(string strUserID, bool on)
        {
            if (m_Channels.Count == 0)
                return YouMeErrorCode.YOUME_ERROR_NOT_IN_CHANNEL;
            if (on)
                m_NotListened.Remove(strUserID);
            else
                m_NotListened.Add(strUserID);
            Raise(on ? YouMeEvent.YOUME_EVENT_LISTEN_OTHER_ON : YouMeEvent.YOUME_EVENT_LISTEN_OTHER_OFF, YouMeErrorCode.YOUME_SUCCESS, m_SpeakChannel, strUserID);
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        /// <summary>
        /// No file is opened: any non-empty path is accepted and bRepeat is ignored.
        /// </summary>
        public YouMeErrorCode PlayBackgroundMusic(string strFilePath, bool bRepeat)
        {
            if (string.IsNullOrEmpty(strFilePath))
                return YouMeErrorCode.YOUME_ERROR_INVALID_PARAM;
            m_Bgm = strFilePath;
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public YouMeErrorCode PauseBackgroundMusic()
        {
            return m_Bgm != null ? YouMeErrorCode.YOUME_SUCCESS : YouMeErrorCode.YOUME_ERROR_WRONG_STATE;
        }

        public YouMeErrorCode ResumeBackgroundMusic()
        {
            return m_Bgm != null ? YouMeErrorCode.YOUME_SUCCESS : YouMeErrorCode.YOUME_ERROR_WRONG_STATE;
        }

        public YouMeErrorCode StopBackgroundMusic()
        {
            if (m_Bgm == null)
                return YouMeErrorCode.YOUME_ERROR_WRONG_STATE;
            m_Bgm = null;
            Raise(YouMeEvent.YOUME_EVENT_BGM_STOPPED, YouMeErrorCode.YOUME_SUCCESS, string.Empty, string.Empty);
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public YouMeErrorCode SetBackgroundMusicVolume(int vol)
        {
            m_BgmVolume = Math.Max(0, Math.Min(100, vol));
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public int GetBackgroundMusicVolume()
        {
            return m_BgmVolume;
        }

        /// <summary>
        /// These four settings keep nothing and only answer success.
        /// </summary>
        public YouMeErrorCode SetHeadsetMonitorOn(bool micEnabled, bool bgmEnabled) { return YouMeErrorCode.YOUME_SUCCESS; }
        public YouMeErrorCode SetReverbEnabled(bool bEnabled) { return YouMeErrorCode.YOUME_SUCCESS; }
        public YouMeErrorCode SetVadCallbackEnabled(bool bEnabled) { return YouMeErrorCode.YOUME_SUCCESS; }
        public YouMeErrorCode SetMicLevelCallback(int maxLevel) { return YouMeErrorCode.YOUME_SUCCESS; }

        public YouMeErrorCode PauseChannel()
        {
            if (m_Channels.Count == 0)
                return YouMeErrorCode.YOUME_ERROR_NOT_IN_CHANNEL;
            m_Paused = true;
            Raise(YouMeEvent.YOUME_EVENT_PAUSED, YouMeErrorCode.YOUME_SUCCESS, m_SpeakChannel, string.Empty);
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public YouMeErrorCode ResumeChannel()
        {
            if (!m_Paused)
                return YouMeErrorCode.YOUME_ERROR_WRONG_STATE;
            m_Paused = false;
            Raise(YouMeEvent.YOUME_EVENT_RESUMED, YouMeErrorCode.YOUME_SUCCESS, m_SpeakChannel, string.Empty);
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public float GetSoundtouchPitchSemiTones() { return m_PitchSemiTones; }

        public YouMeErrorCode SetSoundtouchPitchSemiTones(float fPitchSemiTones)
        {
            m_PitchSemiTones = Math.Max(-12f, Math.Min(12f, fPitchSemiTones));
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        /// <summary>
        /// Both time limits are ignored.
        /// </summary>
        public void SetRecordingTimeMs(uint timeMs) { }
        public void SetPlayingTimeMs(uint timeMs) { }

        public int GetSDKVersion() { return SdkVersion; }

        /// <summary>
        /// Nothing is sent and no answer ever follows; the id is the next value of the serial that
        /// SendMessage also uses.
        /// </summary>
        public YouMeErrorCode RequestRestApi(string strCommand, string strQueryBody, ref int requestID)
        {
            requestID = ++m_MessageSerial;
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        /// <summary>
        /// The channel's users are the local user only; they come back through OnMemberChange.
        /// </summary>
        public YouMeErrorCode GetChannelUserList(string strChannelID, int maxCount, bool notifyMemChange)
        {
            // notifyMemChange is ignored, and any maxCount other than 0, negative ones included,
            // lists the local user.
            if (!m_Channels.Contains(strChannelID))
                return YouMeErrorCode.YOUME_ERROR_CHANNEL_NOT_EXIST;
            List<string> users = new List<string>();
            if (maxCount != 0 && m_UserID != null)
                users.Add(m_UserID);
            RaiseMemberChange(strChannelID, users, true);
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public void SetToken(string strToken) { m_Token = strToken ?? string.Empty; }
        public YouMeErrorCode SetReleaseMicWhenMute(bool enabled) { return YouMeErrorCode.YOUME_SUCCESS; }
        public YouMeErrorCode SetExitCommModeWhenHeadsetPlugin(bool enabled) { return YouMeErrorCode.YOUME_SUCCESS; }

        /// <summary>
        /// The mic-grabbing and invitation calls only check channel membership; none keeps its
        /// options or raises an event.
        /// </summary>
        public YouMeErrorCode SetGrabMicOption(string channelID, int mode, int maxAllowCount, int maxTalkTime, uint voteTime) { return InChannel(channelID); }
        public YouMeErrorCode StartGrabMicAction(string channelID, string strContent) { return InChannel(channelID); }
        public YouMeErrorCode StopGrabMicAction(string channelID, string strContent) { return InChannel(channelID); }
        public YouMeErrorCode requestGrabMic(string channelID, int score, bool isAutoOpenMic, string strContent) { return InChannel(channelID); }
        public YouMeErrorCode releaseGrabMic(string channelID) { return InChannel(channelID); }
        public YouMeErrorCode setInviteMicOption(string channelID, int waitTimeout, int maxTalkTime) { return InChannel(channelID); }
        public YouMeErrorCode requestInviteMic(string channelID, string strUserID, string strContent) { return InChannel(channelID); }
        public YouMeErrorCode responseInviteMic(string strUserID, bool isAccept, string strContent) { return m_Channels.Count > 0 ? YouMeErrorCode.YOUME_SUCCESS : YouMeErrorCode.YOUME_ERROR_NOT_IN_CHANNEL; }
        public YouMeErrorCode stopInviteMic() { return m_Channels.Count > 0 ? YouMeErrorCode.YOUME_SUCCESS : YouMeErrorCode.YOUME_ERROR_NOT_IN_CHANNEL; }

        private YouMeErrorCode InChannel(string channelID)
        {
            return m_Channels.Contains(channelID) ? YouMeErrorCode.YOUME_SUCCESS : YouMeErrorCode.YOUME_ERROR_CHANNEL_NOT_EXIST;
        }

        /// <summary>
        /// The message goes nowhere; its serial comes back at once and the send result follows as an event.
        /// </summary>
        public YouMeErrorCode SendMessage(string channelID, string strContent, ref int requestID)
        {
            YouMeErrorCode res = InChannel(channelID);
            if (res != YouMeErrorCode.YOUME_SUCCESS)
                return res;
            requestID = ++m_MessageSerial;
            Raise(YouMeEvent.YOUME_EVENT_SEND_MESSAGE_RESULT, YouMeErrorCode.YOUME_SUCCESS, channelID, requestID.ToString());
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public YouMeErrorCode SetWhiteUserList(string channelID, string whiteUserList) { return InChannel(channelID); }

        /// <summary>
        /// The user is not removed from any channel and lastTime is ignored; only the KICK_RESULT
        /// event is queued.
        /// </summary>
        public YouMeErrorCode KickOtherFromChannel(string userID, string channelID, int lastTime)
        {
            YouMeErrorCode res = InChannel(channelID);
            if (res == YouMeErrorCode.YOUME_SUCCESS)
                Raise(YouMeEvent.YOUME_EVENT_KICK_RESULT, YouMeErrorCode.YOUME_SUCCESS, channelID, userID);
            return res;
        }

        public YouMeErrorCode SetUserRole(YouMeUserRole userRole)
        {
            m_Role = userRole;
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public YouMeUserRole GetUserRole() { return m_Role; }
        /// <summary>
        /// No microphone is held, so both answer true at once.
        /// </summary>
        public bool ReleaseMicSync() { return true; }
        public bool ResumeMicSync() { return true; }

        // The SDK's native entry points, answered by the same instance.
        public static int youme_init(string strAppKey, string strAPPSecret, int serverRegionId, string pExtServerRegionName) { return (int)GetInstance().Init(strAppKey, strAPPSecret, (YOUME_RTC_SERVER_REGION)serverRegionId, pExtServerRegionName); }
        public static int youme_unInit() { return (int)GetInstance().UnInit(); }
        /// <summary>
        /// No message ever waits here: events reach the callback object through
        /// YouMeCallbackDispatcher instead.
        /// </summary>
        public static IntPtr youme_getCbMessage() { return IntPtr.Zero; }
        public static void youme_freeCbMessage(IntPtr pMsg) { }
        public static int youme_setOutputToSpeaker(bool bOutputToSpeaker) { return (int)GetInstance().SetOutputToSpeaker(bOutputToSpeaker); }
        public static void youme_setSpeakerMute(bool bOn) { GetInstance().SetSpeakerMute(bOn); }
        public static bool youme_getSpeakerMute() { return GetInstance().GetSpeakerMute(); }
        public static bool youme_getMicrophoneMute() { return GetInstance().GetMicrophoneMute(); }
        public static void youme_setMicrophoneMute(bool mute) { GetInstance().SetMicrophoneMute(mute); }
        public static void youme_setAutoSendStatus(bool bAutoSend) { GetInstance().SetAutoSendStatus(bAutoSend); }
        public static int youme_getVolume() { return GetInstance().GetVolume(); }
        public static void youme_setVolume(uint uiVolume) { GetInstance().SetVolume(uiVolume); }
        public static bool youme_getUseMobileNetworkEnabled() { return GetInstance().GetUseMobileNetworkEnabled(); }
        public static void youme_setUseMobileNetworkEnabled(bool bEnabled) { GetInstance().SetUseMobileNetworkEnabled(bEnabled); }
        public static int youme_joinChannelSingleMode(string strUserID, string strChannelID, int userRole, bool bCheckRoomExist) { return (int)GetInstance().JoinChannelSingleMode(strUserID, strChannelID, (YouMeUserRole)userRole, bCheckRoomExist); }
        public static int youme_joinChannelMultiMode(string strUserID, string strChannelID, int userRole, bool bCheckRoomExist) { return (int)GetInstance().JoinChannelMultiMode(strUserID, strChannelID, (YouMeUserRole)userRole, bCheckRoomExist); }
        public static int youme_speakToChannel(string strChannelID) { return (int)GetInstance().SpeakToChannel(strChannelID); }
        public static int youme_leaveChannelMultiMode(string strChannelID) { return (int)GetInstance().LeaveChannelMultiMode(strChannelID); }
        public static int youme_leaveChannelAll() { return (int)GetInstance().LeaveChannelAll(); }
        /// <summary>
        /// The delegate is dropped and the instance is not reached, so the callback stored by
        /// SetPcmCallback is left unchanged.
        /// </summary>
        public static int youme_setPcmCallback(UnityPcmCallbackDelegate callback, bool bOutputToSpeaker) { return (int)YouMeErrorCode.YOUME_SUCCESS; }
        public static int youme_setOtherMicMute(string strUserID, bool mute) { return (int)GetInstance().SetOtherMicMute(strUserID, mute); }
        public static int youme_setOtherSpeakerMute(string strUserID, bool mute) { return (int)GetInstance().SetOtherSpeakerMute(strUserID, mute); }
        public static int youme_setListenOtherVoice(string strUserID, bool on) { return (int)GetInstance().SetListenOtherVoice(strUserID, on); }
        /// <summary>
        /// bAppend is ignored: the region and name always replace the earlier ones.
        /// </summary>
        public static void youme_setServerRegion(int regionId, string strExtRegionName, bool bAppend) { GetInstance().SetServerRegion((YOUME_RTC_SERVER_REGION)regionId, strExtRegionName); }
        public static int youme_playBackgroundMusic(string pFilePath, bool bRepeat) { return (int)GetInstance().PlayBackgroundMusic(pFilePath, bRepeat); }
        public static int youme_pauseBackgroundMusic() { return (int)GetInstance().PauseBackgroundMusic(); }
        public static int youme_resumeBackgroundMusic() { return (int)GetInstance().ResumeBackgroundMusic(); }
        public static int youme_stopBackgroundMusic() { return (int)GetInstance().StopBackgroundMusic(); }
        public static int youme_setBackgroundMusicVolume(int vol) { return (int)GetInstance().SetBackgroundMusicVolume(vol); }
        public static int youme_getBackgroundMusicVolume() { return GetInstance().GetBackgroundMusicVolume(); }
        public static int youme_setHeadsetMonitorOn(bool micEnabled, bool bgmEnabled) { return (int)GetInstance().SetHeadsetMonitorOn(micEnabled, bgmEnabled); }
        public static int youme_setReverbEnabled(bool bEnabled) { return (int)GetInstance().SetReverbEnabled(bEnabled); }
        public static int youme_setVadCallbackEnabled(bool bEnabled) { return (int)GetInstance().SetVadCallbackEnabled(bEnabled); }
        public static int youme_setMicLevelCallback(int maxLevel) { return (int)GetInstance().SetMicLevelCallback(maxLevel); }
        public static int youme_pauseChannel() { return (int)GetInstance().PauseChannel(); }
        public static int youme_resumeChannel() { return (int)GetInstance().ResumeChannel(); }
        public static float youme_getSoundtouchPitchSemiTones() { return GetInstance().GetSoundtouchPitchSemiTones(); }
        public static int youme_setSoundtouchPitchSemiTones(float fPitchSemiTones) { return (int)GetInstance().SetSoundtouchPitchSemiTones(fPitchSemiTones); }
        public static void youme_setRecordingTimeMs(uint timeMs) { GetInstance().SetRecordingTimeMs(timeMs); }
        public static void youme_setPlayingTimeMs(uint timeMs) { GetInstance().SetPlayingTimeMs(timeMs); }
        public static int youme_getSDKVersion() { return GetInstance().GetSDKVersion(); }
        public static int youme_requestRestApi(string strCommand, string strQueryBody, ref int requestID) { return (int)GetInstance().RequestRestApi(strCommand, strQueryBody, ref requestID); }
        public static int youme_getChannelUserList(string strChannelID, int maxCount, bool notifyMemChange) { return (int)GetInstance().GetChannelUserList(strChannelID, maxCount, notifyMemChange); }
        public static int youme_setToken(string strToken) { GetInstance().SetToken(strToken); return (int)YouMeErrorCode.YOUME_SUCCESS; }
        public static int youme_setReleaseMicWhenMute(bool enabled) { return (int)GetInstance().SetReleaseMicWhenMute(enabled); }
        public static int youme_setExitCommModeWhenHeadsetPlugin(bool enabled) { return (int)GetInstance().SetExitCommModeWhenHeadsetPlugin(enabled); }
        public static int youme_setGrabMicOption(string channelID, int mode, int maxAllowCount, int maxTalkTime, uint voteTime) { return (int)GetInstance().SetGrabMicOption(channelID, mode, maxAllowCount, maxTalkTime, voteTime); }
        public static int youme_startGrabMicAction(string channelID, string pContent) { return (int)GetInstance().StartGrabMicAction(channelID, pContent); }
        public static int youme_stopGrabMicAction(string channelID, string pContent) { return (int)GetInstance().StopGrabMicAction(channelID, pContent); }
        public static int youme_requestGrabMic(string channelID, int score, bool isAutoOpenMic, string pContent) { return (int)GetInstance().requestGrabMic(channelID, score, isAutoOpenMic, pContent); }
        public static int youme_releaseGrabMic(string channelID) { return (int)GetInstance().releaseGrabMic(channelID); }
        public static int youme_setInviteMicOption(string channelID, int waitTimeout, int maxTalkTime) { return (int)GetInstance().setInviteMicOption(channelID, waitTimeout, maxTalkTime); }
        public static int youme_requestInviteMic(string channelID, string pUserID, string pContent) { return (int)GetInstance().requestInviteMic(channelID, pUserID, pContent); }
        public static int youme_responseInviteMic(string pUserID, bool isAccept, string pContent) { return (int)GetInstance().responseInviteMic(pUserID, isAccept, pContent); }
        public static int youme_stopInviteMic() { return (int)GetInstance().stopInviteMic(); }
        public static int youme_sendMessage(string channelID, string pContent, ref int requestID) { return (int)GetInstance().SendMessage(channelID, pContent, ref requestID); }
        public static int youme_setWhiteUserList(string channelID, string whiteUserList) { return (int)GetInstance().SetWhiteUserList(channelID, whiteUserList); }
        public static int youme_setUserRole(int userRole) { return (int)GetInstance().SetUserRole((YouMeUserRole)userRole); }
        public static int youme_getUserRole() { return (int)GetInstance().GetUserRole(); }
        public static int youme_kickOtherFromChannel(string pUserID, string pChannelID, int lastTime) { return (int)GetInstance().KickOtherFromChannel(pUserID, pChannelID, lastTime); }
        public static bool youme_releaseMicSync() { return GetInstance().ReleaseMicSync(); }
        public static bool youme_resumeMicSync() { return GetInstance().ResumeMicSync(); }
    }

    /// <summary>
    /// Delivers the SDK's messages on the next frames, as the native SDK does, by SendMessage to the
    /// named callback object.
    /// </summary>
    public class YouMeCallbackDispatcher : MonoBehaviour
    {
        private static YouMeCallbackDispatcher s_Instance;
        private static readonly Queue<string[]> s_Messages = new Queue<string[]>();

        internal static void Post(string objectName, string method, string message)
        {
            if (string.IsNullOrEmpty(objectName))
                return;
            if (s_Instance == null)
            {
                GameObject go = new GameObject("[YouMeCallbackDispatcher]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                s_Instance = go.AddComponent<YouMeCallbackDispatcher>();
            }
            s_Messages.Enqueue(new string[] { objectName, method, message });
        }

        void Update()
        {
            int count = s_Messages.Count;
            for (int i = 0; i < count; i++)
            {
                string[] msg = s_Messages.Dequeue();
                GameObject target = GameObject.Find(msg[0]);
                if (target != null)
                    target.SendMessage(msg[1], msg[2], SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
