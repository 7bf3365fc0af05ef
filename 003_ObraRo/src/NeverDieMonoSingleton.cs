using UnityEngine;

/// <summary>
/// 게임이 종료될 때까지 유지되는 Singleton
///
/// (1) 메모리상에 하나의 오브젝트만 존재하여야 한다.
/// (2) 전역적으로 접근이 가능하여야 한다. 
/// (3) 게임 실행 중간에 단 1번만 생성되어야 한다.
/// </summary>
public class NeverDieMonoSingleton<T> : MonoBehaviour where T : Component
{
    private static T instance;

    /// <summary>
    /// Creates a new GameObject named after the type and attaches T; a matching component that
    /// already sits in the scene is never looked up.
    /// </summary>
    private static void Create()
    {
        string strName = typeof(T).ToString();
        instance = (new GameObject(strName)).AddComponent<T>();
        if (null != instance)
        {
            // Looks the object up again by name, so if another object with the same name already
            // exists, that one may be the one kept across scene loads.
            DontDestroyOnLoad(GameObject.Find(strName));
        }
    }

	public static bool IsCreated()
	{
		return instance != null;
	}

    /// <summary>
    /// Creates the instance on first access; every later access returns the same component until it
    /// is destroyed.
    /// </summary>
    public static T Instance
    {
        get
        {
            if (null == instance)
            {
                Create();
            }
            return instance;
        }
    }
}
