using System;
using UnityEngine;

namespace Exploder.Demo
{
    public enum TargetType
    {
        /// <summary>
        /// Need to find dynamic explodible object
        /// </summary>
        DestroyableObject,
        /// <summary>
        /// Usable/collectible object
        /// </summary>
        UseObject,
        /// <summary>
        /// Find first dynamic obejct 
        /// </summary>
        Default,
        /// <summary>
        /// Explode this gameobject
        /// </summary>
        None
    }

}
namespace Exploder
{
    /// <summary>
    /// Pieces deactivation options
    /// </summary>
    public enum DeactivateOptions
    {
        /// <summary>
        /// Never deactivate
        /// </summary>
        Never,
        /// <summary>
        /// Deactivate piece when it is not visible by main camera
        /// </summary>
        OutsideOfCamera,
        /// <summary>
        /// Deactivate after TimeOut elapsed
        /// </summary>
        Timeout
    }

    /// <summary>
    /// Picks how explosion pieces vanish: instantly, by alpha fade, or by shrinking.
    /// </summary>
    public enum FadeoutOptions
    {
        None,
        FadeoutAlpha,
        ScaleDown
    }

}
namespace WelbeVel.MoreGames {
    /// <summary>
    /// Serializable so Unity can show and save banner entries in the inspector.
    /// </summary>
    [Serializable]
    public struct AdBannerData {
        /// <summary>
        /// Our app bundle identifier
        /// </summary>
        public string BundleID;
        /// <summary>
        /// A friendly display name of our app
        /// </summary>
        public string Name;
        /// <summary>
        /// The market link for the current platform that links to our game in the store
        /// </summary>
        public string MarketLink;
        /// <summary>
        /// The URL where our icon is located
        /// </summary>
        public string IconURL;
        /// <summary>
        /// The URL where our image is located
        /// </summary>
        public string ImageURL;
        /// <summary>
        /// An arbirtrary identifier that can be used with JSON if using a backend
        /// </summary>
        public int AdID;
        /// <summary>
        /// Whether this ad is marked as "featured" and should go in the first row, if applicable
        /// </summary>
        public bool IsFeatured;
        /// <summary>
        /// A message to display if the app isn't installed
        /// </summary>
        public string InstallMessage;
        /// <summary>
        /// A color to use for the button
        /// </summary>
        public Color ButtonColor;
        /// <summary>
        /// A color to use for the button text
        /// </summary>
        public Color ButtonTextColor;
        /// <summary>
        /// A message to display if the app is installed
        /// </summary>
        public string UpdateMessage;
    }

    public enum ScreenOrientationType {
        Landscape,
        Portrait
    }

    /// <summary>
    /// Values are powers of two, so directions can be combined bitwise, e.g. Left|Up = 5; None = 0
    /// means no movement.
    /// </summary>
    public enum TweenDirection {
        None = 0,
        Left = 1,
        Right = 2,
        Up = 4,
        Down = 8
    }

    public enum TweenRotationDirection {
        Clockwise,
        CounterClockwise
    }
}

namespace milaTor.Widget {

    /// <summary>
    /// Interface of widget
    /// </summary>
    public interface IWidget {

        /// <summary>
        /// Identifies the panel; each widget maps to one WidgetName entry.
        /// </summary>
        WidgetName Id { get; set; }

        bool IsActive { get; set; }

        bool IsPoolOnLoad{ get; set; }

        void Init();
        /// <summary>
        /// Tween defaults to on; pass false to show or hide at once.
        /// </summary>
        void Show(bool IsPlayTween = true);
        void Hide(bool IsPlayTween = true);
        void UpdateWidget();
        void DestroyWidget();
    }

    /// <summary>
    /// Widget nmae enum
    /// </summary>
    public enum WidgetName {
        /// <summary>
        /// Names such as ShopPanle stand as written; renaming a member breaks code and serialized
        /// data that use it.
        /// </summary>
        TopBar,
        ShopPanle,
        SettingPanel,
        DailyPanel,
        LevelSelectPanel,
        FirstPurchasePanel,
        FirstPurchaseTipPanel,
        StuntPanel,
        SubmitPanel,
        HighScorePanel,
        GeneraLeaderBoardPanel,
        ModesSelectPanel,
        DialogPanel,
        AchievementPanel,
        ScenePanel,
        SpinPrizeWheelPanel,
        OutletsPanel,
        OutletsTipPanel,
        RemoveAdTipPanel,
        SaveMePanel,
        PurchaseRemoveAdPanel,
        SpecialOffserScroll
    }
}
