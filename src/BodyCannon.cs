/*
 * Shoot spawns the prefab at this object's position with the prefab's own rotation and pushes its
 * Rigidbody2D once with the force vector.
 */
using UnityEngine;

public class BodyCannon : MonoBehaviour
{
    [SerializeField] private Rigidbody2D prefab;
    [SerializeField] private Vector2 force;

    private void Start()
    {

    }

    public void Shoot()
    {
        Instantiate(prefab, transform.position, prefab.transform.rotation).AddForce(force);
    }

}
