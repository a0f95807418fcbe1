// Stand-in of the AVPro Video player (RenderHeads.Media.AVProVideo): nothing is decoded; a media player keeps its
// path and state, plays on the frame clock, and raises the events a real open, play and end would.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RenderHeads.Media.AVProVideo
{
    public enum ErrorCode
    {
        None = 0,
        LoadFailed = 100,
        DecodeFailed = 200,
    }

    [Serializable]
    public class MediaPlayerEvent : UnityEvent<MediaPlayer, MediaPlayerEvent.EventType, ErrorCode>
    {
        public enum EventType
        {
            MetaDataReady,
            ReadyToPlay,
            Started,
            FirstFrameReady,
            FinishedPlaying,
            Closing,
            Error,
            SubtitleChange,
            Stalled,
            Unstalled,
            ResolutionChanged,
            StartedSeeking,
            FinishedSeeking,
            StartedBuffering,
            FinishedBuffering,
            PropertiesChanged,
            PlaylistItemChanged,
            PlaylistFinished,
        }
    }

    public class MediaPlayer : MonoBehaviour
    {
        public enum FileLocation
        {
            AbsolutePathOrURL,
            RelativeToProjectFolder,
            RelativeToStreamingAssetsFolder,
            RelativeToDataFolder,
            RelativeToPersistentDataFolder,
        }

        public FileLocation m_VideoLocation = FileLocation.RelativeToStreamingAssetsFolder;
        public string m_VideoPath;
        public bool m_AutoOpen = true;
        public bool m_AutoStart = true;
        public bool m_Loop = false;
        public float m_Volume = 1.0f;
        public bool m_Muted = false;
        public float m_PlaybackRate = 1.0f;
        // The length a clip plays for here, as no file is read (0 plays until stopped).
        public float m_DurationMs = 0f;

        private MediaPlayerEvent m_events;
        private bool m_Opened;
        private bool m_Playing;
        private bool m_Finished;
        private bool m_FirstFrameSent;
        private float m_TimeMs;

        public MediaPlayerEvent Events
        {
            get
            {
                if (m_events == null)
                    m_events = new MediaPlayerEvent();
                return m_events;
            }
        }

        public bool IsOpened { get { return m_Opened; } }
        public bool IsPlaying { get { return m_Playing; } }
        public bool IsFinished { get { return m_Finished; } }
        public bool IsLooping { get { return m_Loop; } }
        public float CurrentTimeMs { get { return m_TimeMs; } }
        public float DurationMs { get { return m_DurationMs; } }

        private void Raise(MediaPlayerEvent.EventType type, ErrorCode code = ErrorCode.None)
        {
            if (m_events != null)
                m_events.Invoke(this, type, code);
        }

        void Start()
        {
            if (m_AutoOpen && !m_Opened && !string.IsNullOrEmpty(m_VideoPath))
                OpenVideoFromFile(m_VideoLocation, m_VideoPath, m_AutoStart);
        }

        public bool OpenVideoFromFile(FileLocation location, string path, bool autoPlay = true)
        {
            CloseVideo();
            m_VideoLocation = location;
            m_VideoPath = path;
            if (string.IsNullOrEmpty(path))
            {
                Raise(MediaPlayerEvent.EventType.Error, ErrorCode.LoadFailed);
                return false;
            }
            m_Opened = true;
            m_TimeMs = 0f;
            // No file is read here, and the open and ready events are raised at once inside this
            // call. The AVPro player loads the media in the background and raises them from its
            // update loop on later frames.
            Raise(MediaPlayerEvent.EventType.MetaDataReady);
            Raise(MediaPlayerEvent.EventType.ReadyToPlay);
            if (autoPlay)
                Play();
            return true;
        }

        public void CloseVideo()
        {
            if (!m_Opened)
                return;
            Raise(MediaPlayerEvent.EventType.Closing);
            m_Opened = false;
            m_Playing = false;
            m_Finished = false;
            m_FirstFrameSent = false;
            m_TimeMs = 0f;
        }

        public void Play()
        {
            if (!m_Opened || m_Playing)
                return;
            m_Playing = true;
            m_Finished = false;
            Raise(MediaPlayerEvent.EventType.Started);
        }

        public void Pause()
        {
            m_Playing = false;
        }

        public void Stop()
        {
            m_Playing = false;
        }

        public void Rewind(bool pause)
        {
            m_TimeMs = 0f;
            m_Finished = false;
            if (pause)
                Pause();
        }

        public void Seek(float timeMs)
        {
            m_TimeMs = Mathf.Max(0f, timeMs);
        }

        public void SetLooping(bool loop)
        {
            m_Loop = loop;
        }

        void Update()
        {
            if (!m_Playing)
                return;
            if (!m_FirstFrameSent)
            {
                m_FirstFrameSent = true;
                Raise(MediaPlayerEvent.EventType.FirstFrameReady);
            }
            // The clip time here follows Unity's scaled frame time, so a time scale of 0 halts it.
            // The AVPro player runs on its decoder's own clock, whatever Time.timeScale is.
            m_TimeMs += Time.deltaTime * 1000f * m_PlaybackRate;
            if (m_DurationMs > 0f && m_TimeMs >= m_DurationMs)
            {
                if (m_Loop)
                {
                    m_TimeMs %= m_DurationMs;
                }
                else
                {
                    m_TimeMs = m_DurationMs;
                    m_Playing = false;
                    m_Finished = true;
                    Raise(MediaPlayerEvent.EventType.FinishedPlaying);
                }
            }
        }

        void OnDestroy()
        {
            CloseVideo();
        }
    }

    /// <summary>
    /// Shows a media player's frames on the UI (here it keeps its settings).
    /// </summary>
    public class DisplayUGUI : MaskableGraphic
    {
        public MediaPlayer _mediaPlayer;
        public Rect m_UVRect = new Rect(0f, 0f, 1f, 1f);
        public bool _setNativeSize = false;
        public bool _noDefaultDisplay = true;
        public bool _displayInEditor = true;
        public Texture _defaultTexture;

        public MediaPlayer CurrentMediaPlayer
        {
            get { return _mediaPlayer; }
            set { _mediaPlayer = value; }
        }
    }
}
