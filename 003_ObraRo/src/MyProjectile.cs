/*
 * Moves one pooled shot object from launch to impact on an isometric battle map. ShootFrom stores
 * the target and shooter by unique id, picks a random offset for building targets and flattens the
 * launch height. It then calls _Shoot, which starts one coroutine chosen by the type field:
 * straight, missile, beam, arc, directional arc or timed effect. Each routine looks the target up
 * again by id, so a target that disappears mid-flight shows up as null. Hit plays sound, spawns
 * effects from pool "p", applies damage or heal through the shooter and starts Unspawn. Unspawn
 * waits for trails to fade before returning the object to the pool.
 */
using UnityEngine;
using System.Collections;
using ObraRo;

public class MyProjectile : MonoBehaviour {
	
	/// <summary>
	/// Selects the coroutine _Shoot starts; a value matching none of its six branches starts
	/// nothing, so the shot never hits or despawns.
	/// </summary>
	public _ShootObjectType type = _ShootObjectType.Projectile;
	/// <summary>
	/// Unique id of the target's map object, resolved through the object manager each time it is
	/// needed; set to 0 for position shots and cleared on disable or despawn.
	/// </summary>
	public ulong _target = 0;
	
	/// <summary>
	/// Unique id of the shooter, looked up again at impact; every damage and heal call is skipped
	/// when it no longer resolves.
	/// </summary>
	ulong _srcParent = 0;
	
	/// <summary>
	/// Fixed aim point fixed at launch: the target's hit point without the random offset, or the
	/// given position at object layer height. Arc routines steer to this point every frame rather
	/// than following the target.
	/// </summary>
	Vector3 _targetPos;
	
	/// <summary>
	/// Set by Hit; ProjectileRoutine keeps looping only while this is false.
	/// </summary>
	bool hit = false;
	
	GameObject thisObj;
	Transform thisT;

	LineRenderer lineRenderer = null;
	
	float duration;
	
	/// <summary>
	/// Scales the arc's accumulated height term; the visible offset is timeAcc times this times
	/// 0.7.
	/// </summary>
	public float m_ParabolicHeightScale = 120;
	
	/// <summary>
	/// Infinite by default, so the beam line always ends exactly at the target point unless this is
	/// lowered.
	/// </summary>
	float  beamLength = float.PositiveInfinity;
	/// <summary>
	/// Serves both as the per-second step in flight loops and as the divisor for arc flight time:
	/// an 800-unit arc at 400 takes 2 s, giving HalfTime 1.
	/// </summary>
	[System.NonSerialized]
	public float m_Speed = 400;			/// 투사체 날아 가는 속도.
	
	[System.NonSerialized]
	public float maxShootRange = 10f;		///원 안에 들어올때 공격함.
	[System.NonSerialized]
	public float maxShootAngle = 20f;		///각도 안에 들어올때 공격함.
	
	bool continousDamage = false;
	/// <summary>
	/// Trail lifetime saved from the TrailRenderer; Unspawn and Stop wait this long plus 0.1 s so
	/// the trail can fade before the object returns to the pool.
	/// </summary>
	float trailDuration = 0;
	
	GameObject shootEffect;
	GameObject hitEffect;
	
	/// <summary>
	/// Last spawned effect instances; the beam moves the shot effect with the muzzle and replaces
	/// the hit effect.
	/// </summary>
	GameObject shootEffectInst = null;
	GameObject hitEffectInst = null;
	
	/// <summary>
	/// When true, the beam tick interval becomes 1/(2048*2048) s instead of 0.1 s; OnDisable resets
	/// it to false.
	/// </summary>
	bool m_Simulation = false;
	
	ParticleSystem pSystem = null;
	
	float particleDuration = 0;
	
	public bool m_CameraShake = false;

	/// <summary>
	/// Gates only the spawning of shot and hit effects; damage and heal are applied either way.
	/// </summary>
	bool EffectEnable;

	/// <summary>
	/// True from OnEnable until the first OnDisable, so the reset in OnDisable runs once even
	/// though Unspawn and Stop call it directly.
	/// </summary>
	bool playing;
	
	[System.NonSerialized]
	public bool m_HealEnable = false;

	/// <summary>
	/// Guards Despawn so that Unspawn and Stop together return the object to the pool at most once;
	/// OnEnable clears it for reuse.
	/// </summary>
	bool m_Despawned = false;

	AIRecordXml m_PrjXml;

	/// <summary>
	/// True for position shots and for every Missile; routines then aim at _targetPos, and Hit
	/// places its effect there.
	/// </summary>
	bool m_NoTarget;

	/// <summary>
	/// Random offset in [-10, 10] for building targets; x is added to world x and y to world z by
	/// the two target point helpers.
	/// </summary>
	Vector2 m_PosDiff;

	/// <summary>
	/// Half the arc flight time; it also sets the arc's initial vertical speed.
	/// </summary>
	float HalfTime;

	/// <summary>
	/// Reads the trail time here, before any OnDisable can overwrite it with -1.
	/// </summary>
	void Awake() {
		thisObj = gameObject;
		thisT = transform;   
		
		TrailRenderer trailRnd = thisObj.GetComponent<TrailRenderer>();
		if( trailRnd !=null ) trailDuration = trailRnd.time;
	}
	
	void Start() {
	}
	
	/// <summary>
	/// Re-caches references on each pool spawn and finds a child LineRenderer, which BeamRoutine
	/// draws if present.
	/// </summary>
	void OnSpawned() {
		thisObj = gameObject;
		thisT = transform;   
		
		lineRenderer = thisObj.GetComponentInChildren<LineRenderer>();
	}
	
	/// <summary>
	/// Clears both ids so that a pooled object waiting for reuse resolves neither its old target
	/// nor its old shooter.
	/// </summary>
	void OnDespawned() {
		_target = 0;
		_srcParent = 0;
	}
	
	//Projectile : Aimed Shot, Beam : passout bullet

	public void ShootFrom( AIObject tgt, AIObject src, bool effecte, Vector3 targetpos, AIRecordXml prjxml ) {
		// Effect prefabs are looked up again from the record on every shot, so one pooled object
		// can carry different effects each time.
		m_PrjXml = prjxml;
		hitEffect = IsoMapManager.instance.db.GetEffectObject( prjxml.m_PrjHitEffect );
		shootEffect = IsoMapManager.instance.db.GetEffectObject( prjxml.m_PrjShotEffect );
		
		pSystem = transform.gameObject.GetComponent<ParticleSystem>();

		// Spreads shots over a building's footprint: an offset of (3, -7) moves every aim point 3
		// along x and -7 along z. _targetPos itself stays unoffset.
		if( tgt && tgt.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING ) {
			m_PosDiff.x = DRandom.inst.Range( -10f, 10f );
			m_PosDiff.y = DRandom.inst.Range( -10f, 10f );
		}
		else {
			m_PosDiff = Vector2.zero;
		}

		// Puts the shot on the object layer's height; the target point helpers copy this y, so
		// every LookAt stays level.
		Vector3 thisTPos = thisT.position;
		thisTPos.y = IsoMapManager.instance.m_IsoObjectManager.GetObjectHeight(IsoMapManager.m_ObjectLayer);
		thisT.position = thisTPos;

		m_NoTarget = false;
		// src is dereferenced in both branches and must not be null; tgt may be null, and then
		// targetpos is used.
		if( tgt != null ) {
			_target = tgt.m_IO.m_UniqueId;
			_srcParent = src.m_IO.m_UniqueId;
			_targetPos = AttackHelper.GetProjectileTargetHitPoint( tgt );
		} else {
			_target = 0;
			_srcParent = src.m_IO.m_UniqueId;
			_targetPos = targetpos;
			_targetPos.y = IsoMapManager.instance.m_IsoObjectManager.GetObjectHeight(IsoMapManager.m_ObjectLayer);
			m_NoTarget = true;
		}
		hit = false;

		// Heal shooters turn every impact into MakeHeal instead of MakeDamage.
		if( src.m_AIRecord.m_ProperActionAI == ProperActionAI.HEAL ) {
			m_HealEnable = true;
		}
		else {
			m_HealEnable = false;
		}

		EffectEnable = effecte;

		// Must come last, because each routine reads the ids, flags and effects set above.
		_Shoot( );
	}
	
	/// <summary>
	/// Sets the particle start rotation to the angle between the Euler rotation of dir and a
	/// 1-degree rotation about z, in the range 0 to 180. It does nothing until ShootFrom has found
	/// a ParticleSystem on this object.
	/// </summary>
	public void SetFixStartRotation(Vector3 dir)
	{
		if( pSystem )
		{
			//projector effect background angle
			Quaternion standQ = Quaternion.Euler(new Vector3(0,0,1));
			Quaternion targetQ = Quaternion.Euler(dir);
			var value = Quaternion.Angle( targetQ, standQ);
			
			pSystem.startRotation = value;
		}
	}
	
	void _Shoot() {
		if( type == _ShootObjectType.Projectile ) {
			Coroutine coroutine = StartCoroutine( ProjectileRoutine() );
		}
		else if( type == _ShootObjectType.Missile ) {
			// Forces position mode, so MissileRoutine and Hit always work from the launch-time
			// _targetPos.
			m_NoTarget = true;
			Coroutine coroutine = StartCoroutine( MissileRoutine() );
		}
		else if( type == _ShootObjectType.Beam ) {
			Coroutine coroutine = StartCoroutine( BeamRoutine() );
		}
		else if( type == _ShootObjectType.Parabolic ) {
			Coroutine coroutine = StartCoroutine( StartParabolic( ) );
		}
		else if( type == _ShootObjectType.Effect ) {
			Coroutine coroutine = StartCoroutine( EffectRoutine() );
		}
		else if( type == _ShootObjectType.ParabolicDirectional ) {
			Coroutine coroutine = StartCoroutine( StartParabolicDirectional( ) );
		}
	}
	

	/// <summary>
	/// Waits one frame, then resolves the aim point with offset and falls back to _targetPos when
	/// the target is gone.
	/// </summary>
	IEnumerator StartParabolicDirectional() {		
		yield return null;
		
		AIObject target = IsoMapManager.instance.m_IsoObjectManager.GetAIObject( _target);
		Vector3 targetpos = GetProjectileTargetPoint( target );
		if( target == null ) {
			targetpos = _targetPos;
		}
		
		if( shootEffect != null ) {
			if( EffectEnable ) shootEffectInst = PoolManager.pools["p"].Spawn( shootEffect, thisT.position, shootEffect.transform.localRotation ) as GameObject;
		}
		
		Vector3 dirXZ = targetpos - thisT.position;
		dirXZ.y = 0;
		
		float distance = dirXZ.magnitude;
		// Hits at once, with no flight, when the flat distance is under one grid width, under 0.1
		// s of flight, or inside IsTooNearHit's radius.
		if( distance < IsoMapManager.m_ObjectLayer.GRID_SIZEX * 1 ) {
			Hit( );
		} else {
			
			float flightTime = distance / m_Speed;
			if( flightTime < 0.1f ) { 
				Hit();
			} else if ( IsTooNearHit( thisT.position, targetpos ) ) {
				Hit();
			} else {
				Vector3 halfPos = thisT.position + dirXZ / 2;
				halfPos.y = targetpos.y;
				HalfTime = flightTime / 2;
				float gravity = 2;
				float maxParabolicHeight = 1.6f;
				float startMoveDirSpeed = 0.6f ;
				float startHeight = HalfTime * gravity;
				float heightSpeed = startHeight;
				float moveAccelerationSpeed = heightSpeed * HalfTime;
				if( moveAccelerationSpeed > maxParabolicHeight ) {
					moveAccelerationSpeed = maxParabolicHeight;
				}
				
				Vector3 dirMove = dirXZ / flightTime;
				
				Vector3 heightScale = new Vector3( 1, 1, 1);
				
				float immiMoveScale = 0;
				bool hitted = false;
				
				// startPos tracks the flat ground position. The visible position is startPos plus
				// a z offset, and each frame starts by restoring the ground position before
				// stepping.
				float timeAcc = 0;
				float immiValueOffsetImpact = 0;

				Vector3 tempPos = thisT.position;
				Vector3 prevPos = thisT.position;
				Vector3 startPos = thisT.position;

				while( true ) {

					targetpos = _targetPos;
					prevPos = thisT.position;
					
					thisT.position = startPos;
					thisT.LookAt( targetpos );
					
					Vector3 tempLocalDist = startPos - targetpos; 
					tempLocalDist.y = 0;
					float tempLocalDistMagnitude = tempLocalDist.magnitude;
					
					// Vertical motion is integrated under gravity 2: heightSpeed starts at
					// HalfTime*2. For HalfTime 1, timeAcc rises to 1 at t = 1 s, giving an offset
					// of 1*120*0.7 = 84 at the peak with the default scale, and falls back toward
					// 0 near t = 2 s.
					heightSpeed = heightSpeed - gravity * Time.deltaTime;
					immiMoveScale = immiMoveScale + heightSpeed * Time.deltaTime;
					timeAcc = timeAcc + heightSpeed * Time.deltaTime;
					float prevHeight = immiMoveScale;

					immiValueOffsetImpact = immiMoveScale;
					heightScale.Set (1,1,1);
					
					thisT.localScale = heightScale;
					
					immiValueOffsetImpact = timeAcc * m_ParabolicHeightScale * 0.7f;
					
					Vector3 offset = new Vector3( 0, 0, immiValueOffsetImpact );
					
					Quaternion m_Rotation = Quaternion.Euler( new Vector3( 41.81f, 45f , 0f ));
					Matrix4x4 matrix = new Matrix4x4();
					matrix.SetTRS(new Vector3(0 , 0 ,0 ), m_Rotation, new Vector3(1 ,1 , 1));
					// The step is capped at the remaining flat distance, so the ground position
					// lands exactly on _targetPos and never passes it.
					thisT.Translate( Vector3.forward  * Mathf.Min( m_Speed * Time.deltaTime, tempLocalDistMagnitude ) );
					
					startPos = thisT.position;
					
					Vector3 offsetPos = new Vector3( 0, 0, immiValueOffsetImpact  );
					Vector3 immiHeightPos = thisT.position;
					immiHeightPos = immiHeightPos + offsetPos;
					// The arc offset goes on world z, not y.
					thisT.position = immiHeightPos;
					
					// Turns the shot toward its visible motion by looking at the new position plus
					// ten times this frame's displacement; moves under 0.01 keep the old facing.
					Vector3 dir = immiHeightPos;
					
					Vector3 dirg = dir - prevPos;
					if( dirg.magnitude > 0.01 ) {
						thisT.LookAt( dir + dirg * 10 );
					}


					tempLocalDist = startPos - targetpos; 
					tempLocalDist.y = 0;
					tempLocalDistMagnitude = tempLocalDist.magnitude;

					// Needs two frames under 1 unit: the first sets hitted, and a later one calls
					// Hit and ends the loop. That is its only exit.
					if( tempLocalDistMagnitude < 1 ) {
						if( !hitted ) hitted = true;
						else {
							Hit(); break;
						}
					}

					yield return new WaitForEndOfFrame();
				}
			}
		}
		
		yield return null;
	}
	
	/// <summary>
	/// Same arc as StartParabolicDirectional, but the instant-hit thresholds are 3 grid widths and
	/// 0.2 s, no shot effect is spawned, and the object keeps facing the target instead of its
	/// motion.
	/// </summary>
	IEnumerator StartParabolic( ) {
		
		yield return null;
		
		AIObject target = IsoMapManager.instance.m_IsoObjectManager.GetAIObject( _target);
		Vector3 targetpos = GetProjectileTargetPoint( target );
		if( target == null ) {
			targetpos = _targetPos;
		}
		
		Vector3 dirXZ = targetpos - thisT.position;
		dirXZ.y = 0;
		
		float distance = dirXZ.magnitude;
		if( distance < IsoMapManager.m_ObjectLayer.GRID_SIZEX * 3 ) {
			Hit( );
		} else {
			
			float flightTime = distance / m_Speed;
			if( flightTime < 0.2f ) { 
				Hit();
			} else if ( IsTooNearHit( thisT.position, targetpos ) ) {
				Hit();
			} else {
				Vector3 halfPos = thisT.position + dirXZ / 2;
				halfPos.y = targetpos.y;
				HalfTime = flightTime / 2;
				float gravity = 2;
				float maxParabolicHeight = 1.6f;
				float startMoveDirSpeed = 0.6f ;
				float startHeight = HalfTime * gravity;
				float heightSpeed = startHeight;
				float moveAccelerationSpeed = heightSpeed * HalfTime;
				if( moveAccelerationSpeed > maxParabolicHeight ) {
					moveAccelerationSpeed = maxParabolicHeight;
				}
				
				Vector3 dirMove = dirXZ / flightTime;
				Vector3 heightScale = new Vector3( 1, 1, 1);
				float immiMoveScale = 0;
				bool hitted = false;

				float timeAcc = 0;
				float immiValueOffsetImpact = 0;

				Vector3 tempPos = thisT.position;
				Vector3 prevPos = thisT.position;
				Vector3 startPos = thisT.position;

				while( true ) {
					
					targetpos = _targetPos;
					prevPos = thisT.position;
					
					thisT.position = startPos;
					thisT.LookAt( targetpos );
					
					Vector3 tempLocalDist = startPos - targetpos; 
					tempLocalDist.y = 0;
					float tempLocalDistMagnitude = tempLocalDist.magnitude;
					
					heightSpeed = heightSpeed - gravity * Time.deltaTime;
					immiMoveScale = immiMoveScale + heightSpeed * Time.deltaTime;
					timeAcc = timeAcc + heightSpeed * Time.deltaTime;
					float prevHeight = immiMoveScale;

					immiValueOffsetImpact = immiMoveScale;
					heightScale.Set (1,1,1);
					
					thisT.localScale = heightScale;
					
					immiValueOffsetImpact = timeAcc * m_ParabolicHeightScale * 0.7f;
					
					Vector3 offset = new Vector3( 0, 0, immiValueOffsetImpact );
					
					Quaternion m_Rotation = Quaternion.Euler( new Vector3( 41.81f, 45f , 0f ));
					Matrix4x4 matrix = new Matrix4x4();
					matrix.SetTRS(new Vector3(0 , 0 ,0 ), m_Rotation, new Vector3(1 ,1 , 1));
					thisT.Translate( Vector3.forward  * Mathf.Min( m_Speed * Time.deltaTime, tempLocalDistMagnitude ) );
					
					startPos = thisT.position;
					
					Vector3 offsetPos = new Vector3( 0, 0, immiValueOffsetImpact  );
					Vector3 immiHeightPos = thisT.position;
					immiHeightPos = immiHeightPos + offsetPos;
					thisT.position = immiHeightPos;
					
					Vector3 dir = immiHeightPos;
					
					tempLocalDist = startPos - targetpos;
					tempLocalDist.y = 0;
					tempLocalDistMagnitude = tempLocalDist.magnitude;
					
					if( tempLocalDistMagnitude < 1 ) {
						if( !hitted ) hitted = true;
						else {
							Hit(); break;
						}
					}
					
					yield return new WaitForEndOfFrame();
				}
			}
		}
		
		yield return null;
	}

	/// <summary>
	/// Flat squared distance under 1152, that is under about 33.94 units; a point 30 away gives 900
	/// and counts as too near.
	/// </summary>
	bool IsTooNearHit(Vector3 src, Vector3 target)
	{
		Vector3 dir = target - src; dir.y = 0;

		if (dir.sqrMagnitude < 1152f)
		{
			return true;
		}

		return false;
	}
	
	private void ParabolicHalf() {
		iTween.ScaleTo( thisObj , iTween.Hash ("x",1, "y" ,1 , "z" ,1 , "time" , HalfTime ));
		iTween.MoveTo( thisObj , iTween.Hash ("x",_targetPos.x , "z" ,_targetPos.z , "oncomplete" , "Hit" , "oncompletetarget" , thisObj , "time" , HalfTime ));	
	}
	
	/// <summary>
	/// Adds the building offset and copies the shot's own height, so the point is level with the
	/// shot; a null target yields _targetPos plus offset.
	/// </summary>
	public Vector3 GetProjectileTargetPoint( AIObject target ) {
		
		Vector3 targetpos =  AttackHelper.GetProjectileTargetPoint( target );
		if( target == null ) {
			targetpos = _targetPos;
		}
		targetpos.x += m_PosDiff.x;
		targetpos.z += m_PosDiff.y;
		targetpos.y = thisT.position.y;
		
		return targetpos;
	}

	/// <summary>
	/// Same as GetProjectileTargetPoint but based on the target's hit point; used to place hit
	/// effects.
	/// </summary>
	Vector3 GetProjectileHitEffectPoint(AIObject target)
	{
		Vector3 targetpos = AttackHelper.GetProjectileTargetHitPoint(target);

		if (target == null)
		{
			targetpos = _targetPos;
		}
		targetpos.x += m_PosDiff.x;
		targetpos.z += m_PosDiff.y;
		targetpos.y = thisT.position.y;

		return targetpos;
	}
	
	/// <summary>
	/// A targeted shot whose target is already gone unspawns without calling Hit, so it deals no
	/// damage.
	/// </summary>
	IEnumerator ProjectileRoutine() {

		AIObject target = IsoMapManager.instance.m_IsoObjectManager.GetAIObject( _target );

		if( m_NoTarget == false ) {
			if( target == null ) {
				StartCoroutine( Unspawn( ) );
				yield break;
			}
			
			Vector3 taragetPos = GetProjectileTargetPoint( target );
			thisT.LookAt( taragetPos ); //Set Rotation first
		} else {
			thisT.LookAt( _targetPos );
		}

		if( shootEffect != null ) {
			if( EffectEnable ) shootEffectInst = PoolManager.pools["p"].Spawn( shootEffect, thisT.position, shootEffect.transform.localRotation ) as GameObject;
		}

		Vector3 startPos = thisT.position;
		Vector3 aimPos = _targetPos;

		while( hit == false ) {
			if( m_NoTarget == false ) {
				target = IsoMapManager.instance.m_IsoObjectManager.GetAIObject( _target );
				if( target != null ) {
					Vector3 taragetPos = GetProjectileTargetPoint( target );
					aimPos = taragetPos;
					thisT.LookAt( taragetPos ); //Update  Rotation first
				}
			} else {
				thisT.LookAt( _targetPos );
			}

			// startPos is never updated, so this check gives the same answer every frame: a launch
			// within about 33.94 of _targetPos hits on the first pass, before any movement.
			if( IsTooNearHit( startPos, _targetPos ) ) {
				bool done = Hit();
				break;
			}

			// Distance is measured to the same point the shot steers at, so the step never
			// overshoots it.
			Vector3 localDist = thisT.position - aimPos; 
			localDist.y = 0;
			float localDistMagnitude = localDist.magnitude;
			thisT.Translate( Vector3.forward * Mathf.Min( m_Speed * Time.deltaTime, localDistMagnitude )  );
			localDist = thisT.position - aimPos; 
			localDist.y = 0;

			// Targeted shots hit within 1 unit of the offset aim point. A target lost during
			// flight ends the shot through Unspawn with no damage.
			if( m_NoTarget == false ) {
				if( target != null ) {
					Vector3 targetPos = GetProjectileTargetPoint( target );
					localDistMagnitude = localDist.magnitude;
					if( localDistMagnitude < 1 && hit == false )  {
						if( Hit() ) break;
					}
				} else {
					StartCoroutine( Unspawn() );
					break;
				}
			} else {
				// Uses the distance measured before this frame's step, so after arriving on
				// _targetPos the hit lands on the next frame.
				if( localDistMagnitude < 1 && hit == false )  {
					if( Hit() ) break;
				}
			}

			yield return new WaitForEndOfFrame();
		}
	}

	/// <summary>
	/// Stays at the launch point, keeping the target in view, then calls Hit after roughly one
	/// second whether or not the target still exists.
	/// </summary>
	IEnumerator EffectRoutine() {
		AIObject target = IsoMapManager.instance.m_IsoObjectManager.GetAIObject( _target);

		if( m_NoTarget == false ) {
			if( target == null ) {
				StartCoroutine( Unspawn( ) );
				yield break;
			}
			
			Vector3 taragetPos = GetProjectileTargetPoint( target );
			thisT.LookAt( taragetPos ); //Set Rotation first
		} else {
			thisT.LookAt( _targetPos );
		}

		if( shootEffect != null ) {
			if( EffectEnable ) shootEffectInst = PoolManager.pools["p"].Spawn( shootEffect, thisT.position, shootEffect.transform.localRotation ) as GameObject;
		}

		float time = 0;

		// time grows only after each yielded frame, so at least one frame passes before Hit.
		while( time < 1.0f ) {
			if( m_NoTarget == false ) {
				target = IsoMapManager.instance.m_IsoObjectManager.GetAIObject( _target);
				if( target != null ) {
					Vector3 taragetPos = GetProjectileTargetPoint( target );
					thisT.LookAt( taragetPos ); 
				}
			} else {
				thisT.LookAt( _targetPos );
			}
			
			yield return new WaitForEndOfFrame();
			time += Time.deltaTime;
		}
		
		bool hit = Hit();
	}	

	/// <summary>
	/// Started only by _Shoot after it sets m_NoTarget, so only the _targetPos branches run. The
	/// missile faces that point for about one second without moving, then hits.
	/// </summary>
	IEnumerator MissileRoutine() {

		AIObject target = IsoMapManager.instance.m_IsoObjectManager.GetAIObject( _target);
		
		if( m_NoTarget == false ) {
			if( target == null ) {
				StartCoroutine( Unspawn( ) );
				yield break;
			}
			
			Vector3 taragetPos = GetProjectileTargetPoint( target );
			thisT.LookAt( taragetPos ); //Set Rotation first

			if( target != null ) {
				taragetPos.y = thisT.position.y;
				thisT.LookAt( taragetPos ); //Set Rotation first
			}
		} else {
			thisT.LookAt( _targetPos );
		}

		if( shootEffect != null && EffectEnable ) {
			shootEffectInst = PoolManager.pools["p"].Spawn( shootEffect, thisT.position, shootEffect.transform.localRotation ) as GameObject;
		}
		
		float time = 0;

		while( time < 1.0f ) {

			if( m_NoTarget == false ) {
				target = IsoMapManager.instance.m_IsoObjectManager.GetAIObject( _target );
				if( target != null ) {
					Vector3 taragetPos = GetProjectileTargetPoint( target );
					thisT.LookAt( taragetPos ); //Update  Rotation first
				}
			} else {
				thisT.LookAt( _targetPos ); //Update  Rotation first
			}

			yield return new WaitForEndOfFrame();

			time += Time.deltaTime;
		}

		bool done = Hit();
	}

	/// <summary>
	/// The beam lasts 0.5 s of frame time, about 30 frames at 60 fps, and then applies one Hit.
	/// </summary>
	IEnumerator BeamRoutine() {
		float tempDuration = 0.5f;
		
		if( tempDuration <= 0 ) {
			tempDuration = Time.deltaTime/2;			/// 적어도 한번은 실행되게 만들어야 됨.
		}



		// A missing target unspawns at once. If the target disappears later, the loop breaks
		// without Hit or Unspawn.
		AIObject target = IsoMapManager.instance.m_IsoObjectManager.GetAIObject( _target);
		if( target == null ) {
			StartCoroutine( Unspawn( ) );
			yield break;
		}

		Vector3 targetPos = GetProjectileTargetPoint( target );
		
		if( continousDamage ) {
			Coroutine coroutine = StartCoroutine( BeamRoutineDamage( tempDuration ) );
		}
		
		if( shootEffect != null  ) {
			if( EffectEnable ) shootEffectInst = PoolManager.pools["p"].Spawn( shootEffect, thisT.position, shootEffect.transform.localRotation ) as GameObject;
		}
		
		// The hit effect is placed at the target's hit point as soon as the beam starts.
		if( hitEffect != null  ) {
			if( EffectEnable ) {
				Vector3 hitPos = GetProjectileHitEffectPoint( target );
				hitEffectInst = PoolManager.pools["p"].Spawn( hitEffect, hitPos, hitEffect.transform.localRotation ) as GameObject;
			}
		}

		float immiTimeHit = 0;



		while( true ) {
			
			// The end point is refreshed before the yield, and the line below is drawn after it,
			// so the line uses the point from the start of the frame.
			target = IsoMapManager.instance.m_IsoObjectManager.GetAIObject( _target );
			if( target == null ) {
				break;
			} else {
				targetPos = GetProjectileTargetPoint( target );
			}

			if( shootEffectInst != null ) {
				shootEffectInst.transform.position = thisT.position;
			}

			// Counted down before the yield and tested after the line is drawn, so the final frame
			// is still drawn before Hit.
			tempDuration -= Time.deltaTime;
			
			immiTimeHit += Time.deltaTime;
			if( immiTimeHit > 1.5f ) {
				immiTimeHit = 0;
				
				if( hitEffect != null && EffectEnable ) {
					Vector3 hitPos = GetProjectileHitEffectPoint(target);
					if( hitEffectInst != null && hitEffectInst.activeSelf == true ) {
						PoolManager.pools["p"].Despawn( hitEffectInst );
					}
					hitEffectInst = PoolManager.pools["p"].Spawn( hitEffect, hitPos, hitEffect.transform.localRotation ) as GameObject;
				}
			}
			
			yield return new WaitForEndOfFrame();
			
			// The line is clipped to beamLength along the muzzle-to-target ray when the target
			// lies farther than that.
			if( lineRenderer != null ) {	//lineRenderer가 있으면 
				lineRenderer.SetPosition( 0, thisT.position ); 	//라인의 첫번째는 토탬 위치
				float dist = Vector3.Distance( thisT.position, targetPos );
				
				if( beamLength >= dist ) {
					lineRenderer.SetPosition( 1, targetPos ); // 라인의 목표는 플레이어 위치.
				} else {
					Ray ray = new Ray( thisT.position, targetPos - thisT.position );
					lineRenderer.SetPosition( 1, ray.GetPoint( beamLength ) );
				}
			}
			
			if( tempDuration <= 0 ) {

				bool hit = Hit();
				break;
			}
		}
	}

	IEnumerator BeamRoutineDamage(float tempDuration)
	{
		int count = (int)Mathf.Max(1, Mathf.Floor(tempDuration / (1.0f / ( m_Simulation ? 2048 * 2048 : 10 ) )));

		int tempCount = count;
		
		while(true)
		{
			if( tempCount > 0 )
			{
				tempCount = tempCount - 1;
				
				HitContinous( tempCount );
			}
			else
			{
				HitContinousF( tempCount );
				break;
			}

			yield return new WaitForSeconds( 1.0f / ( m_Simulation ? 2048 * 2048 : 10 ) );
		}
	}

	IEnumerator ResetRotation() {
		yield return null;
		thisT.rotation = Quaternion.Euler( -90,0,0);
	}
	
	/// <summary>
	/// Prepares a reused object: it clears m_Despawned so it can despawn again, and restarts every
	/// child particle system from time 0.
	/// </summary>
	void OnEnable() {
		playing = true;
		m_Despawned = false;
		thisObj = gameObject;
		thisT = transform;
		
		// Restores the trail only when OnDisable hid it with -1 and a real lifetime was saved.
		if( trailDuration > 0 ) {
			TrailRenderer trailRnd = thisObj.GetComponent<TrailRenderer>();
			if( trailRnd != null ) {
				if( trailRnd.time == -1 ) {
					trailRnd.time = trailDuration;
				}
			}
		}
		
		ParticleSystem[] meshChildren = gameObject.GetComponentsInChildren<ParticleSystem>();
		foreach( ParticleSystem system in meshChildren )
		{
			system.renderer.enabled=true;
			system.time = 0;
			system.enableEmission = true;
			system.Clear(true);
			system.Play(true);
		}
	}
	
	/// <summary>
	/// Called by Unity and directly by Unspawn and Stop; the playing guard keeps the reset from
	/// running twice per activation.
	/// </summary>
	public void OnDisable() {
		if( !playing ) return;
		
		_target = 0;
		_srcParent = 0;
		m_Simulation = false;
		hit = false;

		// Each child trail overwrites trailDuration, so the last child's time sets the despawn
		// delay.
		TrailRenderer[] childRnd = thisObj.GetComponentsInChildren<TrailRenderer>();
		foreach( TrailRenderer rnd in childRnd ) {
			if( rnd != null ) {
				trailDuration = rnd.time;
				rnd.time = -1; //rnd.time 을 -1값으로 하면 그려 지지 않는다. (Trail 사라짐)
			}
		}
		
		
		ParticleSystem[] meshChildren = gameObject.GetComponentsInChildren<ParticleSystem>();
		foreach( ParticleSystem  system in meshChildren)
		{
			system.startRotation=0;
			system.Stop();
			system.time=0;
			system.Clear(true);
			system.renderer.enabled=false;
			system.enableEmission=false;
		}
		playing = false;
	}
	
	/// <summary>
	/// Applies one beam tick of damage or heal with no sound, effect or despawn; a missing target
	/// or shooter makes it a no-op.
	/// </summary>
	public void HitContinous( int count ) {
		AIObject srcParent = IsoMapManager.instance.m_IsoObjectManager.GetAIObject( _srcParent );
		AIObject target = IsoMapManager.instance.m_IsoObjectManager.GetAIObject( _target );
		if( target == null ) return;
		
		Vector2 vec = GetValidTargetIndex( srcParent, target );
				
		if( m_HealEnable ) {
			if( srcParent ) {
				srcParent.MakeHeal( target, vec, false );
			}
		} else {
			if( srcParent ) {
				srcParent.MakeDamage( target, vec );
			}
		}


	}
	
 	/// <summary>
 	/// Final beam tick: pauses this shot in ProjectileManager, plays the record's sound and applies
 	/// damage or heal, but leaves despawning to the caller.
 	/// </summary>
 	public void HitContinousF( int count ) {
		ProjectileManager.instance.SetPause( this );
		AIObject target = IsoMapManager.instance.m_IsoObjectManager.GetAIObject( _target );

		if( target== null ) return;
		AIObject srcParent = IsoMapManager.instance.m_IsoObjectManager.GetAIObject( _srcParent );
		MyAudioManager.PlaySoundType(m_PrjXml.m_Sound1, false);

		Vector2 vec = GetValidTargetIndex( srcParent, target );
		
		if( m_HealEnable ) {
			if( srcParent ) {
				srcParent.MakeHeal( target, vec, false );
			}
		} else {
			if( srcParent ) {
				srcParent.MakeDamage( target, vec );
			}
		}
	}
	
	/// <summary>
	/// Requires ShootFrom to have run first, because m_PrjXml is dereferenced. It always returns
	/// true and starts Unspawn, so every `if (Hit()) break` in the routines breaks.
	/// </summary>
	public bool Hit() {

		// Set before anything else so ProjectileRoutine's loop condition ends it.
		hit=true;
		
		ProjectileManager.instance.SetPause(this);
		
		AIObject target = IsoMapManager.instance.m_IsoObjectManager.GetAIObject( _target );

		AIObject srcParent = IsoMapManager.instance.m_IsoObjectManager.GetAIObject( _srcParent );
		MyAudioManager.PlaySoundType(m_PrjXml.m_Sound1, false);
		if( m_CameraShake ) MyUIManager.instance.m_GestureManager.SetCameraShake( );

		// Heal shots never spawn the hit effect.
		if( m_HealEnable == false ) {
			if( hitEffect != null && EffectEnable ) {
				Vector3 hitPos;

				if( m_NoTarget == false ) {
					if( srcParent ) {
						if( srcParent.m_ObjectLevelRecord.m_DamageOrHealTypeEnum == AIDamageRangeType.ZONE ) {
							hitPos = _targetPos;
						} else {
							hitPos = GetProjectileHitEffectPoint( target );
						}
					} else {
						hitPos = GetProjectileHitEffectPoint( target );
					}
				} else {
					hitPos = _targetPos;
				}


				// No new hit effect is spawned while 6 or more instances of this prefab are out.
				if( PoolManager.pools["p"].GetSpawnedCount(hitEffect) >= 6 ) {
				} else {
					if( srcParent ) {
						// Non-watchtower building shooters throttle effects. With the last effect
						// at 10.0 s and a duration of 2.0, a hit at 11.5 is skipped; one at 12.2
						// spawns an effect and picks a new random duration between 1.5 and 2.5.
						if( srcParent.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING && srcParent.m_AIRecord.m_ObjectClassType != ObjectClassTypeEnum.WATCHTOWER ) {
							float effectDelta = Time.time - srcParent.hiteffecttime;
							if( effectDelta > srcParent.hitduration ) {
								srcParent.hiteffecttime = Time.time;
								srcParent.hitduration = DRandom.inst.Range( 1.5f , 2.5f);
								if (PoolManager.pools["p"].IsSpawned(hitEffect)) {
									hitEffectInst = PoolManager.pools["p"].Spawn( hitEffect, hitPos, hitEffect.transform.localRotation ) as GameObject;
								}
							}
						} else {
							if (PoolManager.pools["p"].IsSpawned(hitEffect)) {
								hitEffectInst = PoolManager.pools["p"].Spawn( hitEffect, hitPos, hitEffect.transform.localRotation ) as GameObject;
							}
						}
					} else {
						if (PoolManager.pools["p"].IsSpawned(hitEffect)) {
							hitEffectInst = PoolManager.pools["p"].Spawn( hitEffect, hitPos, hitEffect.transform.localRotation ) as GameObject;
						}
					}
				}
			}
		}

		// Damage lands on a tile index rather than the effect point; see GetValidTargetIndex.
		Vector2 vec = GetValidTargetIndex( srcParent, target );
						
		if( m_HealEnable ) {
			if( srcParent ) {
				srcParent.MakeHeal( target, vec, false );
			}
		} else {
			if( srcParent ) {

				// Hero and skill shooters also spawn their second hit effect, at the target or at
				// _targetPos for position shots.
				if( srcParent.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO ||
				   srcParent.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.SKILL ) {

					if( m_NoTarget == false ) {
						if( target ) {
							TryMakeStrongProjectileHitEffect( srcParent, target );
						}
					} else {
						TryMakeStrongProjectileHitEffectPos( srcParent, _targetPos );
					}
				}

				srcParent.MakeDamage( target, vec );
			}
		}
				
		// Despawn is deferred: the routine that called Hit exits on its own, and Unspawn finishes
		// after the trail wait.
		Coroutine coroutine = StartCoroutine( Unspawn( ) );
		return true;
	}

	/// <summary>
	/// Spawns the shooter's m_HitEffect2 at the target's hit point, brought down to object layer
	/// height; does nothing when the record names no such effect. The instance is not kept here.
	/// </summary>
	void TryMakeStrongProjectileHitEffect(AIObject src, AIObject target) {
		GameObject hitEffectStrong = IsoMapManager.instance.db.GetEffectObject( src.m_AIRecord.m_HitEffect2 );
		
		if( hitEffectStrong == null ) return;
		
		Vector3 hitPos = GetProjectileHitEffectPoint( target );
		
		hitPos.y = IsoMapManager.instance.m_IsoObjectManager.GetObjectHeight(IsoMapManager.m_ObjectLayer);

		GameObject hitEffectInstStrong = PoolManager.pools["p"].Spawn( hitEffectStrong, hitPos, hitEffectStrong.transform.localRotation ) as GameObject;
	}

	/// <summary>
	/// Same as TryMakeStrongProjectileHitEffect but at a given position, used when the shot has no
	/// target.
	/// </summary>
	void TryMakeStrongProjectileHitEffectPos(AIObject src, Vector3 pos) {
		GameObject hitEffectStrong = IsoMapManager.instance.db.GetEffectObject( src.m_AIRecord.m_HitEffect2 );
		
		if( hitEffectStrong == null ) return;
		
		Vector3 hitPos = pos;
		
		hitPos.y = IsoMapManager.instance.m_IsoObjectManager.GetObjectHeight(IsoMapManager.m_ObjectLayer);
		
		GameObject hitEffectInstStrong = PoolManager.pools["p"].Spawn( hitEffectStrong, hitPos, hitEffectStrong.transform.localRotation ) as GameObject;
	}

	/// <summary>
	/// Zone shooters and shots with no shooter use the tile under _targetPos, which excludes the
	/// building offset. Otherwise the target's current tile is used, falling back to _targetPos's
	/// tile when the target is gone.
	/// </summary>
	Vector2 GetValidTargetIndex(AIObject srcParent, AIObject target) {	//경로찾을때 제대로 못찾아서 오브젝트들의 좌표를 가져오는 방식을 바꿈.
		
		if( srcParent == null ) {
			return IsoMapManager.m_ObjectLayer.GetTileIndexFromWorldPos( _targetPos );
		}
		
		if( srcParent.m_ObjectLevelRecord.m_DamageOrHealTypeEnum == AIDamageRangeType.ZONE ) {
			return IsoMapManager.m_ObjectLayer.GetTileIndexFromWorldPos( _targetPos );
		} else {
			Vector2 pos;
			if( target != null ) {
				pos = target.m_IO.m_CurrentMapLocIndex;
			} else {
				pos = IsoMapManager.m_ObjectLayer.GetTileIndexFromWorldPos( _targetPos );
			}
			return pos;
		}
	}
	
	/// <summary>
	/// Resets scale and runs OnDisable right away, which stops particles, hides trails and clears
	/// both ids; the object stays in the scene until the wait ends.
	/// </summary>
	IEnumerator Unspawn() {
		thisT.localScale = new Vector3(1f,1f,1f);
		
		OnDisable();
		
		// A saved trail time of 0.4 gives a 0.5 s wait.
		yield return new WaitForSeconds(trailDuration+0.1f);
		
		// StopAllCoroutines also ends any Stop or Unspawn still waiting, and m_Despawned prevents
		// a second Despawn.
		if( !m_Despawned ) {
			StopAllCoroutines();
			
			PoolManager.pools["p"].Despawn( thisObj );

			m_Despawned = true;
		}
	}

	/// <summary>
	/// External stop; it does nothing once the object has been returned to the pool.
	/// </summary>
	public void CallStop() {
		if( !m_Despawned ) 
		{
			Coroutine coroutine = StartCoroutine(Stop());
		}
	}
	
	/// <summary>
	/// Same sequence as Unspawn; it may also be started directly, and m_Despawned keeps it from
	/// despawning twice.
	/// </summary>
	public IEnumerator Stop() {
		thisT.localScale = new Vector3(1f ,1f ,1f);
		
		OnDisable();
		
		yield return new WaitForSeconds(trailDuration + 0.1f);
		
		if( !m_Despawned ) {
			StopAllCoroutines();
			
			PoolManager.pools["p"].Despawn( thisObj );
			
			m_Despawned = true;
		}
	}
}
