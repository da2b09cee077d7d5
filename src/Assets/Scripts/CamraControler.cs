/*
 * Orbits the camera about the world origin with the horizontal and vertical axes, and moves it 50
 * units per frame along its forward direction while Q or E is held.
 */
using UnityEngine;

public class CamraControler : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
    Vector3 rotateAround = Vector3.zero;

    // Update is called once per frame
    void Update()
    {
        if(Input.GetAxis("Horizontal")!=0)
        {
            // The angle is in degrees per frame, so full horizontal input turns the camera 2
            // degrees each frame, in the opposite sense to the axis sign.
            transform.RotateAround(rotateAround,transform.up,-2*Input.GetAxis("Horizontal"));
        }
        if (Input.GetAxis("Vertical") != 0)
        {
            transform.RotateAround(rotateAround, transform.right, 2*Input.GetAxis("Vertical"));
        }
        if (Input.GetKey(KeyCode.Q))
        {
            transform.position-=transform.forward*50;
        }
        if (Input.GetKey(KeyCode.E))
        {
            transform.position += transform.forward * 50;
        }

    }
}
