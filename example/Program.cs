// The start, a stand-in playing the engine's part: builds the scene and runs 7 s of its frames.
// Arguments: [gameType] [skill: Hide, Largen, Minify, Levitation, none] [spd]
using System;
using System.Linq;
using UnityEngine;

string skill = args.Length > 1 ? args[1] : "none";
Game_Information.gameType = args.Length > 0 ? args[0] : "Mini";

GameObject miniTank = new GameObject("MiniTank"), realTank = new GameObject("RealTank");
MiniOrReal tanks = new GameObject("Tanks").AddComponent<MiniOrReal>();
tanks.miniTanks = new[] { miniTank };
tanks.realTanks = new[] { realTank };
GameObject logo = new GameObject("Logo");
exSprite background = logo.AddComponent<exSprite>();
logo.AddComponent<MiniOrReal_Logo>().bgTexture = background;
Renderer[] queued = { Shaded<ShaderControl3001>(), Shaded<ShaderControl3002>(), Shaded<ShaderControl3003>() };

GameObject effect = new GameObject("SpeedUpEffectPrefab");
effect.transform.localScale = new Vector3(2, 2, 2);
SpeedUpEffect flicker = effect.AddComponent<SpeedUpEffect>();
flicker.up_L = Bar("up_L");
flicker.down_L = Bar("down_L");
flicker.up_R = Bar("up_R");
flicker.down_R = Bar("down_R");

GameObject tank = new GameObject("PlayerTank");
SpeedUp speedUp = tank.AddComponent<SpeedUp>();
speedUp.playerproperty = tank.AddComponent<PlayerProperty>();
// int.Parse throws on a third argument that is not a whole number; without one the base speed is
// 3.
speedUp.playerproperty.spd = args.Length > 2 ? int.Parse(args[2]) : 3;
speedUp.touchaddforce = tank.AddComponent<Touchaddforce>();
// The current speed starts equal to the base speed; the boost later changes it.
speedUp.touchaddforce.tankspd = speedUp.playerproperty.spd;
speedUp.playerTankObjControl = tank.AddComponent<PlayerTankObjControl>();
speedUp.playerTankObjControl.speedUpEffect = effect;
speedUp.speedUpEffectPoint = new GameObject("SpeedUpEffectPoint").transform;
speedUp.speedUpEffectPoint.parent = tank.transform;
if (skill == "Hide")
	tank.AddComponent<Hide>().bool2 = true;
if (skill == "Largen")
	tank.AddComponent<Largen>().STATE = 2;
if (skill == "Minify")
	tank.AddComponent<Minify>().STATE = 2;
if (skill == "Levitation")
	tank.AddComponent<Levitation>().STATE = 2;

GameObject plane = new GameObject("FlyingUnit");
plane.transform.eulerAngles = new Vector3(20, 90, 10);
Rigidbody body = plane.AddComponent<Rigidbody>();
plane.AddComponent<FeiJiControl>();
GameObject dancer = new GameObject("Ninja");
Animation animation = dancer.AddComponent<Animation>();
dancer.AddComponent<ninja>().PlayAnimationClip("Run");
new GameObject("FPS").AddComponent<Test_FPS>();
new GameObject("Server").AddComponent<TestStartServer>().@bool = true;
TestAddTypeNum web = new GameObject("Web").AddComponent<TestAddTypeNum>();
// This StartCoroutine runs each request to its end before returning, so both replies arrive before
// the first frame.
web.StartCoroutine(web.CheckUpdate());
web.StartCoroutine(web.Typeis(Game_Information.gameType));

int flips = 0;
float barZ = 0;
for (int frame = 0; frame <= 420; frame++)
{
	// Frame 60 runs at Time.time 1.00 s; OR-ing leaves the flag as SpeedUp left it on every other
	// frame.
	speedUp.@bool |= frame == 60;
	Engine.Frame();
	GameObject shown = speedUp.speedUpEffectObj;
	// The overloaded != counts a destroyed effect as null. The left barZ is read before the
	// assignment stores the new z, so a change from the previous frame's value counts as a flip;
	// barZ starts at 0, so the first effect frame counts too unless its z is 0.
	if (shown != null && barZ != (barZ = shown.GetComponentsInChildren<SpeedUpEffect>()[0].up_L.localScale.z))
		flips++;
	if (frame == 0)
	{
		Console.WriteLine($"mini tank {miniTank != null}, real tank {realTank != null}, background {background.enabled}, queues {string.Join(" ", queued.Select(r => r.material.renderQueue))}");
		Console.WriteLine($"new version {web.GetNewVersion() ?? "none"}, server {Network.isServer} on {Network_Information.GetConnectPort()} for {Network.maxConnections}, Run playing {animation.IsPlaying("Run")}");
		Console.WriteLine($"flying unit frozen {body.freezeRotation}, tilt x {plane.transform.eulerAngles.x} z {plane.transform.eulerAngles.z}");
	}
	if (frame % 30 == 0)
	{
		// The conditional binds looser than +, so scale, bar z and flips are appended only when an
		// effect exists.
		string state = shown == null ? "none" : (shown.GetComponentsInChildren<Renderer>().All(r => r.enabled) ? "shown" : "hidden") + $", scale {shown.transform.localScale.x}, bar z {barZ}, {flips} flips";
		Console.WriteLine($"t={frame / 60f:f2} speed {speedUp.touchaddforce.tankspd} is_speedup {speedUp.touchaddforce.is_speedup}, effect {state}, flying y {plane.transform.position.y:f2}");
		flips = 0;
	}
}

Renderer Shaded<T>() where T : Component, new()
{
	GameObject shaded = new GameObject(typeof(T).Name);
	shaded.AddComponent<T>();
	return shaded.AddComponent<Renderer>();
}

Transform Bar(string name)
{
	GameObject bar = new GameObject(name);
	bar.AddComponent<Renderer>();
	bar.transform.parent = effect.transform;
	return bar.transform;
}
