/*
 * Singleton that starts the AnimateBattle coroutine on ShowBattle and keeps its handle, so
 * HideBattle stops that same run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BattleAnimations : MonoBehaviour
{
    private static BattleAnimations instance;

    private Coroutine battleRoutine;

    public static BattleAnimations Instance { get { return instance; } }

    private void Awake()
    {
        // The first instance to wake keeps the static reference; later ones leave it unchanged.
        if (instance != null) return;
        instance = this;
    }

    public void ShowBattle()
    {
        battleRoutine = StartCoroutine(AnimateBattle());
    }

    private IEnumerator AnimateBattle()
    {
        yield break;
    }

    public void HideBattle()
    {
        StopCoroutine(battleRoutine);
    }
}
