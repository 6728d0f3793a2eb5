using System.Collections.Generic;
using UnityAtoms.BaseAtoms;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;

/// <summary>
/// FuneralSystemCombinations
/// This class will manage the current funeral.
/// It will keep track of the current combinations and the available funerary items.
/// Behaviour: start with all buttons off, when losing earlier combo - all buttons off
///                                                                   all on if matches combination
/// </summary>
public class FuneralSystemCombinations : FuneralSystem
{
    [SerializeField]
    private FloatReference buttonTimeout;

    private InputAction up;
    private InputAction down;
    private InputAction left;
    private InputAction right;
    private InputAction cancel;

    private float timeoutTime = 0;

    private List<FuneraryButton> currentCombination;

    protected override void Setup()
    {
        currentCombination = new List<FuneraryButton>();
        up = playerInput.currentActionMap.FindAction("up");
        down = playerInput.currentActionMap.FindAction("down");
        left = playerInput.currentActionMap.FindAction("left");
        right = playerInput.currentActionMap.FindAction("right");
        cancel = playerInput.currentActionMap.FindAction("cancel");
    }

    /// <summary>
    /// Only the started phase counts, so one press adds one button; performed and canceled
    /// callbacks of the same press are ignored.
    /// </summary>
    protected override void CheckForInput(InputAction.CallbackContext context)
    {
        if (!context.started)
            return;

        if (context.action == up)
            HandleButton(FuneraryButton.up);
        else if (context.action == down)
            HandleButton(FuneraryButton.down);
        else if (context.action == left)
            HandleButton(FuneraryButton.left);
        else if (context.action == right)
            HandleButton(FuneraryButton.right);
        else if (context.action == cancel)
        {
            SfxSystem.Instance.PlayResetSequence();
            HandleReset();
        }
    }

    private void Update()
    {
        // An empty combination never times out, so the deadline only matters once a button has
        // been entered.
        if (currentCombination.Count > 0 && Time.time > timeoutTime)
        {
            SfxSystem.Instance.PlayResetSequence();
            HandleReset();
        }
    }

    /// <summary>
    /// Clears the combination and all slots. Gray if unfilled, normal if filled.
    /// </summary>
    private void HandleReset()
    {
        currentCombination.Clear();
        foreach (var s in funeraryObjectSlots)
            s.SetCombination(currentCombination);
    }

    /// <summary>
    /// Add the pressed button to the combination accordingly.
    /// </summary>
    private void HandleButton(FuneraryButton button)
    {
        // Each press pushes the deadline forward by buttonTimeout seconds, e.g. with 2 and a press
        // at 10.0 the combination clears after 12.0.
        timeoutTime = Time.time + buttonTimeout.Value;

        currentCombination.Add(button);

        // Slots that still match the prefix report normal; when every slot reports off (empty slots
        // count as off), no slot matches any more and the input is reset.
        int numberOfOffs = 0;
        FuneraryObjectSlot correctCombi = null;
        foreach (var s in funeraryObjectSlots)
        {
            var result = s.SetCombination(currentCombination);

            if (result == FuneraryButtonState.on)
                correctCombi = s;

            if (result == FuneraryButtonState.off)
                numberOfOffs++;
        }

        // A full match wins even if other slots also rejected the input; the combination is
        // cleared so the next rite starts fresh.
        if (correctCombi != null)
        {
            ActivateSlot(correctCombi);
            HandleReset();
        }
        else if (numberOfOffs == funeraryObjectSlots.Length)
        {
            HandleReset();
            SfxSystem.Instance.PlayResetSequence();
        }
        else
            SfxSystem.Instance.PlayAddSequence();
    }
}
