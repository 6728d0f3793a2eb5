/*
 * Runs the current battle. NextBattle picks the next entry of the battles array, wrapping back to
 * the first once the index passes the end. It then resets the shared viking, enemy and pile
 * counters and restarts both kill timers. While a battle is set, Update counts both timers down
 * and raises the enemy or viking kill event each time one expires, then restarts that timer.
 * GetNextBattle previews the same entry without advancing.
 */
using UnityAtoms;
using UnityAtoms.BaseAtoms;
using UnityEngine;

public class BattleSystem : MonoBehaviour
{
    [SerializeField]
    private IntReference nextBattleNr;
    [SerializeField]
    private IntReference enemyAlive;
    [SerializeField]
    private IntReference enemyMax;
    [SerializeField]
    private IntReference vikingAlive;
    [SerializeField]
    private IntReference vikingMax;
    [SerializeField]
    private IntReference pile;
    [SerializeField]
    private VoidEvent enemyKill;
    [SerializeField]
    private VoidEvent vikingKill;
    [SerializeField]
    private BattleReference currentBattle;
    [SerializeField]
    private Battle[] battles;

    float timeUntilEnemyKilled;
    float timeUntilVikingKilled;

    internal Battle NextBattle()
    {
        VerifyBattleNr();
        currentBattle.Value = battles[nextBattleNr.Value];
        // Battle index 0, including after wrap-around, keeps vikingMax as it is. Each later battle
        // adds one viking, so a vikingMax of 20 becomes 21 at index 1.
        if (nextBattleNr.Value > 0)
            vikingMax.Value++;
        vikingAlive.Value = vikingMax.Value;
        pile.Value = 0;
        enemyMax.Value = currentBattle.Value.amount;
        enemyAlive.Value = enemyMax.Value;
        NewEnemyTimer();
        NewVikingTimer();
        // The index is advanced after use, so it can equal battles.Length until VerifyBattleNr
        // wraps it on the next call.
        nextBattleNr.Value++;
        return currentBattle.Value;
    }

    internal Battle GetNextBattle()
    {
        VerifyBattleNr();
        return battles[nextBattleNr.Value];
    }

    private void VerifyBattleNr()
    {
        if (nextBattleNr.Value >= battles.Length)
            nextBattleNr.Value = 0;
    }

    private void Update()
    {
        // Both timers stay frozen before any battle is set and during the BattleStart and
        // BattleEnd states.
        if (currentBattle.Value == null || Helper.Instance.CurrentGameState == EGameState.BattleEnd || Helper.Instance.CurrentGameState == EGameState.BattleStart)
            return;

        timeUntilEnemyKilled -= Time.deltaTime;
        timeUntilVikingKilled -= Time.deltaTime;

        if (timeUntilEnemyKilled <= 0)
        {
            NewEnemyTimer();
            enemyKill?.Raise();
        }

        if (timeUntilVikingKilled <= 0)
        {
            NewVikingTimer();
            vikingKill?.Raise();
        }
    }

    private void NewVikingTimer()
    {
        timeUntilVikingKilled = Random.Range(currentBattle.Value.minTimeUntilVikingKilled, currentBattle.Value.maxTimeUntilVikingKilled);
    }

    private void NewEnemyTimer()
    {
        timeUntilEnemyKilled = 1;
    }
}
