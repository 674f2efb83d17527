/*
 * Checks that a traffic car on a spline stops for the player or the bus and then drives on, and
 * that other objects leave it and nearby triggers alone. The constructor starts each test with the
 * car already moving for 1 s at speed 10 along a 100-unit path, so it sits near z = 10 with room
 * ahead.
 */
using UnityEngine;
using Xunit;

public class TrafficTests : World
{
	readonly SWS.splineMove car;

	public TrafficTests()
	{
		car = Make<SWS.splineMove>("traffic");
		car.pathContainer = Make<SWS.PathManager>("path");
		car.pathContainer.waypoints = new[] { new Vector3(0, 0, 0), new Vector3(0, 0, 100) };
		car.speed = 10;
		car.StartMove();
		Engine.Run(1);
	}

	[Fact]
	public void TrafficGivesWayToThePlayerWithAHornAndDrivesOnFromThere()
	{
		playhorn horn = Make<playhorn>("horn");
		AudioSource hornPlayer = horn.gameObject.AddComponent<AudioSource>();
		horn.hornSound = new AudioClip();
		SWS.avoidtrafic avoid = Make<SWS.avoidtrafic>("trigger");
		avoid.car = car.gameObject;
		Collider player = Body("Player");
		// A Player entering the avoid trigger plays the horn clip once and holds the car. Leaving
		// lets it cover about 10 units in the next second.
		avoid.gameObject.SendMessage("OnTriggerEnter", player);
		Assert.Equal(new[] { horn.hornSound }, hornPlayer.oneShots);
		float stopped = car.transform.position.z;
		Engine.Run(1);
		Assert.Equal(stopped, car.transform.position.z);
		avoid.gameObject.SendMessage("OnTriggerExit", player);
		Engine.Run(1);
		Assert.InRange(car.transform.position.z, stopped + 9, stopped + 11);
	}

	[Fact]
	public void TrafficStopsOnContactAndDrivesOnThreeSecondsAfter()
	{
		TrafficController controller = car.gameObject.AddComponent<TrafficController>();
		controller.hornSoundPlayer = car.gameObject.AddComponent<AudioSource>();
		controller.hornSound = new AudioClip();
		Collision bus = new Collision(new GameObject("bus") { tag = "bus" });
		// Enter and Stay together play the horn only once and bring the speed to 0.
		car.gameObject.SendMessage("OnCollisionEnter", bus);
		car.gameObject.SendMessage("OnCollisionStay", bus);
		Assert.Equal(0, car.speed);
		Assert.Single(controller.hornSoundPlayer.oneShots);
		// After the bus leaves, the car waits 3 s and then resumes at speed 5, not the 10 it had.
		car.gameObject.SendMessage("OnCollisionExit", bus);
		Engine.Run(2.9f);
		Assert.Equal(0, car.speed);
		Engine.Run(0.2f);
		Assert.Equal(5, car.speed);
	}

	[Fact]
	public void OthersAreIgnored()
	{
		TrafficController controller = car.gameObject.AddComponent<TrafficController>();
		// A collider not tagged bus leaves the speed at 10.
		car.gameObject.SendMessage("OnCollisionEnter", new Collision(new GameObject("wall")));
		Assert.Equal(10, car.speed);

		SWS.avoidtrafic avoid = Make<SWS.avoidtrafic>("trigger");
		avoid.car = car.gameObject;
		// Bus-tagged bodies set off neither the avoid zone, the load box fade nor the rate prompt,
		// and the car keeps moving over the next 4 s.
		avoid.gameObject.SendMessage("OnTriggerEnter", Body("bus"));
		loadbox box = Make<loadbox>("box");
		box.fade = Hidden("fade");
		box.gameObject.SendMessage("OnTriggerEnter", Body("bus"));
		wouldYouLikeToRateUS prompt = Make<wouldYouLikeToRateUS>();
		prompt.RateUs = new GameObject("rate us");
		Engine.Frame();
		prompt.OnTriggerEnter(Body("bus"));
		float z = car.transform.position.z;
		Engine.Run(4);
		Assert.True(car.transform.position.z > z);
		Assert.False(box.fade.activeSelf);
		Assert.False(prompt.RateUs.activeSelf);
	}
}
