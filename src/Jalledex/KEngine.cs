/*
 * Persistent Unity component that boots the game and passes frame, pause and teardown events to
 * singleton managers and Lua handlers. Awake hooks Unity logging, fits the UI Root height to the
 * screen, adds camera shake, shows a loading dialog and starts the account plugin. The plugin's
 * init callback leads to WaitToStart, which loads dependencies and config, starts the Lua manager
 * once and removes the dialog. Update ticks the Lua, network, sync and sorting-layer managers each
 * frame, and OnDestroy finalizes the plugin, Lua, network and asset managers.
 */
namespace Jalledex
{
    using LuaInterface;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    public class KEngine : KBehaviour
    {
        public static CameraShake cameraShake;
        public static KDebugHelp debugHelp;
        /// <summary>
        /// Set by the constructor, so it refers to the most recently constructed KEngine.
        /// </summary>
        public static KEngine Instance;
        public static int GCFrameInterval = 30;
        /// <summary>
        /// Captured at construction; realtimeSinceStartup counts wall-clock seconds from it.
        /// </summary>
        private DateTime mStartTime;
        /// <summary>
        /// These Lua handlers are assigned from script and each is checked for null before being
        /// called.
        /// </summary>
        public LuaFunction OnEscapePressed;
        public LuaFunction OnGamePaused;
        public LuaFunction OnGameResumed;
        /// <summary>
        /// Ratio of the fitted UI height to the UI Root's previous manualHeight, set by
        /// FitUIScreen.
        /// </summary>
        public float ScreenScale;
        /// <summary>
        /// Loading dialog shown from Awake until WaitToStart destroys it; stays null if its prefab
        /// fails to load.
        /// </summary>
        private GameObject startDlg;
        /// <summary>
        /// Makes WaitToStart run its startup at most once.
        /// </summary>
        private bool isStart;

        public KEngine()
        {
            Instance = this;
            this.mStartTime = DateTime.Now;
        }

        private void Awake()
        {
            // Every Unity log message reaches HandleException, which acts only on exceptions.
            Application.RegisterLogCallback(new Application.LogCallback(HandleException));
            KAssertManager.Initialize();
            // Keeps the engine object across scene loads so its Update and OnDestroy keep running.
            UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
            debugHelp = new KDebugHelp();
            if (UnityEngine.Debug.isDebugBuild)
            {
                FpsCounter fpsCounter = base.gameObject.GetComponent<FpsCounter>();
                if (fpsCounter != null)
                {
                    fpsCounter.enabled = true;
                }
            }
            // Runs before the loading dialog is instantiated, so the dialog is created under the
            // already fitted UI Root.
            this.FitUIScreen();
            KAssertManager.LoadCSV();
            // Needs a main camera at this point; Camera.main is null without one and the member
            // access throws.
            cameraShake = UnityEngine.Camera.main.gameObject.AddComponent<CameraShake>();
            cameraShake.Load();
            string path = "UI/Login/01-Loading_new";
            GameObject parent = GameObject.Find("UI Root");
            UnityEngine.Object original = KAssertManager.LoadResource(path);
            // If the prefab can't be loaded, no dialog is shown and startDlg stays null.
            if (original != null)
            {
                this.startDlg = (GameObject)GameObject.Instantiate(original);
                KNGUIHelp.ui_reset_depth_by_parent(this.startDlg, parent);
                KNGUIHelp.attach_ui_parent(this.startDlg, parent);
            }
            KAccoutPlugin accountPlugin = KAccountManager.CreateAccountPlugin();
            // Startup continues only through this callback, which leads to WaitToStart, so it is
            // set before Init is called.
            accountPlugin.OnInit = new KAccoutPlugin.OnInitHandler(this.OnInitFinished);
            accountPlugin.Init(null);
        }

        public string GetRuntimeEnv()
        {
            return "Android";
        }

        /// <summary>
        /// Exceptions are written to the log file and, in debug builds, also passed as one
        /// formatted message to the Lua manager's OnLuaException handler.
        /// </summary>
        private static void HandleException(string condition, string stackTrace, LogType type)
        {
            if (type == LogType.Exception)
            {
                string message = string.Format("Exception :{0}\n stackTrace:{1}", condition, stackTrace);
                KDebugHelp.LogFile(message);
                if (UnityEngine.Debug.isDebugBuild)
                {
                    KLuaFunc.Call(KSingleton<KLuaManager>.Instance.OnLuaException, new object[] { message });
                }
            }
        }

        public void FitUIScreen()
        {
            Vector2 cameraSize = KUtil.GetCameraSize();
            float y = cameraSize.y;
            float x = cameraSize.x;
            // Scales the UI height so the virtual width stays 960. Example: a 1280x720
            // camera gives 720/1280*960 = 540.
            float height = (y / x) * 960;
            UIRoot uiRoot = GameObject.Find("UI Root").GetComponent < UIRoot>();
            // Example: a fitted height of 540 against an old manualHeight of 640 gives a
            // ScreenScale of 0.84375.
            this.ScreenScale = height / uiRoot.manualHeight;
            // The cast truncates, and a second call would measure ScreenScale against this fitted
            // height rather than the original one.
            uiRoot.manualHeight = (int) height;
        }

        public string GetObjectName()
        {
            return base.gameObject.name;
        }

        public GameObject GetObject()
        {
            return base.gameObject;
        }

        internal void WaitToStart()
        {
            // Repeated calls return at once, so Lua is not initialized or begun twice.
            if (isStart) return;
            isStart = true;
            KDebugHelp.Print("WaitToStart");
            KAssertManager.ReloadDepdency("dependencies");
            KGameConfig.Load();
            KSingleton<KLuaManager>.Instance.Initialize();
            KSingleton<KLuaManager>.Instance.Begin();
            // The dialog is removed only after Lua has begun, so it stays up through the whole
            // startup.
            if (this.startDlg != null)
            {
                UnityEngine.Object.Destroy(this.startDlg);
                this.startDlg = null;
            }
        }

        private void OnApplicationPause(bool pauseStatus)
        {
            if (pauseStatus)
            {
                if (this.OnGamePaused != null)
                {
                    KLuaFunc.Call(this.OnGamePaused, new object[0]);
                }
            }
            else if (this.OnGameResumed != null)
            {
                KLuaFunc.Call(this.OnGameResumed, new object[0]);
            }
            // The network manager is told of both pause and resume, after any Lua handler has run.
            KSingleton<KNetworkManager>.Instance.OnApplicationPause(pauseStatus);
        }

        private void OnDestroy()
        {
            KDebugHelp.LogFile("KEngine OnDestroy");
            KAccoutPlugin accountPlugin = KAccountManager.GetAccountPlugin();
            if (accountPlugin != null)
            {
                accountPlugin.Final();
            }
            KSingleton<KLuaManager>.Instance.Final();
            KSingleton<KNetworkManager>.Instance.OnDestroy();
            KAssertManager.Final();
        }

        /// <summary>
        /// The success flag is only printed; configuration and startup go ahead whether or not init
        /// succeeded.
        /// </summary>
        private void OnInitFinished(bool success, string tip)
        {
            KDebugHelp.Print("OnInitFinished:{0}, {1}", success, tip);
            KAccountManager.GetAccountPlugin().Config(null);
            this.WaitToStart();
        }

        public void PlayMovie(string path, bool cancelable, Action<object> callback)
        {
            base.StartCoroutine(this.DoPlayMovie(path, cancelable, callback));
        }

        private IEnumerator DoPlayMovie(string path, bool cancelable, Action<object> callback)
        {
            Dictionary<string, string> param = new Dictionary<string, string>();
            param["visible"] = "false";
            this.BroadcastMessage("OnBeginPlayFullScreenMovie", path, SendMessageOptions.DontRequireReceiver);
            Handheld.PlayFullScreenMovie(path, Color.black, cancelable ? FullScreenMovieControlMode.CancelOnInput : FullScreenMovieControlMode.Hidden, FullScreenMovieScalingMode.AspectFit);
            // Waits 0.1 seconds after starting playback before broadcasting the end message and
            // invoking the callback.
            yield return new WaitForSeconds(0.1f);
            param["visible"] = "true";
            this.BroadcastMessage("OnEndFullScreenMovie", path, SendMessageOptions.DontRequireReceiver);

            if (callback != null)
            {
                callback(null);
            }
            GameObject mainCam = GameObject.Find("Main Camera");
            GameObject uiCam = GameObject.Find("UI Camera");
            // Turning each camera off and on again re-enables it; a camera not found by name is
            // skipped.
            if (mainCam != null)
            {
                mainCam.SetActive(false);
                mainCam.SetActive(true);
            }
            if (uiCam != null)
            {
                uiCam.SetActive(false);
                uiCam.SetActive(true);
            }
        }

        public float realtimeSinceStartup
        {
            get
            {
                // Based on DateTime.Now, so it follows changes to the system clock rather than
                // Unity's own timer.
                TimeSpan span = DateTime.Now.Subtract(this.mStartTime);
                return (float) span.TotalSeconds;
            }
        }

        private void Update()
        {
            // The delta time is passed only to the network manager.
            float deltaTime = KTime.GetDeltaTime();
            KSingleton<KLuaManager>.Instance.Update();
            KSingleton<KNetworkManager>.Instance.Update(deltaTime);
            KSingleton<KSyncHelp>.Instance.Update();
            KSingleton<KSortingLayerManager>.Instance.Update();
            // GetKeyUp is true only on the release frame, so the handler runs once per Escape
            // press.
            if ((this.OnEscapePressed != null) && Input.GetKeyUp(KeyCode.Escape))
            {
                KLuaFunc.Call(this.OnEscapePressed, new object[0]);
            }
        }
    }
}
