using System;
using UnityEngine;

namespace Jalledex
{
    /// <summary>
    /// A full-screen colour drawn over everything, faded from one colour to another at a fixed
    /// rate per second after a delay; m_OnFadeFinish runs once when the target is reached.
    /// </summary>
    public class KCameraFade : MonoBehaviour
    {
        private static KCameraFade mInstance;

        public GUIStyle m_BackgroundStyle = new GUIStyle();
        public Texture2D m_FadeTexture;
        public Color m_CurrentScreenOverlayColor = new Color(0, 0, 0, 0);
        public Color m_TargetScreenOverlayColor = new Color(0, 0, 0, 0);
        public Color m_DeltaColor = new Color(0, 0, 0, 0);
        public int m_FadeGUIDepth = -1000;
        /// <summary>
        /// The time (Time.time) the fade starts at.
        /// </summary>
        public float m_FadeDelay = 0;
        public Action m_OnFadeFinish = null;

        void Awake()
        {
            init();
        }

        /// <summary>
        /// A white 1×1 texture as the style's background, tinted by the overlay colour.
        /// </summary>
        public void init()
        {
            m_FadeTexture = new Texture2D(1, 1);
            m_FadeTexture.SetPixel(0, 0, Color.white);
            m_FadeTexture.Apply();
            m_BackgroundStyle.normal.background = m_FadeTexture;
        }

        private static KCameraFade Instance
        {
            get
            {
                if (mInstance == null)
                {
                    GameObject go = new GameObject("KCameraFade");
                    mInstance = go.AddComponent<KCameraFade>();
                }
                return mInstance;
            }
        }

        void Update()
        {
            if (Time.time < m_FadeDelay)
                return;

            // The last step lands exactly on the target.
            if (Mathf.Abs(m_CurrentScreenOverlayColor.a - m_TargetScreenOverlayColor.a) <= Mathf.Abs(m_DeltaColor.a) * Time.deltaTime)
            {
                m_CurrentScreenOverlayColor = m_TargetScreenOverlayColor;
                m_DeltaColor = new Color(0, 0, 0, 0);
                Action onFinish = m_OnFadeFinish;
                m_OnFadeFinish = null;
                if (onFinish != null)
                    onFinish();
            }
            else
            {
                m_CurrentScreenOverlayColor += m_DeltaColor * Time.deltaTime;
            }
        }

        void OnGUI()
        {
            if (m_CurrentScreenOverlayColor.a <= 0)
                return;
            GUI.depth = m_FadeGUIDepth;
            GUI.color = m_CurrentScreenOverlayColor;
            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), new GUIContent(), m_BackgroundStyle);
            GUI.color = Color.white;
        }

        public static void StartAlphaFade(Color color, bool isFadeIn, float duration)
        {
            StartAlphaFade(color, isFadeIn, duration, 0);
        }

        public static void StartAlphaFade(Color color, bool isFadeIn, float duration, float delay)
        {
            StartAlphaFade(color, isFadeIn, duration, delay, null);
        }

        /// <summary>
        /// isFadeIn: the screen goes from the colour to clear (the scene fades in); otherwise from
        /// clear to the colour. A duration of 0 or less reaches the target on the next step.
        /// </summary>
        public static void StartAlphaFade(Color color, bool isFadeIn, float duration, float delay, Action onFinish)
        {
            KCameraFade fade = Instance;
            Color clear = new Color(color.r, color.g, color.b, 0);
            if (isFadeIn)
            {
                fade.m_CurrentScreenOverlayColor = color;
                fade.m_TargetScreenOverlayColor = clear;
            }
            else
            {
                fade.m_CurrentScreenOverlayColor = clear;
                fade.m_TargetScreenOverlayColor = color;
            }
            fade.m_DeltaColor = (fade.m_TargetScreenOverlayColor - fade.m_CurrentScreenOverlayColor) / Mathf.Max(duration, 0.0001f);
            fade.m_FadeDelay = Time.time + delay;
            fade.m_OnFadeFinish = onFinish;
        }
    }
}
