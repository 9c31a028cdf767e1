/*
 * Builds a scene around a bomb from Example.Bomb and checks each force direction. Nothing is hit
 * before two seconds. After that, only objects within radius 10 on layer 0 are damaged and pushed,
 * and the bomb and enemy leave the scene. A tagged kinematic part is deactivated, the newest scene
 * object carries the same push, and that object is gone five seconds later.
 */
using UnityEngine;
using Xunit;
using Direction = MyExplosion.forceDirections;

public class MyExplosionTests {
	[Theory]
	[InlineData(Direction.Forward, 0, 50)]
	[InlineData(Direction.Up, 50, 0)]
	[InlineData(Direction.Forward_Up, 25, 50)]
	public void BlastDamagesAndPushesWhatIsInReach(Direction direction, float y, float z) {
		// The scene list is static, so it is cleared to keep objects from earlier cases out.
		GameObject.scene.Clear();
		var crate = Example.Put(0, 5).AddComponent<DamageManager>();
		var far = Example.Put(0, 15).AddComponent<DamageManager>();
		var otherLayer = Example.Put(5, 0).AddComponent<DamageManager>();
		otherLayer.gameObject.layer = 1;
		var enemy = Example.Put(-5, 0);
		var shooter = enemy.AddComponent<ShooterHealth>();
		enemy.AddComponent<HitBoxEnemy>();
		var part = Example.Put(0, 5);
		part.tag = "Trafficcarparts";
		part.GetComponent<Rigidbody>().isKinematic = true;
		var bomb = Example.Bomb();
		bomb.forceDirection = direction;

		Object.Run(0);
		Object.Run(1.5f);
		Assert.Equal(100, crate.HP);
		Object.Run(0.5f);
		// The crate sits 5 away and loses 25. The far crate sits 15 away, beyond radius 10. The
		// layer-1 crate falls outside mask 1.
		Assert.Equal(new[] { 75, 100, 100, 2 }, new[] { crate.HP, far.HP, otherLayer.HP, shooter.Health });
		Assert.DoesNotContain(enemy, GameObject.scene);
		Assert.DoesNotContain(bomb.gameObject, GameObject.scene);
		Assert.Equal(new Vector3(0, y, z), crate.GetComponent<Rigidbody>().force);
		var debris = GameObject.scene[^1].GetComponent<Rigidbody>();
		Assert.False(part.activeSelf);
		Assert.False(debris.isKinematic);
		Assert.Equal(new Vector3(0, y, z), debris.force);

		Object.Run(5);
		Assert.DoesNotContain(debris.gameObject, GameObject.scene);
	}
}
