namespace Jalledex
{
    /// <summary>
    /// The game's network connection state as KEngine drives it: paused with the application,
    /// its clock advanced by Update, closed by OnDestroy.
    /// </summary>
    public class KNetworkManager : KSingleton<KNetworkManager>
    {
        private bool mPaused;
        private bool mClosed;
        private float mTime;

        public void OnApplicationPause(bool pause)
        {
            mPaused = pause;
        }

        public void Update(float deltaTime)
        {
            if (!mPaused && !mClosed)
            {
                mTime += deltaTime;
            }
        }

        public void OnDestroy()
        {
            mClosed = true;
        }
    }
}
