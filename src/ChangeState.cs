/*
 * Switches Helper to the game state chosen in the Inspector when ChangeToState is called.
 */
using DG.Tweening;
using UnityEngine;

public class ChangeState : MonoBehaviour
{
    [SerializeField]
    private EGameState gameState;

    public void ChangeToState()
    {
        Helper.Instance.SetState(gameState);
    }
}
