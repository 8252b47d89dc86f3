// Stand-in for the path walker of the Simple Waypoint System asset, which no registry serves:
// it walks no path, it only keeps the speed that it was given.
using UnityEngine;

namespace SWS {
	public class splineMove : MonoBehaviour {
		public float speed;

		public void ChangeSpeed (float value) {
			speed = value;
		}
	}
}
