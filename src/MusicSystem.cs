/*
 * Detects musical beats from the AudioSource's playback time and, on each beat, either shows the
 * priest or raises the beat event.
 */
using UnityAtoms;
using UnityAtoms.BaseAtoms;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Event = UnityEngine.Event;

public class MusicSystem : MonoBehaviour
{
    AudioSource audioSource;

    float secondsPerBeat;
    float timeUntilNextBeat;
    bool beat = false;

    public bool IsBeat => beat;
    [SerializeField]
    private FloatReference beatsPerMinute;
    [SerializeField]
    private FloatReference beatOffset;
    [SerializeField]
    private EGameStateReference currentGameState;
    [SerializeField]
    private AnimationImage priest;
    [SerializeField]
    private VoidEvent beatEvent;

    private void Awake()
    {
        this.audioSource = this.GetComponent<AudioSource>();
        // 120 BPM gives 0.5.
        secondsPerBeat = 60 / beatsPerMinute;
    }

    void Update()
    {
        var oldTimeUntilNextBeat = this.timeUntilNextBeat;
        float passedTime = this.audioSource.time+this.beatOffset;
        // This is the time left in the current beat. At 0.5 s per beat and 1.2 s elapsed, 1.2 %
        // 0.5 is 0.2, which leaves 0.3.
        float remainingTime = this.secondsPerBeat - passedTime % this.secondsPerBeat;

        this.timeUntilNextBeat = remainingTime;

        // The countdown only rises when it wraps past a beat boundary, so beat is true in the
        // frame where that wrap happens.
        beat = timeUntilNextBeat > oldTimeUntilNextBeat;
        Debug.Log(timeUntilNextBeat);
        
        if(beat)
        {
            // In battle start, battle end and menu, the code calls priest.Show(0) instead of
            // raising the beat event.
            if(currentGameState.Value == EGameState.BattleEnd || currentGameState.Value == EGameState.BattleStart|| currentGameState.Value ==EGameState.Menu)
            {
                priest.Show(0);
            }
            else
            {
                beatEvent.Raise();
            }
        }
    }
    public float BeatTime => beatOffset.Value;
    public float TimeUntilNextBeat => timeUntilNextBeat;
}
