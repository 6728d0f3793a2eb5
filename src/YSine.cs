using DG.Tweening;
using UnityEngine;

public class YSine : MonoBehaviour
{
    [SerializeField] private float speed;
    [SerializeField] private float magnitude;

    private float lastSample;
    private float offset;

    // Start is called before the first frame update
    void Awake()
    {
        offset = Time.time;
        Calculate();
    }

    // Update is called once per frame
    void Update()
    {
        Calculate();
    }

    private void Calculate(){
        // Offset makes the phase begin at zero when the object wakes.
        var value = Mathf.Cos((Time.time - offset) * speed);
        // Applying only the change since the last sample keeps the move relative, so other moves
        // on the object are kept.
        var delta = lastSample - value;
        lastSample = value;

        transform.Translate(new Vector3(0, delta * magnitude));
    }

}
