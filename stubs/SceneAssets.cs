// Stand-ins for the scene's other assets that GamePlayScript sends messages to: the bus on "CarMain"
// (the vehicle asset) and the camera rig on "Main Camera". They drive and film nothing; each keeps what
// it was told.
using UnityEngine;

public class Bus : MonoBehaviour {
	public bool handBrakeOn;

	void HandBrakeDown () {
		handBrakeOn = true;
	}
	void HandBrakeUp () {
		handBrakeOn = false;
	}
}

public class CameraRig : MonoBehaviour {
	public bool followsBus;

	void cameraForBus () {
		followsBus = true;
	}
}
