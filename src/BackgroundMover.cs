/*
 * Slides a new background in from the right with DOTween. The right image takes the sprite and
 * moves to x 0 while the left moves to -offset; when the move ends, the two references swap and
 * the image now offscreen is parked at +offset for the next call.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class BackgroundMover : MonoBehaviour
{
    [SerializeField] private float offset = 17.75f;
    [SerializeField] private float moveDuration = 1;

    [SerializeField] private Image bgA;
    [SerializeField] private Image bgB;

    private Image leftImage;
    private Image rightImage;

    private float MyX { get { return transform.position.x; } }

    private void Start()
    {
        leftImage = bgA;
        rightImage = bgB;
    }

    public void ShowNewBackground(Sprite sprite)
    {
        rightImage.sprite = sprite;
        leftImage.transform.DOMoveX(-offset, moveDuration);
        rightImage.transform.DOMoveX(0, moveDuration).OnComplete(Swap);
    }

    private void Swap()
    {
        Image temp = leftImage;
        leftImage = rightImage;
        rightImage = temp;

        // Only x changes, so the parked image keeps its height and depth.
        rightImage.transform.position = new Vector3(offset, rightImage.transform.position.y, rightImage.transform.position.z);
    }
}
