using UnityEngine;
using ObraRo;
using GameProtocol;
public partial class AIMan : AIObject
{
}
