/*
 * Moves the player vertically while the flags set through setUp and setDown are on, and handles
 * deadly and coin contacts by trigger. Update parks the body when neither flag is set, and
 * FixedUpdate pushes it while one is. The trigger handler spawns short-lived effects and writes
 * coin, life and death-position values into the LevelController found on geLevelController.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour
{
	public AudioClip Coin;
	public AudioClip Death;

	public float moveForce = 2000f;			
	public float maxSpeed = 4f;
	public bool up = false;
	public bool down = false;
	public GameObject deathPlayer;

    public Texture aTextureMoveUp;
    private Rect rectMoveUp;
    public Texture aTextureMoveDown;
    private Rect rectMoveDown;
	private Rect rectShoot;
	public GameObject geLevelController;
	public GameObject geEffectCoints;
    public GameObject GEInstantiatePlayer;

	public WeaponController weaponController;

	void Start()
	{
	}

	void Update()
    {
		if (this.up == false && this.down == false){
			// Sleeping the body stops it drifting once both flags clear. A later AddForce wakes it
			// again.
			this.rigidbody2D.Sleep();
		}
    }
    void FixedUpdate()
    {
		if (up)
		{
			float h = 0.01F;
			// The velocity is scaled by h as well. With the defaults, a force of 20 keeps being
			// applied until upward speed reaches 400.
			if (h * rigidbody2D.velocity.y < maxSpeed)
				rigidbody2D.AddForce(Vector2.up * h * moveForce);

		}
		if (down)
		{
			float h = 0.01F;
			if (h * rigidbody2D.velocity.y > -maxSpeed)
				rigidbody2D.AddForce(-Vector2.up * h * moveForce);
		}

    }
	void OnTriggerEnter2D(Collider2D other) {

		// Deadly contacts are ignored entirely while the player sits on layer 16.
		if(this.gameObject.layer != 16){
            if (other.name.Equals("bullettype1") || other.name.Equals("GEEnemyType1") || other.tag.Equals("Paredes"))
			{
				AudioSource.PlayClipAtPoint (Death,this.gameObject.transform.position);

				GameObject deathPlayerTemp = Instantiate(this.deathPlayer,this.gameObject.transform.position,Quaternion.identity) as GameObject;
				// The death position is stored with z forced to 0.
				geLevelController.GetComponent<LevelController>().GEDeathPlayerPosition = new Vector3(this.gameObject.transform.position.x,this.gameObject.transform.position.y,0F);
				Destroy(deathPlayerTemp,1);
				Destroy(this.gameObject);
			}
		}

		if (other.name.Equals("Coin"))
		{
			GameObject geEffectCointsTemp = Instantiate(this.geEffectCoints,other.gameObject.transform.position,Quaternion.identity) as GameObject;
			Destroy(geEffectCointsTemp,2.0F);
			audio.PlayOneShot (Coin,1f);
			// The hundredth coin does not count as a coin. At 99 the count wraps to 0 and a life
			// is granted instead.
			if (geLevelController.GetComponent<LevelController>().playerCoints == 99){
				geLevelController.GetComponent<LevelController>().playerCoints = 0;
				geLevelController.GetComponent<LevelController>().playerLife++;
			}else
			{
				geLevelController.GetComponent<LevelController>().playerCoints++;
			}
			Destroy(other.gameObject);
		}


		

	}

	public void setUp(bool up)
	{
		this.up = up;
	}

	public void setDown(bool Down)
	{
		this.down = Down;
	}
    void OnGUI()
    {
        
    }
}
