// Stand-in for Unity's audio (engine is not rebuilt): nothing is heard; what plays is recorded in AudioSource.PlayedClips.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length { get; internal set; }
	}

	public enum AudioType
	{
		UNKNOWN = 0, ACC = 1, AIFF = 2, IT = 10, MOD = 12, MPEG = 13, OGGVORBIS = 14, S3M = 17, WAV = 20, XM = 21, XMA = 22, VAG = 23, AUDIOQUEUE = 24
	}

	public class AudioSource : Behaviour
	{
		// Names of the clips played (Play and PlayOneShot), in order, for tests to read.
		public static readonly List<string> PlayedClips = new List<string>();

		private bool m_Playing;
		private float m_PlayTime;

		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public bool playOnAwake { get; set; } = true;

		// A clip that does not loop is over once its length has passed.
		public bool isPlaying
		{
			get { return m_Playing && clip != null && (loop || Time.realtimeSinceStartup < m_PlayTime + clip.length); }
		}

		public void Play()
		{
			m_Playing = true;
			m_PlayTime = Time.realtimeSinceStartup;
			if (clip != null) PlayedClips.Add(clip.name);
		}

		public void Stop()
		{
			m_Playing = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			if (clip != null) PlayedClips.Add(clip.name);
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			PlayOneShot(clip);
		}
	}
}
