/*
 * Plain class, not a MonoBehaviour, with empty Start and Update methods.
 */
using UnityEngine;

public class FuneraryObjectInstance
{
    void Start()
    {
    }

    void Update()
    {
    }
}
