/*
 * Shows the first webcam's live feed as this renderer's main texture. With no camera the method
 * returns early and _wct stays null, which OnDestroy checks.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
    string _deviceName;
    WebCamTexture _wct;
	
    public void RunCamera()
    {
        WebCamDevice[] devices = WebCamTexture.devices;
        if (devices.Length == 0) return;
        _deviceName = devices[0].name;
        _wct = new WebCamTexture(_deviceName);
        renderer.material.mainTexture = _wct;
        _wct.Play();

    }
	 
	void Start () 
    {
        RunCamera();
	}
    void OnDestroy()
    {
        if (_wct != null)
        {
            _wct.Stop();
        }
    }
}
