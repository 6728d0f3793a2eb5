/*
 * Sways the object back and forth along world x with a looping yoyo tween that spans twice xMove,
 * optionally scaled by the object's world x scale. Reset puts the object one xMove to the left of
 * its Awake local position, the left end of the sway.
 */
using DG.Tweening;
using UnityEngine;

public class MoveXNoisy : MonoBehaviour
{
    [SerializeField] private Ease ease = Ease.InOutSine;
    [SerializeField] private bool scaleX;
    [SerializeField] private float xMove;
    [SerializeField] private float duration;

    private Tweener tween;
    private Vector3 localPosition;

    private void Awake()
    {
        localPosition = transform.localPosition;
    }

    private void Start()
    {
        Play();
    }

    public void Play()
    {
        // Killing the old tween keeps two loops from fighting over the position.
        if(tween != null){
            tween.Kill();
        }
        float movement = xMove;
        if(scaleX){
            movement *= transform.lossyScale.x;
        }
        // The range starts at the current x, so calling Play without Reset first shifts where the
        // sway lies.
        tween = transform.DOMoveX(transform.position.x + (movement * 2), duration).SetEase(ease).SetLoops(-1, LoopType.Yoyo);
    }

    public void Reset(){

        float movement = xMove;
        if(scaleX){
            movement *= transform.lossyScale.x;
        }

        transform.localPosition = localPosition;
        transform.Translate(new Vector3(-movement, 0, 0));
    }

    public void Pause(){
        tween.Kill();
    }

    public void Continue(){
        // Back to the sway's left end first, so the range stays centred on the start position.
        Reset();
        Play();
    }

}
