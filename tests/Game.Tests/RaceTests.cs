using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The race scenes: setup, driving, weapons, enemies, hazards, stations, laps and results.</summary>
public class RaceTests : GameTest
{
	[Fact]
	public void SetupAndCountdownStartTheRace ()
	{
		Global.CARNUMBER = 3;
		Global.JIQIANGNUMBER = 2;
		RaceScene race = new RaceScene ();
		Assert.Equal ("Car3", Global.TAG);
		Assert.True (race.Driver.enabled);
		Assert.False (race.Cars [0].GetComponent<AndroidPlayer> ().enabled);
		Assert.True (race.Init.Jiqiang32.activeSelf);
		Assert.False (race.Init.Jiqiang31.activeSelf);
		Assert.Equal (20, Global.GAS);
		Engine.Run (3.1f);
		Assert.Equal (4, Enumerable.Range (0, 4).Count (i => Enumerable.Range (0, 5).Any (k => Global.CAR0GUN [i, k])));
		Assert.Equal ("3", race.Countdown.beginTime.text);
		Engine.Run (1f);
		Assert.True (race.Cars [0].GetComponent<AudioSource> ().enabled);
		Assert.Equal ("2", race.Countdown.beginTime.text);
		Assert.False (S4BG.ifRace);
		Engine.Run (3f);
		Assert.True (S4BG.ifRace);
		Assert.True (race.Cars.All (c => c.GetComponent<NavMeshAgent> ().enabled));
		Engine.Run (3f);
		Assert.True (race.Cars [0].transform.position.z > 1, "the AI cars drive their waypoints");
		AssertNoErrors ();
	}
}
