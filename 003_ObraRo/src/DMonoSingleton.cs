/*
 * Gives each component type T one lazily made instance: the first read of Instance, or a read
 * after it was destroyed, builds a new GameObject named after T and adds a T to it.
 */
using UnityEngine;

public class DMonoSingleton<T> : MonoBehaviour where T : Component
{
  private static T instance;

  public DMonoSingleton()
  {
  }

  private static void Create()
  {
    DMonoSingleton<T>.instance = new GameObject(typeof (T).ToString()).AddComponent<T>();
  }

  public static T Instance
  {
    get
    {
      if ((Object) null == (Object) DMonoSingleton<T>.instance)
        DMonoSingleton<T>.Create();
      return DMonoSingleton<T>.instance;
    }
  }
}
