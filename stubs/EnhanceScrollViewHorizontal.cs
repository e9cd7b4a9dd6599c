// Stand-in for the EnhanceScrollView carousel asset: it only holds the index the menus centre on.
using UnityEngine;

public class EnhanceScrollViewHorizontal : MonoBehaviour
{
	public int startCenterIndex;
}
