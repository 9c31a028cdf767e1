// The start: it does the engine's part, laying out a scene and running frames.
using UnityEngine;

public static class Example {
	/// <summary>
	/// The Collider lets Physics.OverlapSphere find the object, and the Rigidbody records any force
	/// pushed onto it.
	/// </summary>
	public static GameObject Put(float x, float z) {
		var o = new GameObject { transform = { position = new(x, 0, z) } };
		o.AddComponent<Collider>();
		o.AddComponent<Rigidbody>();
		return o;
	}

	public static MyExplosion Bomb() {
		var bomb = new GameObject().AddComponent<MyExplosion>();
		bomb.ExplosionDelay = 2;
		bomb.Radius = 10;
		// Mask 1 has only bit 0 set, so OverlapSphere keeps only objects on layer 0, which is
		// where a new object starts.
		bomb.DetectLayer.value = 1;
		bomb.pushForce = 100;
		return bomb;
	}

	static void Main() {
		var crate = Put(0, 5).AddComponent<DamageManager>();
		Bomb();
		// Run(0) runs what AddComponent queued with no delay, and Run(2) moves the clock to the 2
		// seconds set as ExplosionDelay.
		Object.Run(0);
		Object.Run(2);
		var f = crate.GetComponent<Rigidbody>().force;
		System.Console.WriteLine($"crate HP: {crate.HP}, force: ({f.x}, {f.y}, {f.z})");
	}
}
