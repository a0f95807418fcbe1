/*
 * Drives a GSNetAPI client against a raw TCP socket accepted from a loopback listener, building
 * and reading wire frames by hand: a 6-byte head (0x66, then 0xCC for a plain body or 0xCD for a
 * zlib-compressed one, then the body length as a big-endian 32-bit number) followed by the body.
 * RunUntil pumps the client by calling api.Run in a loop, and the callbacks set in the constructor
 * record the outcomes in result and received. Connect must run before any test uses peer, because
 * it is the only place peer is set. The last three tests instead boot the "net" Lua folder and
 * call script functions, passing in objects created in C#.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using RenderHeads.Media.AVProVideo;
using RenderHeads.Media.AVProVideo.U1;
using UnityEngine;
using UnityEngine.XR.iOS;
using Xunit;

/// <summary>
/// GSNetAPI against a plain peer on the loopback address (the game's server is not
/// rebuilt); voice, AR and video from tests/U1Tests/lua/net/main.lua.
/// </summary>
public class NetTests : IDisposable
{
    static readonly string Host = IPAddress.Loopback.ToString();

    /// <summary>
    /// Port 0 lets the system choose a free port, which Connect reads back from LocalEndpoint.
    /// </summary>
    readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
    readonly List<byte[]> received = new List<byte[]>();
    /// <summary>
    /// Both buffer sizes are 1024, which a head announcing 1500 bytes exceeds in
    /// AFrameWithAnOutOfRangeLengthIsDroppedAndLaterFramesArrive.
    /// </summary>
    readonly GSNetAPI api = new GSNetAPI(1024, 1024);
    Socket peer;
    /// <summary>
    /// Starts empty; Connect and the connect tests wait for a callback to change it from "".
    /// </summary>
    string result = "";

    public NetTests()
    {
        // The compress setting is static, so every test starts at 2, and Dispose sets 2 again
        // after the tests that change it.
        GSConfig.sendBuffCompressType = 2;
        listener.Start();
        // Connect success sets "ok", failure appends the error code to "failed", and a timeout
        // sets "timeout".
        api.SetOnConnectDelegate(a => result = "ok", (a, code) => result = "failed " + code, a => result = "timeout");
        api.SetOnRecvMsgDelegate((a, msg) => received.Add(msg.buffer));
        api.SetOnRecvMsgFailedDelegate((a, code) => result = "recv failed " + code);
    }

    public void Dispose()
    {
        peer?.Close();
        listener.Stop();
        GSConfig.sendBuffCompressType = 2;
    }

    // Runs the client each "frame" until the condition holds or two seconds pass.
    void RunUntil(Func<bool> done)
    {
        Stopwatch sw = Stopwatch.StartNew();
        // The do-while loop calls Run at least once even when the condition already holds, so
        // RunUntil(() => true) is exactly one pass.
        do
        {
            api.Run();
            System.Threading.Thread.Sleep(5);
        }
        while (!done() && sw.ElapsedMilliseconds < 2000);
    }

    void Connect()
    {
        // The last argument is the connect timeout; the other tests pass 1 and 300.
        api.StartConnect(Host, ((IPEndPoint)listener.LocalEndpoint).Port, 5);
        RunUntil(() => result != "");
        Assert.Equal("ok", result);
        // The client has already reported a completed connection, so it is waiting in the
        // listener's queue to be accepted.
        peer = listener.AcceptSocket();
    }

    byte[] PeerRead(int count)
    {
        byte[] buf = new byte[count];
        int got = 0;
        while (got < count)
        {
            // Receive can return fewer bytes than asked for, so reading continues from offset got
            // until count bytes are in.
            got += peer.Receive(buf, got, count - got, SocketFlags.None);
        }
        return buf;
    }

    static byte[] Body(int len)
    {
        byte[] body = new byte[len];
        // Bytes cycle through 0 to 6, so no body byte can ever equal 0x66, 0xCC or 0xCD; the
        // repetition also gives zlib something to shrink.
        for (int i = 0; i < len; i++) body[i] = (byte)(i % 7);
        return body;
    }

    static byte[] Frame(byte[] body, bool compress)
    {
        byte[] data = body;
        if (compress) GSZlib.CompressData(body, out data);
        // For a 10-byte body this gives 66 CC 00 00 00 0A plus 10 bytes, 16 in all, which is the
        // layout checked in ConnectsSendsAFrameAndReceivesTheEcho.
        byte[] frame = new byte[6 + data.Length];
        frame[0] = 0x66;
        frame[1] = (byte)(compress ? 0xCD : 0xCC);
        frame[2] = (byte)(data.Length >> 24);
        frame[3] = (byte)(data.Length >> 16);
        frame[4] = (byte)(data.Length >> 8);
        frame[5] = (byte)data.Length;
        data.CopyTo(frame, 6);
        return frame;
    }

    [Fact]
    public void ConnectsSendsAFrameAndReceivesTheEcho()
    {
        Connect();
        // SendMsgBuff returns 0 when the frame is queued here and -1 once the connection is lost.
        Assert.Equal(0, api.SendMsgBuff(new LuaStringBuffer(Body(10))));
        byte[] got = PeerRead(16);
        Assert.Equal(new byte[] { 0x66, 0xCC, 0, 0, 0, 0x0A }, got[..6]);
        Assert.Equal(Body(10), got[6..]);
        // Echoes the whole frame back, so the client must parse the same format it writes.
        peer.Send(got);
        RunUntil(() => received.Count == 1);
        Assert.Equal(Body(10), Assert.Single(received));
        // The server closes the connection: the client sees it and stops sending.
        peer.Shutdown(SocketShutdown.Both);
        RunUntil(() => result != "ok");
        Assert.Equal("recv failed 2", result);
        Assert.Equal(-1, api.SendMsgBuff(new LuaStringBuffer(Body(10))));
    }

    [Fact]
    public void AReconnectDropsThePartOfAFrameTheLostConnectionLeft()
    {
        Connect();
        // Nine bytes means the head plus the first 3 bytes of the body; the rest never arrives.
        peer.Send(Frame(Body(10), false)[..9]);
        peer.Shutdown(SocketShutdown.Both);
        RunUntil(() => result != "ok");
        Assert.Equal("recv failed 2", result);
        peer.Close();
        // Clearing result makes the second Connect wait for a fresh "ok" instead of passing at
        // once.
        result = "";
        Connect();
        peer.Send(Frame(Body(12), false));
        RunUntil(() => received.Count == 1);
        // The 12-byte frame arrives alone, so the 3 leftover bytes were not joined to it.
        Assert.Equal(Body(12), Assert.Single(received));
    }

    [Theory]
    [InlineData(2, 300, true)]
    [InlineData(2, 199, false)]
    [InlineData(2, 200, true)]
    [InlineData(1, 10, true)]
    [InlineData(0, 300, false)]
    public void BodiesAreCompressedPerTheSetting(int compressType, int len, bool compressed)
    {
        // As the data shows, type 2 compresses bodies of 200 bytes or more, type 1 compresses even
        // 10 bytes, and type 0 compresses none.
        GSConfig.sendBuffCompressType = compressType;
        Connect();
        api.SendMsgBuff(new LuaStringBuffer(Body(len)));
        byte[] head = PeerRead(6);
        // Joins the first two head bytes into one 16-bit value, for example 0x66 and 0xCD give
        // 0x66CD.
        Assert.Equal(compressed ? 0x66CD : 0x66CC, head[0] << 8 | head[1]);
        // Rebuilds the big-endian length from bytes 2 to 5; for a compressed frame this is the
        // size after compression.
        byte[] data = PeerRead(head[2] << 24 | head[3] << 16 | head[4] << 8 | head[5]);
        if (compressed) GSZlib.DecompressData(data, out data);
        Assert.Equal(Body(len), data);
    }

    [Fact]
    public void AFrameLargerThanTheSocketBuffersIsSentWhole()
    {
        GSConfig.sendBuffCompressType = 0;
        Connect();
        // Makes a stalled transfer throw instead of hanging the reading task.
        peer.ReceiveTimeout = 2000;
        // The peer reads on a separate task while the send runs, so the socket buffers keep
        // draining during a 4,000,006-byte frame.
        System.Threading.Tasks.Task<byte[]> read = System.Threading.Tasks.Task.Run(() => PeerRead(6 + 4000000));
        Assert.Equal(0, api.SendMsgBuff(new LuaStringBuffer(Body(4000000))));
        Assert.Equal(Frame(Body(4000000), false), read.Result);
    }

    [Fact]
    public void JoinedSplitAndCompressedFramesArriveAsWholeMessages()
    {
        Connect();
        // Two frames in one TCP write, then one frame in two writes, then a compressed one.
        byte[] a = Frame(Body(10), false), b = Frame(Body(20), false);
        peer.Send([.. a, .. b]);
        RunUntil(() => received.Count == 2);
        byte[] c = Frame(Body(30), false);
        peer.Send(c[..9]);
        // Twenty single Run passes with only 9 bytes of the third frame buffered; no third message
        // may be delivered yet.
        for (int i = 0; i < 20; i++) RunUntil(() => true);
        Assert.Equal(2, received.Count);
        peer.Send(c[9..]);
        peer.Send(Frame(Body(300), true));
        RunUntil(() => received.Count == 4);
        Assert.Equal(new[] { 10, 20, 30, 300 }, received.ConvertAll(m => m.Length));
        Assert.Equal(Body(300), received[3]);
    }

    [Fact]
    public void BytesBeforeAFrameAreSkipped()
    {
        Connect();
        // A stray byte comes before the first head; both frames after it must still arrive.
        peer.Send([0x01, .. Frame(Body(10), false), .. Frame(Body(12), false)]);
        RunUntil(() => received.Count == 2);
        // Two stray bytes in a later write, after frames have already been parsed, are skipped as
        // well.
        peer.Send([0x02, 0x03, .. Frame(Body(14), false)]);
        RunUntil(() => received.Count == 3);
        peer.Send(Frame(Body(16), false));
        RunUntil(() => received.Count == 4);
        Assert.Equal(new[] { 10, 12, 14, 16 }, received.ConvertAll(m => m.Length));
    }

    [Fact]
    public void AFrameWithAnOutOfRangeLengthIsDroppedAndLaterFramesArrive()
    {
        Connect();
        // The head says 1500 bytes, more than the 1024-byte buffer holds; its body and a whole frame follow.
        byte[] bad = Frame(Body(1500), false);
        // Only the bad head is sent, followed by a whole 10-byte frame.
        peer.Send([.. bad[..6], .. Frame(Body(10), false)]);
        RunUntil(() => received.Count == 1);
        Assert.Single(received);
        // The 1500 body bytes of the dropped frame arrive later and must not produce a message;
        // since Body bytes stay below 7, none of them can look like a head.
        peer.Send([.. bad[6..], .. Frame(Body(12), false)]);
        RunUntil(() => received.Count == 2);
        Assert.Equal(new[] { 10, 12 }, received.ConvertAll(m => m.Length));
    }

    [Fact]
    public void ConnectFailsOnAClosedPortAndTimesOutWhenNobodyAnswers()
    {
        IPEndPoint ep = (IPEndPoint)listener.LocalEndpoint;
        // Stopping the listener closes the port, so the connect is refused and reports code 1.
        listener.Stop();
        api.StartConnect(Host, ep.Port, 1);
        RunUntil(() => result != "");
        Assert.Equal("failed 1", result);

        // A listener that never accepts: once its queue is full, connects get no answer.
        using Socket full = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        full.Bind(new IPEndPoint(IPAddress.Loopback, 0));
        // A backlog of 0 lets the pending-connection queue fill after very few connects.
        full.Listen(0);
        List<Socket> fillers = new List<Socket>();
        do
        {
            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp) { Blocking = false };
            // A non-blocking Connect throws while the handshake is still pending; that exception
            // is expected and ignored.
            try { s.Connect(full.LocalEndPoint); } catch (SocketException) { }
            fillers.Add(s);
        }
        while (fillers.Count < 10 && fillers[^1].Poll(500000, SelectMode.SelectWrite));
        result = "";
        // A timeout of 1 lets "timeout" arrive within RunUntil's two seconds.
        api.StartConnect(Host, ((IPEndPoint)full.LocalEndPoint).Port, 1);
        RunUntil(() => result != "");
        // The fillers are closed before the assert, so they are closed even if it fails.
        fillers.ForEach(s => s.Close());
        Assert.Equal("timeout", result);
    }

    [Fact]
    public void ConnectsWithATimeoutOfSeveralMinutes()
    {
        api.StartConnect(Host, ((IPEndPoint)listener.LocalEndpoint).Port, 300);
        RunUntil(() => result != "");
        Assert.Equal("ok", result);
    }

    // Voice, AR and video through lua/net/main.lua, run by U1Main; objects Lua cannot make are handed in.
    static void StartLua()
    {
        LuaRun.Start("net");
    }

    static void StopLua()
    {
        LuaRun.Stop();
    }

    static object[] CallLua(string name, params object[] args)
    {
        // Looks up a global Lua function by name and calls it with the C# objects as arguments.
        return GSEG.LuaScriptMgr.GetLuaFunction(name).Call(args);
    }

    [Fact]
    public void LuaJoinsAVoiceChannelAndGetsTheEvents()
    {
        StartLua();
        YoumeVoiceHandler handler = new GameObject("voice").AddComponent<YoumeVoiceHandler>();
        CallLua("JoinVoice", handler, "voice");
        LuaRun.Frames(3);
        object[] events = LuaRun.Eval("return table.concat(voiceEvents, ';')");
        CallLua("LeaveVoice", handler);
        StopLua();
        // init ok, joined room1 as user1, microphone on
        Assert.Equal("0,0,,;2,0,room1,user1;29,0,room1,user1", events[0]);
    }

    [Fact]
    public void LuaEntersARModeAndHitTestsTheAddedPlane()
    {
        StartLua();
        bool arMode = LuaARUtil.IsARMode();
        UnityARAnchorManager anchors = new UnityARAnchorManager();
        anchors.AddAnchor(new ARPlaneAnchor { identifier = "floor", transform = Matrix4x4.TRS(new Vector3(0, -1, 3), Quaternion.identity, Vector3.one), extent = new Vector3(4, 0, 4) });
        // Runs while AR mode is on and the floor anchor exists.
        object[] hit = LuaRun.Eval("return HitTest(0.5, 0.2)");
        // At viewport y 0.4 the ray drops 0.2*tan 30° ≈ 0.115 per unit ahead, so it reaches y = -1
        // only at z ≈ 8.66, past the floor plane's extent around z = 3.
        object[] beyondExtent = LuaRun.Eval("return HitTest(0.5, 0.4)");
        LuaRun.Eval("LuaARUtil.EnableARMode(false)");
        // With AR mode off, the hit test returns nil even though the plane is still there.
        object[] sessionPaused = LuaRun.Eval("return HitTest(0.5, 0.2)");
        LuaRun.Eval("LuaARUtil.EnableARMode(true)");
        anchors.Destroy();
        // AR mode is back on, but the anchor was destroyed, so no plane is left to hit.
        object[] noPlane = LuaRun.Eval("return HitTest(0.5, 0.2)");
        UnityARSessionNativeInterface session = UnityARSessionNativeInterface.GetARSessionNativeInterface();
        LuaARUtil.EnableARMode(false);
        StopLua();
        Assert.True(arMode);
        // ARKitConfig's defaults: gravity alignment, horizontal planes, reset tracking and remove anchors
        Assert.Equal(UnityARAlignment.UnityARAlignmentGravity, session.configuration.alignment);
        Assert.Equal(UnityARPlaneDetection.Horizontal, session.configuration.planeDetection);
        Assert.Equal((UnityARSessionRunOption)3, session.runOptions);
        Assert.Null(sessionPaused[0]);
        // The ray through the viewport point meets the floor 1 below the camera, 2.89 ahead (60 degree view).
        Assert.Equal(new[] { 0, -1, 2.89 }, Array.ConvertAll(hit, v => Math.Round(Convert.ToDouble(v), 2)));
        Assert.Null(beyondExtent[0]);
        Assert.Null(noPlane[0]);
    }

    [Fact]
    public void LuaPlaysVideosToTheirEndCallbacks()
    {
        StartLua();
        string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "u1_intro.mp4");
        System.IO.File.WriteAllBytes(path, new byte[16]);
        // The video UI prefab (art, not shipped) with its skip button.
        GameObject skip = new GameObject("btn_skip");
        skip.AddComponent<UnityEngine.UI.Button>();
        // The skip button is put under the loaded ui_video prefab, where Lua looks for btn_skip.
        skip.transform.SetParent(((GameObject)Resources.Load("Prefab/ResUpdator/ui_video")).transform);
        CallLua("PlayVideo", path, U1SceneObjs.U1MainCamera);
        // A path with no file behind it.
        CallLua("PlayVideo", path + ".missing", U1SceneObjs.U1MainCamera);
        GameObject go = new GameObject("movie");
        MediaPlayer player = go.AddComponent<MediaPlayer>();
        // The short duration lets this player reach its end within the frames run below.
        player.m_DurationMs = 100;
        DisplayUGUI display = go.AddComponent<DisplayUGUI>();
        display._mediaPlayer = player;
        BGCUDisplayUGUIControl control = go.AddComponent<BGCUDisplayUGUIControl>();
        // Wires the chain that PlayMedia needs: the control drives the display, which drives the
        // player.
        control._mediaDisplay = display;
        CallLua("PlayMedia", control, path);
        LuaRun.Frames(5);
        double ended = LuaRun.Number("videoEnded");
        object[] mediaEvents = LuaRun.Eval("return table.concat(mediaEvents, ',')");
        // Read before StopLua, while the control still exists.
        bool finished = control.IsVideoFinished();
        StopLua();
        System.IO.File.Delete(path);
        // U1Main's video with no file, and the two played here
        Assert.Equal(3, ended);
        // MetaDataReady, ReadyToPlay, Started, FirstFrameReady, FinishedPlaying
        Assert.Equal("0,1,2,3,4", mediaEvents[0]);
        Assert.True(finished);
    }
}
