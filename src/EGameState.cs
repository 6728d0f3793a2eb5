/// <summary>
/// Game phases, from menu and funeral through battle to game over.
/// </summary>
public enum EGameState
{
    Menu,
    Funeral,
    WaitForNewCorpse,
    BattleStart,
    BattleEnd,
    GameOver,
    NewCorpseToAltar,
    GoToHeaven,
    GoToHell,
    SpawnNewViking,
    CorpseFromPile,

}
