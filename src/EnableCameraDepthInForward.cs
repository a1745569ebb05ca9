/*
 * Keeps the camera's depth texture mode in step with the graphics setting, checked on every frame,
 * so a change to that setting takes effect without reloading.
 */
using UnityEngine;

using Sticky.Utils.Services;
using Sticky.Utils.Settings;

[RequireComponent( typeof ( Camera ))]
public class EnableCameraDepthInForward : MonoBehaviour {
	Camera cameraRef;

	protected void Awake() {
		Set();
	}

	protected void Update() {
		Set();
	}

	void Set() {
    if (cameraRef == null) {
      cameraRef = GetComponent<Camera>();
    }

    // Any setting whose numeric value is above zero turns depth on; zero or below turns it off.
    bool hasDepthOfField = (int)GlobalServiceLocator.Instance.Get<GraphicsSettingsService>().CurrentSetting > 0;

    // The mode is written only when it differs from the target.
    if (cameraRef.depthTextureMode != DepthTextureMode.Depth && hasDepthOfField == true) {
			cameraRef.depthTextureMode = DepthTextureMode.Depth;
    }
    else if (cameraRef.depthTextureMode != DepthTextureMode.None && hasDepthOfField == false) {
      cameraRef.depthTextureMode = DepthTextureMode.None;
    }
	}
}
