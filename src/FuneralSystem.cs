/*
 * Runs the funeral minigame. PrepareSlots fills empty funerary slots with distinct random objects
 * flown in from below; StartFuneral picks three slots as the demand, shows their objects on the
 * demand images and altar slots, then enables input. Number keys pick slots: each correct pick
 * greys the slot and flies its sprite to the matching altar slot, and after all three the state
 * moves to GoToHeaven. The first wrong pick disables input, flies to a random unmet demand and
 * moves the state to GoToHell. Both outcomes run EndFuneral after cleanupDelayAfterFuneral.
 */
using DG.Tweening;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.InputSystem;
using System.Collections;
using System;
using UnityEngine.UI;
using UnityAtoms.BaseAtoms;

public class FuneralSystem : MonoBehaviour
{
    [SerializeField] protected FuneraryObjectSlot[] funeraryObjectSlots;
    [SerializeField] protected AltarSlot[] altarSlots;
    /// <summary>
    /// PrepareSlots draws from this pool, so it needs at least as many distinct objects as there
    /// are empty slots, or the random pick reads from an empty list.
    /// </summary>
    [SerializeField] private FuneraryObject[] funeraryObjectsUsed;
    /// <summary>
    /// slotsToActivate_all keeps the chosen order, so a slot's index there maps to its demand image
    /// and altar slot; slotsToActivate_left loses each slot as it is picked correctly.
    /// </summary>
    protected List<FuneraryObjectSlot> slotsToActivate_left;
    protected FuneraryObjectSlot[] slotsToActivate_all;
    [SerializeField] protected Image[] demandSlots;
    /// <summary>
    /// Stays false until StartFuneral has shown all three demands, and turns false again once the
    /// outcome is decided, so key presses outside that window are ignored.
    /// </summary>
    private bool useInput;
    protected PlayerInput playerInput;
    private InputAction[] chooseSlotInputs;
    private bool fire;
    [SerializeField] private FloatReference cleanupDelayAfterFuneral;

    void Start()
    {
        playerInput = GetComponent<PlayerInput>();
        playerInput.onActionTriggered += OnAction;
        Setup();
    }

    protected virtual void Setup()
    {
        chooseSlotInputs = new InputAction[funeraryObjectSlots.Length];
        for(int i = 0; i < chooseSlotInputs.Length; i++){
            // Actions are looked up by the names "1", "2" and so on, one per slot; with
            // throwIfNotFound false a missing action gives null, and that slot is never matched.
            chooseSlotInputs[i] = playerInput.currentActionMap.FindAction($"{i + 1}", false);
        }
    }

    private void OnAction(InputAction.CallbackContext context)
    {
        if (!useInput) return;
        CheckForInput(context);
    }
 
    protected virtual void CheckForInput(InputAction.CallbackContext context)
    {
        // Only the started phase counts, so one key press makes one selection.
        if (!context.started) return;
        for (int i = 0; i < chooseSlotInputs.Length; i++)
        {
            if (context.action == chooseSlotInputs[i])
            {
                var slot = funeraryObjectSlots[i];
                if (slot.FuneraryObjectInSlot)
                {
                    ActivateSlot(slot);
                }
            }
        }
    }

    protected void ActivateSlot(FuneraryObjectSlot slot)
    {
        // A correct slot that was already picked is no longer in the list, so picking it again
        // counts as wrong.
        if (slotsToActivate_left.Contains(slot))
        {
            ActivateCorrectSlot(slot);
            SfxSystem.Instance.PlayValidSequence();
        }
        else
        {
            ActivateIncorrectSlot(slot);
            SfxSystem.Instance.PlayInvalidSequence();
        }
    }

    private void Cleanup_Bad(){
        EndFuneral();
        Helper.Instance.SetState(EGameState.GoToHell);
    }

    private void Cleanup_Good(){
        EndFuneral();
        Helper.Instance.SetState(EGameState.GoToHeaven);
    }

    private void ActivateCorrectSlot(FuneraryObjectSlot slot)
    {
        if (!useInput) return;
        Sprite sprite = slot.FuneraryObjectInSlot.Sprite;
        slotsToActivate_left.Remove(slot);
        // This is the position in the chosen order; for example, the second demanded slot maps to
        // altarSlots[1].
        var demandSlotIndex = Array.IndexOf(slotsToActivate_all, slot); 
        slot.ToGrayscale();
        // Input stops as soon as the last demand is met, so the delayed Cleanup_Good is scheduled
        // only once.
        if(slotsToActivate_left.Count == 0){
            useInput = false;
            Invoke("Cleanup_Good", cleanupDelayAfterFuneral);
        }
        // The altar slot is colored only when the 0.3 s flight finishes.
        Helper.Instance.MoveImageFromTo(sprite, slot.Image, altarSlots[demandSlotIndex].Image, 0.3f, () => {
            altarSlots[demandSlotIndex].SetColored();
        });
    }

    private void ActivateIncorrectSlot(FuneraryObjectSlot slot)
    {
        if (!useInput) return;
        useInput = false;

        // Shuffles the remaining demands and takes the first one, so the wrong object lands on a
        // random unmet demand.
        var slotRandom = slotsToActivate_left.OrderBy(_ => UnityEngine.Random.value).First();

        Sprite sprite = slot.FuneraryObjectInSlot.Sprite;
        var demandSlotIndex = Array.IndexOf(slotsToActivate_all, slotRandom);
        slot.ToGrayscale();
        Helper.Instance.MoveImageFromTo(sprite, slot.Image, altarSlots[demandSlotIndex].Image, 0.3f, () => {
            altarSlots[demandSlotIndex].IndicateWrong();
        });

        Invoke("Cleanup_Bad", cleanupDelayAfterFuneral);
        
    }

    public void ClearSlots()
    {
        foreach(var x in funeraryObjectSlots){
            x.ClearSlot();
        }
        foreach(var x in demandSlots){
            x.sprite = null;
        }
    }

    public void PrepareSlots()
    {
        // Objects already in slots are removed from the pool, so no object appears twice.
        var objectsToFill = new List<FuneraryObject>(funeraryObjectsUsed);
        foreach (var slot in funeraryObjectSlots)
        {
            objectsToFill.Remove(slot.FuneraryObjectInSlot);
        }
        var deltaDuration = 0f;
        for(int i = 0; i < funeraryObjectSlots.Length; i++)
        {
            FuneraryObjectSlot slot = funeraryObjectSlots[i];
            if (slot.FuneraryObjectInSlot == null)
            {
                //pick random object
                var randomIndex = UnityEngine.Random.Range(0, objectsToFill.Count);
                var funeraryObject = objectsToFill[randomIndex];
                objectsToFill.RemoveAt(randomIndex);

                //animate into slot
                var tScale = ((float)i / (funeraryObjectSlots.Length - 1)) + UnityEngine.Random.Range(-0.3f, 0.3f);
                var randomX = Mathf.Lerp(-7, 7, tScale);
                var start = new Vector3(randomX, -7, 0);
                Helper.Instance.MoveImageFromTo(funeraryObject.Sprite, start, slot.Image, 0.5f, () => {
                    FillSlot(slot, funeraryObject);
                }, deltaDuration);
                // Each flight starts 0.15 s after the one before, so the objects enter one after
                // another.
                deltaDuration += 0.15f;
            }
        }
    }

    private void FillSlot(FuneraryObjectSlot slot, FuneraryObject funeraryObject)
    {
        slot.FillSlot(funeraryObject);
    }

    public void StartFuneral()
    {
        StartCoroutine(StartFuneralSave());
    }

    private IEnumerator StartFuneralSave()
    {
        // Three demands are used, so demandSlots and altarSlots need at least three entries and
        // there must be at least three funerary slots.
        var slotsToFill = 3;
        slotsToActivate_all = funeraryObjectSlots.OrderBy(x => UnityEngine.Random.value).Take(slotsToFill).ToArray();
        slotsToActivate_left = new List<FuneraryObjectSlot>(slotsToActivate_all);

        for (int i = 0; i < slotsToFill; i++)
        {
            // Waits until the chosen slot holds an object, so StartFuneral can be called before
            // the slots are filled.
            yield return new WaitUntil(() => slotsToActivate_left[i].FuneraryObjectInSlot != null);
            demandSlots[i].sprite = slotsToActivate_left[i].FuneraryObjectInSlot.Sprite;
            altarSlots[i].SetSlot(slotsToActivate_left[i].FuneraryObjectInSlot);
        }

        useInput = true;
    }

    public void EndFuneral()
    {
        foreach (var x in demandSlots)
        {
            x.sprite = null;
        }
        Invoke("ClearAltarSlots", 0.4f);
    }

    void ClearAltarSlots()
    {
        foreach (var x in altarSlots)
        {
            x.ClearSlot();
        }
    }

}
