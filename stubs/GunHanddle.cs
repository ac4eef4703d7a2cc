// Replacement for GunHanddle, the sniper kit's gun handler: only Zoom, which zooms
// the player's view in or out (the camera's field of view).
using UnityEngine;

public class GunHanddle : MonoBehaviour
{
	public float normalFOV = 60;
	public float zoomFOV = 15;
	public float fieldOfView = 60;

	public void Zoom(bool zoomIn)
	{
		fieldOfView = zoomIn ? zoomFOV : normalFOV;
	}
}
