/*
 * Plays a 16-bit mono PCM tone through a static AudioTrack and signals when playback reaches the
 * end. The IsPlaying flag and the TonePlayed event are static, so every Player instance shares
 * them. Each PlayTone call makes a new track that releases itself at its marker.
 */
using Common.Core;
using Android.Media;
using ARC.Core;

namespace SOLDAFEN.AndroidApp {
	public sealed class Player : IPlayer
	{
		private static object thisLock = new object();

		private static int playCount = 0;
		private static int releaseCount = 0;

		public delegate void TonePlayedHandler ();

		public static event TonePlayedHandler TonePlayed;

		public static bool IsPlaying {
			get;
			private set;
		}

		public Player ()
		{

		}

		public static void ClearTonePlayerHandlers ()
		{
			TonePlayed = null;
		}

		AudioTrack at;

		public void PlayTone (byte[] tone)
		{
			at = new AudioTrack (
				Stream.Music,
				ToneGenerationParameters.Instance.SampleRate, 
				ChannelConfiguration.Mono, 
				Encoding.Pcm16bit,
				tone.Length,
				AudioTrackMode.Static);			
			
				
			// The marker position counts frames, and a mono 16-bit frame is two bytes, so
			// tone.Length / 2 is the last frame. For example, 8000 bytes puts the marker at frame
			// 4000, the end of the tone.
			at.SetNotificationMarkerPosition (tone.Length / 2);	

			at.MarkerReached += (object sender, AudioTrack.MarkerReachedEventArgs e) => {
				e.Track.Release();
				SetPlaying (false);
				releaseCount++;
				if(TonePlayed != null)
					TonePlayed ();
			};
			at.Write(tone, 0, tone.Length);
			
			// The track plays and the flag is set only when the track initialized. Otherwise
			// IsPlaying keeps its earlier value.
			if (at.State != AudioTrackState.Uninitialized){
				at.Play();
				SetPlaying (true);
				playCount++;
			}
		}

		/// <summary>
		/// Writes take the shared lock, but the IsPlaying getter takes none.
		/// </summary>
		void SetPlaying (bool isPlaying)
		{
			lock (thisLock) {
				IsPlaying = isPlaying;
			}
		}
	}
}
