/*
 * Each frame eases this object's x toward minimum, keeping y and z, closing 15 × deltaTime of the
 * remaining distance.
 */
using UnityEngine;

public class RightArrow : MonoBehaviour
{
    private bool start;
    private bool end;

    public float minimum;
    public float maximum;


    void Start()
    {       
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = Vector3.Lerp(transform.position, new Vector3(minimum, transform.position.y, transform.position.z), 15 * Time.deltaTime);
    }
}
