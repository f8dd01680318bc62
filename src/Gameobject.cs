/*
 * Spins the object by speed degrees per second on each axis, independent of frame rate.
 */
using UnityEngine;

public class Gameobject : MonoBehaviour {

    public Vector3 speed;

    void Update()
    {
        transform.Rotate(speed * Time.deltaTime);
    }
}
