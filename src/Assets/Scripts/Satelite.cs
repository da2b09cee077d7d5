/*
 * Launches a satellite at a random in-plane velocity sized by its distance to the object named
 * Earth, and nudges it now and then. A collision with another satellite or a Respawn-tagged object
 * destroys it, leaving ten debris pieces that carry its velocity.
 */
using UnityEngine;

public class Satelite : MonoBehaviour
{
    Vector3 startvelocity;
    GameObject Earth;
    Rigidbody rb;
    [SerializeField]
    GameObject debree;
    public float mult=14.5f;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        Earth = GameObject.Find("Earth");
        rb.velocity = CalculateStatVelocity();
    }
    Vector3 CalculateStatVelocity()
    {
        float r = Mathf.Abs((transform.position - Earth.transform.position).magnitude);
        // This is circular-orbit speed, sqrt(6.7*scale/r): an Earth of scale 100 at r 1000 gives
        // about 0.82, which is then multiplied by mult.
        float magvele = Mathf.Sqrt(6.7f * (Earth.transform.localScale.x) / r);
        Random.Range(0,2);
        // Because z is zero, the launch direction lies in the XY plane.
        return  new Vector3(Random.Range(-100, 101), Random.Range(-100, 101), 0).normalized*magvele*mult;
    }

    // Update is called once per frame
    void Update()
    {
        int i = Random.Range(0, 101);
        // Only i = 100 passes, about one frame in 101, and the nudge always points into the
        // positive octant.
        if(i>99)
        {
            Vector3 dir = new Vector3(Random.value, Random.value, Random.value);
            
            rb.AddForce(dir.normalized*0.5f);
        }
    }
    private void OnDestroy()
    {
        for (int i = 0; i<10; i++)
        {
            GameObject g = Instantiate(debree, transform.position, transform.rotation);
            Physics.IgnoreCollision(GetComponent<BoxCollider>(), g.GetComponent<BoxCollider>());
            g.GetComponent<Rigidbody>().velocity = rb.velocity;

        }
    }
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "sat")
        {
                Debug.Log("coll");
                Destroy(gameObject);
            

        }
        if (collision.gameObject.tag == "Respawn")
        {
            Debug.Log("fell");
            Destroy(gameObject);
        }
    }
}
