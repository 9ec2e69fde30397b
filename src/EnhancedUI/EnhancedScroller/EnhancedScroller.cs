using UnityEngine;
using EnhancedUI;

namespace EnhancedUI.EnhancedScroller
{
    #region Our delegates

    /// <summary>
    /// A delegate to handle when the scroller changes between scrolling and stopped
    /// </summary>
    	public delegate void ScrollerScrollingChangedDelegate(EnhancedScroller scroller, bool scrolling);
	
    /// <summary>
    /// A delegate to handle when the scroller snaps to a cell
    /// </summary>
    public delegate void ScrollerSnappedDelegate(EnhancedScroller scroller, int cellIndex, int dataIndex);
	
    /// <summary>
    /// A delegate to handle when the scroller changes between tweening and stopped
    /// </summary>
    public delegate void ScrollerTweeningChangedDelegate(EnhancedScroller scroller, bool tweening);

    #endregion

}
