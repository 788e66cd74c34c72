using UnityEngine;

public class SecondCamScript : MonoBehaviour {

	public GameObject CamInFirstSecongLevl;
	public GameObject CamInThirdLevel;
	public GameObject CamInFourthLevl;
	public GameObject CamInFifthLevl;
	public GameObject CamInEighthLev;

	public bool Chek;

	public CapsuleCollider playerCOlider;
	private float center = -0.6f;

	// Use this for initialization
	void Start () {

		// A missing SelectedLevel key reads as 0, so that case is treated as level 0.
		int LevelInd = PlayerPrefs.GetInt ("SelectedLevel");

		if(LevelInd == 0 || LevelInd == 1)
		{
			playerCOlider.center = new Vector3 (0.0f,-0.4f,0.46f);
		}
		// All second cameras start inactive, which matches the default false value of Chek.
		CamInFirstSecongLevl.SetActive (false);
		CamInThirdLevel.SetActive (false);
		CamInFourthLevl.SetActive (false);
		CamInFifthLevl.SetActive (false);
		CamInEighthLev.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Levels 0 and 1 use the first camera, 2 and 6 the third, 3 the fourth, 4 and 5 the fifth, and
	/// 7 the eighth. Other levels change nothing, including Chek. The level is read on every press,
	/// so on and off only hit the same camera while it stays unchanged.
	/// </summary>
	public void CamButtoOnClink()
	{
		int LevelInd = PlayerPrefs.GetInt ("SelectedLevel");

		if (!Chek)
		{
			if(LevelInd == 0 || LevelInd == 1)
			{
				Cal1On();
			}
			else if(LevelInd == 2 || LevelInd == 6)
			{
				Cal3On();
			}
			else if(LevelInd == 3)
			{
				Cal4On();
			}
			else if(LevelInd == 4)
			{
				Cal5On();
			}
			else if(LevelInd == 5)
			{
				Cal5On();
			}
			else if(LevelInd == 7)
			{
				Cal9On();
			}
		}
		else if(Chek)
		{
			if(LevelInd == 0 || LevelInd == 1)
			{
				Cal1Off();
			}
			else if(LevelInd == 2 || LevelInd == 6)
			{
				Cal3Off();
			}
			else if(LevelInd == 3)
			{
				Cal4Off();
			}
			else if(LevelInd == 4)
			{
				Cal5Off();
			}
			else if(LevelInd == 5)
			{
				Cal5Off();
			}
			else if(LevelInd == 7)
			{
				CalEightOff();
			}
		}
	}

	void Cal1On()
	{
		CamInFirstSecongLevl.SetActive (true);
		Chek = true;
	}

	void Cal1Off()
	{
		CamInFirstSecongLevl.SetActive (false);
		Chek = false;
	}

	void Cal3On()
	{
		CamInThirdLevel.SetActive (true);
		Chek = true;
	}

	void Cal3Off()
	{
		CamInThirdLevel.SetActive (false);
		Chek = false;
	}
	void Cal4On()
	{
		CamInFourthLevl.SetActive (true);
		Chek = true;
	}
	void Cal4Off()
	{
		CamInFourthLevl.SetActive (false);
		Chek = false;
	}
	void Cal5On()
	{
		CamInFifthLevl.SetActive (true);
		Chek = true;
	}

	void Cal5Off()
	{
		CamInFifthLevl.SetActive (false);
		Chek = false;
	}
	void Cal9On()
	{
		CamInEighthLev.SetActive (true);
		Chek = true;
	}
	
	void CalEightOff()
	{
		CamInEighthLev.SetActive (false);
		Chek = false;
	}
}
