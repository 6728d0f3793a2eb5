/*
 * Plays a sequence of sprites on a UI Image, moving to the next frame each time timePerImage
 * seconds pass while playing. Play starts from the first sprite; past the last one the animation
 * wraps to the start when loop is set, or hides the image otherwise.
 */
using UnityEngine;
using UnityAtoms.BaseAtoms;
using UnityEngine.UI;

public class AnimationImage : MonoBehaviour
{
    [SerializeField] private Image image;
    [SerializeField] private Sprite[] sprites;
    [SerializeField] private FloatReference timePerImage;
    [SerializeField] private bool loop;

    private float lastImageTime;
    private bool play;
    private int shownId = 0;

    public void ShowNextRandom()
    {
        Show(Random.Range(0, sprites.Length));
    }

    public void Show(int imageNr)
    {
        shownId = imageNr;
        image.sprite = sprites[imageNr];
        lastImageTime = Time.time;
    }

    public void Play()
    {
        image.enabled = true;
        play = true;
        // Set to -1 so that the ShowNextImage call below lands on index 0.
        shownId = -1;
        ShowNextImage();
    }

    public void Hide()
    {
        image.enabled = false;
        play = false;
    }

    private void Update()
    {
        if (!play) return;
        if (Time.time > lastImageTime + timePerImage) ShowNextImage();
    }

    private void ShowNextImage()
    {
        var nextImage = shownId + 1;
        if(nextImage < sprites.Length){
            Show(nextImage);
        }else{
            // The length check keeps an empty array from recursing forever; with no sprites the
            // image is hidden instead.
            if (loop && sprites.Length > 0)
            {
                shownId = -1;
                ShowNextImage();
            }else{
                Hide();
            }
        }
    }

}
