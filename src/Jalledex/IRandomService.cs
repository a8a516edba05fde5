namespace Jalledex
{
    /// <summary>
    /// The random source of KRandomSelector.
    /// </summary>
    public interface IRandomService
    {
        /// <summary>
        /// A number in [min, max).
        /// </summary>
        float Range(float min, float max);
    }
}
