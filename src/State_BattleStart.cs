/*
 * On entering BattleStart, previews the upcoming battle to show its background, start the music
 * and display its battle text. OnOverlayHide then starts SpawnArmies. That coroutine advances
 * BattleSystem to the battle, shows it, raises prepareFuneral and finally switches to
 * WaitForNewCorpse, with short waits between the steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityAtoms.BaseAtoms;
using UnityEngine;

public class State_BattleStart : GameState
{
    [SerializeField]
    private BattleSystem battleSystem;

    [SerializeField]
    private VoidEvent prepareFuneralEvent;
    [SerializeField]
    private VoidEvent startBattleMusicEvent;

    private BackgroundMover backgroundMover;

    protected override EGameState EGameState => EGameState.BattleStart;

    protected override void StartState()
    {
        // BackgroundMover is looked up once, on the first entry, and cached.
        if (backgroundMover == null)
            backgroundMover = FindObjectOfType<BackgroundMover>();

        var battle = battleSystem.GetNextBattle();
        backgroundMover.ShowNewBackground(battle.background);
        startBattleMusicEvent?.Raise();
        Helper.Instance.ShowOverlayText(battle.battleText,0);
    }

    protected override void EndState()
    {
        base.EndState();
    }

    public void OnOverlayHide()
    {
        StartCoroutine(SpawnArmies());
    }

    public IEnumerator SpawnArmies()
    {
        // Uses the same index that GetNextBattle read, so the previewed battle is the one that
        // starts.
        battleSystem.NextBattle();
        
        yield return new WaitForSeconds(0.4f);
        BattleAnimations.Instance.ShowBattle();
        yield return new WaitForSeconds(0.7f);
        prepareFuneralEvent.Raise();
        yield return new WaitForSeconds(0.7f);
        Helper.Instance.SetState(EGameState.WaitForNewCorpse);
    }
}
