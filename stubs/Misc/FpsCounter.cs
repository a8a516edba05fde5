// Stand-in for the third-party FpsCounter component that KEngine enables in debug builds: counts
// frames and gives the frames per second of the last full second of real time.
using UnityEngine;

public class FpsCounter : MonoBehaviour
{
    public float Fps;
    private int m_Frames;
    private float m_Start;

    void Update()
    {
        ++m_Frames;
        float elapsed = Time.realtimeSinceStartup - m_Start;
        if (elapsed >= 1f)
        {
            Fps = m_Frames / elapsed;
            m_Frames = 0;
            m_Start = Time.realtimeSinceStartup;
        }
    }
}
