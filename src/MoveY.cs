/*
 * Show and Hide tween the world y position to yIn or yOut over duration seconds.
 */
using UnityEngine;
using DG.Tweening;

public class MoveY : MonoBehaviour
{
    [SerializeField] private float yIn;
    [SerializeField] private float yOut;

    [SerializeField] private float duration;
    public float MyY
    {
        get { return transform.position.y; }
    }

    public void Show()
    {
        transform.DOMoveY(yIn, duration);
    }

    public void Hide()
    {
        transform.DOMoveY(yOut, duration);
    }

}
