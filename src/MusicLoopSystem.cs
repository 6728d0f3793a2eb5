/*
 * Plays looping music on the attached AudioSource. It plays menu music at start and on game over,
 * picks one of two battle loops at random on StartBattle, and switches to the low-army loop once
 * the viking count drops from above 5 to 5 or fewer. StopBattle fades out over two seconds, and
 * any later Play kills that fade and restores the volume read in Awake.
 */
using DG.Tweening;
using UnityEngine;

public class MusicLoopSystem : MonoBehaviour
{
    private AudioSource audioSource;


    [SerializeField] private AudioClip menu;
    [SerializeField] private AudioClip loopA;
    [SerializeField] private AudioClip loopB;
    [SerializeField] private AudioClip lowArmy;

    private DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> fadeOut;

    private void Awake()
    {
        audioSource = GetComponent<AudioSource>();
        volumeMax = audioSource.volume;
        audioSource.loop = true;
        Play(menu);
        oldVikingNr = 20;
    }

    public void StartBattle()
    {
        Play(Random.value < 0.5f ? loopA : loopB);
    }

    public void OnLowArmy()
    {
        Play(lowArmy);
    }

    private void Play(AudioClip clip)
    {
        fadeOut?.Kill();
        audioSource.Stop();
        audioSource.volume = volumeMax;
        audioSource.clip = clip;
        audioSource.Play();
    }

    private int oldVikingNr;
    private float volumeMax;

    public void OnVikingNumberChange(int vikings)
    {
        if (oldVikingNr > 5 && vikings <= 5)
            OnLowArmy();
        oldVikingNr = vikings;
    }

    public void StopBattle()
    {
        fadeOut = audioSource.DOFade(0, 2f);
    }

    public void OnGameOver()
    {
        Play(menu);
    }
}
