/*
 * Each frame moves the object along x by the absolute value of scrollSpeed per second, to the
 * right by default or to the left when invertMovement is set. Once it passes three times xBounds,
 * it wraps back by four times xBounds.
 */
using UnityEngine;
using UnityAtoms.BaseAtoms;

public class ScrollOver : MonoBehaviour
{
    [SerializeField] private FloatReference scrollSpeed;
    [SerializeField] private float xBounds = 19.2f;
    [SerializeField] private bool invertMovement;

    private float MyX
    {
        get { return transform.position.x; }
    }

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if(invertMovement){
            transform.Translate(new Vector3(-Mathf.Abs(scrollSpeed * Time.deltaTime), 0, 0));

            if (transform.position.x <= -xBounds * 3)
            {
                // With the default xBounds of 19.2, reaching -57.6 jumps 76.8 to the right,
                // landing near 19.2.
                transform.Translate(new Vector3(xBounds * 4, 0, 0));
            }
        }else{
            transform.Translate(new Vector3(Mathf.Abs(scrollSpeed * Time.deltaTime), 0, 0));

            if (transform.position.x >= xBounds * 3)
            {
                transform.Translate(new Vector3(-xBounds * 4, 0, 0));
            }
        }
    }

}
