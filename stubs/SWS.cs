// Stand-in for the waypoint asset (namespace SWS), written from the game's callers: splineMove
// drives its object along its pathContainer's waypoints at its speed each frame once StartMove is
// called; PathManager holds the waypoints.
using UnityEngine;

namespace SWS
{
	public class PathManager : MonoBehaviour
	{
		public Vector3[] waypoints;
	}

	public class splineMove : MonoBehaviour
	{
		public PathManager pathContainer;
		public float speed;
		int next = -1;
		bool paused;

		/// <summary>Puts the object on the first waypoint and drives on to the next ones.</summary>
		public void StartMove()
		{
			transform.position = pathContainer.waypoints[0];
			next = 1;
			paused = false;
		}

		void Update()
		{
			if (next < 0 || paused || next >= pathContainer.waypoints.Length)
				return;
			Vector3 target = pathContainer.waypoints[next];
			transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
			if (transform.position.Equals(target))
				next++;
		}

		/// <summary>Stops where it is until Resume; the game always pauses for 0 seconds, that is, until resumed.</summary>
		public void Pause(float seconds)
		{
			paused = true;
		}

		public void Resume()
		{
			paused = false;
		}

		/// <summary>0 stops it on its path.</summary>
		public void ChangeSpeed(float value)
		{
			speed = value;
		}
	}
}
