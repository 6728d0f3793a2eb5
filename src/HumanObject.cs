/*
 * Asset holding sprites for a human's head, body, and upper and lower arm and leg. None of them
 * are exposed outside the class.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "HumanObject")]
public class HumanObject : ScriptableObject
{
    [SerializeField]
    private Sprite head;
    [SerializeField]
    private Sprite body;
    [SerializeField]
    private Sprite upperArm;
    [SerializeField]
    private Sprite lowerArm;
    [SerializeField]
    private Sprite upperLeg;
    [SerializeField]
    private Sprite lowerLeg;
}
