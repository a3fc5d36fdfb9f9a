using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{
    // The target we are following
    public Transform target;
    public Transform target2;
    public Transform target3;
    public Transform target4;
    public float distance;
    public float height;
    public float heightDamping;
    public int rotationDamping;

    public SmoothFollow()
    {
        // The distance in the x-z plane to the target
        distance = 10.0f;

        // the height we want the camera to be above the target
        height = 5.0f;

        heightDamping = 2.0f;
    }

    public virtual void ChangeTarget()
    {
        height = 1.5f;
        distance = 1;
        print("Target has changed");
    }

    public virtual void ChangeTarget2()
    {
    }

    public virtual void Start()
    {
        Debug.Log("Cage");
        ChangeTarget2();
    }

    public virtual void SetTargets(Transform obj)
    {
        target = obj;
    }

    public virtual void SetTar()
    {
        target = target2;
        Debug.Log("Zebra");
        distance = 4;
        height = 1.5f;
        // With zero damping the Lerp factor is zero, so the camera's yaw stays fixed until another
        // preset changes it.
        rotationDamping = 0;
    }

    public virtual void SetTar2()
    {
        target = target3;
        Debug.Log("Changed ");
        distance = 5;
        height = 2;
        rotationDamping = 3;
    }

    public virtual void SetTar3()
    {
        // Keeps the current target; only the offset and turning speed change.
        distance = 3;
        height = 1;
        rotationDamping = 3;
    }

    public virtual void SetTar4()
    {
        distance = 5;
        height = 2;
        rotationDamping = 3;
    }

    public virtual void SetTar5()
    {
        target = target4;
        Debug.Log("Changed ");
    }

    /// <summary>
    /// Runs after every Update, so the target has already moved this frame.
    /// </summary>
    public virtual void LateUpdate()
    {
        // Early out if we don't have a target
        if (!target)
            return;
        float wantedRotationAngle = target.eulerAngles.y;
        float wantedHeight = target.position.y + height;
        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;
        // Damp the rotation around the y-axis
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
        // Damp the height
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
        // Convert the angle into a rotation
        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
        // Set the position of the camera on the x-z plane to:
        // distance meters behind the target
        transform.position = target.position;
        // Places the camera distance units behind the damped heading; with angle 0 and distance 10
        // it sits 10 units toward negative z from the target.
        transform.position = transform.position - currentRotation * Vector3.forward * distance;
        // Set the height of the camera
        var newPosition = transform.position;
        // Only y is replaced, so the x-z offset just computed is kept while the height trails the
        // target.
        newPosition.y = currentHeight;
        transform.position = newPosition;
        // Always look at the target
        transform.LookAt(target);
    }

    public virtual void Main()
    {
    }
}
