// Stand-in for UnityEngine.Video: the player keeps its settings; with no decoder a clip plays as empty and ends at once.
namespace UnityEngine.Video
{
    public enum VideoSource { VideoClip = 0, Url = 1 }

    public enum VideoRenderMode { CameraFarPlane = 0, CameraNearPlane = 1, RenderTexture = 2, MaterialOverride = 3, APIOnly = 4 }

    public enum VideoAspectRatio { NoScaling = 0, FitVertically = 1, FitHorizontally = 2, FitInside = 3, FitOutside = 4, Stretch = 5 }

    public enum VideoAudioOutputMode { None = 0, AudioSource = 1, Direct = 2, APIOnly = 3 }

    public partial class VideoClip : Object
    {
    }

    public partial class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);

        public VideoSource source;
        public VideoClip clip;
        public string url;
        public VideoRenderMode renderMode;
        public VideoAspectRatio aspectRatio = VideoAspectRatio.FitVertically;
        public VideoAudioOutputMode audioOutputMode = VideoAudioOutputMode.Direct;
        public Camera targetCamera;
        public bool isLooping;

        public event EventHandler prepareCompleted;
        public event EventHandler loopPointReached;

        public bool isPlaying { get; private set; }
        public bool isPaused { get; private set; }
        public bool isPrepared { get; private set; }

        public void Prepare()
        {
            isPrepared = true;
            // Preparing completes and prepareCompleted fires inside this call, unlike Unity, which
            // prepares asynchronously and raises the event later.
            prepareCompleted?.Invoke(this);
        }

        // Nothing is decoded, so the end is reached as soon as playback starts.
        public void Play()
        {
            if (!isPrepared) Prepare();
            isPlaying = true;
            isPaused = false;
            if (!isLooping) isPlaying = false;
            loopPointReached?.Invoke(this);
        }

        public void Pause()
        {
            isPaused = true;
            isPlaying = false;
        }

        public void Stop()
        {
            isPlaying = false;
            isPaused = false;
            isPrepared = false;
        }
    }
}
