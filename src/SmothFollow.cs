/*
 * After each frame's updates, moves this object to the target's position shifted by Distance along
 * x, keeping its own height, and does nothing without a target.
 */
using UnityEngine;

[AddComponentMenu("AlneLin/Camera-Control/Smooth Follow")]
public class SmothFollow : MonoBehaviour {

    public Transform Target;

    public float Distance = 2.0f;

    public void LateUpdate() {
        if (Target == null) return;

        float y = transform.position.y;

        transform.position = Target.position;
        transform.position = new Vector3(transform.position.x + Distance, y, transform.position.z);

    }
}
