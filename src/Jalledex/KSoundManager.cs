/*
 * Every public call lazily builds the shared host object through Prepare before it touches a
 * source, and resolves paths through GetClip, which caches clips by path. The music source is
 * created once, with the host, and effect sources are added to the same host on demand and reused
 * once idle. Pause, Resume and the channel switches share mPaused and mPausedEffects, so Resume
 * restarts only what the last Pause caught and a stop in between cancels that.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Jalledex
{
    /// <summary>
    /// Music and sound effects through AudioSources on one object that outlives level loads: one
    /// looping music source, and up to MaxClipCount effect sources (an effect is dropped when all
    /// are busy). Clips load from resources and stay cached until Clear. A source plays at
    /// MainVolume times its channel's volume; a disabled channel plays nothing.
    /// </summary>
    public class KSoundManager : KSingleton<KSoundManager>
    {
        /// <summary>
        /// Writing these fields directly only changes what later play calls do; the IsMusicEnable
        /// and IsEffectEnable setters also stop or restart sound.
        /// </summary>
        public bool _isMusicEnable = true;
        public bool _isEffectEnable = true;

        /// <summary>
        /// Checked only when a new effect source is needed, so lowering it keeps any sources
        /// already created.
        /// </summary>
        private int mMaxClipCount = 8;
        private float mMusicVolume = 1f;
        private float mEffectVolume = 1f;
        private float mMainVolume = 1f;
        /// <summary>
        /// Keeps a second Pause from replacing mPausedEffects with the sources it has already
        /// paused, which are no longer playing.
        /// </summary>
        private bool mPaused;
        private GameObject mHost;
        private AudioSource mMusic;
        private List<AudioSource> mEffects = new List<AudioSource>();
        private List<AudioSource> mPausedEffects = new List<AudioSource>();
        private Dictionary<string, AudioClip> mClips = new Dictionary<string, AudioClip>();

        public KSoundManager()
        {
        }

        public int MaxClipCount
        {
            get { return mMaxClipCount; }
            set { mMaxClipCount = value; }
        }

        public float MusicVolume
        {
            get { return mMusicVolume; }
            set { mMusicVolume = value; ApplyVolume(); }
        }

        public float EffectVolume
        {
            get { return mEffectVolume; }
            set { mEffectVolume = value; ApplyVolume(); }
        }

        public float MainVolume
        {
            get { return mMainVolume; }
            set { mMainVolume = value; ApplyVolume(); }
        }

        /// <summary>
        /// Off stops the music; on again plays the last music.
        /// </summary>
        public bool IsMusicEnable
        {
            get { return _isMusicEnable; }
            set
            {
                _isMusicEnable = value;
                // Before any PlayMusic or PlayEffect there is no host, so only the flag changes
                // and the next PlayMusic picks it up.
                if (mMusic == null)
                {
                    return;
                }
                // Turning music on with no clip ever set plays nothing.
                if (value && mMusic.clip != null)
                {
                    mMusic.Play();
                }
                else if (!value)
                {
                    mMusic.Stop();
                }
            }
        }

        /// <summary>
        /// Off stops the effects that are playing.
        /// </summary>
        public bool IsEffectEnable
        {
            get { return _isEffectEnable; }
            set
            {
                _isEffectEnable = value;
                if (!value)
                {
                    StopEffects();
                }
            }
        }

        private void Prepare()
        {
            // Unity reports a destroyed host as null, so a lost host is rebuilt here.
            if (mHost == null)
            {
                mHost = new GameObject("KSoundManager");
                Object.DontDestroyOnLoad(mHost);
                mMusic = mHost.AddComponent<AudioSource>();
                mMusic.loop = true;
                // Sources of a destroyed host are forgotten rather than reused.
                mEffects.Clear();
                ApplyVolume();
            }
        }

        private void ApplyVolume()
        {
            if (mMusic != null)
            {
                // Each source gets the product of the two volumes, e.g. MainVolume 0.5 and
                // MusicVolume 0.8 give 0.4.
                mMusic.volume = mMainVolume * mMusicVolume;
            }
            foreach (AudioSource source in mEffects)
            {
                source.volume = mMainVolume * mEffectVolume;
            }
        }

        private AudioClip GetClip(string path)
        {
            AudioClip clip;
            // A cached clip that has since been unloaded compares null and is loaded again; a
            // failed load is not cached, so the next call tries again.
            if (!mClips.TryGetValue(path, out clip) || clip == null)
            {
                clip = KAssertManager.LoadResource(path) as AudioClip;
                if (clip != null)
                {
                    mClips[path] = clip;
                }
            }
            return clip;
        }

        public void Cache(string path)
        {
            GetClip(path);
        }

        /// <summary>
        /// Stops everything and forgets the cached clips.
        /// </summary>
        public void Clear()
        {
            Stop();
            mClips.Clear();
        }

        public void PlayEffect(string path)
        {
            if (!_isEffectEnable || string.IsNullOrEmpty(path))
            {
                return;
            }
            PlayEffect(GetClip(path));
        }

        public void PlayEffect(AudioClip clip)
        {
            if (!_isEffectEnable || clip == null)
            {
                return;
            }
            Prepare();
            // With MaxClipCount 8 and all 8 sources playing, a ninth effect is dropped; the first
            // idle source found is reused.
            AudioSource free = mEffects.Find(s => !s.isPlaying);
            if (free == null)
            {
                if (mEffects.Count >= mMaxClipCount)
                {
                    return;
                }
                free = mHost.AddComponent<AudioSource>();
                // ApplyVolume only reaches sources already in mEffects, so a new one is given the
                // current volume here.
                free.volume = mMainVolume * mEffectVolume;
                mEffects.Add(free);
            }
            free.clip = clip;
            free.Play();
        }

        /// <summary>
        /// The same music already set keeps playing from where it is.
        /// </summary>
        public void PlayMusic(string path)
        {
            AudioClip clip = GetClip(path);
            if (clip == null)
            {
                return;
            }
            Prepare();
            if (mMusic.clip == clip && mMusic.isPlaying)
            {
                return;
            }
            mMusic.clip = clip;
            // With music off the clip is still recorded, so turning IsMusicEnable on later plays
            // it.
            if (_isMusicEnable)
            {
                mMusic.Play();
            }
        }

        public void StopMusic()
        {
            if (mMusic != null)
            {
                mMusic.Stop();
            }
        }

        public void Pause()
        {
            if (!mPaused)
            {
                // Only the effects playing now are played on by Resume.
                mPausedEffects = mEffects.FindAll(s => s.isPlaying);
            }
            mPaused = true;
            if (mMusic != null)
            {
                mMusic.Pause();
            }
            mEffects.ForEach(s => s.Pause());
        }

        /// <summary>
        /// Plays on what Pause stopped, within the enabled channels.
        /// </summary>
        public void Resume()
        {
            if (!mPaused)
            {
                return;
            }
            mPaused = false;
            if (mMusic != null && _isMusicEnable && mMusic.clip != null)
            {
                mMusic.Play();
            }
            if (_isEffectEnable)
            {
                // Only the sources caught by the last Pause; StopEffects empties this list, so
                // stopped effects stay stopped.
                mPausedEffects.ForEach(s => s.Play());
            }
        }

        public void Stop()
        {
            StopMusic();
            StopEffects();
        }

        private void StopEffects()
        {
            // Without a host no effect source exists yet, but the paused list is still cleared.
            if (mHost != null)
            {
                mEffects.ForEach(s => s.Stop());
            }
            mPausedEffects.Clear();
        }
    }
}
