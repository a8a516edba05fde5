using System.Collections;
using UnityEngine;

namespace Jalledex
{
    /// <summary>
    /// Fades the screen to a texture or colour over the duration, loads the level, then fades
    /// back over the same duration and removes itself. It is kept across the level load.
    /// </summary>
    public class KLevelLoadFade : MonoBehaviour
    {
        private Texture2D mFadeTexture;
        private float mFadeDuration;
        private string mLevelName;
        private float mAlpha = 0;

        public static void FadeAndLoadLevel(string levelName, Texture2D fadeTexture, float fadeDuration)
        {
            GameObject go = new GameObject("KLevelLoadFade");
            DontDestroyOnLoad(go);
            KLevelLoadFade fade = go.AddComponent<KLevelLoadFade>();
            fade.mLevelName = levelName;
            fade.mFadeTexture = fadeTexture;
            fade.mFadeDuration = fadeDuration;
            fade.StartCoroutine(fade.DoFade());
        }

        public static void FadeAndLoadLevel(string levelName, Color fadeColor, float fadeDuration)
        {
            Texture2D fadeTexture = new Texture2D(1, 1);
            fadeTexture.SetPixel(0, 0, fadeColor);
            fadeTexture.Apply();
            FadeAndLoadLevel(levelName, fadeTexture, fadeDuration);
        }

        private IEnumerator DoFade()
        {
            while (mAlpha < 1)
            {
                yield return null;
                mAlpha = mFadeDuration > 0 ? Mathf.Clamp01(mAlpha + Time.deltaTime / mFadeDuration) : 1;
            }

            Application.LoadLevel(mLevelName);
            // The level is replaced at the end of this frame.
            yield return null;

            while (mAlpha > 0)
            {
                yield return null;
                mAlpha = mFadeDuration > 0 ? Mathf.Clamp01(mAlpha - Time.deltaTime / mFadeDuration) : 0;
            }
            Destroy(gameObject);
        }

        void OnGUI()
        {
            if (mAlpha <= 0 || mFadeTexture == null)
                return;
            GUI.depth = -1000;
            GUI.color = new Color(1, 1, 1, mAlpha);
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), mFadeTexture);
            GUI.color = Color.white;
        }
    }
}
