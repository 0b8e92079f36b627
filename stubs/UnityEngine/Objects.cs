// Stand-in for the Unity engine: objects, the named hierarchy, components and transforms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		public static void Destroy(Object obj)
		{
			// Only a GameObject is handled here, and at once, taking its children out of the scene
			// with it; Unity waits until the end of the frame and also destroys components.
			GameObject go = obj as GameObject;
			if (go != null) {
				go.transform.parent = null;
				Player.roots.Remove(go);
			}
		}

		public override string ToString()
		{
			// The name alone is returned, whereas Unity adds the type in brackets after it.
			return name;
		}
	}

	public class GameObject : Object
	{
		List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Player.roots.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		internal IEnumerable<Component> Components { get { return components; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			active = value;
		}

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (Transform child in transform) {
				child.gameObject.SetActiveRecursively(state);
			}
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component
		{
			T component = Activator.CreateInstance<T>();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		// As in Unity, only the objects that are active in the hierarchy.
		public T[] GetComponentsInChildren<T>()
		{
			return Player.Tree(this).Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<T>()).ToArray();
		}

		public static GameObject Find(string name)
		{
			// The name is matched whole here, and Transform.Find does the same; in Unity both also
			// take a path with slashes.
			return Player.AllObjects().FirstOrDefault(go => go.name == name && go.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component, IEnumerable
	{
		Transform mParent;
		List<Transform> children = new List<Transform>();

		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return mParent; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (mParent != null) {
					mParent.children.Remove(this);
				} else {
					Player.roots.Remove(gameObject);
				}
				mParent = value;
				if (value != null) {
					value.children.Add(this);
				} else {
					Player.roots.Add(gameObject);
				}
				// World scale is not kept here, unlike in Unity.
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get { return mParent == null ? localPosition : mParent.TransformPoint(localPosition); }
			set { localPosition = mParent == null ? value : mParent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return mParent == null ? localRotation : mParent.rotation * localRotation; }
			set { localRotation = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		internal Vector3 TransformPoint(Vector3 p)
		{
			return position + rotation * Vector3.Scale(lossyScale, p);
		}

		internal Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale;
			Vector3 l = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(l.x / s.x, l.y / s.y, l.z / s.z);
		}

		internal Vector3 lossyScale
		{
			get { return mParent == null ? localScale : Vector3.Scale(mParent.lossyScale, localScale); }
		}

		public void Rotate(Vector3 eulers)
		{
			localRotation = localRotation * Quaternion.Euler(eulers);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public Transform Find(string name)
		{
			return children.FirstOrDefault(t => t.gameObject.name == name);
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToArray().GetEnumerator();
		}
	}
}
