/*
 * Handles one viking death. If no vikings are left alive, the game ends. Otherwise the corpse goes
 * to the altar if the game is waiting for one, or is added to the pile.
 */
using UnityAtoms.BaseAtoms;
using UnityEngine;

public class VikingCorpseHandler : MonoBehaviour
{
    [SerializeField] private IntReference pileCount;
    [SerializeField]
    private IntReference vikingsAlive;

    public void HandleVikingCorpse()
    {
        vikingsAlive.Value = vikingsAlive.Value - 1;
        if (vikingsAlive <= 0)
        {
            Helper.Instance.SetState(EGameState.GameOver);
            return;
        }

        if (Helper.Instance.CurrentGameState == EGameState.WaitForNewCorpse)
        {
            Helper.Instance.SetState(EGameState.NewCorpseToAltar);
        }
        else
        {
            pileCount.Value = pileCount.Value + 1;
            AnimationSystem.Instance.CorpseToPile();
        }
    }
}
