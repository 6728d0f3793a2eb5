/*
 * Draws one arrow of a funerary object's button combination and reports whether the player's input
 * at that position matched. Each direction has its own sprite array, where index 0 is on, 1 is off
 * and 2 is normal. The caller passes in the state returned for the previous position, so once one
 * arrow is off, every later arrow is drawn off as well.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class CombinationButtonView : MonoBehaviour
{
    [SerializeField]
    private Sprite[] down = default;
    [SerializeField]
    private Sprite[] up = default;
    [SerializeField]
    private Sprite[] left = default;
    [SerializeField]
    private Sprite[] right = default;
    [SerializeField]
    private Image image = default;

    public FuneraryButtonState ShowFor(FuneraryObject funeraryObject, int index, List<FuneraryButton> sequence,
        FuneraryButtonState lastState)
    {
        image.enabled = true;
        var fb = funeraryObject.Combination[index];
        if (lastState == FuneraryButtonState.off)
        {
            ShowOff(fb);
            return FuneraryButtonState.off;
        }

        // If there is no input yet at this index, the neutral sprite is shown. For example, index
        // 2 with only two buttons pressed.
        if (sequence.Count <= index)
        {
            ShowNormal(fb);
            return FuneraryButtonState.normal;
        }
        var pressed = sequence[index];
        if (fb == pressed)
        {
            ShowOn(fb);
            return FuneraryButtonState.on;
        }
        
        ShowOff(fb);
        return FuneraryButtonState.off;
    }

    private void ShowOff(FuneraryButton funeraryButton)
    {
        Show(GetArray(funeraryButton)[1]);
    }

    private void ShowOn(FuneraryButton funeraryButton)
    {
        Show(GetArray(funeraryButton)[0]);
    }

    private void ShowNormal(FuneraryButton funeraryButton)
    {
        Show(GetArray(funeraryButton)[2]);
    }

    private Sprite[] GetArray(FuneraryButton funeraryButton)
    {
        switch (funeraryButton)
        {
            case FuneraryButton.up:
                return up;
            case FuneraryButton.left:
                return left;
            case FuneraryButton.right:
                return right;
            // Any value other than up, left or right falls back to the down sprites.
            default:
                return down;
        }
    }

    private void Show(Sprite sprite)
    {
        image.enabled = true;
        this.image.sprite = sprite;
    }

    internal void Hide()
    {
        image.enabled = false;
    }
}
