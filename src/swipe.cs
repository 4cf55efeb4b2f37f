/*
 * Moves the gear texture by swipe direction. OnMouseDown records the start point, OnMouseUp the
 * end point, and Update compares them every frame, acting on a change of more than 80 pixels.
 * Horizontal moves are ignored after an upward swipe, and vertical moves are ignored while the
 * gear is to the right.
 */
using UnityEngine;
using SimpleJSON;
using System.Security.Cryptography;


public class swipe : MonoBehaviour
{
	public GUITexture gear;
	bool isclicked;
	Vector2 pos1;
	Vector2 pos2;
	bool isdown=false;
	bool isright=false;
	bool isup=false;


    void Awake()
    {
		gear.pixelInset= new Rect(0, -gear.pixelInset.height+0.1f, Screen.width/10, Screen.width/10);
	}
	// Update is called once per frame
	void Update ()
	{
			if ((pos1.x - pos2.x) > 80  &&  isup==false) {
			print ("left swipe");
			gear.pixelInset= new Rect(-gear.pixelInset.height/18, -gear.pixelInset.height/1.5f, Screen.width/10, Screen.width/10);
			isright=false;
		}
		
		if ((pos1.x - pos2.x) < -80 &&  isup==false) {
			print ("right");
			gear.pixelInset= new Rect(gear.pixelInset.height, -gear.pixelInset.height/1.5f, Screen.width/10, Screen.width/10);
			isright=true;
		}
		
		if ((pos1.y - pos2.y) > 80  &&  isright==false) {
			print ("down swipe");
			gear.pixelInset= new Rect(0, -gear.pixelInset.height/1.5f, Screen.width/10, Screen.width/10);
			isdown=true;
			isup=false;
		}
		
		if ((pos1.y - pos2.y) < -80  &&  isright==false) {
			print ("up");
			gear.pixelInset= new Rect(0, gear.pixelInset.height, Screen.width/10, Screen.width/10);
			isup=true;
			isdown=false;
		}

		print(" isdown "+isdown+" isup "+isup+" isright "+isright);

	}
	
	void OnMouseDown()
	{
		isclicked=true;
		// pos2 is reset to the start point, which clears the previous swipe's difference, so no
		// direction fires until the mouse is released.
		pos1=Input.mousePosition;
		pos2=Input.mousePosition;
	}
	
	void OnMouseUp()
	{
		isclicked=false;
		pos2=Input.mousePosition;
		
	}
	
	
}
