namespace Jalledex
{
    /// <summary>
    /// A flight path that KProjectile drives: OnBegin once, OnUpdate every frame until it returns
    /// true, then OnEnd; OnOwnerDestroy instead when the projectile is destroyed in flight.
    /// </summary>
    public interface KProjectilePath
    {
        void OnBegin();
        bool OnUpdate();
        void OnEnd();
        void OnOwnerDestroy();
    }
}
