using UnityEngine;

public class IsoConfig
{
	// 타일 속성
	public enum TileAttr
	{
		/// <summary>
		/// The numeric values may be stored, so keep them unchanged.
		/// </summary>
		Move = 0,		
		Block = 1, // 블록
		Map = 2,
		// Water: cells under it can be neither walked nor built on.
		WATER = 3,
	}

	// 오브젝트 종류
	public enum ObjectKind
	{
		Layer0Start = 0,// 장애물 Layer
		Layer0Wall = 1,// 벽
		Layer0Door = 2,// 문
		Layer1Start = 3,// 이벤츠
		// 일반오브젝트 Edit 용 숫자가 낮을수록, 먼저 렌더링함.
		Layer1TileObject = 4, //[dep] 타일에 attach하는 오브젝트,  des) 불, 형광
		Layer1GroundObject = 5,//[dep] 바닥에 고정하는 오브젝트들 des) 장식품들  예) 화분
		Layer1InterObject = 6,  //[dep] 중복 허용  des) 도구상자, 
		Layer2Attach = 7,//[dep] 위에 붙이는 오브젝트  예) 의자
		Layer3Object = 8, // warp
		Layer3Touch = 9, // 터치 [dep]
		// Prefab sets that are not map layers: effects, projectiles, units and buildings.
		EFFECT = 10,
		PROJECTILE = 11,
		AIObject = 12,
		effect = EFFECT,
		Projectile = PROJECTILE,
	}

}
