/*
 * Turns the attached camera on while at least one named dependency wants it. Each EnableCamera
 * call records that name's vote, and the camera is enabled if any recorded vote is true.
 */
using UnityEngine;
using System.Collections.Generic;



public class AutoManageCamera : WELLANOMonoBehaviour {
    Camera cam = null;
    private Dictionary<string, bool> deps = new Dictionary<string, bool>();

    public void OnEnable() {
        if (cam == null) {
            cam = GetComponent<Camera>();
        }
    }

    public void EnableCamera(bool enable, string depName) {
        deps[depName] = enable;
        bool result = false;
        foreach (KeyValuePair<string, bool> it in deps) {
            if (it.Value) {
                result = true;
                break;
            }
        }

        if (cam) {
            cam.enabled = result;
        }
    }
}
