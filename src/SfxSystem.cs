/*
 * Singleton that plays one clip for each public method through a single AudioSource with
 * PlayOneShot, so sounds overlap rather than cut each other off. The first SfxSystem to wake
 * becomes Instance, and callers use it as FuneralSystem and ThunderEvents do.
 */
using UnityEngine;

public class SfxSystem : MonoBehaviour
{
    [SerializeField] private AudioSource audioSource;
    [SerializeField] private AudioClip enterBattlefield;
    [SerializeField] private AudioClip die;
    [SerializeField] private AudioClip addSequence;
    [SerializeField] private AudioClip resetSequence;
    [SerializeField] private AudioClip valid;
    [SerializeField] private AudioClip invalid;
    [SerializeField] private AudioClip smashWall;
    [SerializeField] private AudioClip thunder;

    private static SfxSystem instance;

    public static SfxSystem Instance { get { return instance; } }

    private void Awake()
    {
        // Later instances keep running but are never returned by Instance, so calls made through
        // Instance never reach their clips or their AudioSource.
        if (instance != null) return;
        instance = this;
    }

    public void PlayEnterBattlefield()
    {
        Play(enterBattlefield);
    }

    public void PlayDie()
    {
        Play(die);
    }

    public void PlayAddSequence()
    {
        Play(addSequence);
    }

    public void PlayResetSequence()
    {
        Play(resetSequence);
    }

    public void PlayValidSequence()
    {
        Play(valid);
    }

    public void PlayInvalidSequence()
    {
        Play(invalid);
    }

    public void PlaySmashWall()
    {
        Play(smashWall);
    }

    public void PlayThunder()
    {
        Play(thunder);
    }

    private void Play(AudioClip clip)
    {
        audioSource.PlayOneShot(clip);
    }

}
