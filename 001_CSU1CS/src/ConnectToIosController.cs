/*
 * Polls Unity's joystick name list every three seconds from a coroutine started in Awake. It keeps
 * a connected flag that flips, with a log line, only on a change between no controllers and at
 * least one. The static instance is the most recently awoken component and exposes that flag
 * through IsConnectedOK, which reports false before any instance exists.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class ConnectToIosController : MonoBehaviour
{
    static ConnectToIosController instance = null;

    bool connected;
    UnityEngine.UI.Text mTextCom;
    void Awake()
    {
        StartCoroutine(CheckForControllers());

        instance = this;
    }

    // Use this for initialization
    void Start()
    {

    }

    public static bool IsConnectedOK()
    {
        if (instance != null)
        {
            return instance.connected;
        }
        return false;
    }

    IEnumerator CheckForControllers()
    {
        while (true)
        {
            string[] controllers = Input.GetJoystickNames();

            if (!connected && controllers.Length > 0)
            {
                connected = true;
                WELLANOLog.LogInfo("Connected OK!");

            }
            else
            {
                if (connected && controllers.Length == 0)
                {
                    connected = false;
                    WELLANOLog.LogInfo("Disconnected!");
                }
            }
            yield return new WaitForSeconds(3);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
