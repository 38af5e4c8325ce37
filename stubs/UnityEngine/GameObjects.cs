// A plain stand-in for the Unity engine, not the engine: only the objects, components and maths
// that the scripts in src/ call, so that they build and run on the .NET SDK.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {

	/// <summary>
	/// An object of the current scene, with its transform and components; shown or hidden by SetActive.
	/// </summary>
	public class GameObject {

		public string name;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name){
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf {
			get { return active; }
		}

		public void SetActive(bool value){
			if (value != active){
				active = value;
				Engine.Print(name + (value ? " shown" : " hidden"));
			}
		}

		public T GetComponent<T>() where T : Component {
			return components.Find(component => component is T) as T;
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	/// <summary>
	/// A part of a game object.
	/// </summary>
	public class Component {

		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}
	}

	/// <summary>
	/// A script; the engine calls its Start once and its Update every frame.
	/// </summary>
	public class MonoBehaviour : Component {
	}

	/// <summary>
	/// Draws its object while enabled.
	/// </summary>
	public class Renderer : Component {

		bool on = true;

		public bool enabled {
			get { return on; }
			set {
				if (value != on){
					on = value;
					Engine.Print(gameObject.name + " renderer " + (value ? "on" : "off"));
				}
			}
		}
	}

	/// <summary>
	/// A sphere around its object's position that Physics.Raycast hits.
	/// </summary>
	public class SphereCollider : Component {

		public float radius = 0.5f;
	}

	/// <summary>
	/// Position and rotation of an object; the rotation is kept as its right, up and forward axes.
	/// </summary>
	public class Transform : Component {

		public Vector3 position;
		Vector3 right = new Vector3(1, 0, 0), up = new Vector3(0, 1, 0), look = new Vector3(0, 0, 1);

		// Setting it turns the object to look along the value, with its up as near world up as it goes.
		public Vector3 forward {
			get { return look; }
			set {
				look = value.normalized;
				right = Vector3.Cross(new Vector3(0, 1, 0), look).normalized;
				up = Vector3.Cross(look, right);
			}
		}

		public Vector3 TransformDirection(Vector3 direction){
			return right * direction.x + up * direction.y + look * direction.z;
		}
	}

	/// <summary>
	/// A 2D vector.
	/// </summary>
	public struct Vector2 {

		public float x, y;

		public Vector2(float x, float y){
			this.x = x;
			this.y = y;
		}
	}

	/// <summary>
	/// A 3D vector, left-handed as in Unity: x right, y up, z forward.
	/// </summary>
	public struct Vector3 {

		public float x, y, z;

		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3 normalized {
			get { return this * (1 / Mathf.Sqrt(Dot(this, this))); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b){
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b){
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d){
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static float Dot(Vector3 a, Vector3 b){
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		public static Vector3 Cross(Vector3 a, Vector3 b){
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public override string ToString(){
			return string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
		}
	}

	/// <summary>
	/// Float maths.
	/// </summary>
	public static class Mathf {

		public static float Sqrt(float f){
			return (float)Math.Sqrt(f);
		}

		public static float Pow(float f, float p){
			return (float)Math.Pow(f, p);
		}
	}

	/// <summary>
	/// Empty: only here so that the scripts' alias of it resolves.
	/// </summary>
	public static class Random {
	}
}

namespace UnityEngine.UI {

	/// <summary>
	/// Empty: only here so that the scripts' using line of this namespace resolves.
	/// </summary>
	public class Text {
	}
}
