/*
 * Static helpers for Unity objects: activating or deactivating whole hierarchies, messaging
 * children, finding a descendant by name, turning mouse or touch positions into world points,
 * wrapping angles into 0 to 360 and rotating a vector. RotateVectorTowardRotation keeps a hidden
 * parent and child object in a static field and reuses them on every call.
 */
using UnityEngine;
using System.Collections.Generic;
namespace MyFunctions
{
	public class MyFunctions : MonoBehaviour {
		static Transform DummyTransform;
		
		/// <summary>
		/// Recurses depth-first, so every descendant is set, not only direct children.
		/// </summary>
		public static void ActivateObjectWithChilds(GameObject ObjectToActivate)    
		{
			ObjectToActivate.active = true;
			for (int i = 0; i < ObjectToActivate.transform.childCount; ++i)
			{
				GameObject CurrentChild = ObjectToActivate.transform.GetChild(i).gameObject;
				ActivateObjectWithChilds(CurrentChild);
			}
		}
		public static void DeactivateObjectWithChilds(GameObject ObjectToActivate)    
		{
			ObjectToActivate.active = false;
			for (int i = 0; i < ObjectToActivate.transform.childCount; ++i)
			{
				GameObject CurrentChild = ObjectToActivate.transform.GetChild(i).gameObject;
				DeactivateObjectWithChilds(CurrentChild);
			}
		}
		/// <summary>
		/// Only direct children get the message, and children without a receiver cause no error.
		/// </summary>
		public static void SendMessageToEachChild(GameObject Parent, string Message)    
		{
			for (int i = 0; i < Parent.transform.childCount; ++i)
			{
				GameObject CurrentChild = Parent.transform.GetChild(i).gameObject;
				CurrentChild.SendMessage(Message, SendMessageOptions.DontRequireReceiver);
			}
		}
		/// <summary>
		/// Searches depth-first in child order and returns the first match; the parent itself is
		/// never matched. After a match, later siblings are skipped, and it returns null when
		/// nothing matches.
		/// </summary>
		public static GameObject GetChildByName(GameObject Parent, string ObjectName)    
		{
			GameObject TargetChild = null;
			for (int i = 0; i < Parent.transform.childCount; ++i)
			{
				GameObject CurrentChild = Parent.transform.GetChild(i).gameObject;
				if (TargetChild == null)
				{
					if (CurrentChild.name == ObjectName)
					{
						TargetChild = CurrentChild;
					}
					else
					{
						TargetChild = GetChildByName(CurrentChild, ObjectName);
					}
				}
			}
			return TargetChild;
		}
		public static Vector3 GetMousePosition(float distance)
		{
			return Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,distance));
		}	
		/// <summary>
		/// Uses a fixed distance of 10 units in front of the main camera.
		/// </summary>
		public static Vector3 GetMousePosition()
		{
			return Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y,10));
		}	
		public static Vector3 GetTouchPosition(Touch touch,float distance)
		{
			return Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x,touch.position.y,distance));
		}
		public static Vector3 GetTouchPosition(Touch touch)
		{
			return Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x,touch.position.y,10));
		}
		/// <summary>
		/// Adds 360 until the angle is non-negative, then takes the remainder: -30 gives 330 and
		/// 725 gives 5.
		/// </summary>
		public static float NormalizeEulerAngle(float Angle)
		{
			while(Angle<0)
			{
				Angle += 360;
			}
			Angle = Angle % 360;
			return Angle;
		}
		public static Vector3 NormalizeEulerAngle(Vector3 Angle)
		{
			while(Angle.x<0)
			{
				Angle.x += 360;
			}
			Angle.x = Angle.x % 360;
			
			while(Angle.y<0)
			{
				Angle.y += 360;
			}
			Angle.y = Angle.y % 360;
			
			while(Angle.z<0)
			{
				Angle.z += 360;
			}
			Angle.z = Angle.z % 360;
			return Angle;
		}		
		
		/// <summary>
		/// Treats the input as radians and converts to degrees first, so -π/2 becomes -90 and then
		/// 270.
		/// </summary>
		public static float NormalizeAngle(float Angle)
		{
			Angle = Angle/(Mathf.PI*2)*360;
			while(Angle<0)
			{
				Angle += 360;
			}
			Angle = Angle % 360;
			return Angle;
		}	
		public static Vector3 NormalizeAngle(Vector3 Angle)
		{
			Angle.x = Angle.x/(Mathf.PI*2)*360;
			while(Angle.x<0)
			{
				Angle.x += 360;
			}
			Angle.x = Angle.x % 360;
			
			Angle.y = Angle.y/(Mathf.PI*2)*360;
			while(Angle.y<0)
			{
				Angle.y += 360;
			}
			Angle.y = Angle.y % 360;
			
			Angle.z = Angle.z/(Mathf.PI*2)*360;
			while(Angle.z<0)
			{
				Angle.z += 360;
			}
			Angle.z = Angle.z % 360;
			return Angle;
		}
		
		/// <summary>
		/// Places the child at the vector while the parent is unrotated, then rotates the parent.
		/// The child's new world position is the vector rotated about the parent, which stays at
		/// the origin where it was created.
		/// </summary>
		public static Vector3 RotateVectorTowardRotation(Vector3 VectorToRotate,Quaternion Rotation)
		{
			
			Vector3 ReturnedVector = Vector3.zero;
			
			if (DummyTransform == null)
			{
				DummyTransform = new GameObject().transform;
				
			}
			Transform CurrentTransform;
			if (DummyTransform.childCount == 0)
			{
				CurrentTransform = new GameObject().transform;
				CurrentTransform.parent = DummyTransform;
			}
			else
			{
				CurrentTransform = DummyTransform.GetChild(0);
			}
			DummyTransform.rotation = Quaternion.identity;
			CurrentTransform.position = VectorToRotate;
			DummyTransform.rotation = Rotation;	
			ReturnedVector = CurrentTransform.position;
			
			return ReturnedVector;
		}
		
		/// <summary>
		/// Throws on an empty list, because the index becomes -1.
		/// </summary>
		public static Vector3 GetLastElementList(List <Vector3> CurrentList)
		{
			return CurrentList[CurrentList.Count-1];
		}
		
		public static Vector3 GetFirstElementList(List <Vector3> CurrentList)
		{
			// The index is always 0.
			return CurrentList[CurrentList.Count -CurrentList.Count];
		}
	}
}
