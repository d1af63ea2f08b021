/*
 * Short-lived projectile that removes itself one second after spawning. It explodes and vanishes
 * on hitting a wall-tagged collider, and it cancels out a bomb pickup it passes through.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
    public GameObject explosion;
    public float Danger;
    void Start()
    {
        Destroy(gameObject, 1);
    }

    void OnExplode()
    {
        // The random spin keeps repeated explosions from looking identical.
        Quaternion rot = Quaternion.Euler(0,0, Random.Range(0f, 360f));
        if(explosion != null)
        {
            var temp = Instantiate(explosion, transform.position, rot) as GameObject;
            Destroy(temp,1);
        }
    }

    void OnCollisionEnter2D(Collision2D other)
	{ 
		if (other.gameObject.tag.Equals("Paredes"))
		{
            OnExplode();
			Destroy(this.gameObject);
		}
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "BombPickup")
        {
            // The pickup is destroyed from its root, so the whole hierarchy goes and not just the
            // child that owns the trigger collider.
            Destroy(col.transform.root.gameObject);
            Destroy(this.gameObject);
        }
    }

}
