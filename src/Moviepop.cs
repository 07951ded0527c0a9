/*
 * Starts reward movie ads and turns their callbacks into calls on the menubutton component of the
 * same GameObject. On its first Update it registers this GameObject with the object named
 * AdfurikunMovieRewardUtility, which then sends MovieRewardCallback. menubutton.CMsyurui, set by
 * the caller before PushAdsense, picks which CMadokara method runs, and CMgouhi is set to 1 only
 * when the movie finishes.
 */
using UnityEngine;
using System.Collections;

public class Moviepop : MonoBehaviour
{
	//シーンの種類
	enum SCENE_STATE
	{
		MAIN,		// メイン
		QUIT_WAIT,	// 追加された非同期処理の完了待ち
		QUIT,		// シーン破棄
		END			// 終了
	}

	int test_num = 0;
	SCENE_STATE sceneState;
	bool initialized = false;


	// 起動時の処理
	void Update()
	{
		if( !initialized )
		{
			initialized = true;
			GameObject obj = GameObject.Find( "AdfurikunMovieRewardUtility" );
			AdfurikunMovieRewardUtility movieRewardUtility = obj.GetComponent<AdfurikunMovieRewardUtility>();
			movieRewardUtility.setMovieRewardSrcObject( this.gameObject );
		}
		// sceneState starts at MAIN and stays there unless set elsewhere; from QUIT_WAIT it
		// advances one step per frame to END.
		switch (sceneState)
		{
		// メイン処理
		case SCENE_STATE.MAIN:
			break;

		// 追加された非同期処理の完了待ち
		case SCENE_STATE.QUIT_WAIT:
			sceneState = SCENE_STATE.QUIT;
			break;

		// シーン破棄
		case SCENE_STATE.QUIT:
			sceneState = SCENE_STATE.END;
			break;

		// 終了
		case SCENE_STATE.END:
			break;
		}
	}


    // 再生ボタン
    public void PushAdsense()
	{
		Debug.Log( "アドフリ動画スタート" );
        // AllWait = 1 also pauses the Barunn countdown while the ad is up.
        logowait.AllWait = 1;
        GameObject obj = GameObject.Find("AdfurikunMovieRewardUtility");
		AdfurikunMovieRewardUtility movieRewardUtility = obj.GetComponent<AdfurikunMovieRewardUtility>();
		movieRewardUtility.playMovieReward();
	}

	// ムービー報酬の広告再生状態コールバック
	void MovieRewardCallback( ArrayList vars )
	{

		// vars holds the state code, app ID and ad network in that order; an element of another
		// type makes the cast throw.
		int stateName	= (int)vars[0];
		string appID	= (string)vars[1];
		string adNetwork = (string)vars[2];

		Debug.Log( "stateName\u3000" + stateName );
		Debug.Log ("ステートネーム！！！！！！！！！！！！！！！！！！！！！！！！！！！！\u3000" + stateName);

		// State 0 dispatches by CMsyurui before the switch below, in addition to any case that
		// matches 0.
		if (stateName == 0) {
			menubutton cs = GetComponent<menubutton> ();
			if (menubutton.CMsyurui == 1) {
				cs.CMadokara1 ();
			} else if (menubutton.CMsyurui == 2) {
				cs.CMadokara2 ();
			} else if (menubutton.CMsyurui == 3) {
				cs.CMadokara3 ();
			} else if (menubutton.CMsyurui == 4) {
				cs.CMadokara4 ();
			}
		}

		switch (stateName) {
		// 広告の取得に成功
		case (int)AdfurikunMovieRewardUtility.ADF_MovieStatus.ADF_MOVIE_PREPARE_SUCCESS:
			break;

		// 再生開始(音を無音にするなどの対応)
		case (int)AdfurikunMovieRewardUtility.ADF_MovieStatus.ADF_MOVIE_START:
			bgm.Bgm [0] = 1;
			break;

		// 再生完了(報酬付与など)
		case (int)AdfurikunMovieRewardUtility.ADF_MovieStatus.ADF_MOVIE_FINISH:
			++test_num;
			// CMgouhi is set before the dispatch so the handler sees the movie as finished; on
			// failure it keeps whatever the caller set, 0 in Barunn.CM.
			menubutton.CMgouhi = 1;
			PlayerPrefs.Save ();
			{
				menubutton cs = GetComponent<menubutton> ();
				if (menubutton.CMsyurui == 1) {
					cs.CMadokara1 ();
				}else if (menubutton.CMsyurui == 2) {
					cs.CMadokara2 ();
				}else if (menubutton.CMsyurui == 3) {
					cs.CMadokara3 ();
				}else if (menubutton.CMsyurui == 4) {
					cs.CMadokara4 ();
				}
			}
			break;

		/// 再生失敗(報酬付与を中止するなどの対応)
		case (int)AdfurikunMovieRewardUtility.ADF_MovieStatus.ADF_MOVIE_FAILED:
			se.toto[23]=1;
			{
				menubutton cs = GetComponent<menubutton> ();
				if (menubutton.CMsyurui == 1) {
					cs.CMadokara1 ();
				} else if (menubutton.CMsyurui == 2) {
					cs.CMadokara2 ();
				} else if (menubutton.CMsyurui == 3) {
					cs.CMadokara3 ();
				} else if (menubutton.CMsyurui == 4) {
					cs.CMadokara4 ();
				}
			}
			break;

		// 再生終了(報酬付与や対応音の停止などの対応)
		case (int)AdfurikunMovieRewardUtility.ADF_MovieStatus.ADF_MOVIE_CLOSE:
			bgm.Bgm [1] = 1;
			se.toto [5] = 1;
			break;

		default:
			break;
		}
	}
}
