// Stand-in for the third-party CameraShake component that KEngine puts on the main camera. Shaking
// the picture is rendering, so it only keeps the state: whether it is loaded and the last shake asked.
using UnityEngine;

public class CameraShake : MonoBehaviour
{
    public bool Loaded;
    public string LastShake;
    public int LastTimes;
    public int ShakeCount;

    public void Load()
    {
        Loaded = true;
    }

    public void Shake(string shakeName, int times)
    {
        LastShake = shakeName;
        LastTimes = times;
        ++ShakeCount;
    }
}
