/*
 * Exposes the YouMe.YouMeVoiceAPI voice interface to Lua by registering static C# functions under
 * the library name YouMe.YouMeVoiceAPI. Each wrapper checks how many values are on the Lua stack
 * and converts Lua numbers, strings and booleans to the C# types its target expects. It then calls
 * the API, pushes any result back, and returns how many values it pushed. The youme_-prefixed
 * entries call static members and read their arguments from slot 1. The method-style entries
 * expect the object from GetInstance in slot 1 and read their arguments from slot 2 on. Two
 * entries choose an overload by stack size, and the two PCM callback setters wrap a Lua function
 * in a delegate that hands its Lua call to LuaDelegateColletor.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static members: the registration routine, one cached Type and one LuaCSFunction per
/// exported name. No wrapper stores anything between calls; each works only from the Lua state and
/// stack it is given, except that the PCM setters capture that state inside the delegate they pass
/// on.
/// </summary>
public class YouMe_YouMeVoiceAPIWrap
{
	/// <summary>
	/// Builds the Lua-name-to-function table and hands it to LuaScriptMgr.RegisterLib. It must run
	/// on a Lua state before scripts in that state can reach any of these names.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each Lua name maps to one static wrapper below, and Lua can reach a wrapper only through
		// a name listed here. The youme_ group reads arguments from slot 1. The capitalised and
		// method-style group treats slot 1 as the instance, so its argument counts are one higher.
		// youme_kickOtherFromChannel is listed without a method-style partner, and New maps to a
		// function that only raises an error.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("youme_init", youme_init),
			new LuaMethod("youme_unInit", youme_unInit),
			new LuaMethod("youme_getCbMessage", youme_getCbMessage),
			new LuaMethod("youme_freeCbMessage", youme_freeCbMessage),
			new LuaMethod("youme_setOutputToSpeaker", youme_setOutputToSpeaker),
			new LuaMethod("youme_setSpeakerMute", youme_setSpeakerMute),
			new LuaMethod("youme_getSpeakerMute", youme_getSpeakerMute),
			new LuaMethod("youme_getMicrophoneMute", youme_getMicrophoneMute),
			new LuaMethod("youme_setMicrophoneMute", youme_setMicrophoneMute),
			new LuaMethod("youme_setAutoSendStatus", youme_setAutoSendStatus),
			new LuaMethod("youme_getVolume", youme_getVolume),
			new LuaMethod("youme_setVolume", youme_setVolume),
			new LuaMethod("youme_getUseMobileNetworkEnabled", youme_getUseMobileNetworkEnabled),
			new LuaMethod("youme_setUseMobileNetworkEnabled", youme_setUseMobileNetworkEnabled),
			new LuaMethod("youme_joinChannelSingleMode", youme_joinChannelSingleMode),
			new LuaMethod("youme_joinChannelMultiMode", youme_joinChannelMultiMode),
			new LuaMethod("youme_speakToChannel", youme_speakToChannel),
			new LuaMethod("youme_leaveChannelMultiMode", youme_leaveChannelMultiMode),
			new LuaMethod("youme_leaveChannelAll", youme_leaveChannelAll),
			new LuaMethod("youme_setPcmCallback", youme_setPcmCallback),
			new LuaMethod("youme_setOtherMicMute", youme_setOtherMicMute),
			new LuaMethod("youme_setOtherSpeakerMute", youme_setOtherSpeakerMute),
			new LuaMethod("youme_setListenOtherVoice", youme_setListenOtherVoice),
			new LuaMethod("youme_setServerRegion", youme_setServerRegion),
			new LuaMethod("youme_playBackgroundMusic", youme_playBackgroundMusic),
			new LuaMethod("youme_pauseBackgroundMusic", youme_pauseBackgroundMusic),
			new LuaMethod("youme_resumeBackgroundMusic", youme_resumeBackgroundMusic),
			new LuaMethod("youme_stopBackgroundMusic", youme_stopBackgroundMusic),
			new LuaMethod("youme_setBackgroundMusicVolume", youme_setBackgroundMusicVolume),
			new LuaMethod("youme_getBackgroundMusicVolume", youme_getBackgroundMusicVolume),
			new LuaMethod("youme_setHeadsetMonitorOn", youme_setHeadsetMonitorOn),
			new LuaMethod("youme_setReverbEnabled", youme_setReverbEnabled),
			new LuaMethod("youme_setVadCallbackEnabled", youme_setVadCallbackEnabled),
			new LuaMethod("youme_setMicLevelCallback", youme_setMicLevelCallback),
			new LuaMethod("youme_pauseChannel", youme_pauseChannel),
			new LuaMethod("youme_resumeChannel", youme_resumeChannel),
			new LuaMethod("youme_getSoundtouchPitchSemiTones", youme_getSoundtouchPitchSemiTones),
			new LuaMethod("youme_setSoundtouchPitchSemiTones", youme_setSoundtouchPitchSemiTones),
			new LuaMethod("youme_setRecordingTimeMs", youme_setRecordingTimeMs),
			new LuaMethod("youme_setPlayingTimeMs", youme_setPlayingTimeMs),
			new LuaMethod("youme_getSDKVersion", youme_getSDKVersion),
			new LuaMethod("youme_requestRestApi", youme_requestRestApi),
			new LuaMethod("youme_getChannelUserList", youme_getChannelUserList),
			new LuaMethod("youme_setToken", youme_setToken),
			new LuaMethod("youme_setReleaseMicWhenMute", youme_setReleaseMicWhenMute),
			new LuaMethod("youme_setExitCommModeWhenHeadsetPlugin", youme_setExitCommModeWhenHeadsetPlugin),
			new LuaMethod("youme_setGrabMicOption", youme_setGrabMicOption),
			new LuaMethod("youme_startGrabMicAction", youme_startGrabMicAction),
			new LuaMethod("youme_stopGrabMicAction", youme_stopGrabMicAction),
			new LuaMethod("youme_requestGrabMic", youme_requestGrabMic),
			new LuaMethod("youme_releaseGrabMic", youme_releaseGrabMic),
			new LuaMethod("youme_setInviteMicOption", youme_setInviteMicOption),
			new LuaMethod("youme_requestInviteMic", youme_requestInviteMic),
			new LuaMethod("youme_responseInviteMic", youme_responseInviteMic),
			new LuaMethod("youme_stopInviteMic", youme_stopInviteMic),
			new LuaMethod("youme_sendMessage", youme_sendMessage),
			new LuaMethod("youme_setWhiteUserList", youme_setWhiteUserList),
			new LuaMethod("youme_setUserRole", youme_setUserRole),
			new LuaMethod("youme_getUserRole", youme_getUserRole),
			new LuaMethod("youme_kickOtherFromChannel", youme_kickOtherFromChannel),
			new LuaMethod("youme_releaseMicSync", youme_releaseMicSync),
			new LuaMethod("youme_resumeMicSync", youme_resumeMicSync),
			new LuaMethod("GetInstance", GetInstance),
			new LuaMethod("SetCallback", SetCallback),
			new LuaMethod("Init", Init),
			new LuaMethod("UnInit", UnInit),
			new LuaMethod("SetServerRegion", SetServerRegion),
			new LuaMethod("SetOutputToSpeaker", SetOutputToSpeaker),
			new LuaMethod("SetSpeakerMute", SetSpeakerMute),
			new LuaMethod("GetSpeakerMute", GetSpeakerMute),
			new LuaMethod("SetMicrophoneMute", SetMicrophoneMute),
			new LuaMethod("GetMicrophoneMute", GetMicrophoneMute),
			new LuaMethod("SetAutoSendStatus", SetAutoSendStatus),
			new LuaMethod("SetVolume", SetVolume),
			new LuaMethod("GetVolume", GetVolume),
			new LuaMethod("SetUseMobileNetworkEnabled", SetUseMobileNetworkEnabled),
			new LuaMethod("GetUseMobileNetworkEnabled", GetUseMobileNetworkEnabled),
			new LuaMethod("JoinChannelSingleMode", JoinChannelSingleMode),
			new LuaMethod("JoinChannelMultiMode", JoinChannelMultiMode),
			new LuaMethod("SpeakToChannel", SpeakToChannel),
			new LuaMethod("LeaveChannelMultiMode", LeaveChannelMultiMode),
			new LuaMethod("LeaveChannelAll", LeaveChannelAll),
			new LuaMethod("SetPcmCallback", SetPcmCallback),
			new LuaMethod("SetOtherMicMute", SetOtherMicMute),
			new LuaMethod("SetOtherSpeakerMute", SetOtherSpeakerMute),
			new LuaMethod("SetListenOtherVoice", SetListenOtherVoice),
			new LuaMethod("PlayBackgroundMusic", PlayBackgroundMusic),
			new LuaMethod("PauseBackgroundMusic", PauseBackgroundMusic),
			new LuaMethod("ResumeBackgroundMusic", ResumeBackgroundMusic),
			new LuaMethod("StopBackgroundMusic", StopBackgroundMusic),
			new LuaMethod("SetBackgroundMusicVolume", SetBackgroundMusicVolume),
			new LuaMethod("GetBackgroundMusicVolume", GetBackgroundMusicVolume),
			new LuaMethod("SetHeadsetMonitorOn", SetHeadsetMonitorOn),
			new LuaMethod("SetReverbEnabled", SetReverbEnabled),
			new LuaMethod("SetVadCallbackEnabled", SetVadCallbackEnabled),
			new LuaMethod("SetMicLevelCallback", SetMicLevelCallback),
			new LuaMethod("PauseChannel", PauseChannel),
			new LuaMethod("ResumeChannel", ResumeChannel),
			new LuaMethod("GetSoundtouchPitchSemiTones", GetSoundtouchPitchSemiTones),
			new LuaMethod("SetSoundtouchPitchSemiTones", SetSoundtouchPitchSemiTones),
			new LuaMethod("SetRecordingTimeMs", SetRecordingTimeMs),
			new LuaMethod("SetPlayingTimeMs", SetPlayingTimeMs),
			new LuaMethod("GetSDKVersion", GetSDKVersion),
			new LuaMethod("RequestRestApi", RequestRestApi),
			new LuaMethod("GetChannelUserList", GetChannelUserList),
			new LuaMethod("SetToken", SetToken),
			new LuaMethod("SetReleaseMicWhenMute", SetReleaseMicWhenMute),
			new LuaMethod("SetExitCommModeWhenHeadsetPlugin", SetExitCommModeWhenHeadsetPlugin),
			new LuaMethod("SetGrabMicOption", SetGrabMicOption),
			new LuaMethod("StartGrabMicAction", StartGrabMicAction),
			new LuaMethod("StopGrabMicAction", StopGrabMicAction),
			new LuaMethod("requestGrabMic", requestGrabMic),
			new LuaMethod("releaseGrabMic", releaseGrabMic),
			new LuaMethod("setInviteMicOption", setInviteMicOption),
			new LuaMethod("requestInviteMic", requestInviteMic),
			new LuaMethod("responseInviteMic", responseInviteMic),
			new LuaMethod("stopInviteMic", stopInviteMic),
			new LuaMethod("SendMessage", SendMessage),
			new LuaMethod("SetWhiteUserList", SetWhiteUserList),
			new LuaMethod("SetUserRole", SetUserRole),
			new LuaMethod("GetUserRole", GetUserRole),
			new LuaMethod("ReleaseMicSync", ReleaseMicSync),
			new LuaMethod("ResumeMicSync", ResumeMicSync),
			new LuaMethod("New", _CreateYouMe_YouMeVoiceAPI),
			new LuaMethod("GetClassType", GetClassType),
		};

		// No fields or properties are exported, so Lua reaches the API only through the function
		// table above.
		LuaField[] fields = new LuaField[]
		{
		};

		// Registers the table under YouMe.YouMeVoiceAPI with System.Object as the base type.
		// classType below names the same type, so GetClassType hands back the type registered
		// here.
		LuaScriptMgr.RegisterLib(L, "YouMe.YouMeVoiceAPI", typeof(YouMe.YouMeVoiceAPI), regs, fields, typeof(System.Object));
	}

	/// <summary>
	/// Bound to the Lua name New. It raises a Lua error instead of building an object, so scripts
	/// must obtain an instance through GetInstance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateYouMe_YouMeVoiceAPI(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so the return 0 after it is
		// there only because the delegate signature needs an int.
		LuaDLL.luaL_error(L, "YouMe.YouMeVoiceAPI class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Cached once so GetClassType pushes the same Type object on every call; it must stay in step
	/// with the type passed to RegisterLib.
	/// </summary>
	static Type classType = typeof(YouMe.YouMeVoiceAPI);

	/// <summary>
	/// Does not check the argument count and pushes the registered Type as its one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Static init wrapper that needs exactly four Lua values, in the order string, string, number,
	/// string. It returns the API's int code as a single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_init(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// The Lua number arrives as a double, and the cast to int drops the fraction toward zero:
		// 3.7 becomes 3 and -3.7 becomes -3. The other (int) casts in this class behave the same
		// way.
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		System.String arg3 = LuaScriptMgr.GetLuaString(L, 4);
		int o = YouMe.YouMeVoiceAPI.youme_init(arg0, arg1, arg2, arg3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes no arguments; CheckArgsCount fails if Lua passes any value. The int code is the only
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_unInit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = YouMe.YouMeVoiceAPI.youme_unInit();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Pushes the IntPtr returned by the API as its one result. youme_freeCbMessage below takes a
	/// pointer back, and it reads that pointer as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_getCbMessage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		IntPtr o = YouMe.YouMeVoiceAPI.youme_getCbMessage();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes one pointer value, passes it to the API and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_freeCbMessage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The pointer must arrive as a Lua number: it is read as a double, truncated to long, then
		// converted to IntPtr. Integer values are exact in this path only up to 2^53, the largest
		// range in which a double holds every integer.
		System.IntPtr arg0 = (System.IntPtr)(long)LuaScriptMgr.GetNumber(L, 1);
		YouMe.YouMeVoiceAPI.youme_freeCbMessage(arg0);
		return 0;
	}

	/// <summary>
	/// Reads one boolean and returns the API's int code as a single value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_setOutputToSpeaker(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 1);
		int o = YouMe.YouMeVoiceAPI.youme_setOutputToSpeaker(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// A setter with no result: it returns 0, so the Lua call yields nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_setSpeakerMute(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 1);
		YouMe.YouMeVoiceAPI.youme_setSpeakerMute(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the current speaker mute state as one Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_getSpeakerMute(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = YouMe.YouMeVoiceAPI.youme_getSpeakerMute();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Reads the microphone state and returns it to Lua as a single boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_getMicrophoneMute(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = YouMe.YouMeVoiceAPI.youme_getMicrophoneMute();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Passes one boolean to the API and returns 0, so Lua receives nothing back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_setMicrophoneMute(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 1);
		YouMe.YouMeVoiceAPI.youme_setMicrophoneMute(arg0);
		return 0;
	}

	/// <summary>
	/// Reads one boolean from slot 1; the API call has no result, so nothing is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_setAutoSendStatus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 1);
		YouMe.YouMeVoiceAPI.youme_setAutoSendStatus(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the int volume reported by the API as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_getVolume(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = YouMe.YouMeVoiceAPI.youme_getVolume();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Reads one number and passes it on as an unsigned volume; nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_setVolume(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The cast to uint drops the fraction, so 80.6 reaches the API as 80.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 1);
		YouMe.YouMeVoiceAPI.youme_setVolume(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the mobile-network flag as a single boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_getUseMobileNetworkEnabled(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = YouMe.YouMeVoiceAPI.youme_getUseMobileNetworkEnabled();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Passes one boolean to the API and returns 0 results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_setUseMobileNetworkEnabled(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 1);
		YouMe.YouMeVoiceAPI.youme_setUseMobileNetworkEnabled(arg0);
		return 0;
	}

	/// <summary>
	/// Needs four values in order: two strings, a number and a boolean. It returns the int code as
	/// one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_joinChannelSingleMode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// The method-style JoinChannelSingleMode reads the value in this position as a
		// YouMe.YouMeUserRole object. Here it is a plain number cast to int.
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		System.Boolean arg3 = LuaScriptMgr.GetBoolean(L, 4);
		int o = YouMe.YouMeVoiceAPI.youme_joinChannelSingleMode(arg0, arg1, arg2, arg3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same argument shape and conversions as youme_joinChannelSingleMode: string, string, number
	/// cast to int, boolean. The result is a single int code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_joinChannelMultiMode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		System.Boolean arg3 = LuaScriptMgr.GetBoolean(L, 4);
		int o = YouMe.YouMeVoiceAPI.youme_joinChannelMultiMode(arg0, arg1, arg2, arg3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Reads one string and returns the API's int code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_speakToChannel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		int o = YouMe.YouMeVoiceAPI.youme_speakToChannel(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes one string and pushes the int code the API returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_leaveChannelMultiMode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		int o = YouMe.YouMeVoiceAPI.youme_leaveChannelMultiMode(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes no arguments and pushes one int code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_leaveChannelAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = YouMe.YouMeVoiceAPI.youme_leaveChannelAll();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Slot 1 holds the callback and slot 2 a boolean. The callback may be a Lua function or an
	/// existing UnityPcmCallbackDelegate object, and the type check below decides how the delegate
	/// is obtained.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_setPcmCallback(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Starts as null and is assigned by whichever branch runs.
		YouMe.YouMeVoiceAPI.UnityPcmCallbackDelegate arg0 = null;
		LuaTypes funcType1 = LuaDLL.lua_type_32(L, 1);

		if (funcType1 != LuaTypes.LUA_TFUNCTION)
		{
			 // Slot 1 is not a Lua function, so it is fetched as a .NET object of the delegate
			 // type and passed on unchanged.
			 arg0 = (YouMe.YouMeVoiceAPI.UnityPcmCallbackDelegate)LuaScriptMgr.GetNetObject(L, 1, typeof(YouMe.YouMeVoiceAPI.UnityPcmCallbackDelegate));
		}
		else
		{
			// The lambda below captures both this Lua function reference and L. The reference
			// stays in use after this wrapper returns, and calls made through it run on that same
			// Lua state.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
			// The delegate does not call Lua directly. Each time the API invokes it, it hands a
			// closure to LuaDelegateColletor.AddFuncDelegate, and the Lua call happens whenever
			// that closure is run.
			arg0 = (param0) =>
			{
			    LuaDelegateColletor.AddFuncDelegate(delegate() 
				{
		            // BeginPCall returns the stack top that PCall and EndPCall use to find the
		            // call frame and restore the stack afterwards. PCall is told 1 argument
		            // because only param0 is pushed between them.
		            int top0 = func.BeginPCall();
                    // param0 is pushed with Push; the method-style SetPcmCallback pushes its
                    // YoumePcmCallbackData with PushObject instead.
                    LuaScriptMgr.Push(L, param0);
                    func.PCall(top0, 1);
                    func.EndPCall(top0);
				});
			};
		}

		// The boolean in slot 2 is read only after the delegate is built. Both values go to the
		// API, and its int code is the single result.
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 2);
		int o = YouMe.YouMeVoiceAPI.youme_setPcmCallback(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Reads a string and then a boolean, and returns the API's int code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_setOtherMicMute(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 2);
		int o = YouMe.YouMeVoiceAPI.youme_setOtherMicMute(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same shape as youme_setOtherMicMute: a string in slot 1, a boolean in slot 2 and one int
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_setOtherSpeakerMute(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 2);
		int o = YouMe.YouMeVoiceAPI.youme_setOtherSpeakerMute(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes a string and a boolean and pushes one int code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_setListenOtherVoice(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 2);
		int o = YouMe.YouMeVoiceAPI.youme_setListenOtherVoice(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes three values: a number cast to int, a string and a boolean. The call returns nothing
	/// to Lua. The method-style SetServerRegion reads the first value as a YOUME_RTC_SERVER_REGION
	/// object instead of a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_setServerRegion(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		System.Boolean arg2 = LuaScriptMgr.GetBoolean(L, 3);
		YouMe.YouMeVoiceAPI.youme_setServerRegion(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// Reads a string and a boolean and returns the int code from the API.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_playBackgroundMusic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 2);
		int o = YouMe.YouMeVoiceAPI.youme_playBackgroundMusic(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes no arguments and pushes the int code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_pauseBackgroundMusic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = YouMe.YouMeVoiceAPI.youme_pauseBackgroundMusic();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// No arguments; one int code is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_resumeBackgroundMusic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = YouMe.YouMeVoiceAPI.youme_resumeBackgroundMusic();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// No arguments; the API's int code is the only result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_stopBackgroundMusic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = YouMe.YouMeVoiceAPI.youme_stopBackgroundMusic();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Reads one number and returns the API's int code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_setBackgroundMusicVolume(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The fraction is dropped by the int cast, so 50.9 is passed as 50.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int o = YouMe.YouMeVoiceAPI.youme_setBackgroundMusicVolume(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes no arguments and pushes the int volume.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_getBackgroundMusicVolume(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = YouMe.YouMeVoiceAPI.youme_getBackgroundMusicVolume();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Reads two booleans, from slots 1 and 2 in that order, and returns one int code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_setHeadsetMonitorOn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 1);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 2);
		int o = YouMe.YouMeVoiceAPI.youme_setHeadsetMonitorOn(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// One boolean in, one int code out.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_setReverbEnabled(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 1);
		int o = YouMe.YouMeVoiceAPI.youme_setReverbEnabled(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Reads one boolean and pushes the API's int result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_setVadCallbackEnabled(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 1);
		int o = YouMe.YouMeVoiceAPI.youme_setVadCallbackEnabled(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Reads one number, cast to int with the fraction dropped, and returns the int code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_setMicLevelCallback(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int o = YouMe.YouMeVoiceAPI.youme_setMicLevelCallback(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// No arguments; returns the API's int code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_pauseChannel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = YouMe.YouMeVoiceAPI.youme_pauseChannel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// No arguments; pushes one int code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_resumeChannel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = YouMe.YouMeVoiceAPI.youme_resumeChannel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes no arguments and pushes the API's float result as its one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_getSoundtouchPitchSemiTones(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		float o = YouMe.YouMeVoiceAPI.youme_getSoundtouchPitchSemiTones();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Reads one number and returns the API's int code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_setSoundtouchPitchSemiTones(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The Lua double is narrowed to float, which keeps only about seven significant digits:
		// 1.23456789 arrives as roughly 1.234568.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		int o = YouMe.YouMeVoiceAPI.youme_setSoundtouchPitchSemiTones(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Reads one number as uint, dropping any fraction, and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_setRecordingTimeMs(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 1);
		YouMe.YouMeVoiceAPI.youme_setRecordingTimeMs(arg0);
		return 0;
	}

	/// <summary>
	/// Same conversion as youme_setRecordingTimeMs: one number cast to uint, with no result pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_setPlayingTimeMs(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 1);
		YouMe.YouMeVoiceAPI.youme_setPlayingTimeMs(arg0);
		return 0;
	}

	/// <summary>
	/// Takes no arguments and pushes the int version value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_getSDKVersion(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = YouMe.YouMeVoiceAPI.youme_getSDKVersion();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Returns two values to Lua: first the call's int code, then the third argument as it stands
	/// after the API call, which can change it through ref.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_requestRestApi(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// This value is read with GetNetObject and unboxed to int, not through GetNumber like the
		// other integer arguments in this class.
		int arg2 = (int)LuaScriptMgr.GetNetObject(L, 3, typeof(int));
		int o = YouMe.YouMeVoiceAPI.youme_requestRestApi(arg0, arg1, ref arg2);
		LuaScriptMgr.Push(L, o);
		// Pushed after the code, so a Lua caller receives (code, value) in that order.
		LuaScriptMgr.Push(L, arg2);
		return 2;
	}

	/// <summary>
	/// Needs a string, a number cast to int and a boolean, and returns one int code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_getChannelUserList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean arg2 = LuaScriptMgr.GetBoolean(L, 3);
		int o = YouMe.YouMeVoiceAPI.youme_getChannelUserList(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Reads one string and pushes the API's int code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_setToken(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		int o = YouMe.YouMeVoiceAPI.youme_setToken(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Passes one boolean and returns the int result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_setReleaseMicWhenMute(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 1);
		int o = YouMe.YouMeVoiceAPI.youme_setReleaseMicWhenMute(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    /// <summary>
    /// One boolean in slot 1; the API's int code is pushed as the single result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int youme_setExitCommModeWhenHeadsetPlugin(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 1);
        int o = YouMe.YouMeVoiceAPI.youme_setExitCommModeWhenHeadsetPlugin(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }


	/// <summary>
	/// Needs five values: a string, three numbers cast to int and a final number cast to uint. The
	/// result is a single int code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_setGrabMicOption(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		// Only this last value is converted to uint; the three before it are int, so their casts
		// keep their sign.
		uint arg4 = (uint)LuaScriptMgr.GetNumber(L, 5);
		int o = YouMe.YouMeVoiceAPI.youme_setGrabMicOption(arg0, arg1, arg2, arg3, arg4);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Reads two strings, from slots 1 and 2, and returns the int code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_startGrabMicAction(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		int o = YouMe.YouMeVoiceAPI.youme_startGrabMicAction(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same two-string shape as youme_startGrabMicAction, with one int result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_stopGrabMicAction(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		int o = YouMe.YouMeVoiceAPI.youme_stopGrabMicAction(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Needs four values: a string, a number cast to int, a boolean and a string. Returns one int
	/// code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_requestGrabMic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean arg2 = LuaScriptMgr.GetBoolean(L, 3);
		System.String arg3 = LuaScriptMgr.GetLuaString(L, 4);
		int o = YouMe.YouMeVoiceAPI.youme_requestGrabMic(arg0, arg1, arg2, arg3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Reads one string and returns the int code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_releaseGrabMic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		int o = YouMe.YouMeVoiceAPI.youme_releaseGrabMic(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Reads a string and two numbers cast to int, and pushes the API's int code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_setInviteMicOption(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		int o = YouMe.YouMeVoiceAPI.youme_setInviteMicOption(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes three strings, from slots 1 to 3, and returns one int code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_requestInviteMic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 3);
		int o = YouMe.YouMeVoiceAPI.youme_requestInviteMic(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Reads a string, a boolean and a string, in that order, and returns the int code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_responseInviteMic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 2);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 3);
		int o = YouMe.YouMeVoiceAPI.youme_responseInviteMic(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes no arguments and pushes one int code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_stopInviteMic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = YouMe.YouMeVoiceAPI.youme_stopInviteMic();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Uses the same ref pattern as youme_requestRestApi. Slot 3 is unboxed from a .NET object, and
	/// Lua receives two results: the int code, then that value as it stands after the call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_sendMessage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNetObject(L, 3, typeof(int));
		int o = YouMe.YouMeVoiceAPI.youme_sendMessage(arg0, arg1, ref arg2);
		LuaScriptMgr.Push(L, o);
		// The second result holds whatever the ref call left in the value.
		LuaScriptMgr.Push(L, arg2);
		return 2;
	}

	/// <summary>
	/// Reads two strings and returns the API's int code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_setWhiteUserList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		int o = YouMe.YouMeVoiceAPI.youme_setWhiteUserList(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Reads one number cast to int; the method-style SetUserRole reads this value as a
	/// YouMeUserRole object instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_setUserRole(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int o = YouMe.YouMeVoiceAPI.youme_setUserRole(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes no arguments and pushes the role as a plain int, where the method-style GetUserRole
	/// pushes a YouMeUserRole.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_getUserRole(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = YouMe.YouMeVoiceAPI.youme_getUserRole();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Needs a string, a string and a number cast to int, and returns one int code. The
	/// registration table has no method-style entry for this call, so Lua reaches it only through
	/// this static name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_kickOtherFromChannel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		int o = YouMe.YouMeVoiceAPI.youme_kickOtherFromChannel(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes no arguments and pushes one boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_releaseMicSync(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = YouMe.YouMeVoiceAPI.youme_releaseMicSync();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes no arguments and returns the API's boolean result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int youme_resumeMicSync(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = YouMe.YouMeVoiceAPI.youme_resumeMicSync();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Pushes the object from YouMeVoiceAPI.GetInstance with PushObject, so Lua holds a reference
	/// to it. That reference is what every method-style wrapper below expects in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		YouMe.YouMeVoiceAPI obj = YouMe.YouMeVoiceAPI.GetInstance();
		LuaScriptMgr.PushObject(L, obj);
		return 1;
	}

	/// <summary>
	/// Method-style wrappers count the instance in CheckArgsCount, so 2 here means the instance
	/// plus one string. A Lua call written obj:SetCallback(name) puts obj in slot 1. Writing
	/// obj.SetCallback(name) leaves the count at 1 and fails the check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCallback(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The instance is fetched from slot 1 through GetNetObjectSelf, which is given the type
		// name. Every method-style wrapper below repeats this step before reading its arguments.
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetCallback(arg0);
		return 0;
	}

	/// <summary>
	/// Needs five values: the instance, two strings, a YOUME_RTC_SERVER_REGION and a string. The
	/// YouMeErrorCode result is pushed as a single value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		// The region is fetched with GetNetObject and cast to the enum type, unlike youme_init,
		// which reads a plain number in the matching position.
		YouMe.YOUME_RTC_SERVER_REGION arg2 = (YouMe.YOUME_RTC_SERVER_REGION)LuaScriptMgr.GetNetObject(L, 4, typeof(YouMe.YOUME_RTC_SERVER_REGION));
		System.String arg3 = LuaScriptMgr.GetLuaString(L, 5);
		YouMe.YouMeErrorCode o = obj.Init(arg0, arg1, arg2, arg3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Needs only the instance and pushes the YouMeErrorCode from UnInit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnInit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		YouMe.YouMeErrorCode o = obj.UnInit();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
		
	/// <summary>
	/// Does not call CheckArgsCount. Instead the number of stack values chooses which
	/// SetServerRegion overload is called; neither overload returns a value to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetServerRegion(IntPtr L)
	{
		// The count includes the instance. With 2 values, slot 2 is a string array; with 3, slot 2
		// is a region object and slot 3 a string.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 2)
		{
			YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
			// GetArrayString converts slot 2 into a string array for the one-parameter overload.
			System.String[] arg0 = LuaScriptMgr.GetArrayString(L, 2);
			obj.SetServerRegion(arg0);
			return 0;
		}
		else if (count == 3)
		{
			YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
			// For the two-parameter overload, the region is fetched as a YOUME_RTC_SERVER_REGION
			// object and the string is read from slot 3.
			YouMe.YOUME_RTC_SERVER_REGION arg0 = (YouMe.YOUME_RTC_SERVER_REGION)LuaScriptMgr.GetNetObject(L, 2, typeof(YouMe.YOUME_RTC_SERVER_REGION));
			System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
			obj.SetServerRegion(arg0, arg1);
			return 0;
		}
		
		// Any other count ends here with a Lua error; for example, obj:SetServerRegion() with no
		// arguments gives a count of 1.
		LuaDLL.luaL_error(L, "invalid arguments to method: YouMe.YouMeVoiceAPI.SetServerRegion");
		return 0;
	}
    
	/// <summary>
	/// Needs the instance and one boolean, and pushes the YouMeErrorCode result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetOutputToSpeaker(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		YouMe.YouMeErrorCode o = obj.SetOutputToSpeaker(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance plus one boolean. It returns 0, so Lua receives nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSpeakerMute(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetSpeakerMute(arg0);
		return 0;
	}

	/// <summary>
	/// Needs only the instance and pushes the speaker mute state as a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSpeakerMute(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.Boolean o = obj.GetSpeakerMute();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance plus one boolean; the call has no result, so it returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMicrophoneMute(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetMicrophoneMute(arg0);
		return 0;
	}

	/// <summary>
	/// Needs only the instance and pushes one boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMicrophoneMute(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.Boolean o = obj.GetMicrophoneMute();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance and one boolean; nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAutoSendStatus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetAutoSendStatus(arg0);
		return 0;
	}

	/// <summary>
	/// Instance plus one number, passed on as uint; nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVolume(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		// The cast drops the fraction, so 30.5 reaches SetVolume as 30.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		obj.SetVolume(arg0);
		return 0;
	}

	/// <summary>
	/// Needs only the instance and pushes the Int32 volume.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVolume(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.Int32 o = obj.GetVolume();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
        
	/// <summary>
	/// Instance and one boolean; returns 0 results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUseMobileNetworkEnabled(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetUseMobileNetworkEnabled(arg0);
		return 0;
	}

	/// <summary>
	/// Instance only; pushes one boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUseMobileNetworkEnabled(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.Boolean o = obj.GetUseMobileNetworkEnabled();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Needs five values: the instance, two strings, a YouMeUserRole object and a boolean. The
	/// YouMeErrorCode is the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int JoinChannelSingleMode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		// The role comes through GetNetObject and an enum cast, not through GetNumber as in
		// youme_joinChannelSingleMode.
		YouMe.YouMeUserRole arg2 = (YouMe.YouMeUserRole)LuaScriptMgr.GetNetObject(L, 4, typeof(YouMe.YouMeUserRole));
		System.Boolean arg3 = LuaScriptMgr.GetBoolean(L, 5);
		YouMe.YouMeErrorCode o = obj.JoinChannelSingleMode(arg0, arg1, arg2, arg3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
     
	/// <summary>
	/// Chooses a JoinChannelMultiMode overload by stack size and pushes the YouMeErrorCode from
	/// whichever overload runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int JoinChannelMultiMode(IntPtr L)
	{
		// A count of 4 means instance, two strings and a boolean, which calls the three-parameter
		// overload. A count of 5 inserts a YouMeUserRole in slot 4, which moves the boolean to
		// slot 5.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 4)
		{
			YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
			System.Boolean arg2 = LuaScriptMgr.GetBoolean(L, 4);
			YouMe.YouMeErrorCode o = obj.JoinChannelMultiMode(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 5)
		{
			YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
			YouMe.YouMeUserRole arg2 = (YouMe.YouMeUserRole)LuaScriptMgr.GetNetObject(L, 4, typeof(YouMe.YouMeUserRole));
			System.Boolean arg3 = LuaScriptMgr.GetBoolean(L, 5);
			YouMe.YouMeErrorCode o = obj.JoinChannelMultiMode(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		
		// Any other count raises a Lua error; for example, obj:JoinChannelMultiMode(a, b) gives a
		// count of 3.
		LuaDLL.luaL_error(L, "invalid arguments to method: YouMe.YouMeVoiceAPI.JoinChannelMultiMode");
		return 0;
	}
        
	/// <summary>
	/// Instance plus one string; pushes the YouMeErrorCode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SpeakToChannel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		YouMe.YouMeErrorCode o = obj.SpeakToChannel(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Needs the instance and one string, and returns the YouMeErrorCode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LeaveChannelMultiMode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		YouMe.YouMeErrorCode o = obj.LeaveChannelMultiMode(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance only; pushes the YouMeErrorCode from LeaveChannelAll.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LeaveChannelAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		YouMe.YouMeErrorCode o = obj.LeaveChannelAll();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same two-branch delegate setup as youme_setPcmCallback, shifted one slot for the instance:
	/// slot 2 holds the callback and slot 3 the boolean. The delegate here is an Action of
	/// YoumePcmCallbackData.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPcmCallback(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.Action<YouMe.YouMeVoiceAPI.YoumePcmCallbackData> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type_32(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 // When slot 2 is not a Lua function, it is fetched as an existing Action object and
			 // passed through.
			 arg0 = (System.Action<YouMe.YouMeVoiceAPI.YoumePcmCallbackData>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Action<YouMe.YouMeVoiceAPI.YoumePcmCallbackData>));
		}
		else
		{
			// This Lua function reference is captured with L by the lambda below and stays in use
			// after this wrapper returns.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
			    // Each invocation only queues a closure with LuaDelegateColletor.AddFuncDelegate;
			    // the Lua function runs when that closure is run, not within the API's own call.
			    LuaDelegateColletor.AddFuncDelegate(delegate() 
				{
		            int top0 = func.BeginPCall();
                    // PushObject hands the YoumePcmCallbackData to Lua as an object reference.
                    // PCall is told 1 argument because this is the only value pushed.
                    LuaScriptMgr.PushObject(L, param0);
                    func.PCall(top0, 1);
                    func.EndPCall(top0);
				});
			};
		}

		// The boolean is read from slot 3, and the YouMeErrorCode from SetPcmCallback is the
		// single result.
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
		YouMe.YouMeErrorCode o = obj.SetPcmCallback(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Needs the instance, a string and a boolean, and pushes the YouMeErrorCode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetOtherMicMute(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
		YouMe.YouMeErrorCode o = obj.SetOtherMicMute(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same shape as SetOtherMicMute: instance, string, boolean, and one YouMeErrorCode result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetOtherSpeakerMute(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
		YouMe.YouMeErrorCode o = obj.SetOtherSpeakerMute(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance, string and boolean in; one YouMeErrorCode out.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetListenOtherVoice(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
		YouMe.YouMeErrorCode o = obj.SetListenOtherVoice(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Needs the instance, a string and a boolean, and returns the YouMeErrorCode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayBackgroundMusic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
		YouMe.YouMeErrorCode o = obj.PlayBackgroundMusic(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance only; pushes the YouMeErrorCode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PauseBackgroundMusic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		YouMe.YouMeErrorCode o = obj.PauseBackgroundMusic();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance only; returns one YouMeErrorCode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResumeBackgroundMusic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		YouMe.YouMeErrorCode o = obj.ResumeBackgroundMusic();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance only; the YouMeErrorCode is the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopBackgroundMusic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		YouMe.YouMeErrorCode o = obj.StopBackgroundMusic();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance plus one number cast to int; pushes the YouMeErrorCode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBackgroundMusicVolume(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		YouMe.YouMeErrorCode o = obj.SetBackgroundMusicVolume(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance only; pushes the int volume.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBackgroundMusicVolume(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		int o = obj.GetBackgroundMusicVolume();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Needs the instance and two booleans, in slots 2 and 3, and returns the YouMeErrorCode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHeadsetMonitorOn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
		YouMe.YouMeErrorCode o = obj.SetHeadsetMonitorOn(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance plus one boolean; one YouMeErrorCode result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetReverbEnabled(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		YouMe.YouMeErrorCode o = obj.SetReverbEnabled(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance and one boolean; pushes the YouMeErrorCode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVadCallbackEnabled(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		YouMe.YouMeErrorCode o = obj.SetVadCallbackEnabled(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance plus one number cast to int, with the fraction dropped; returns the YouMeErrorCode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMicLevelCallback(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		YouMe.YouMeErrorCode o = obj.SetMicLevelCallback(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance only; pushes the YouMeErrorCode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PauseChannel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		YouMe.YouMeErrorCode o = obj.PauseChannel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance only; returns one YouMeErrorCode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResumeChannel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		YouMe.YouMeErrorCode o = obj.ResumeChannel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance only; pushes the Single result as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSoundtouchPitchSemiTones(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.Single o = obj.GetSoundtouchPitchSemiTones();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance plus one number narrowed from double to float; returns the YouMeErrorCode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSoundtouchPitchSemiTones(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		YouMe.YouMeErrorCode o = obj.SetSoundtouchPitchSemiTones(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance plus one number cast to uint; nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRecordingTimeMs(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		obj.SetRecordingTimeMs(arg0);
		return 0;
	}

	/// <summary>
	/// Same as SetRecordingTimeMs: instance plus one uint, with no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPlayingTimeMs(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		obj.SetPlayingTimeMs(arg0);
		return 0;
	}

	/// <summary>
	/// Instance only; pushes the Int32 version value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSDKVersion(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.Int32 o = obj.GetSDKVersion();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Method-style form of the ref pattern: four values including the instance. Lua receives the
	/// YouMeErrorCode first, then the ref value as it stands after the call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestRestApi(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		// The ref value is read with GetNetObject and unboxed to int, not read through GetNumber.
		int arg2 = (int)LuaScriptMgr.GetNetObject(L, 4, typeof(int));
		YouMe.YouMeErrorCode o = obj.RequestRestApi(arg0, arg1, ref arg2);
		LuaScriptMgr.Push(L, o);
		// Pushing it as the second result is the only way Lua sees any change RequestRestApi made
		// through ref.
		LuaScriptMgr.Push(L, arg2);
		return 2;
	}

	/// <summary>
	/// Needs the instance, a string, a number cast to int and a boolean, and returns the
	/// YouMeErrorCode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannelUserList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		System.Boolean arg2 = LuaScriptMgr.GetBoolean(L, 4);
		YouMe.YouMeErrorCode o = obj.GetChannelUserList(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance plus one string; SetToken has no result, so the wrapper returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetToken(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetToken(arg0);
		return 0;
	}

	/// <summary>
	/// Instance and one boolean; pushes the YouMeErrorCode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetReleaseMicWhenMute(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		YouMe.YouMeErrorCode o = obj.SetReleaseMicWhenMute(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    /// <summary>
    /// Instance plus one boolean; one YouMeErrorCode result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetExitCommModeWhenHeadsetPlugin(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
        System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
        YouMe.YouMeErrorCode o = obj.SetExitCommModeWhenHeadsetPlugin(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }
    
    /// <summary>
    /// Needs six values: the instance, a string, three numbers cast to int and a final number cast
    /// to uint. The YouMeErrorCode is the single result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGrabMicOption(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 6);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		// Only this last value is unsigned; the three before it keep their sign as int.
		uint arg4 = (uint)LuaScriptMgr.GetNumber(L, 6);
		YouMe.YouMeErrorCode o = obj.SetGrabMicOption(arg0, arg1, arg2, arg3, arg4);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
        
	/// <summary>
	/// Needs the instance and two strings, and returns the YouMeErrorCode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartGrabMicAction(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		YouMe.YouMeErrorCode o = obj.StartGrabMicAction(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same shape as StartGrabMicAction: instance plus two strings, with one YouMeErrorCode result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopGrabMicAction(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		YouMe.YouMeErrorCode o = obj.StopGrabMicAction(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Needs five values: the instance, a string, a number cast to int, a boolean and a string.
	/// Pushes the YouMeErrorCode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int requestGrabMic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		System.Boolean arg2 = LuaScriptMgr.GetBoolean(L, 4);
		System.String arg3 = LuaScriptMgr.GetLuaString(L, 5);
		YouMe.YouMeErrorCode o = obj.requestGrabMic(arg0, arg1, arg2, arg3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance plus one string; returns the YouMeErrorCode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int releaseGrabMic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		YouMe.YouMeErrorCode o = obj.releaseGrabMic(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Needs the instance, a string and two numbers cast to int, and returns the YouMeErrorCode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setInviteMicOption(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		YouMe.YouMeErrorCode o = obj.setInviteMicOption(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Needs the instance and three strings, and pushes the YouMeErrorCode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int requestInviteMic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
		YouMe.YouMeErrorCode o = obj.requestInviteMic(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Needs the instance, a string, a boolean and a string, and returns one YouMeErrorCode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int responseInviteMic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
		YouMe.YouMeErrorCode o = obj.responseInviteMic(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance only; pushes the YouMeErrorCode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int stopInviteMic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		YouMe.YouMeErrorCode o = obj.stopInviteMic();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Follows the same ref pattern as RequestRestApi. Slot 4 is unboxed from a .NET object, and
	/// Lua receives (code, value) as two results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendMessage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		// The value is read through GetNetObject rather than GetNumber, so it must be an object
		// that unboxes to int.
		int arg2 = (int)LuaScriptMgr.GetNetObject(L, 4, typeof(int));
		YouMe.YouMeErrorCode o = obj.SendMessage(arg0, arg1, ref arg2);
		LuaScriptMgr.Push(L, o);
		// Pushed after the code so that the ref value reaches Lua as the second result.
		LuaScriptMgr.Push(L, arg2);
		return 2;
	}
        
	/// <summary>
	/// Needs the instance and two strings, and returns the YouMeErrorCode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetWhiteUserList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		YouMe.YouMeErrorCode o = obj.SetWhiteUserList(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
        
	/// <summary>
	/// Instance plus a YouMeUserRole object; pushes the YouMeErrorCode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUserRole(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		// The role is read as a .NET enum object, where youme_setUserRole takes a plain number.
		YouMe.YouMeUserRole arg0 = (YouMe.YouMeUserRole)LuaScriptMgr.GetNetObject(L, 2, typeof(YouMe.YouMeUserRole));
		YouMe.YouMeErrorCode o = obj.SetUserRole(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance only; pushes the YouMeUserRole value, where youme_getUserRole pushes an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUserRole(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		YouMe.YouMeUserRole o = obj.GetUserRole();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance only; pushes one boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReleaseMicSync(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.Boolean o = obj.ReleaseMicSync();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance only; returns the boolean result of ResumeMicSync.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResumeMicSync(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YouMe.YouMeVoiceAPI obj = (YouMe.YouMeVoiceAPI)LuaScriptMgr.GetNetObjectSelf(L, 1, "YouMe.YouMeVoiceAPI");
		System.Boolean o = obj.ResumeMicSync();
		LuaScriptMgr.Push(L, o);
		return 1;
	}    
}
