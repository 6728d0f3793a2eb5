/*
 * Singleton that switches between the open and closed door objects and spawns a fresh TorsoAnimate
 * from the prefab for each corpse move. The torso sent to the altar is kept so that a later call
 * can send it to heaven or hell.
 */
using UnityEngine;

public class AnimationSystem : MonoBehaviour
{
    private static AnimationSystem instance;
    [SerializeField] private TorsoAnimate torsoAnimatePrefab;
    private TorsoAnimate torsoAtAltar;
    [SerializeField] private GameObject doorOpen;
    [SerializeField] private GameObject doorClose;

    public static AnimationSystem Instance { get { return instance; } }

    private void Awake()
    {
        // Only the first instance to wake is stored; any later one stays active but cannot be
        // reached through Instance.
        if (instance != null) return;
        instance = this;
    }

    public void SetDoor(bool open){
        doorOpen.SetActive(open);
        doorClose.SetActive(!open);
    }

    private TorsoAnimate NewTorso(){
        return Instantiate(torsoAnimatePrefab);
    }

    public void CorpseToPile(){
        NewTorso().ToPile();
    }

    public void CorpseToAltar(){
        torsoAtAltar = NewTorso();
        torsoAtAltar.ToAltar();
    }

    public void CorpsePileToAltar()
    {
        torsoAtAltar = NewTorso();
        torsoAtAltar.PileToAltar();
    }

    public void CorpseToHell(){
        // Does nothing until a torso has gone to the altar, and the reference is kept after this
        // call.
        torsoAtAltar?.ToHell();
    }

    public void CorpseToHeaven()
    {
        torsoAtAltar?.ToHeaven();
    }

    internal void EnterBattlefield()
    {
        
    }
}
