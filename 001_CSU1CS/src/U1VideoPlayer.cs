/*
 * A static helper that plays one video file on a camera's near plane under a skip-button overlay.
 * If the file is missing, the callback runs at once; otherwise the overlay prefab is placed under
 * the UI root, a VideoPlayer is added to the camera, and playback starts. Reaching the end, or
 * pressing skip while playing, invokes the callback and then AutoHide, which stops and disables
 * the player, clears the static state and destroys the overlay. All state is static, so only one
 * video is tracked at a time, and OnPause and OnResume act on it.
 */
using UnityEngine;

using UnityEngine.Video;
using UnityEngine.UI;

public class U1VideoPlayer
{
    static VideoPlayer videoPlayer = null;
    static GameObject videoUI;
    static System.Action endCB;
    static UnityEngine.Events.UnityAction uz;

    static void initUI(bool canSkip = false)
    {

        WELLANOLog.LogImpt("U1VideoPlayer:initUI begin");

        var res = Resources.Load("Prefab/ResUpdator/ui_video") as GameObject;
        videoUI = GameObject.Instantiate(res);
        videoUI.transform.SetParent(U1SceneObjs.UIRoot.transform);

        Button btn = videoUI.transform.Find("btn_skip").GetComponent<Button>();
        btn.gameObject.SetActive(canSkip);
        // If the video is not playing, for example while paused, the button resumes playback
        // instead of skipping.
        btn.onClick.AddListener(() =>
        {
            if(videoPlayer!=null)
            { 
                if(!videoPlayer.isPlaying)
                {
                    videoPlayer.Play();
                }
                else
                {
                    videoPlayer.Stop();

                    endCB?.Invoke();
                    AutoHide(videoPlayer);
                }
            }
            WELLANOLog.LogImpt("U1VideoPlayer:initUI skip");
        });

        WELLANOLog.LogImpt("U1VideoPlayer:initUI end");
    }

    /// <summary>
    /// play video
    /// </summary>
    /// <param name="path">视频文件在容器中的绝对路径</param>
    /// <param name="camera">目标相机</param>
    /// <param name="waitEnd">回调</param>
    /// <param name="canSkip">可跳过</param>
    public static void PlayVideoOnCamera(string path,Camera camera, System.Action waitEnd,bool canSkip)
    {
        WELLANOLog.LogImpt("U1VideoPlayer:PlayVideoOnCamera begin");

        //check file
        if (!WELLANOFileUtil.IsFileExist(path))
        {
            WELLANOLog.LogImpt("U1VideoPlayer:PlayVideoOnCamera file not exist");
            waitEnd?.Invoke();
            return;
        }

        initUI(canSkip);

        // The component stays on the camera after playback; AutoHide only stops and disables it.
        videoPlayer = camera.gameObject.AddComponent<VideoPlayer>();
        videoPlayer.source = VideoSource.Url;
        videoPlayer.url = "file://" + path;
        videoPlayer.renderMode = VideoRenderMode.CameraNearPlane;

        videoPlayer.aspectRatio = VideoAspectRatio.FitInside;

        videoPlayer.audioOutputMode = VideoAudioOutputMode.Direct;

        videoPlayer.targetCamera = camera;
        videoPlayer.isLooping = false;

        videoPlayer.loopPointReached +=
        (vp) =>
        {
            waitEnd?.Invoke();
            AutoHide(vp);
        };

        // Stored so the skip handler can invoke the same callback; AutoHide clears it.
        endCB = waitEnd;

        videoPlayer.Play();

        WELLANOLog.LogImpt("U1VideoPlayer:PlayVideoOnCamera end");

        return;
    }

    /// <summary>
    /// control
    /// </summary>
    /// <param name="videoPlayer"></param>
    static void AutoHide(VideoPlayer videoPlayer)
    {
        WELLANOLog.LogImpt("U1VideoPlayer:AutoHide");
        videoPlayer.Stop();
        videoPlayer.enabled = false;
        // Qualified because the parameter shadows the static field; this clears the static
        // reference.
        U1VideoPlayer.videoPlayer = null;
        endCB = null;
        videoUI.SetActive(false);

        GameObject.Destroy(videoUI);

        // Frees assets that are no longer referenced once the overlay has been destroyed.
        Resources.UnloadUnusedAssets();
    }
    public static void OnPause()
    {
        if (videoPlayer != null)
        {
            WELLANOLog.LogImpt("U1VideoPlayer:OnPause");
            videoPlayer.Pause();
        }
    }

    public static void OnResume()
    {
        if (videoPlayer != null)
        {
            WELLANOLog.LogImpt("U1VideoPlayer:OnResume");
            videoPlayer.Play();
        }
    }

    public static void OnUpdate()
    {

    }
}
