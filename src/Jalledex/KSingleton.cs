namespace Jalledex
{
    /// <summary>
    /// Plain lazy singleton: the first read of Instance creates the one T. Not a MonoBehaviour, so
    /// the bindings can create the types with new.
    /// </summary>
    public class KSingleton<T> where T : class, new()
    {
        private static T mInstance;
        private static readonly object mLock = new object();

        public static T Instance
        {
            get
            {
                lock (mLock)
                {
                    if (mInstance == null)
                    {
                        mInstance = new T();
                    }
                    return mInstance;
                }
            }
        }
    }
}
