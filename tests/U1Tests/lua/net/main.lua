-- Voice, AR and video driven from Lua as the game drives them. Lua has no wrapper of the engine's
-- GameObject or Camera, so the objects it cannot make are handed in (by the tests).
import "LuaARUtil"
import "LuaARHitTestResult"
import "YouMe.YouMeVoiceAPI"
import "YoumeVoiceHandler"
import "U1VideoPlayer"
import "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl"

voiceEvents = {}
videoEnded = 0
mediaEvents = {}

function U1Main()
    print("[net] AR mode", LuaARUtil.EnableARMode(true))
    HitTest(0.5, 0.2)
    -- a video whose file is not there ends at once (the camera is not needed then)
    PlayVideo("intro_not_shipped.mp4", nil)
end

function U1MainUpdate(dt, fps) end
function U1MainUpdateThread(dt) end
function U1MainAppPause() end
function U1MainAppResume() end
function U1MainAppQuit() end
function U1OnAndroidMessage(msg) end

-- ExistingPlaneUsingExtent (16): a device with no camera feed finds only the planes added to it.
function HitTest(x, y)
    local hit = LuaARUtil.ARHitTestWithAnchor(x, y, 16)
    if hit == nil then
        print("[net] AR hit test: nothing")
        return nil
    end
    local p = hit.position
    print(string.format("[net] AR hit test: %.2f %.2f %.2f", p.x, p.y, p.z))
    return p.x, p.y, p.z
end

-- handler: a YoumeVoiceHandler on the GameObject named callbackName.
function JoinVoice(handler, callbackName)
    handler.onEventLua = function(eventType, errCode, channel, param)
        voiceEvents[#voiceEvents + 1] = eventType .. "," .. errCode .. "," .. channel .. "," .. param
        print("[net] voice event", eventType, errCode, channel, param)
    end
    YouMe.YouMeVoiceAPI.GetInstance():SetCallback(callbackName)
    print("[net] voice init", handler:InitApi("appkey", "secret", 0, ""))
    print("[net] voice join", handler:JoinChannel("user1", "room1", 1, false))
    handler:SetMicStatus(1)
    handler:SetVolume(80)
    print("[net] voice mic muted", handler:GetMicStatus(), "volume", handler:GetVolume())
end

function LeaveVoice(handler)
    handler:LeaveChannel()
    handler:UnInitApi()
end

function PlayVideo(path, camera)
    U1VideoPlayer.PlayVideoOnCamera(path, camera, function()
        videoEnded = videoEnded + 1
        print("[net] video ended", path)
    end, true)
end

-- control: a BGCUDisplayUGUIControl whose display shows a media player.
function PlayMedia(control, path)
    control.OnMediaPlayerCallback = function(eventType)
        mediaEvents[#mediaEvents + 1] = eventType
    end
    control:LoadVideoByAbsoluteOrUrl(path, true)
end
