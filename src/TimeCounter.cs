using UnityEngine;

public class TimeCounter : MonoBehaviour
{

	private float countTime;
	private bool timerFlag;
	//true = カウント中。else = 停止中
	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		if (timerFlag == true)
		{
			countTime -= Time.deltaTime;
		}

		// Reaching 0 stops the count; resetTimer alone does not restart it.
		if (countTime < 0.0f)
		{
			countTime = 0.0f;
			timerFlag = false;
		}

	}

	public void resetTimer(float _countTime)
	{
		countTime = _countTime;
	}

	public void startTimer(float _countTime)
	{
		timerFlag = true;
		countTime = _countTime;
	}
	public float getTimer()
	{
		return countTime;
	}
	/// <summary>
	/// Adding time after expiry does not restart counting; a negative value clamps to 0 on the next
	/// frame.
	/// </summary>
	public void addTimer(float addTime)
	{
		countTime += addTime;
	}
}
