/*
 * Holds inspector settings naming a goods type and car and map numbers.
 */
using UnityEngine;

public class CheckCarMapbuyWithCoin : MonoBehaviour {

	public enum GoodsType
	{
		Car,
		Map,
		ChallengeMode
	}

	public GoodsType nowType;
	public int carNumber;
	public int mapNumber;
	GameObject button;

}
