/*
 * Shows a sequence of text pages in a fading overlay, driven by a coroutine. A page either stays
 * for a fixed time or, when showDuration is 0, waits until any PlayerInput action starts while a
 * press-any-key hint pulses. After the last page it fades out, optionally raises overlayEnd, and
 * then calls onDone.
 */
using System;
using System.Collections;
using DG.Tweening;
using TMPro;
using UnityAtoms.BaseAtoms;
using UnityEngine;
using UnityEngine.InputSystem;

public class TextOverlayDisplay : MonoBehaviour
{
    
    [SerializeField]
    private CanvasGroup canvasGroup;
    [SerializeField]
    private CanvasGroup pressAnyKeyGroup;
    [SerializeField]
    private TextMeshProUGUI textBox;
    [SerializeField]
    private VoidEvent overlayEnd;
    [SerializeField]
    private Transform textBoxPanel;


    private Vector3 textboxPositionIn;
    private Vector3 textboxPositionOut;
    private bool setup;
    [SerializeField]
    private float textboxXMove;

    private bool anyKeyed;

    public void Show(float showDuration, Action onDone, bool sendEvent, params string[] text)
    {
        StartCoroutine(ShowRoutine(showDuration, onDone, sendEvent, text));
    }

    private IEnumerator ShowRoutine(float showDuration, Action onDone, bool sendEvent, params string[] text)
    {
        // On first use it records the panel positions and attaches one input listener. The
        // listener only sets the flag that the waiting loop reads.
        if (!setup)
        {
            textboxPositionIn = textBoxPanel.position;
            textboxPositionOut = textBoxPanel.position + new Vector3(textboxXMove, 0, 0);
            setup = true;
            FindObjectOfType<PlayerInput>().onActionTriggered += v =>
            {
                anyKeyed |= v.started;
            };
        }

        textBox.text = "";
        pressAnyKeyGroup.alpha = 0;
        float fadeTime = .3f;
        canvasGroup.alpha = 0;
        canvasGroup.DOFade(1, fadeTime);
        yield return new WaitForSeconds(fadeTime / 2);
 
        foreach (var value in text)
        {
            textBox.text = value;
            if (showDuration == 0)
            {
                // The flag is cleared before waiting so that a key press from an earlier page does
                // not skip this one.
                anyKeyed = false;
                pressAnyKeyGroup.alpha = 0;
                var anyKeyTween = pressAnyKeyGroup.DOFade(1, 2).SetEase(Ease.InSine).SetLoops(-1, LoopType.Yoyo);
                yield return new WaitUntil(() => anyKeyed);
                anyKeyTween.Kill();
                
            }
            else
            {
                // Subtracting 1.5 fade times makes a single page last showDuration in total. For 3
                // s this gives 0.15 + 2.55 + 0.3 = 3 s.
                yield return new WaitForSeconds(showDuration - fadeTime*1.5f);
            }
        }
        canvasGroup.DOFade(0, fadeTime);
        yield return new WaitForSeconds(fadeTime / 2);
        yield return new WaitForSeconds(fadeTime / 2);
        if (sendEvent)
            overlayEnd.Raise();
        onDone?.Invoke();
    }
}
