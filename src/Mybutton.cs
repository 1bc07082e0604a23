/*
 * Tap hit-testing helper whose static HitChecker methods forward to the instance that Start stores
 * in mybutton, so a Mybutton must have started in the scene first. Basichit casts a ray from the
 * pointer and returns true only when the first collider hit belongs to the given object itself.
 */
using UnityEngine;

public class Mybutton : MonoBehaviour
{
	RaycastHit hit;
	Ray ray;
	public static Mybutton mybutton;
	void Start () 
	{
		mybutton=this;
	}

	public static bool HitChecker(GameObject button)
	{
		return mybutton.Basichit(button);

	}
	public static bool HitChecker(GameObject button, Camera hcamera)
	{
		return mybutton.Basichit(button, hcamera);
		
	}
	
	public bool Basichit(GameObject button)
	{
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);	
		if (Physics.Raycast (ray, out hit))
		{
			if(hit.collider.gameObject==button)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		else
		{
			return false;
		}
		
	}
	
	
	
	public bool Basichit(GameObject button, Camera camera)
	{
		ray = camera.ScreenPointToRay (Input.mousePosition);	
		if (Physics.Raycast (ray, out hit))
		{
			if(hit.collider.gameObject==button)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		else
		{
			return false;
		}
		
	}
}
