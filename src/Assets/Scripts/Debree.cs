/*
 * Gives each debris piece one random impulse on its first frame. It removes the piece once it
 * passes 2000 units from the origin on any axis or hits a Respawn-tagged object, and destroys any
 * sat-tagged object entering its trigger.
 */
using UnityEngine;

public class Debree : MonoBehaviour
{
    bool force = false;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (!force)
        {
            force = true;
            // Integer Random.Range excludes the maximum, so components run from -100 to 99; an
            // all-zero vector normalizes to zero and gives no push.
            Vector3 dir = new Vector3(Random.Range(-100, 100), Random.Range(-100, 100), Random.Range(-100, 100));
            dir = dir.normalized;
            GetComponent<Rigidbody>().AddForce(dir*5,ForceMode.Impulse);
        }
        if(transform.position.x>2000||transform.position.y>2000||transform.position.z>2000)
        {
            Destroy(gameObject);
        }
        if (transform.position.x < -2000 || transform.position.y < -2000 || transform.position.z < -2000)
        {
            Destroy(gameObject);
        }
    }
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag=="Debree")
        {
            // Debris stops colliding with other debris after their first contact.
            Physics.IgnoreCollision(GetComponent<BoxCollider>(), collision.gameObject.GetComponent<BoxCollider>());
        }
        if (collision.gameObject.tag == "Respawn")
        {
            Destroy(gameObject);
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "sat" )
        {
            Destroy(other.gameObject);
        }
    }

}
