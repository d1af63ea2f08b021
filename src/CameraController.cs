using UnityEngine;

public class CameraController : MonoBehaviour {
	public float startSizeCamera;
	public float finishSizeCamera;
	public float timeDuration=1.5f;
	public float delay=2f;

	// Use this for initialization
	void Start () {
				// After delay seconds, eases the main camera's orthographic size from start to
				// finish over timeDuration seconds.
				LeanTween.value (gameObject, updateSizeCamera, startSizeCamera, finishSizeCamera, timeDuration).setDelay(delay);

	}
	
	// Update is called once per frame
	void Update () {
		
	}


	void updateSizeCamera(float val) {
			Camera.main.orthographicSize=val;
	}
}
