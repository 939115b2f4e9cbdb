using UnityEngine;

/// <summary>
/// Leapfrogs this tile ahead of the camera once the camera has moved more than Distance past it.
/// </summary>
public class BackgroundView : BackgroundViewViewBase
{
    private Transform _target;
    public override void Update()
    {
        base.Update();

        if (_target.position.x - transform.position.x > Background.Distance)
        {
            // Example: Distance 10, NumX 3 puts the tile 30 units ahead of its own slot.
            transform.position = new Vector3(transform.position.x + Background.Distance * Background.NumX, transform.position.y, transform.position.z);
        }
    }

    public override void Awake()
    {
        base.Awake();
        _target = FindObjectOfType<Camera>().transform;

    }
}
