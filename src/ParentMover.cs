using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Slides the whole group in or out while the MoveXNoisy children pause and restart.
/// </summary>
public class ParentMover : MonoBehaviour
{
    private MoveXNoisy[] comps;

    [SerializeField] private float xIn;
    [SerializeField] private float xOut;

    [SerializeField] private float duration;

    public float MyX
    {
        get { return transform.position.x; }
    }

    private void Awake()
    {
         // Only children present at Awake are collected; ones added later are not moved.
         comps = transform.GetComponentsInChildren<MoveXNoisy>();
    }

    public void StartMoving()
    {
        foreach(var c in comps)
        {
            c.Play();
        }
    }

    public void ResetMoves()
    {
        foreach (var c in comps)
        {
            c.Reset();
        }
    }

    public void StopMoving()
    {
        foreach (var c in comps)
        {
            c.Pause();
        }
    }

    public void Show()
    {
        StartCoroutine(ShowInternal());
    }

    public void Hide()
    {
        StartCoroutine(HideInternal());
    }

    private IEnumerator ShowInternal()
    {
        // Swaying stops and resets before the slide, so the children start from their rest
        // positions.
        StopMoving();
        ResetMoves();
        transform.DOMoveX(xIn, duration);
        // The wait matches the tween length; calling Show and Hide close together runs both
        // coroutines at once.
        yield return new WaitForSeconds(duration);
        StartMoving();
    }

    private IEnumerator HideInternal()
    {
        StopMoving();
        transform.DOMoveX(xOut, duration);
        yield return new WaitForSeconds(duration);
        // Positions are reset after the move out, so the group is back at rest when it is hidden.
        ResetMoves();
    }

}
