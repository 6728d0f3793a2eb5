/*
 * Plays the corpse torso's movement clips on its Animation component, adding each clip under a
 * fixed name before playing it. The to-pile, to-heaven and to-hell moves destroy the object 0.1 s
 * after their clip ends. HitWall, OpenDoor and CloseDoor forward to the sound and animation
 * systems.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class TorsoAnimate : MonoBehaviour
{
    private Animation animationComponent;

    [SerializeField]
    private AnimationClip toPile;
    [SerializeField]
    private AnimationClip toAltar;
    [SerializeField]
    private AnimationClip pileToAltar;
    [SerializeField]
    private AnimationClip toHeaven;
    [SerializeField] private AnimationClip toHell;

    void Awake()
    {
        // Hides one of the first two children at random and leaves the other visible; for example,
        // index 1 is hidden.
        this.transform.GetChild(UnityEngine.Random.Range(0, 2)).gameObject.SetActive(false);
    }

    public void ToPile()
    {
        Play(toPile, "toPile", true);
    }

    public void ToAltar()
    {
        Play(toAltar, "toAltar");
    }

    public void PileToAltar()
    {
        Play(pileToAltar, "pileToAltar");
    }

    public void ToHeaven()
    {
        Play(toHeaven, "toHeaven", true);
    }

    public void ToHell()
    {
        Play(toHell, "toHell", true);
    }

    private void Play(AnimationClip clip, string name, bool deleteWhenDone = false)
    {
        // Unity's overloaded null check is true for a destroyed component, so calls made after
        // DeleteSelf return here.
        if(this == null)
            return;
        if (animationComponent == null)
            animationComponent = GetComponent<Animation>();
        
        gameObject.SetActive(true);
        animationComponent.AddClip(clip, name);
        animationComponent.Play(name);
        if (deleteWhenDone)
            Invoke(nameof(DeleteSelf), clip.length + .1f);
    }

    private void DeleteSelf()
    {
        Destroy(gameObject);
    }

    public void HitWall()
    {
        SfxSystem.Instance.PlaySmashWall();
    }

    public void OpenDoor()
    {
        AnimationSystem.Instance.SetDoor(true);
    }

    public void CloseDoor()
    {
        AnimationSystem.Instance.SetDoor(false);
    }
}
