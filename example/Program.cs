// The start: plays one short level on the engine stand-in, doing the engine's and the player's part.
// It builds the level from the game's classes as the editor would, then walks the Boy right, pulls
// each lever with Jump and walks him on into the spikes, printing what the objects report.
using System;
using UnityEngine;

// Every placed object gets a box collider centred on (x, y) with size w by h; solid false makes it
// a trigger.
static GameObject Place(string name, float x, float y, float w, float h, bool solid)
{
	var go = new GameObject(name);
	go.transform.position = new Vector3(x, y, 0);
	var box = go.AddComponent<BoxCollider2D>();
	box.size = new Vector2(w, h);
	box.isTrigger = !solid;
	return go;
}

// The position is set before parenting, and the parent setter keeps the world position, so each
// part starts with a zero offset from its parent.
static Transform Part(string name, Transform parent, bool animated)
{
	var go = new GameObject(name);
	if (animated) go.AddComponent<Animator>();
	go.transform.position = parent.position;
	go.transform.parent = parent;
	return go.transform;
}

static GameObject Button(Transform lever)
{
	// Each lever's botao child starts inactive.
	var go = Part("botao", lever, false).gameObject;
	go.SetActive(false);
	return go;
}

// Clear empties any earlier scene, so the build starts from no objects and loadedLevel 0.
Engine.Clear();
var floor = Place("Piso", 30, -1, 80, 1, true);
// The floor takes the layer that the Boy's ground Linecast masks for.
floor.layer = LayerMask.NameToLayer("Piso");

var boyObject = Place("Boy", 0, 0, 1, 1, true);
boyObject.tag = "Player";
boyObject.AddComponent<Rigidbody2D>();
var boy = boyObject.AddComponent<Boy>();
boy.chaoVerificador = Part("chaoVerificador", boyObject.transform, false);
// The checker sits 0.6 below the Boy's centre, so the line from his centre reaches past the
// floor's top at -0.5 (floor at -1, 1 high).
boy.chaoVerificador.position = new Vector3(0, -0.6f, 0);
boy.spritePlayer = Part("spritePlayer", boyObject.transform, true);

var camera = new GameObject("Main Camera").AddComponent<Camera2DFollow>();
camera.transform.position = new Vector3(0, 0, -10);
camera.target = boy.transform;

var a1 = Place("Alavanca", 8, 0, 2, 3, false).AddComponent<Alavanca>();
var a2 = Place("Alavanca2", 16, 0, 2, 3, false).AddComponent<Alavanca2>();
var a3 = Place("Alavanca3", 24, 0, 2, 3, false).AddComponent<Alavanca3>();
var a4 = Place("Alavanca4", 60, 0, 2, 3, false).AddComponent<Alavanca4>();
(a1.botao, a2.botao, a3.botao, a4.botao) = (Button(a1.transform), Button(a2.transform), Button(a3.transform), Button(a4.transform));
(a1.alavanca, a1.barra) = (Part("alavanca", a1.transform, true), Part("barra", a1.transform, true));
(a2.alavanca, a2.barra) = (Part("alavanca", a2.transform, true), Part("barra", a2.transform, true));
(a3.alavanca, a3.barra) = (Part("alavanca", a3.transform, true), Part("barra", a3.transform, true));
(a4.alavanca, a4.barra) = (Part("alavanca", a4.transform, true), Part("barra", a4.transform, true));
(a1.alavanca2, a2.alavanca3, a3.alavanca4) = (a2, a3, a4);
Place("Spikes", 32, 0, 2, 1, false).AddComponent<Spikes>();

// Each row names a lever, how to tell the Boy is at it, its handle's Animator, and the next lever
// whose ok flag is printed once it is pulled; Alavanca4 has no row, so after the third lever he
// walks on to the spikes at 32.
var levers = new (string name, Func<bool> onArea, Animator anim, string armed, Func<bool> armedOk)[] {
	("Alavanca", () => a1.onArea, a1.alavanca.GetComponent<Animator>(), "Alavanca2", () => a2.ok),
	("Alavanca2", () => a2.onArea, a2.alavanca.GetComponent<Animator>(), "Alavanca3", () => a3.ok),
	("Alavanca3", () => a3.onArea, a3.alavanca.GetComponent<Animator>(), "Alavanca4", () => a4.ok),
};

const float dt = 1 / 60f;
float time = 0, boyX = 0, cameraX = 0;
int next = 0;
bool dead = false;
Console.WriteLine("Level 0: walk right, pull each lever with Jump, walk on into the spikes.");
// At most 30 seconds at 60 frames a second: 1800 frames.
for (int frame = 0; frame < 60 * 30; frame++)
{
	// The player stops at the next lever and presses Jump, which also jumps; he walks on once landed.
	bool atLever = next < levers.Length && levers[next].onArea();
	// Zero vertical velocity counts as landed, since the engine zeroes it when it sets a body on a
	// floor.
	bool landed = boy.GetComponent<Rigidbody2D>().velocity.y == 0;
	// He walks only when he is neither at a lever nor in the air, so the jump Jump causes at a
	// lever ends before he moves on.
	Input.SetAxis("Horizontal", atLever || !landed ? 0 : 1);
	// A press lasts one frame, so Jump is pressed again on every frame he stands at the lever.
	if (atLever) Input.Press("Jump");

	Engine.Frame(dt);
	time += dt;
	// A level load destroys every object, and a destroyed Boy compares equal to null.
	if (boy == null)
	{
		Console.WriteLine($"{time,6:0.00}s  level reloaded: Application.loadedLevel = {Application.loadedLevel}"
			+ $" (Boy was at x {boyX:0.00}, camera at x {cameraX:0.00})");
		return 0;
	}
	(boyX, cameraX) = (boy.transform.position.x, camera.transform.position.x);
	string at = $"(Boy at x {boyX:0.00}, camera at x {cameraX:0.00})";
	// next moves on once a lever's moveu is set, so each lever is reported once.
	if (next < levers.Length && levers[next].anim.GetBool("moveu"))
	{
		Console.WriteLine($"{time,6:0.00}s  {levers[next].name} pulled, {levers[next].armed} armed: {levers[next].armedOk()} {at}");
		next++;
	}
	if (boy.dead && !dead)
	{
		Console.WriteLine($"{time,6:0.00}s  Boy dead on the spikes {at}");
		// Keeps the death line from printing again on later frames.
		dead = true;
	}
}
Console.WriteLine("The level was not reloaded.");
return 1;
