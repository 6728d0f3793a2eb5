/*
 * Asset holding a funerary item's sprite and the button combination that selects it, both exposed
 * read-only.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "FuneraryObject")]
public class FuneraryObject : ScriptableObject
{
    [SerializeField]
    private Sprite sprite;

    [SerializeField]
    private List<FuneraryButton> combination;

    public Sprite Sprite => sprite;
    public List<FuneraryButton> Combination => combination;
}
