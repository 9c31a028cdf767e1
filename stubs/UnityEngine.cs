// A stand-in for the Unity engine, with no physics: what the scripts call, and the scene and frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
		public static float Distance(Vector3 a, Vector3 b) {
			var d = a + b * -1;
			return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
	}
	public struct Quaternion {}
	public struct LayerMask { public int value; }

	public class Object {
		static float time;
		static List<(float due, Action run)> pending = new();
		internal static void Later(float seconds, Action run) => pending.Add((time + seconds, run));

		// A frame: time moves on, then what is due runs, in the order it was asked for.
		public static void Run(float seconds) {
			time += seconds;
			var due = pending.FindAll(p => p.due <= time);
			pending.RemoveAll(p => p.due <= time);
			foreach (var p in due) p.run();
		}
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			var copy = new GameObject { tag = original.tag, layer = original.layer, transform = { position = position } };
			copy.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
			copy.components.ForEach(c => c.gameObject = copy);
			return copy;
		}
		/// <summary>
		/// Removal is immediate here, while Unity destroys the object only at the end of the
		/// current frame.
		/// </summary>
		public static void Destroy(GameObject obj, float t = 0) {
			if (t > 0) Later(t, () => Destroy(obj));
			else GameObject.scene.Remove(obj);
		}
	}

	public class GameObject : Object {
		public static List<GameObject> scene = new();
		internal List<Component> components = new();
		public Transform transform = new();
		public string tag;
		public int layer;
		public bool activeSelf = true;
		public GameObject() => scene.Add(this);
		public void SetActive(bool value) => activeSelf = value;
		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			(c as MonoBehaviour)?.Invoke("Start", 0);
			return c;
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {
		public void Invoke(string methodName, float time) =>
			Later(time, () => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null));
	}

	public class Transform {
		public Vector3 position, forward = new(0, 0, 1), up = new(0, 1, 0);
		public Quaternion rotation;
		/// <summary>
		/// Only forward is set here, while Unity's LookAt also turns up and rotation.
		/// </summary>
		public void LookAt(Vector3 target) => forward = (target + position * -1) * (1 / Vector3.Distance(target, position));
	}

	public class Collider : Component {
		public Rigidbody attachedRigidbody => GetComponent<Rigidbody>();
	}

	public class Rigidbody : Component {
		public bool isKinematic;
		public Vector3 force;
		/// <summary>
		/// Force only adds up in a field and torque is ignored, while Unity's physics moves and
		/// spins the body.
		/// </summary>
		public void AddForce(Vector3 f) => force += f;
		public void AddRelativeTorque(Vector3 torque) {}
	}

	public static class Physics {
		/// <summary>
		/// Only the object's position is measured here, while Unity tests each collider's shape
		/// against the sphere.
		/// </summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask) => GameObject.scene
			.Where(o => o.activeSelf && (layerMask >> o.layer & 1) == 1 && Vector3.Distance(o.transform.position, position) <= radius)
			.SelectMany(o => o.components.OfType<Collider>()).ToArray();
	}
}
