/*
 * Sets off thunder at random intervals: the first after 10 seconds and each next one between
 * minDuration and maxDuration later. Each one plays one of two AnimationImage flashes at even
 * odds, along with the thunder sound.
 */
using UnityEngine;
using DG.Tweening;
using UnityAtoms.BaseAtoms;
using UnityAtoms;

public class ThunderEvents : MonoBehaviour
{
    [SerializeField] private AnimationImage thunderA;
    [SerializeField] private AnimationImage thunderB;
    [SerializeField] private float minDuration;
    [SerializeField] private float maxDuration;

    [SerializeField] private EGameStateReference currentGameState;

    // Start is called before the first frame update
    void Start()
    {
        Invoke("Thunder", 10);
    }

    private void Thunder(){
        // The next call is scheduled first, so the cycle keeps going even in states where this
        // call is skipped.
        Invoke("Thunder", Random.Range(minDuration, maxDuration));

        // No thunder plays in the menu or at the start or end of a battle.
        if(currentGameState.Value == EGameState.BattleEnd || currentGameState.Value == EGameState.BattleStart || currentGameState.Value == EGameState.Menu) return;

        if(Random.value > 0.5f){
            thunderA.Play();
        }else{
            thunderB.Play();
        }

        SfxSystem.Instance.PlayThunder();

    }
}
