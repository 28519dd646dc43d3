/*
 * Scales a rect laid out for 960×640 to the real screen; on 1920×1280, (10,20,100,50) becomes
 * (20,40,200,100).
 */
using UnityEngine;

public class ScaleRect_C : MonoBehaviour {
	public static Rect returnRect;
	public static float customWidth=960,customHeight=640;
	
	public static Rect  scaledRect(float x,float y,float width,float height){
		x=x*Screen.width/customWidth;
		y=y*Screen.height/customHeight;
		width=width*Screen.width/customWidth;
		height=height*Screen.height/customHeight;
		returnRect=new Rect(x,y,width,height);
		return returnRect;
		}
}
