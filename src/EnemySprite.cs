/*
 * Each frame copies the current battle's enemy sprite onto this SpriteRenderer, hiding the
 * renderer when there is no battle or the battle has no sprite.
 */
using UnityEngine;
using UnityAtoms.BaseAtoms;
using UnityAtoms;
using UnityEngine.UI;

public class EnemySprite : MonoBehaviour
{
    private SpriteRenderer myImage;
    [SerializeField] private BattleReference currentBattle;

    void Start()
    {
        myImage = GetComponent<SpriteRenderer>();
    }

    void Update()
    {

        if (currentBattle.Value == null)
        {
            myImage.enabled = false;
            return;
        }

        myImage.enabled = currentBattle.Value.enemySprite != null;
        myImage.sprite = currentBattle.Value.enemySprite;
    }
}
