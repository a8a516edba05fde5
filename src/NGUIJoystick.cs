using UnityEngine;

/// <summary>
/// On-screen stick driven by NGUI's OnPress and OnDrag (the object needs a collider the UI camera
/// can hit). While pressed, position is the touch point less center, in the parent's space, held
/// within radius; normalizedPosition is position / radius, zero inside the dead zone
/// (deadRadiusRatio of the radius).
/// </summary>
public class NGUIJoystick : MonoBehaviour
{
    public float radius = 100f;
    public float deadRadiusRatio = 0.2f;
    /// <summary>
    /// The dead zone's radius, radius * deadRadiusRatio.
    /// </summary>
    public float normalizedRadius = 20f;
    public Vector3 center = Vector3.zero;
    public Vector3 worldCenter = Vector3.zero;
    public Vector2 position = Vector2.zero;
    public Vector2 normalizedPosition = Vector2.zero;
    public bool activeFlag = false;
    public bool lastPressed = false;

    public void SetRadius(float radius, float deadRadiusRatio)
    {
        this.radius = radius;
        this.deadRadiusRatio = deadRadiusRatio;
        normalizedRadius = radius * deadRadiusRatio;
    }

    protected virtual void OnPress(bool pressed)
    {
        activeFlag = pressed;
        if (pressed)
        {
            UpdatePosition();
        }
        else
        {
            position = Vector2.zero;
            normalizedPosition = Vector2.zero;
        }
    }

    protected virtual void OnDrag(Vector2 delta)
    {
        if (activeFlag)
        {
            UpdatePosition();
        }
    }

    /// <summary>
    /// The touch point of the event being handled, in the parent's space.
    /// </summary>
    protected Vector3 GetTouchPoint()
    {
        Camera cam = UICamera.currentCamera != null ? UICamera.currentCamera : NGUITools.FindCameraForLayer(gameObject.layer);
        Vector3 world = cam == null ? (Vector3)UICamera.lastTouchPosition : cam.ScreenToWorldPoint(UICamera.lastTouchPosition);
        return transform.parent == null ? world : transform.parent.InverseTransformPoint(world);
    }

    private void UpdatePosition()
    {
        Vector3 point = GetTouchPoint();
        worldCenter = transform.parent == null ? center : transform.parent.TransformPoint(center);
        position = new Vector2(point.x - center.x, point.y - center.y);
        if (position.magnitude > radius)
        {
            position = position.normalized * radius;
        }
        normalizedPosition = position.magnitude <= normalizedRadius || radius <= 0f ? Vector2.zero : position / radius;
    }
}
