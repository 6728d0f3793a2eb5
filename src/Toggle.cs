/*
 * Flips the enabled flag of the assigned component each time ToggleNow is called.
 */
using UnityEngine;

public class Toggle : MonoBehaviour
{
    [SerializeField]
    private MonoBehaviour component;

    public void ToggleNow()
    {
        component.enabled = !component.enabled;
    }
}
