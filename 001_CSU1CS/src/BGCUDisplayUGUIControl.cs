/*
 * Wraps whichever media player a DisplayUGUI currently holds. Every public command and query gets
 * the player through the Player property, which moves this control's event listener to the
 * display's current player whenever that player has changed. Player events set and clear a
 * first-frame flag that VideoIsReady reads, and each event is then passed on as a number to
 * OnMediaPlayerCallback. When the display or its player is null, commands do nothing and queries
 * return false. OnDestroy removes the listener from the last player.
 */
using UnityEngine;

namespace RenderHeads.Media.AVProVideo.U1
{
	/// <summary>
	/// Drives the media player shown by a DisplayUGUI: loads a video from one of the player's file
	/// locations, plays, pauses, stops, rewinds and mutes it, answers its state, and hands each player
	/// event on to OnMediaPlayerCallback as its event type number.
	/// </summary>
	public class BGCUDisplayUGUIControl : WELLANOMonoBehaviour
	{
		public delegate void MediaPlayerCallback(uint eventType);

		public DisplayUGUI _mediaDisplay;
		public MediaPlayerCallback OnMediaPlayerCallback;

		private MediaPlayer mListenedPlayer;
		/// <summary>
		/// Set by FirstFrameReady and cleared by Closing or by a change of player, so a newly
		/// assigned player is not reported ready until its own first frame arrives.
		/// </summary>
		private bool mFirstFrameReady = false;

		// The display's player, with this control listening to its events.
		private MediaPlayer Player
		{
			get
			{
				ListenPlayer();
				return mListenedPlayer;
			}
		}

		/// <summary>
		/// Compares the display's current player with the one already listened to. When they are
		/// the same it returns early, so the listener is never added twice. Otherwise it moves the
		/// listener across and resets the ready flag.
		/// </summary>
		private void ListenPlayer()
		{
			MediaPlayer player = _mediaDisplay != null ? _mediaDisplay.CurrentMediaPlayer : null;
			if (player == mListenedPlayer)
				return;
			if (mListenedPlayer != null)
			{
				mListenedPlayer.Events.RemoveListener(OnMediaPlayerEvent);
			}
			mListenedPlayer = player;
			mFirstFrameReady = false;
			if (player != null)
			{
				player.Events.AddListener(OnMediaPlayerEvent);
			}
		}

		void Start()
		{
			ListenPlayer();
		}

		void OnDestroy()
		{
			if (mListenedPlayer != null)
			{
				mListenedPlayer.Events.RemoveListener(OnMediaPlayerEvent);
				mListenedPlayer = null;
			}
		}

		/// <summary>
		/// Runs for every event of the listened player. Errors are logged first and then forwarded
		/// like any other event, with the event type cast to uint.
		/// </summary>
		public void OnMediaPlayerEvent(MediaPlayer mp, MediaPlayerEvent.EventType et, ErrorCode errorCode)
		{
			switch (et)
			{
				case MediaPlayerEvent.EventType.FirstFrameReady:
					mFirstFrameReady = true;
					break;
				case MediaPlayerEvent.EventType.Closing:
					mFirstFrameReady = false;
					break;
				case MediaPlayerEvent.EventType.Error:
					Debug.LogError("BGCUDisplayUGUIControl: video error " + errorCode);
					break;
			}
			if (OnMediaPlayerCallback != null)
			{
				OnMediaPlayerCallback((uint)et);
			}
		}

		public void SetVideoLoop(bool loop)
		{
			MediaPlayer player = Player;
			if (player != null)
			{
				player.SetLooping(loop);
			}
		}

		// The first frame has been shown.
		public bool VideoIsReady()
		{
			// Player is read before the flag, so a player switch resets the flag before it is
			// checked.
			return Player != null && mFirstFrameReady;
		}

		/// <summary>
		/// Unlike the other queries, this checks the player passed in by the caller and leaves the
		/// listened player alone.
		/// </summary>
		public bool AudioIsReady(MediaPlayer mp)
		{
			return mp != null && mp.IsOpened;
		}

		public bool VideoCanPlay()
		{
			MediaPlayer player = Player;
			return player != null && player.IsOpened;
		}

		public bool IsVideoPaused()
		{
			MediaPlayer player = Player;
			// Paused means opened but neither playing nor finished, so a player that has reached
			// its end counts as finished, not paused.
			return player != null && player.IsOpened && !player.IsPlaying && !player.IsFinished;
		}

		public bool IsVideoFinished()
		{
			MediaPlayer player = Player;
			return player != null && player.IsFinished;
		}

		public bool IsVideoPlaying()
		{
			MediaPlayer player = Player;
			return player != null && player.IsPlaying;
		}

		public void PlayVideo()
		{
			MediaPlayer player = Player;
			if (player != null)
			{
				player.Play();
			}
		}

		public void PauseVideo()
		{
			MediaPlayer player = Player;
			if (player != null)
			{
				player.Pause();
			}
		}

		public void StopVideo()
		{
			MediaPlayer player = Player;
			if (player != null)
			{
				player.Stop();
			}
		}

		public void RewindVideo()
		{
			MediaPlayer player = Player;
			if (player != null)
			{
				player.Rewind(false);
			}
		}

		public void SetMuteAudio(bool mute)
		{
			MediaPlayer player = Player;
			if (player != null)
			{
				player.m_Muted = mute;
			}
		}

		/// <summary>
		/// Shared by the public loaders, which differ only in the FileLocation the path is read
		/// against. With no player the request is dropped.
		/// </summary>
		private void LoadVideo(MediaPlayer.FileLocation location, string path, bool autoPlay)
		{
			MediaPlayer player = Player;
			if (player != null)
			{
				player.OpenVideoFromFile(location, path, autoPlay);
			}
		}

		public void LoadVideoByStreamingAssets(string path, bool autoPlay)
		{
			LoadVideo(MediaPlayer.FileLocation.RelativeToStreamingAssetsFolder, path, autoPlay);
		}

		public void LoadVideoByAbsoluteOrUrl(string path, bool autoPlay)
		{
			LoadVideo(MediaPlayer.FileLocation.AbsolutePathOrURL, path, autoPlay);
		}

		public void LoadVideoByProjectFolder(string path, bool autoPlay)
		{
			LoadVideo(MediaPlayer.FileLocation.RelativeToProjectFolder, path, autoPlay);
		}

		public void LoadVideoByDataFolder(string path, bool autoPlay)
		{
			LoadVideo(MediaPlayer.FileLocation.RelativeToDataFolder, path, autoPlay);
		}

		public void LoadVideoByPeristentDataFolder(string path, bool autoPlay)
		{
			LoadVideo(MediaPlayer.FileLocation.RelativeToPersistentDataFolder, path, autoPlay);
		}
	}
}
