/*
 * Slides a group along x between xIn and xOut and drives the MoveXNoisy children found in Awake.
 * Show stops and resets their sway, slides in and restarts the sway once the slide's time has
 * passed; Hide stops the sway, slides out and resets the children at the end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class ParentMover : MonoBehaviour
{
    private MoveXNoisy[] comps;
    private Coroutine moving;
    private Tween slide;

    [SerializeField] private float xIn;
    [SerializeField] private float xOut;

    [SerializeField] private float duration;

    public float MyX
    {
        get { return transform.position.x; }
    }

    private void Awake()
    {
         // Children are gathered once, so MoveXNoisy components added later are not driven.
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
        if (moving != null) StopCoroutine(moving);
        moving = StartCoroutine(ShowInternal());
    }

    public void Hide()
    {
        if (moving != null) StopCoroutine(moving);
        moving = StartCoroutine(HideInternal());
    }

    private IEnumerator ShowInternal()
    {
        // Resetting before the slide puts each child at its left end, so the sway restarted
        // afterwards stays centred on the start position.
        StopMoving();
        ResetMoves();
        slide?.Kill();
        slide = transform.DOMoveX(xIn, duration);
        // The wait matches the tween length; Show and Hide each stop the other's slide and
        // coroutine, so only the latest call moves the group.
        yield return new WaitForSeconds(duration);
        StartMoving();
    }

    private IEnumerator HideInternal()
    {
        StopMoving();
        slide?.Kill();
        slide = transform.DOMoveX(xOut, duration);
        yield return new WaitForSeconds(duration);
        // The children are reset after the slide, so they sit at their left end while hidden.
        ResetMoves();
    }

}
