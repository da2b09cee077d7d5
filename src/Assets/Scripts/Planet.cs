/*
 * Accelerates each rigidbody inside the planet's trigger toward its centre, with a pull that falls
 * off with squared distance.
 */
using UnityEngine;

public class Planet : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {   
        
    }
    private void OnTriggerStay(Collider other)
    {   

        Rigidbody r = other.gameObject.GetComponent<Rigidbody>();
        if (r)
        {
            Vector3 dir = gameObject.transform.position - other.gameObject.transform.position;
            float dis = dir.magnitude;
            // Strength uses both x scales: a planet of scale 10 and an object of scale 1 give
            // 13400, which at distance 100 is an acceleration of 1.34.
            float force = (6.7f*(transform.localScale.x * other.gameObject.transform.localScale.x*200));
            Vector3 force_dir = (dir.normalized * force / (dis * dis));
            r.AddForce(force_dir, ForceMode.Acceleration);
            
        }
    }
}
