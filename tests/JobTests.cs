using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

// One class, so xunit runs these one at a time on the stand-in's static scene and clock.
public class JobTests
{
	/// <summary>
	/// Clearing the script lists and clock means objects from earlier tests get no further messages
	/// and each test starts at Time.time 0.
	/// </summary>
	public JobTests() => Engine.Clear();

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame();
	}

	[Fact]
	public void FeiJiControlLiftsTheUnitToMaxHeight()
	{
		GameObject plane = new GameObject("plane");
		plane.transform.eulerAngles = new Vector3(20, 90, 10);
		Rigidbody body = plane.AddComponent<Rigidbody>();
		plane.AddComponent<FeiJiControl>();
		Frames(1);
		Assert.True(body.freezeRotation);
		Assert.Equal(new Vector3(0, 90, 0), plane.transform.eulerAngles);
		// 120 more frames are 2 s; the exact float check expects the height to stop on 15, not
		// merely approach it.
		Frames(120);
		Assert.Equal(15f, plane.transform.position.y);
	}

	[Fact]
	public void FeiJiControlClampsMaxHeightAfterUse()
	{
		FeiJiControl feiJi = new GameObject("plane").AddComponent<FeiJiControl>();
		feiJi.maxHeight = 0;
		// Called without a frame, so Start never runs: maxHeight 0 comes out as 1, and maxHeight
		// 20 with the unit at y 30 puts it at y 20 and leaves maxHeight at 15.
		feiJi.FixedUpdate();
		Assert.Equal(1f, feiJi.maxHeight);
		feiJi.maxHeight = 20;
		feiJi.transform.position = new Vector3(0, 30, 0);
		feiJi.FixedUpdate();
		Assert.Equal(20f, feiJi.transform.position.y);
		Assert.Equal(15f, feiJi.maxHeight);
	}

	[Theory]
	[InlineData("Mini", true, false)]
	[InlineData("Real", false, true)]
	[InlineData("Other", true, true)]
	public void MiniOrRealKeepsTheTanksOfTheGameType(string gameType, bool miniKept, bool realKept)
	{
		Game_Information.gameType = gameType;
		MiniOrReal tanks = new GameObject("tanks").AddComponent<MiniOrReal>();
		tanks.miniTanks = new[] { new GameObject("mini") };
		tanks.realTanks = new[] { new GameObject("real") };
		Frames(1);
		// The overloaded != counts a destroyed GameObject as null, so this checks destruction, not
		// the array slot.
		Assert.Equal(miniKept, tanks.miniTanks[0] != null);
		Assert.Equal(realKept, tanks.realTanks[0] != null);
	}

	[Theory]
	[InlineData("Mini", true)]
	[InlineData("Real", false)]
	public void MiniOrRealLogoShowsTheBackgroundOnlyForMini(string gameType, bool shown)
	{
		Game_Information.gameType = gameType;
		GameObject logo = new GameObject("logo");
		exSprite background = logo.AddComponent<exSprite>();
		// Starting from the opposite value shows that MiniOrReal_Logo set enabled itself.
		background.enabled = !shown;
		logo.AddComponent<MiniOrReal_Logo>().bgTexture = background;
		Frames(1);
		Assert.Equal(shown, background.enabled);
	}

	[Fact]
	public void ShaderControlsSetTheirRenderQueues()
	{
		Renderer renderer = new GameObject("shaded").AddComponent<Renderer>();
		// Start is called directly; all three write the same material, so each assertion reads the
		// latest value.
		renderer.gameObject.AddComponent<ShaderControl3001>().Start();
		Assert.Equal(3001, renderer.material.renderQueue);
		renderer.gameObject.AddComponent<ShaderControl3002>().Start();
		Assert.Equal(3002, renderer.material.renderQueue);
		renderer.gameObject.AddComponent<ShaderControl3003>().Start();
		Assert.Equal(3003, renderer.material.renderQueue);
	}

	/// <summary>
	/// Builds a tank like the example's, with a prefab scaled 2 holding one Renderer child and the
	/// boost flag already set, so the boost begins in the first frame; tankspd is left at 0.
	/// </summary>
	static SpeedUp Tank()
	{
		GameObject effect = new GameObject("prefab");
		effect.transform.localScale = new Vector3(2, 2, 2);
		new GameObject("bar").AddComponent<Renderer>().transform.parent = effect.transform;
		GameObject tank = new GameObject("tank");
		SpeedUp speedUp = tank.AddComponent<SpeedUp>();
		speedUp.playerproperty = tank.AddComponent<PlayerProperty>();
		speedUp.playerproperty.spd = 3;
		speedUp.touchaddforce = tank.AddComponent<Touchaddforce>();
		speedUp.playerTankObjControl = tank.AddComponent<PlayerTankObjControl>();
		speedUp.playerTankObjControl.speedUpEffect = effect;
		speedUp.speedUpEffectPoint = new GameObject("point").transform;
		speedUp.speedUpEffectPoint.parent = tank.transform;
		speedUp.@bool = true;
		return speedUp;
	}

	[Fact]
	public void SpeedUpBoostsTheTankWithAnEffectForFiveSeconds()
	{
		SpeedUp speedUp = Tank();
		Frames(1);
		Assert.Equal(7, speedUp.touchaddforce.tankspd);
		Assert.True(speedUp.touchaddforce.is_speedup);
		GameObject effect = speedUp.speedUpEffectObj;
		Assert.Equal("SpeedUpEffect", effect.name);
		Assert.Same(speedUp.speedUpEffectPoint, effect.transform.parent);
		// The 300th frame ran at 299/60 s, just under 5 s, so the boost holds; the next frame runs
		// at exactly 5 s and ends it.
		Frames(299);
		Assert.True(speedUp.touchaddforce.is_speedup);
		Frames(1);
		Assert.Equal(3, speedUp.touchaddforce.tankspd);
		Assert.False(speedUp.touchaddforce.is_speedup);
		// The overloaded == lets a destroyed effect pass.
		Assert.True(effect == null);
	}

	[Fact]
	public void SpeedUpEffectDependsOnTheUnitItsSkillAndState()
	{
		SpeedUp flying = Tank(), hide = Tank(), largen = Tank(), minify = Tank(), levitation = Tank();
		flying.gameObject.AddComponent<Rigidbody>();
		flying.feiJiControl = flying.gameObject.AddComponent<FeiJiControl>();
		flying.gameObject.AddComponent<Hide>().bool2 = true;
		hide.gameObject.AddComponent<Hide>().bool2 = true;
		hide.gameObject.AddComponent<Largen>().STATE = 2;
		largen.gameObject.AddComponent<Largen>().STATE = 2;
		minify.gameObject.AddComponent<Minify>().STATE = 2;
		levitation.gameObject.AddComponent<Levitation>().STATE = 2;
		Frames(1);
		Assert.Equal(7, flying.touchaddforce.tankspd);
		// Cast to object so only a real null passes: no effect was made for the flying unit, while
		// the == checks below also accept a destroyed one.
		Assert.Null((object)flying.speedUpEffectObj);
		Assert.False(hide.speedUpEffectObj.GetComponentsInChildren<Renderer>()[0].enabled);
		Assert.True(largen.speedUpEffectObj == null);
		Assert.Equal(new Vector3(1, 1, 1), minify.speedUpEffectObj.transform.localScale);
		Assert.False(levitation.speedUpEffectObj.GetComponentsInChildren<Renderer>()[0].enabled);
		// On the next frame STATE 3 removes the Minify tank's effect but leaves the boost running.
		minify.playerproperty.STATE = 3;
		Frames(1);
		Assert.True(minify.speedUpEffectObj == null);
		Assert.True(minify.touchaddforce.is_speedup);
		GameObject effect = hide.speedUpEffectObj;
		UnityEngine.Object.Destroy(hide);
		Assert.Equal(3, hide.touchaddforce.tankspd);
		Assert.False(hide.touchaddforce.is_speedup);
		Assert.True(effect == null);
	}

	[Fact]
	public void SpeedUpEffectFlipsItsBarsEveryFiftyMilliseconds()
	{
		SpeedUpEffect flicker = new GameObject("effect").AddComponent<SpeedUpEffect>();
		Transform[] bars = { flicker.up_L = new GameObject("up_L").transform, flicker.down_L = new GameObject("down_L").transform, flicker.up_R = new GameObject("up_R").transform, flicker.down_R = new GameObject("down_R").transform };
		// Frame 3 runs at 3/60 = 0.05 s, so frames 0 to 2 keep the first pattern and frame 3 swaps
		// every sign.
		Frames(3);
		Assert.Equal(new[] { 0.12f, -0.12f, -0.12f, 0.12f }, bars.Select(bar => bar.localScale.z));
		Frames(1);
		Assert.Equal(new[] { -0.12f, 0.12f, 0.12f, -0.12f }, bars.Select(bar => bar.localScale.z));
	}

	[Fact]
	public void TestAddTypeNumAsksAndTellsTheGameServer()
	{
		TestAddTypeNum web = new GameObject("web").AddComponent<TestAddTypeNum>();
		web.StartCoroutine(web.CheckUpdate());
		// No server is listening yet, so no version is stored.
		Assert.Null(web.GetNewVersion());
		GameServer.Start("2.1");
		web.StartCoroutine(web.CheckUpdate());
		Assert.Equal("2.1", web.GetNewVersion());
		web.StartCoroutine(web.Typeis("Mini"));
		Assert.Equal(1, GameServer.counts["Mini"]);
	}

	[Fact]
	public void TestStartServerStartsTheNetworkServerOnce()
	{
		new GameObject("server").AddComponent<TestStartServer>().@bool = true;
		// The second frame must not start the server again; the bound port then makes any new
		// socket on it fail.
		Frames(2);
		Assert.True(Network.isServer);
		Assert.Equal(3, Network.maxConnections);
		Assert.Throws<SocketException>(() => new UdpClient(Network_Information.GetConnectPort()));
	}

	[Fact]
	public void Test_FPSShowsFramesPerSecond()
	{
		new GameObject("fps").AddComponent<Test_FPS>();
		StringWriter screen = new StringWriter();
		// Since a label is written only when its text changes, the end of the capture holds the
		// latest reading.
		Console.SetOut(screen);
		Frames(70);
		Assert.EndsWith("60.00" + Environment.NewLine, screen.ToString());
	}

	[Fact]
	public void NinjaPlaysTheClip()
	{
		GameObject dancer = new GameObject("ninja");
		Animation animation = dancer.AddComponent<Animation>();
		dancer.AddComponent<ninja>().PlayAnimationClip("Run");
		Assert.True(animation.IsPlaying("Run"));
	}
}
