/*
 * Gives component type T a static Instance that searches the scene on first use and caches what it
 * finds. While no T exists, every access logs an error and returns null.
 */
using UnityEngine;

public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
    // インスタンスを格納する静的プロパティ
    private static T instance;

    // インスタンスへのアクセスを提供するプロパティ
    public static T Instance
    {
        get
        {
            // もし、instanceがnullならば、シーンからインスタンスを探す
            if (instance == null)
            {
                instance = (T)FindObjectOfType(typeof(T));

                // それでもインスタンスが見つからなかったら、エラーを表示
                if (instance == null)
                {
                    Debug.LogError(typeof(T) + "is nothing");
                }
            }

            return instance;
        }
    }
}
