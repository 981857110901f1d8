using UnityEngine;

/// <summary>
/// Asks the device for a store review as soon as the RequestStoreReview prefab is created.
/// </summary>
public class iOSRequestReview : MonoBehaviour {
	void Start ()
	{
		UnityEngine.iOS.Device.RequestStoreReview();
	}

}
