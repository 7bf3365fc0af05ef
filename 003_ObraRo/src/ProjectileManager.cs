/*
 * Keeps one shared list of live projectiles. Each shot takes a pooled projectile object, sets it
 * up and launches it, then lists it so StopAllProjectiles can halt every one still listed. All the
 * other creation methods end up in the eight-argument ShootProjectile. SetPause takes a projectile
 * off the list, so a later stop-all no longer touches it.
 */
using System.Collections.Generic;
using UnityEngine;

public class ProjectileManager
{
  /// <summary>
  /// Holds only projectiles added by ShootProjectile and not yet removed. Removing one that is not
  /// in the list leaves the list unchanged.
  /// </summary>
  public List<MyProjectile> m_Projectiles = new List<MyProjectile>();
  public static ProjectileManager instance = new ProjectileManager();

  public void AddProjectile(MyProjectile pp)
  {
    this.m_Projectiles.Add(pp);
  }

  public void RemoveProjectile(MyProjectile pp)
  {
    this.m_Projectiles.Remove(pp);
  }

  public void StopAllProjectiles()
  {
    if (this.m_Projectiles != null)
    {
      // Each listed projectile is told to stop first, and then the whole list is emptied in one
      // step rather than item by item.
      foreach (MyProjectile mProjectile in this.m_Projectiles)
        mProjectile.CallStop();
      this.m_Projectiles.Clear();
    }
  }

  public MyProjectile ShootProjectile(
    ObjectTypeEnum bulletType,
    Vector3 srcPos,
    Quaternion srcQua,
    AIObject sourceObject,
    AIObject targetObject,
    AudioClip audioclip,
    bool isMissile,
    Vector3 launchPosition)
  {
    GameObject objectFromEnum = IsoMapManager.instance.db.GetObjectFromEnum(IsoConfig.ObjectKind.Projectile, bulletType);
    // Pool "p" places the projectile at srcPos with the prefab's own rotation.
    GameObject gameObject = PoolManager.pools["p"].Spawn(objectFromEnum, srcPos, objectFromEnum.transform.rotation);
    MyProjectile component = gameObject.GetComponent<MyProjectile>();
    // When this bullet type has no AI record, the projectile keeps the speed it already had and
    // ShootFrom receives a null record.
    AIRecordXml aiRecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(bulletType);
    if (aiRecord != null)
      component.m_Speed = aiRecord.m_MoveSpeed;
    component.ShootFrom(targetObject, sourceObject, isMissile, launchPosition, aiRecord);
    this.AddProjectile(component);
    return component;
  }

  // A projectile that has hit is no longer live: StopAllProjectiles leaves it to its own unspawn.
  public void SetPause(MyProjectile pp)
  {
    this.RemoveProjectile(pp);
  }

  // The short form shoots a plain projectile (not a missile) from srcPos.
  public MyProjectile ShootProjectile(ObjectTypeEnum bulletType, Vector3 srcPos, Quaternion srcQua, AIObject sourceObject, AIObject targetObject, AudioClip audioclip = null)
  {
    return this.ShootProjectile(bulletType, srcPos, srcQua, sourceObject, targetObject, audioclip, false, Vector3.zero);
  }

  // ShootProjectile under the names other callers use; the short form shoots a plain (not
  // missile) projectile from srcPos.
  public MyProjectile CreateProjectile(ObjectTypeEnum bulletType, Vector3 srcPos, Quaternion srcQua, AIObject sourceObject, AIObject targetObject, AudioClip audioclip, bool isMissile, Vector3 launchPosition)
  {
    return this.ShootProjectile(bulletType, srcPos, srcQua, sourceObject, targetObject, audioclip, isMissile, launchPosition);
  }

  /// <summary>
  /// Forwards unchanged, the same as CreateProjectile.
  /// </summary>
  public MyProjectile FireSingleProj(ObjectTypeEnum bulletType, Vector3 srcPos, Quaternion srcQua, AIObject sourceObject, AIObject targetObject, AudioClip audioclip, bool isMissile, Vector3 launchPosition)
  {
    return this.ShootProjectile(bulletType, srcPos, srcQua, sourceObject, targetObject, audioclip, isMissile, launchPosition);
  }

  /// <summary>
  /// Short form: a plain projectile with no clip, launched from srcPos.
  /// </summary>
  public MyProjectile AddNew(ObjectTypeEnum bulletType, Vector3 srcPos, Quaternion srcQua, AIObject sourceObject, AIObject targetObject)
  {
    return this.ShootProjectile(bulletType, srcPos, srcQua, sourceObject, targetObject);
  }

  /// <summary>
  /// Forwards to AddNew, so it behaves as the short ShootProjectile.
  /// </summary>
  public MyProjectile egh(ObjectTypeEnum bulletType, Vector3 srcPos, Quaternion srcQua, AIObject sourceObject, AIObject targetObject)
  {
    return this.AddNew(bulletType, srcPos, srcQua, sourceObject, targetObject);
  }
}
