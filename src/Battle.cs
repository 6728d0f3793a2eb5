/*
 * Data asset for one battle: enemy name and count, texts, sprites, and a time range before a
 * viking is killed.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "New Battle")]
public class Battle : ScriptableObject
{
	public string enemyName;
	public int amount;
    public string battleText;
    public string afterBattleText;
    public Sprite background;
	public Sprite enemySprite;
	public float minTimeUntilVikingKilled;
	public float maxTimeUntilVikingKilled;
}
