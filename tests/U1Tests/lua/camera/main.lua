-- Cameras through the game's Lua calls: the battle camera's configs, shake, move and borders (through
-- BGCUMessageProcessor), the grid-mode frustum test and AutoManageCamera's requesters.
import "LuaUtil"
import "BGCameraCtrlGGG"
import "BGCUMessageProcessor"
import "BattleCameraController"
import "GSCameraSlotsCtrl"

local CAM = "/CamPosCtrl/mainCamera"
frame = 0
shakeFrames, moveEndX, maxX = 0, nil, -1000

-- Grid-mode Update takes the main camera: none while it is switched off.
local function cameraOn()
    BGCameraCtrlGGG.mainCamera = nil
    BGCameraCtrlGGG.Update()
    return BGCameraCtrlGGG.mainCamera ~= nil
end

function U1Main()
    cam = LuaUtil.FindGameObjectsWithTag("MainCamera")[1]
    LuaUtil.SetCurrentRaceIDAndGameType(1, 1)   -- a grid-mode (GGG) battle

    -- the camera at the origin looks along +z
    BGCameraCtrlGGG.Update()
    inFront = BGCameraCtrlGGG.IsPositionInCamera({x = 0, y = 0, z = 10})
    behind = BGCameraCtrlGGG.IsPositionInCamera({x = 0, y = 0, z = -10})
    aside = BGCameraCtrlGGG.IsPositionInCamera({x = 40, y = 0, z = 10})
    beyondFar = BGCameraCtrlGGG.IsPositionInCamera({x = 0, y = 0, z = 2000})
    print("in camera: front " .. tostring(inFront) .. ", behind " .. tostring(behind)
        .. ", aside " .. tostring(aside) .. ", beyond far plane " .. tostring(beyondFar))

    -- on while any requester wants it
    LuaUtil.EnableCamera(CAM, true, "a")
    LuaUtil.EnableCamera(CAM, false, "b")
    onWithA = cameraOn()
    LuaUtil.EnableCamera(CAM, false, "a")
    offWithNone = not cameraOn()
    LuaUtil.EnableCamera(CAM, true, "b")
    onWithB = cameraOn()
    print("camera a+ b-: " .. tostring(onWithA) .. ", a- b-: " .. tostring(not offWithNone) .. ", b+: " .. tostring(onWithB))
    LuaUtil.SetCurrentRaceIDAndGameType(0, 0)
    if proc == nil then
        print("battle camera: the scene's /CamPosCtrl rig hands BattleCamera its BGCUMessageProcessor")
    end
end

-- Called with the scene's camera rig: two configs, refresh to the first, then zoom to the second.
function BattleCamera(p, c)
    proc, ctrl = p, c
    ctrl.shakeAllowMinFPS = 0   -- fps is counted over real seconds, longer than this run
    proc:OnCameraConfig(1, {x = 0, y = 10, z = -10}, {x = 30, y = 0, z = 0}, 5, 0, 0.1, 0)
    proc:OnCameraConfig(2, {x = 0, y = 20, z = -20}, {x = 30, y = 0, z = 0}, 5, 0, 0.1, 0)
    proc:OnCameraRefresh(1, {x = 0, y = 0, z = 0})
    proc:OnCameraRefresh(2, {x = 0, y = 0, z = 0})
    proc:OnEnableCameraZoom(0.1, true)
    start = frame
end

function CameraSlots(slots)
    local p = slots:LerpPosition({x = 0, y = 0, z = 0}, {x = 10, y = 0, z = 0}, 0.5, 1)
    slotX = p.x
    namedCurve, unknownCurve = slots:EvaluateNamedCurve("ease", 0.5), slots:EvaluateNamedCurve("none", 0.5)
    print("slots: lerp x " .. slotX .. ", curve ease " .. namedCurve .. ", unknown " .. unknownCurve)
end

function U1MainUpdate(dt, fps)
    frame = frame + 1
    if proc == nil then
        return
    end
    local t = frame - start
    local pos = LuaUtil.GObjGetPosition(cam)
    if t <= 21 and t % 5 == 1 then
        print(string.format("zoom frame %d: (%.2f, %.2f, %.2f)", t, pos.x, pos.y, pos.z))
    end
    if t == 21 then
        zoomY, zoomZ = pos.y, pos.z
        proc:OnCameraShake(0.25, 0.5)
    elseif t > 21 and t <= 31 then
        local dx, dy = pos.x, pos.y - zoomY
        if math.abs(dx) > 1e-4 or math.abs(dy) > 1e-4 then shakeFrames = shakeFrames + 1 end
        print(string.format("shake frame %d: offset (%.3f, %.3f)", t - 21, dx, dy))
    end
    if t == 31 then
        proc:OnCameraMove({x = 3, y = 0, z = 0}, 0.25, {x = 0, y = 0, z = 0, w = 1}, false)
    elseif t > 31 and t <= 40 then
        if t == 34 then moveMidX = pos.x end
        print(string.format("move frame %d: x %.3f", t - 31, pos.x))
        moveEndX = pos.x
    end
    if t == 40 then
        proc:OnCameraProperty(-5, 5, 20, -20)
        proc:OnAccelerateCamera(3, 10, 1, 1, 1, 0, 5, 5, 5)
    elseif t > 40 then
        maxX = math.max(maxX, pos.x)
        if t % 10 == 0 then print(string.format("accelerate frame %d: x %.3f", t - 40, pos.x)) end
    end
end

function U1MainUpdateThread(dt) end
function U1MainAppPause() end
function U1MainAppResume() end
function U1MainAppQuit() end
function U1OnAndroidMessage(msg) end
