/*
 * Runs a non-blocking TCP client driven by polling. StartConnect opens the socket and begins
 * connecting; the caller then calls Run each tick, which dispatches on the state field to poll the
 * pending connect or to read data. Received bytes build up in recvBuff. SpiltOneMsgOut cuts them
 * into frames made of a two-byte start flag, a four-byte big-endian body length and the body,
 * which ParseAndHandleRecvBuff decompresses when flagged and passes to the receive callback.
 * SendMsgBuff builds the same frame, compressing according to GSConfig, and SendBuffPure writes
 * it. Callbacks are invoked without null checks, so the delegates must be set before Run reaches
 * them.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;

public class GSNetAPI
{
    /// <summary>
    /// Created anew by each StartConnect and closed by the two Mark methods on failure.
    /// </summary>
    Socket socketToServer;

    /// <summary>
    /// DateTime.Now ticks taken just before Connect; RunForConnecting measures the timeout from
    /// here.
    /// </summary>
    long startConnectTimeTick;
    /// <summary>
    /// Decides what Run does each tick; SendBuffPure refuses to send in any state but CONNECT_OK.
    /// </summary>
    GSAPIState gsAPIState;
    /// <summary>
    /// Both the length of recvBuff and the socket's receive-buffer option; it also caps a frame
    /// body below recvBuffSize minus the six header bytes.
    /// </summary>
    readonly int recvBuffSize;
    readonly int sendBuffSize;

    string serverIP;
    int serverPort;
    /// <summary>
    /// In whole seconds, as GSTime.CheckIsTimeOut reads it.
    /// </summary>
    int connectTimeOut;

    /// <summary>
    /// Count of unparsed bytes at the start of recvBuff. Receive appends after them, and parsing
    /// moves what is left back to offset 0.
    /// </summary>
    int receivedBuffLen;
    byte[] recvBuff;

    /// <summary>
    /// These are called synchronously from Run, so each handler runs inside the caller's tick.
    /// </summary>
    OnConnectOK onConnectOK;
    OnConnectFailed onConnectFailed;
    OnConnectTimeOut onConnectTimeOut;
    OnRecvMsg onRecvMsg;
    OnRecvMsgFailed onRecvMsgFailed;


    /// <summary>
    /// The receive buffer is allocated once and reused by every later connection; the state starts
    /// at INIT, where Run does nothing.
    /// </summary>
    public GSNetAPI(int recvBuffSize, int sendBuffSize)
    {
        this.recvBuffSize = recvBuffSize;
        this.sendBuffSize = sendBuffSize;
        recvBuff = new byte[recvBuffSize];

        SetAPIState(GSAPIState.INIT);

        Debug.LogFormat("ThisInfo:{0}", ToString());
    }

    public void SetOnConnectDelegate(OnConnectOK onConnectOK, OnConnectFailed onConnectFailed, OnConnectTimeOut onConnectTimeOut)
    {
        this.onConnectOK = onConnectOK;
        this.onConnectFailed = onConnectFailed;
        this.onConnectTimeOut = onConnectTimeOut;
    }

    public void SetOnRecvMsgDelegate(OnRecvMsg onRecvMsg)
    {
        this.onRecvMsg = onRecvMsg;
    }
    public void SetOnRecvMsgFailedDelegate(OnRecvMsgFailed onRecvMsgFailed)
    {
        this.onRecvMsgFailed = onRecvMsgFailed;
    }

    void SetAPIState(GSAPIState enState)
    {
        gsAPIState = enState;
    }
    /// <summary>
    /// After this, Run takes the CONNECT_FAILED branch and no longer touches the closed socket.
    /// </summary>
    void MarkSocketError()
    {
        SetAPIState(GSAPIState.CONNECT_FAILED);
        socketToServer.Close();
    }
    /// <summary>
    /// Used for receive failures; callers report these through onRecvMsgFailed.
    /// </summary>
    void MarkSocketRecvError()
    {
        SetAPIState(GSAPIState.RECV_FAILED);
        socketToServer.Close();
    }

    /// <summary>
    /// Returns 0 when the connect has started or finished at once, and -1 on failure. On success
    /// the state is CONNECTING either way, so completion is reported only by a later Run.
    /// </summary>
    public int StartConnect(string serverIP, int serverPort, int connectTimeOut)
    {
        this.connectTimeOut = connectTimeOut;
        this.serverIP = serverIP;
        this.serverPort = serverPort;
        // Bytes an earlier connection left in the buffer belong to no frame of the new one.
        receivedBuffLen = 0;

        Debug.LogFormat("Start ZZZZ Server:{0}#{1} DateTime:{2} TimeOutCfg:{3}", serverIP, serverPort, DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss.ffffff"), connectTimeOut);
        socketToServer = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        socketToServer.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, recvBuffSize);
        socketToServer.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendBuffer, sendBuffSize);
        //禁用 Nagle 算法
        socketToServer.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.NoDelay, true);
        //启用KeepAlive
        socketToServer.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, 500);
        //启用非阻塞模式
        socketToServer.Blocking = false;
        // Linger off: Close returns at once without waiting for unsent data.
        LingerOption lingerOption = new LingerOption(false, 0);
        socketToServer.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger, lingerOption);

        Debug.LogFormat("Start ABC Server:{0}#{1} DateTime:{2} TimeOutCfg:{3}",
            serverIP, serverPort, DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss.ffffff"), connectTimeOut);
        try
        {
            // The timer starts before Connect, so time spent inside the call counts toward the
            // timeout.
            startConnectTimeTick = DateTime.Now.Ticks;
            SetAPIState(GSAPIState.CONNECTING);
            socketToServer.Connect(IPAddress.Parse(serverIP), serverPort);
        }
        catch (SocketException e)
        {
            //如果ErrorCode等于10035,则表示连接中.
            if (((int)e.SocketErrorCode).Equals(GSDEFINE.CONNECTING_ERR_CODE))
            {
                Debug.LogFormat("In Connecting... need Poll Later, Info {0} {1}", e.Message, e.Source);
            }
            else
            {
                // Other socket errors mark the failure and return -1, as non-socket exceptions do.
                MarkSocketError();
                Debug.LogException(e);
                return -1;
            }
        }
        catch (Exception excep)
        {
            MarkSocketError();
            Debug.LogException(excep);
            return -1;
        }
        Debug.LogFormat("End Server:{0}:{1} DateTime:{2}", serverIP, serverPort,
            DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss.ffffff"));
        return 0;
    }

    /// <summary>
    /// Returns -1 on timeout or exception, 1 when the socket reports an error, 3 once connected and
    /// 0 while still pending. Each outcome other than 0 also fires exactly one callback.
    /// </summary>
    int RunForConnecting()
    {
        // Checked first, so a connect that completes after the deadline is still reported as a
        // timeout: with a 5-second limit, a poll at 5.2 seconds times out even if the socket is
        // writable.
        if (GSTime.CheckIsTimeOut(startConnectTimeTick, connectTimeOut))
        {
            Debug.LogErrorFormat("Connect TimeOut, StartConnectTimeTick:{0} CfgTimeOut:{1}", startConnectTimeTick, connectTimeOut);
            SetAPIState(GSAPIState.CONNECT_TIMEOUT);
            onConnectTimeOut(this);
            return -1;
        }
        bool IsConnectOK = false;
        bool IsError = false;
        try
        {
            IsError = socketToServer.Poll(0, SelectMode.SelectError);
            if (IsError)
            {
                MarkSocketError();
                int retCode = 1;
                Debug.LogErrorFormat("_socketToServer.Poll Failed, RetCode: {0}", retCode);
                onConnectFailed(this, retCode);
                return retCode;
            }
            // A pending non-blocking connect becomes writable once it succeeds. The error poll
            // above runs first, so a socket reporting an error fails before writability is
            // checked.
            IsConnectOK = socketToServer.Poll(0, SelectMode.SelectWrite);
            if (IsConnectOK)
            {
                SetAPIState(GSAPIState.CONNECT_OK);
                Debug.LogFormat("Connect OK");
                onConnectOK(this);
                return 3;
            }
        }
        catch (Exception e)
        {
            MarkSocketError();
            Debug.LogException(e);
            onConnectFailed(this, 2);
            return -1;
        }
        Debug.LogFormat("Connect Poll Check END, IsConnectOK:{0} IsError:{1}", IsConnectOK, IsError);
        return 0;
    }

    /// <summary>
    /// Takes at most one frame from the front of recvBuff into msgBuff and moves the rest to offset
    /// 0. Returns 0 with a frame, 4 when the length field is out of range, 5 when the frame is
    /// incomplete or no start flag is found, and 7 when the buffer is empty.
    /// </summary>
    int SpiltOneMsgOut(ref byte[] msgBuff, ref UInt16 ctrlFlag)
    {
        int remainningBuffLen = receivedBuffLen;
        if (remainningBuffLen == 0) return 7;

        int curOffset = 0;
        bool isValid = false;

        // Needs more than the six header bytes. With six or fewer nothing is parsed, and the bytes
        // wait for more data (return 5).
        if (remainningBuffLen > GSDEFINE.GG_NET_HEAD_SIZE)
        {
            /// parse the head
            // 1. INT16 startFlag
            UInt16 startFlag = (UInt16)IPAddress.NetworkToHostOrder(System.BitConverter.ToInt16(recvBuff, curOffset));
            curOffset += sizeof(Int16);
            remainningBuffLen -= sizeof(Int16);

            // 2. check whether the removedBytes are erased properly   erasure is wise.
            if ((startFlag & GSDEFINE.GG_STX) != GSDEFINE.GG_STX)
            {
                // Slides one byte at a time from offset 1 looking for the start flag. Bytes skipped
                // before it are dropped by the copy below.
                for (curOffset = 1, remainningBuffLen = receivedBuffLen - 1; remainningBuffLen > GSDEFINE.GG_NET_HEAD_SIZE; --remainningBuffLen)
                {
                    startFlag = (UInt16)IPAddress.NetworkToHostOrder(System.BitConverter.ToInt16(recvBuff, curOffset));
                    if ((startFlag & GSDEFINE.GG_STX) == GSDEFINE.GG_STX)
                    {
                        break;
                    }
                    ++curOffset;
                }
                //把这些后面未paser的字节前移，置空出新的空间给新的recv使用
                System.Array.Copy(recvBuff, curOffset, recvBuff, 0, remainningBuffLen);
                this.receivedBuffLen = remainningBuffLen;
                // No flag yet: the last bytes wait for the next receive.
                if ((startFlag & GSDEFINE.GG_STX) != GSDEFINE.GG_STX) return 5;
                // After the shift the flag sits at offset 0, so parsing resumes just past it.
                curOffset = sizeof(Int16);
                remainningBuffLen -= sizeof(Int16);
            }
            // 3. get ctrlFlag
            ctrlFlag = (UInt16)(startFlag & 0x03);
            // 4. four bytes: BodyLen
            int bodyLen = IPAddress.NetworkToHostOrder(System.BitConverter.ToInt32(recvBuff, curOffset));
            // Keeps a whole frame inside recvBuff: with recvBuffSize 8192, the largest accepted
            // body is 8185 bytes, so header plus body is at most 8191.
            if (bodyLen < 0 || bodyLen >= recvBuffSize - GSDEFINE.GG_NET_HEAD_SIZE)
            {
                Debug.LogErrorFormat("Invalid Package BodyLen:{0} MaxMsgLen:{1} Info:{2}", bodyLen, GSDEFINE.GG_NET_HEAD_SIZE, ToString());
                // Drops the start flag, so the next parse looks for the next frame after it.
                System.Array.Copy(recvBuff, curOffset, recvBuff, 0, remainningBuffLen);
                this.receivedBuffLen = remainningBuffLen;
                return 4;
            }
            curOffset += sizeof(Int32);
            remainningBuffLen -= sizeof(Int32);

            // Incomplete body: returns without moving anything, so the header stays in place for
            // the next attempt.
            if (bodyLen > remainningBuffLen)
            {
                return 5;
            }
            // The body is copied out so it stays intact after recvBuff is shifted and refilled.
            msgBuff = new byte[bodyLen];
            System.Array.Copy(recvBuff, curOffset, msgBuff, 0, bodyLen);
            isValid = true;
            curOffset += bodyLen;
            remainningBuffLen -= bodyLen;
        }
        //定位到下一次接收buffer的起始位置
        if (remainningBuffLen == 0)
        {
            this.receivedBuffLen = 0;
        }
        else if (remainningBuffLen > 0 && curOffset != 0)
        {
            // Moves the bytes after the frame to the front. For example, 20 buffered bytes holding
            // a 10-byte frame (6 header, 4 body) leave 10 bytes moved to offset 0.
            System.Array.Copy(recvBuff, curOffset, recvBuff, 0, remainningBuffLen);
            this.receivedBuffLen = remainningBuffLen;
        }

        if (isValid)
        {
            return 0;
        }
        else
        {
            return 5;
        }
    }

    /// <summary>
    /// Handles at most one frame per call. It returns 7 when six or fewer bytes are buffered,
    /// passes on any non-zero code from SpiltOneMsgOut, and otherwise delivers the body and returns
    /// 0.
    /// </summary>
    int ParseAndHandleRecvBuff()
    {
        UInt16 ctrlFlag = 0;
        if (receivedBuffLen > GSDEFINE.GG_NET_HEAD_SIZE)
        {
            byte[] msgBuff = null;
            int ret = SpiltOneMsgOut(ref msgBuff, ref ctrlFlag);
            if (ret != 0)
            {
                return ret;
            }
            // The flag covers only the body; the header length counts the compressed bytes.
            if ((ctrlFlag & GSDEFINE.GG_NET_FLAG_COMPRESS) != 0)
            {
                byte[] targetBuffer;
                GSZlib.DecompressData(msgBuff, out targetBuffer);
                Debug.LogFormat("DecompressData END zipedLen:{0} unzipedLen:{1}", msgBuff.Length, targetBuffer.Length);
                msgBuff = targetBuffer;
            }
            // onRecvMsg gets the decompressed body wrapped for Lua, once per frame.
            LuaStringBuffer luaMsgBuff = new LuaStringBuffer(msgBuff);
            onRecvMsg(this, luaMsgBuff);
            return 0;
        }
        else
        {
            return 7;
        }
    }

    /// <summary>
    /// Each tick this does one Receive if data is readable, then handles whole frames until a parse
    /// returns non-zero other than 4 (a frame of bad length, whose start flag is dropped).
    /// </summary>
    int RunForRecv()
    {
        int ret = 0;
        try
        {
            if (socketToServer.Poll(0, SelectMode.SelectError))
            {
                MarkSocketError();
                /// codes for SocketError.ConnectionReset
                ret = 8;
                Debug.LogErrorFormat("socketToServer.Poll Failed, RetCode: {0}", ret);
                onConnectFailed(this, ret);
                return ret;
            }

            // Nothing readable this tick, so there is neither a receive nor a parse.
            if (!socketToServer.Poll(0, SelectMode.SelectRead))
            {
                return 0;
            }
            // Receive appends after the unparsed bytes; with a full buffer this size is 0, and a
            // zero-byte result is not taken as a close.
            int remainningBufferSize = recvBuffSize - receivedBuffLen;
            int recvedBytes = socketToServer.Receive(recvBuff, receivedBuffLen, remainningBufferSize, SocketFlags.None);
            if (recvedBytes > 0)
            {
                receivedBuffLen += recvedBytes;
            }
            else if (remainningBufferSize > 0)
            {
                // Readable with room left but no bytes: the server has closed the connection.
                MarkSocketRecvError();
                onRecvMsgFailed(this, 2);
                return -1;
            }
        }
        catch (Exception e)
        {
            MarkSocketRecvError();
            Debug.LogException(e);
            onRecvMsgFailed(this, 2);
            return -1;
        }

        do
        {
            // Handles every complete frame in the buffer and stops on 5 or 7, when only part of a
            // frame or nothing is left.
            ret = ParseAndHandleRecvBuff();
        } while (ret == 0 || ret == 4);
        // Returns 0 even when parsing stopped on 5 or 7, since those only mean waiting for more
        // bytes.
        return 0;
    }

    /// <summary>
    /// Returns -1 unless connected, -2 on a short send, -3 if Send throws, and 0 when every byte
    /// went out.
    /// </summary>
    public int SendBuffPure(byte[] buff)
    {
        if (gsAPIState != GSAPIState.CONNECT_OK)
        {
            Debug.LogErrorFormat("Invalid gsAPIState, Info:{0}", this);
            return -1;
        }
        try
        {
            // A non-blocking send may take only part of the frame; a blocking one sends it all.
            socketToServer.Blocking = true;
            int sentBytes = socketToServer.Send(buff);
            socketToServer.Blocking = false;
            if (sentBytes != buff.Length)
            {
                Debug.LogErrorFormat("socketToServer.Send Failed, sentBytes:{0} buffLen:{1} Info:{2}", sentBytes, buff.Length, this);
                return -2;
            }
        }
        catch (System.Exception e)
        {
            Debug.LogException(e);
            Debug.LogErrorFormat("socketToServer.Send Exception, buffLen:{0} Info:{1}", buff.Length, this);
            return -3;
        }
        return 0;
    }


    /// <summary>
    /// GSConfig decides compression. With type 2 and a threshold of 200, a 150-byte message goes
    /// out raw under flag GG_STX, while a 300-byte one is compressed with the low bit set. Type 0
    /// never compresses and type 1 always does.
    /// </summary>
    public int SendMsgBuff(LuaStringBuffer luaMsgBuff)
    {
        int retCode = 0;
        Int16 ctrlFlag = GSDEFINE.GG_STX;
        byte[] sourceBuffToUse;
        if (GSConfig.sendBuffCompressType == 1
            || (GSConfig.sendBuffCompressType == 2
                && luaMsgBuff.buffer.Length >= GSConfig.sendBuffCompressSize))
        {
            ctrlFlag |= GSDEFINE.GG_NET_FLAG_COMPRESS;
            GSZlib.CompressData(luaMsgBuff.buffer, out sourceBuffToUse);
            Debug.LogFormat("MsgCompressData END zipedLen:{0} unzipedLen:{1}", sourceBuffToUse.Length, luaMsgBuff.buffer.Length);
        }
        else
        {
            sourceBuffToUse = luaMsgBuff.buffer;
        }

        // Both header fields are written big-endian, the layout SpiltOneMsgOut reads back with
        // NetworkToHostOrder.
        Int16 ctrlFlagHtoNS = (Int16)IPAddress.HostToNetworkOrder(ctrlFlag);
        // The length is that of the body actually sent, compressed or not.
        Int32 bodyLenHtoNL = (Int32)IPAddress.HostToNetworkOrder(sourceBuffToUse.Length);
        byte[] ctrlFlagBytes = System.BitConverter.GetBytes(ctrlFlagHtoNS);
        byte[] bodyLenBytes = System.BitConverter.GetBytes(bodyLenHtoNL);
        // A frame is 2 flag bytes, 4 length bytes and the body; a body compressed to 120 bytes
        // gives a 126-byte frame.
        byte[] buffToSend = new byte[ctrlFlagBytes.Length + bodyLenBytes.Length + sourceBuffToUse.Length];
        Debug.LogFormat("BegTagLen {0} OrgValue {1} Htons {2}", ctrlFlagBytes.Length, GSDEFINE.GG_STX, ctrlFlagHtoNS);
        Debug.LogFormat("bodyLenBytesLen {0} OrgValue {1} Htons {2}", bodyLenBytes.Length, sourceBuffToUse.Length, bodyLenHtoNL);
        ctrlFlagBytes.CopyTo(buffToSend, 0);
        bodyLenBytes.CopyTo(buffToSend, ctrlFlagBytes.Length);
        sourceBuffToUse.CopyTo(buffToSend, ctrlFlagBytes.Length + bodyLenBytes.Length);

        retCode = SendBuffPure(buffToSend);
        if (retCode != 0)
        {
            Debug.LogErrorFormat("netForGameSvr.SendPackagePure Failed, MsgBuffLen:{0} TotalSendLen:{1}", sourceBuffToUse.Length, buffToSend.Length);
            return retCode;
        }
        return 0;
    }

    public override string ToString()
    {
        return string.Format("ServerIP:{0} Port:{1} APIState:{2} RecvBuffSize:{3} SendBuffSize:{4} ConnectTimeOut:{5} RecvBuffLen:{6}",
            serverIP, serverPort, gsAPIState, recvBuffSize, sendBuffSize, connectTimeOut, receivedBuffLen);
    }

    /// <summary>
    /// Call once per tick after StartConnect. Returns the code from the state's handler, or 0 in
    /// states with nothing to do.
    /// </summary>
    public int Run()
    {
        switch (gsAPIState)
        {
            case GSAPIState.CONNECTING:
                {
                    return RunForConnecting();
                }
            case GSAPIState.CONNECT_OK:
                {
                    return RunForRecv();
                }
            // No socket work happens in these states; only a new StartConnect moves the state out
            // of them.
            case GSAPIState.INIT:
            case GSAPIState.CONNECT_FAILED:
            case GSAPIState.CONNECT_TIMEOUT:
                {
                    //don't bother
                    break;
                }
            default:
                {
                    Debug.LogErrorFormat("Unknown SocketState:{0}", gsAPIState);
                    break;
                }
        }
        return 0;
    }

}
