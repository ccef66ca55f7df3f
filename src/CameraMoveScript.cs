/*
 * Acts as a clickable on-screen control that sends CameraLeft or CameraRight to MessageTarget,
 * depending on IsLeft. On Android and iPhone it deactivates itself in Start.
 */
using UnityEngine;

public class CameraMoveScript : MonoBehaviour 
{
	public bool IsLeft;
	public GameObject MessageTarget;
	
	void Start()
	{
		if (RuntimePlatform.Android == Application.platform || RuntimePlatform.IPhonePlayer == Application.platform)
		{
			this.gameObject.SetActive(false);
		}
	}

	public void OnMouseDown()
	{
		if (IsLeft)
		{
			MessageTarget.SendMessage("CameraLeft", SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			MessageTarget.SendMessage("CameraRight", SendMessageOptions.DontRequireReceiver);
		}
	}
}
