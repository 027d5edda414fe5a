using UnityEngine;
using Xunit;

public class RaceTests : Scene
{
	[Fact]
	public void ThirdLapThroughPointAndLineEndsTheRace()
	{
		var car = Add<Collider>("car");
		var point = Add<PassLookerPoint>("point");
		var line = Add<PassLooker>("line");
		point.car = car;
		line.car = car;
		Meter.pass = 0;
		PassLooker.passLookerPoint = false;
		TimeOverTip.enable = RaceOverTip.enable = false;

		line.SendMessage("OnTriggerEnter", car);
		Host.Frame();
		Assert.Equal(0, Meter.pass);

		for (int lap = 0; lap < 3; lap++)
		{
			point.SendMessage("OnTriggerEnter", car);
			Host.Frame();
			line.SendMessage("OnTriggerEnter", car);
			Host.Frame();
		}
		Assert.Equal(2, Meter.pass);
		Assert.True(TimeOverTip.enable);
		Assert.True(RaceOverTip.enable);
	}
}
