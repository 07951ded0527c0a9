// Stand-in for the ad SDK (AdfurikunMovieRewardUtility, AdfurikunUtility): no ad is shown; a
// played movie reports START, then FINISH (or FAILED when a test asks for it) and CLOSE to the
// registered object.
using System.Collections;
using UnityEngine;

public class AdfurikunMovieRewardUtility : MonoBehaviour
{
	public enum ADF_MovieStatus
	{
		ADF_MOVIE_PREPARE_SUCCESS,
		ADF_MOVIE_START,
		ADF_MOVIE_FINISH,
		ADF_MOVIE_FAILED,
		ADF_MOVIE_CLOSE
	}

	// Set by a test's own call: the next movie fails.
	public static bool failNext;
	GameObject srcObject;

	public void setMovieRewardSrcObject(GameObject obj)
	{
		srcObject = obj;
	}

	public void playMovieReward()
	{
		Debug.Log("ad: movie played");
		bool failed = failNext;
		failNext = false;
		Report(ADF_MovieStatus.ADF_MOVIE_START);
		Report(failed ? ADF_MovieStatus.ADF_MOVIE_FAILED : ADF_MovieStatus.ADF_MOVIE_FINISH);
		Report(ADF_MovieStatus.ADF_MOVIE_CLOSE);
	}

	void Report(ADF_MovieStatus status)
	{
		srcObject.SendMessage("MovieRewardCallback", new ArrayList { (int)status, "console", "none" });
	}
}

public class AdfurikunUtility : MonoBehaviour
{
	public void kesi()
	{
		Debug.Log("ad: banner hidden");
	}
}
