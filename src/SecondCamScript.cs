/*
 * Toggles a level-specific extra camera. Start reads the selected level from PlayerPrefs, moves
 * the player collider's center for levels 0 and 1, and turns off all five cameras. Each button
 * click reads the level again and turns that level's camera on or off based on Chek. Each On and
 * Off helper updates Chek, so the next click does the opposite.
 */
using UnityEngine;

public class SecondCamScript : MonoBehaviour {

	public GameObject CamInFirstSecongLevl;
	public GameObject CamInThirdLevel;
	public GameObject CamInFourthLevl;
	public GameObject CamInFifthLevl;
	public GameObject CamInEighthLev;

	/// <summary>
	/// True while the current level's camera is on. Start does not reset it, so its starting value
	/// decides whether the first click turns the camera on or off.
	/// </summary>
	public bool Chek;

	public CapsuleCollider playerCOlider;
	private float center = -0.6f;

	// Use this for initialization
	void Start () {

		// PlayerPrefs.GetInt returns 0 when the key is missing, so an unset level is handled as
		// level 0.
		int LevelInd = PlayerPrefs.GetInt ("SelectedLevel");

		if(LevelInd == 0 || LevelInd == 1)
		{
			playerCOlider.center = new Vector3 (0.0f,-0.4f,0.46f);
		}
		CamInFirstSecongLevl.SetActive (false);
		CamInThirdLevel.SetActive (false);
		CamInFourthLevl.SetActive (false);
		CamInFifthLevl.SetActive (false);
		CamInEighthLev.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void CamButtoOnClink()
	{
		int LevelInd = PlayerPrefs.GetInt ("SelectedLevel");

		// Levels 2 and 6 share the third-level camera, and 4 and 5 share the fifth. Any other
		// index matches no branch, so nothing changes and Chek keeps its value.
		if (!Chek)
		{
			if(LevelInd == 0 || LevelInd == 1)
			{
				FirstCamOn();
			}
			else if(LevelInd == 2 || LevelInd == 6)
			{
				ThirdCamOn();
			}
			else if(LevelInd == 3)
			{
				FourthCamOn();
			}
			else if(LevelInd == 4)
			{
				FifthCamOn();
			}
			else if(LevelInd == 5)
			{
				FifthCamOn();
			}
			else if(LevelInd == 7)
			{
				EighthCamOn();
			}
		}
		else if(Chek)
		{
			if(LevelInd == 0 || LevelInd == 1)
			{
				FirstCamOff();
			}
			else if(LevelInd == 2 || LevelInd == 6)
			{
				ThirdCamOff();
			}
			else if(LevelInd == 3)
			{
				FourthCamOff();
			}
			else if(LevelInd == 4)
			{
				FifthCamOff();
			}
			else if(LevelInd == 5)
			{
				FifthCamOff();
			}
			else if(LevelInd == 7)
			{
				EighthCamOff();
			}
		}
	}

	void FirstCamOn()
	{
		CamInFirstSecongLevl.SetActive (true);
		Chek = true;
	}

	void FirstCamOff()
	{
		CamInFirstSecongLevl.SetActive (false);
		Chek = false;
	}

	void ThirdCamOn()
	{
		CamInThirdLevel.SetActive (true);
		Chek = true;
	}

	void ThirdCamOff()
	{
		CamInThirdLevel.SetActive (false);
		Chek = false;
	}
	void FourthCamOn()
	{
		CamInFourthLevl.SetActive (true);
		Chek = true;
	}
	void FourthCamOff()
	{
		CamInFourthLevl.SetActive (false);
		Chek = false;
	}
	void FifthCamOn()
	{
		CamInFifthLevl.SetActive (true);
		Chek = true;
	}

	void FifthCamOff()
	{
		CamInFifthLevl.SetActive (false);
		Chek = false;
	}
	void EighthCamOn()
	{
		CamInEighthLev.SetActive (true);
		Chek = true;
	}
	
	void EighthCamOff()
	{
		CamInEighthLev.SetActive (false);
		Chek = false;
	}
}
