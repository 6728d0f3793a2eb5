/*
 * Shows one altar slot as a gray and a colored copy of a funerary object's sprite, plus a wrong
 * marker. SetSlot marks the slot as filled, and ClearSlot hides all three images.
 */
using UnityEngine;
using UnityEngine.UI;

public class AltarSlot : MonoBehaviour
{
    [SerializeField]
    private Image gray;
    [SerializeField]
    private Image colored;
    [SerializeField]
    private Image wrongIndicator;
    private bool set;


    public Image Image => colored;

    internal void ClearSlot()
    {
        set = false;

        gray.enabled = false;
        colored.enabled = false;
        wrongIndicator.enabled = false;
    }

    internal void SetColored()
    {
        // SetColored does nothing on an empty slot, so a cleared slot never reveals its old
        // colored sprite.
        if (!set)
            return;
        gray.enabled = false;
        colored.enabled = true;
    }

    internal void SetSlot(FuneraryObject funeraryObjectInSlot)
    {
        set = true;
        gray.enabled = true;
        colored.enabled = false;
        gray.sprite = funeraryObjectInSlot.Sprite;
        colored.sprite = funeraryObjectInSlot.Sprite;
    }

    internal void IndicateWrong()
    {
        wrongIndicator.enabled = true;
    }
}
