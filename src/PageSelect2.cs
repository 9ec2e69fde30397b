/*
 * Holds a current page index and a page limit, five by default.
 */
using UnityEngine;

public class PageSelect2 : MonoBehaviour
{
	public int nowPage;

	public int maxPage = 5;
}
