/*
 * Drives a model Transform and the main camera for a touch viewer. One finger rotates the model
 * about the world origin, and two fingers either pan or zoom the camera; other methods set, reset,
 * save and load the model's rotation and position and the camera position. The class derives from
 * nothing, so Unity never calls its Update itself; an owner must call it each frame. Methods that
 * touch the model need SetTransformRotateAround to have supplied a Transform first. Gesture state
 * carries across frames in the private fields.
 */
using UnityEngine;
using System;
using System.IO;

public class TransformObject
{
	/// <summary>
	/// Gesture handling starts enabled; setting EnabledMoving to false makes Update return at once.
	/// </summary>
	public TransformObject()
	{
		EnabledMoving = true;		
	}

	/// <summary>
	/// A null argument is still stored and only logged, so the null reaches every later call that
	/// reads the model.
	/// </summary>
	public void SetTransformRotateAround(Transform goMove)
	{
		mMoveObject = goMove;
		if (mMoveObject == null) {
			Debug.LogWarning("Error! Cannot find object!");
			return;
		}
	}

	/// <summary>
	/// Setting eulerAngles after rotation replaces the identity rotation, so the model ends at the
	/// origin turned 180 degrees about y, and the camera returns to (0,0,-5).
	/// </summary>
	public void ResetAll()
	{
		mMoveObject.position = Vector3.zero;
		mMoveObject.rotation = Quaternion.identity;
		mMoveObject.eulerAngles = new Vector3 (0, 180, 0);

		Camera.main.transform.position = new Vector3 (0,0,-5);
	}

	/// <summary>
	/// Layout: the header, then nine number lines in a fixed order (model Euler x,y,z, model
	/// position x,y,z, camera position x,y,z), then END. LoadTransform reads back in exactly this
	/// order.
	/// </summary>
	public void SaveTransform(StreamWriter wr)
	{
		wr.WriteLine ("SCENE_SETTING");

		Vector3 mRotAngle = mMoveObject.eulerAngles;
		wr.WriteLine (mRotAngle.x);
		wr.WriteLine (mRotAngle.y);
		wr.WriteLine (mRotAngle.z);
		
		Vector3 mPos = mMoveObject.position;
		wr.WriteLine (mPos.x);
		wr.WriteLine (mPos.y);
		wr.WriteLine (mPos.z);

		Vector3 mCamPos = Camera.main.transform.position;
		wr.WriteLine (mCamPos.x);
		wr.WriteLine (mCamPos.y);
		wr.WriteLine (mCamPos.z);

		wr.WriteLine ("END");
	}

	/// <summary>
	/// Expects the reader to be just past the SCENE_SETTING line, because the first line read is
	/// parsed as rotation x; the caller must consume the header. A line that does not parse makes
	/// double.Parse throw partway, after ResetAll and any earlier assignments have already taken
	/// effect.
	/// </summary>
	public void LoadTransform(StreamReader sr)
	{
		ResetAll ();

		double rx, ry, rz;

		string readStr = sr.ReadLine ();
		rx = double.Parse (readStr);

		readStr = sr.ReadLine ();
		ry = double.Parse (readStr);

		readStr = sr.ReadLine ();
		rz = double.Parse (readStr);

		mMoveObject.eulerAngles = new Vector3 ((float)rx, (float)ry, (float)rz);

		readStr = sr.ReadLine ();
		rx = double.Parse (readStr);

		readStr = sr.ReadLine ();
		ry = double.Parse (readStr);
		
		readStr = sr.ReadLine ();
		rz = double.Parse (readStr);

		Vector3 mPos = new Vector3 ((float)rx, (float)ry, (float)rz);
		mMoveObject.position = mPos;


		readStr = sr.ReadLine ();
		rx = double.Parse (readStr);
		
		readStr = sr.ReadLine ();
		ry = double.Parse (readStr);
		
		readStr = sr.ReadLine ();
		rz = double.Parse (readStr);

		Vector3 mCamPos = new Vector3 ((float)rx, (float)ry, (float)rz);
		Camera.main.transform.position = mCamPos;

		// Consumes the END line so the reader is left after this block.
		readStr = sr.ReadLine ();
	}

	public void SetRotation(double rx, double ry, double rz)
	{
		mMoveObject.eulerAngles = new Vector3 ((float)rx, (float)ry, (float)rz);
	}

	/// <summary>
	/// Translate moves the model by rotCen along its own local axes. The camera gets the given
	/// point with rotCen's x subtracted and its y and z added; for example t=(0,0,-5) and
	/// rotCen=(1,2,3) give (-1,2,-2).
	/// </summary>
	public void SetCameraPosRot(double tx, double ty, double tz, Vector3 rotCen)
	{
		RotCenter = rotCen;
		mMoveObject.Translate (RotCenter);

		Vector3 CameraPos = new Vector3 ((float)tx, (float)ty, (float)tz);
		CameraPos.x = CameraPos.x - RotCenter.x;
		CameraPos.y = CameraPos.y + RotCenter.y;
		CameraPos.z = CameraPos.z + RotCenter.z;
		Camera.main.transform.position = CameraPos;
	}

	/// <summary>
	/// Pans within the camera's own view plane. Crossing forward with world down gives its right
	/// axis, and crossing forward with right gives its up axis; for forward (0,0,1) these are
	/// (1,0,0) and (0,1,0).
	/// </summary>
	public void SetCamera(Vector3 pos)
	{
		Vector3 camForward = Camera.main.transform.forward;
		Vector3 camRight = Vector3.Cross (camForward,Vector3.down);
		Vector3 camUp = Vector3.Cross (camForward,camRight);

		Vector3 tgPos = Camera.main.transform.position;
		tgPos = tgPos + camRight*pos.x;
		tgPos = tgPos + camUp*(pos.y-0.15f);	// vertical correction for touchscreen.
		Camera.main.transform.position = tgPos;
	}

	/// <summary>
	/// Moves the camera along world z only. Values above 4 are clamped, so 6 moves it by 4;
	/// negative values are not clamped and move it back.
	/// </summary>
	public void SetCameraZoom(float zoomfactor)
	{
		Vector3 tgPos = Camera.main.transform.position;
		if (zoomfactor > 4) {
			zoomfactor = 4;
		}
		tgPos.z = tgPos.z+zoomfactor;
		Camera.main.transform.position = tgPos;
	}

	/// <summary>
	/// Works like SetCamera but without the 0.15 offset, and pos.z sets the camera's world z
	/// outright instead of adding to it.
	/// </summary>
	public void SetQuizCamera(Vector3 pos)
	{
		Vector3 camForward = Camera.main.transform.forward;
		Vector3 camRight = Vector3.Cross (camForward,Vector3.down);
		Vector3 camUp = Vector3.Cross (camForward,camRight);
		
		Vector3 tgPos = Camera.main.transform.position;
		tgPos = tgPos + camRight*pos.x;
		tgPos = tgPos + camUp*pos.y;
		tgPos.z = pos.z;
		Camera.main.transform.position = tgPos;
	}

	public void Update()
	{
		if (!EnabledMoving) {
			return;
		}
		float speedModifier;
		Vector3 tmpPos;
		float dist;
		float x, y;

		Vector3 CamDiff = mMoveObject.position - Camera.main.transform.position;
		float CamDistance = Math.Abs (CamDiff.magnitude);

		Vector3 camForward = Camera.main.transform.forward;
		Vector3 camRight = Vector3.Cross (camForward,Vector3.down);
		Vector3 camUp = Vector3.Cross (camForward,camRight);

		// it's about to rotate object
		if (Input.touchCount == 1) {

			// PrevPt1 keeps the touch-down point and is not refreshed while the finger moves, so
			// the test below measures the total drag since touch-down.
			if (Input.GetTouch(0).phase == TouchPhase.Began) {
				PrevPt1 = Input.GetTouch(0).position;
			}
			else if (Input.GetTouch(0).phase == TouchPhase.Moved){
				x = PrevPt1.x - Input.GetTouch(0).position.x;
				y = PrevPt1.y - Input.GetTouch(0).position.y;
				dist = Mathf.Abs (x) + Mathf.Abs (y);
				// Once the drag exceeds 10 pixels as |dx|+|dy|, each frame rotates by that frame's
				// delta at 1.5 degrees per pixel. A 4-pixel horizontal delta turns the model -6
				// degrees about its own up axis through the world origin; vertical delta turns it
				// about world x.
				if (dist > 10.0f) {
					x = Input.GetTouch (0).deltaPosition.x;
					y = Input.GetTouch (0).deltaPosition.y;

					mMoveObject.RotateAround (Vector3.zero, mMoveObject.transform.up, -x * RotationSpeed);
					mMoveObject.RotateAround (Vector3.zero, Vector3.right, y * RotationSpeed);
				}
			}
		}

		// Two fingers choose a mode held in mMode: 0 undecided, 1 pan, 2 zoom. The choice stays
		// fixed until either finger ends.
		if (Input.touchCount == 2) {

			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				PrevPt1 = Input.GetTouch (0).position;
				mMode = 0;
			}

			//Init mode if it's about to start.
			if (Input.GetTouch (1).phase == TouchPhase.Began) {
				// PrevPt1 may date from an earlier frame if the first finger landed earlier. The
				// baseline distance and camera position are taken when the second finger lands.
				PrevPt2 = Input.GetTouch (1).position;

				x = PrevPt1.x - PrevPt2.x;
				y = PrevPt1.y - PrevPt2.y;
				twofingerDist = Mathf.Sqrt (x * x + y * y);
				oldcamPos = Camera.main.transform.position;
				mMode = 0;
			}
		
			// mStep counts frames in which both fingers moved. The first three such frames only
			// count, and the gesture acts from the fourth.
			if ((Input.GetTouch(0).phase == TouchPhase.Moved) &&
			    (Input.GetTouch(1).phase == TouchPhase.Moved) && (mStep < 4)) 
			{
				mStep ++;
			}

			//it's about to move or zoom camera
			if ((Input.GetTouch(0).phase == TouchPhase.Moved) &&
			    (Input.GetTouch(1).phase == TouchPhase.Moved) && (mStep >= 4)) {
				x = Input.GetTouch(0).position.x - Input.GetTouch(1).position.x;
				y = Input.GetTouch(0).position.y - Input.GetTouch(1).position.y;
				dist = Mathf.Sqrt (x * x + y * y);
				
				//Camera Position diff along horizontal direction.
				tmpPos  = Camera.main.transform.position;

				//Detect touchscreens' interactions.
				Vector2 tmppt1 = PrevPt1 - Input.GetTouch(0).position;
				Vector2 tmppt2 = PrevPt2 - Input.GetTouch(1).position;

				float tmpdist1 = tmppt1.magnitude;
				float tmpdist2 = tmppt2.magnitude;
				float tmpdistRatio;
				// Larger displacement over smaller, so always at least 1. If one finger has not
				// moved, the division gives infinity, which fails the < 3 test below.
				if (tmpdist1 > tmpdist2){
					tmpdistRatio = tmpdist1/tmpdist2;
				}else{
					tmpdistRatio = tmpdist2/tmpdist1;
				}
				
				//moves camera to left or right based on the dot product of touchscreens moving direction.
				if ( ((Vector2.Dot(tmppt1, tmppt2) > 0) && (tmpdistRatio < 3) && (mMode == 0)) || (mMode == 1) ) {
					mMode = 1;

					//calculate how much touchscreens are moved.
					Vector2 myvec = (PrevPt1 + PrevPt2)/2;
					Vector2 myVec2 = (Input.GetTouch (0).position + Input.GetTouch (1).position)/2;
					x = myVec2.x - myvec.x;
					y = myVec2.y - myvec.y;
					// Offsets are taken from oldcamPos, not the current position, so the pan is
					// measured from the gesture start. A 200-pixel rightward midpoint shift puts
					// the camera 0.2 units against camRight.
					tmpPos = oldcamPos - camRight*x*0.001f;
					tmpPos = tmpPos - camUp*y*0.001f;
				}

				//camera zooming 
				if ( mMode == 0 || mMode == 2) {
					mMode = 2;
					//Zoom in
					if (dist > twofingerDist){
						Vector3 tmp = Camera.main.transform.position;
						// The bound is checked on the current z, not the target; zoom-in stops
						// once z reaches -0.5 (zMax - zStep). Fingers spreading from 200 to 300
						// pixels give speedModifier 1.5, so the camera sits 0.75 units forward of
						// oldcamPos.
						if (tmp.z < (zMax - zStep)) {
							speedModifier = dist/twofingerDist;
							tmpPos = oldcamPos + camForward*zStep * (speedModifier -1);
						}
					}
					//Zoom out
					else{	
						// Zoom-out stops once z falls to -10.5 (zMin + zStep). Fingers closing
						// from 300 to 200 pixels give 1.5, so the camera sits 0.75 units back from
						// oldcamPos.
						if(Camera.main.transform.position.z > (zMin+zStep)){
							speedModifier = twofingerDist/dist;
							tmpPos = oldcamPos - camForward*zStep * (speedModifier-1);
						}
					}
				}
				
				// If a bound blocked the zoom, tmpPos still holds the current camera position, so
				// the camera stays where it is.
				Camera.main.transform.position = tmpPos;
			}

			// When either finger lifts, mode and frame count reset, so the next two-finger gesture
			// chooses its mode afresh.
			if (Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(1).phase == TouchPhase.Ended) {
				mMode = 0;
				mStep = 0;
			}
		}
	}

	public bool EnabledMoving {set; get;}
	public Transform MoveObject{
		get { return mMoveObject; }
	}

	// fields
	Vector2 PrevPt1;
	Vector2 PrevPt2;
	float twofingerDist;	//initial 2 finger distance.
	Vector3 oldcamPos;		//initial camera position
	Transform mMoveObject;
	int mMode;
	int mStep;
	private float zMin = -12.0f;
	private float zMax = 1.0f;
	private float RotationSpeed = 1.5f;
	private float zStep = 1.5f;

	Vector3 RotCenter;

	public float MinDist = 2;
	public float MaxDist = 50;
}
