/*
 * Shows one funerary item on the corpse, with its combination drawn through a row of button views.
 * FillSlot stores the item, shows its sprite and renders an empty combination. SetCombination then
 * passes the entered buttons to each view in order, and each view receives the state returned by
 * the previous one. It returns the last state, or off when the slot is empty. ClearSlot and
 * ToGrayscale both empty the slot and hide the views, but only ClearSlot also clears and hides the
 * grayscale image.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FuneraryObjectSlot : MonoBehaviour
{
    [SerializeField]
    protected Image objectSlot;
    [SerializeField]
    protected Image grayscaleSlot;
    [SerializeField]
    protected CombinationButtonView[] buttonView;

    protected FuneraryObject funeraryObjectInSlot;

    public Image Image => objectSlot; // "static" image on corpse

    public FuneraryObject FuneraryObjectInSlot => funeraryObjectInSlot;

    public virtual void FillSlot(FuneraryObject funeraryObject)
    {
        funeraryObjectInSlot = funeraryObject;
        objectSlot.enabled = true;
        objectSlot.sprite = funeraryObjectInSlot.Sprite;
        List<FuneraryButton> emptyCombination = new List<FuneraryButton>();
        SetCombination(emptyCombination);
    }

    public FuneraryButtonState SetCombination(List<FuneraryButton> combination)
    {
        FuneraryButtonState renderButtonState = FuneraryButtonState.normal;

        if (funeraryObjectInSlot == null)
        {
            return FuneraryButtonState.off;
        }
        else
        {
            for (int i = 0; i < buttonView.Length; i++)
            {
                renderButtonState = buttonView[i].ShowFor(funeraryObjectInSlot, i, combination, renderButtonState);
            }
        }

        return renderButtonState;
    }

    internal virtual void ClearSlot()
    {
        objectSlot.sprite = null;
        grayscaleSlot.sprite = null;
        objectSlot.enabled = false;
        grayscaleSlot.enabled = false;
        funeraryObjectInSlot = null;

        for (int i = 0; i < buttonView.Length; i++)
        {
            buttonView[i].Hide();
        }
    }

    internal void ToGrayscale()
    {
        objectSlot.sprite = null;
        objectSlot.enabled = false;
        funeraryObjectInSlot = null;

        for (int i = 0; i < buttonView.Length; i++)
        {
            buttonView[i].Hide();
        }
    }
}
