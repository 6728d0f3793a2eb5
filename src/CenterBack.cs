using DG.Tweening;
using UnityEngine;

public class CenterBack : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Loops forever, easing the X scale between its start value and 0.95 over 3 seconds each
        // way.
        transform.DOScaleX(.95f, 3).SetEase(Ease.InOutCubic).SetLoops(-1, LoopType.Yoyo);
    }

    // Update is called once per frame
    void Update()
    {

    }

}
