/*
 * Counts enemy corpses down from the shared enemiesAlive value and sets the game state to
 * BattleEnd once the count reaches zero or below; EndFight sets that state at once.
 */
using DG.Tweening;
using UnityEngine;
using UnityAtoms.BaseAtoms;

public class EnemyCorpseHandler : MonoBehaviour
{
	[SerializeField] private IntReference enemiesAlive;

    public void HandleEnemyCorpse()
    {
        enemiesAlive.Value--;
        if(enemiesAlive <= 0)
        {
            Helper.Instance.SetState(EGameState.BattleEnd);
        }
    }

    public void EndFight()
    {
        Helper.Instance.SetState(EGameState.BattleEnd);
    }

}
