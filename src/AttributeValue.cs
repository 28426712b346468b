/*
 * Lists the value sets of enumerated manifest attributes, the standalone flag of the XML
 * declaration and the units for dimensions. Some enums put a System.ComponentModel Description on
 * every member, giving the exact text for the file, which differs from the member name in case or
 * form. The rest carry no text here, so their spelling is settled wherever they are converted.
 * Most start with a Null member, which as the first member is each such enum's zero and default
 * value.
 */
using System.ComponentModel;

namespace Unity.Android.GradleProject.Manifest
{
    internal enum ColorMode
    {
        Null,
        Hdr,
        WideColorGamut
    }

    /// <summary>
    /// There is no Null member and no Flags attribute: members run 0 to 14, default(ConfigChanges)
    /// is Mcc, and several changes have to be held as a collection rather than OR-ed together.
    /// </summary>
    internal enum ConfigChanges
    {
        Mcc,
        Mnc,
        Locale,
        Touchscreen,
        Keyboard,
        KeyboardHidden,
        LayoutDirection,
        Navigation,
        ScreenLayout,
        FontScale,
        UiMode,
        Orientation,
        Density,
        ScreenSize,
        SmallestScreenSize
    }

    internal enum DocumentLaunchMode
    {
        Null,
        IntoExisting,
        Always,
        None,
        Never
    }

    /// <summary>
    /// Also without a Null member, so its default is Camera.
    /// </summary>
    internal enum ForegroundServiceType
    {
        Camera,
        ConnectedDevice,
        DataSync,
        Location,
        MediaPlayback,
        MediaProjection,
        Microphone,
        PhoneCall
    }

    /// <summary>
    /// Likewise there is no Null member; default(Gravity) is AxisClip.
    /// </summary>
    internal enum Gravity
    {
        AxisClip,
        AxisPullAfter,
        AxisPullBefore,
        AxisSpecified,
        AxisXShift,
        AxisYShift,
        Bottom,
        Center,
        CenterHorizontal,
        CenterVertical,
        ClipHorizontal,
        ClipVertical,
        DisplayClipHorizontal,
        DisplayClipVertical,
        End,
        Fill,
        FillHorizontal,
        FillVertical,
        HorizontalGravityMask,
        Left,
        NoGravity,
        RelativeHorizontalGravityMask,
        RelativeLayoutDirection,
        Right,
        Start,
        Top,
        VerticalGravityMask
    }

    internal enum GwpAsanMode
    {
        Null,
        Always,
        Never
    }

    internal enum InstallLocation
    {
        Null,
        InternalOnly,
        Auto,
        PreferExternal
    }

    internal enum LaunchMode
    {
        Null,
        Standard,
        SingleTop,
        SingleTask,
        SingleInstance,
    }

    /// <summary>
    /// The Description texts are the manifest spellings, for example IfWhitelisted is written
    /// if_whitelisted.
    /// </summary>
    internal enum LockTaskMode
    {
        [Description("null")]
        Null,

        [Description("normal")]
        Normal,

        [Description("never")]
        Never,

        [Description("if_whitelisted")]
        IfWhitelisted,

        [Description("always")]
        Always
    }

    internal enum PersistableMode
    {
        Null,
        PersistRootOnly,
        PersistAcrossReboots,
        PersistNever
    }

    internal enum ProtectionLevel
    {
        Null,
        Normal,
        Dangerous,
        Signature,
        SignatureOrSystem
    }

    /// <summary>
    /// Null and Undefined are distinct members: Null is the zero default, while Undefined is a
    /// value in its own right.
    /// </summary>
    internal enum ReqKeyboardType
    {
        Null,
        Undefined,
        Nokeys,
        Qwerty,
        TwelveKey
    }

    internal enum ReqNavigation
    {
        Null,
        Undefined,
        Nonav,
        Dpad,
        Trackball,
        Wheel
    }

    internal enum ReqTouchScreen
    {
        Null,
        Undefined,
        Notouch,
        Stylus,
        Finger
    }

    /// <summary>
    /// Numeric densities cannot be identifiers, so Dpi280 through Dpi560 keep the number only in
    /// their Description; for example, Dpi420 is written 420.
    /// </summary>
    internal enum ScreenDensity
    {
        [Description("null")]
        Null,

        [Description("ldpi")]
        Ldpi,

        [Description("mdpi")]
        Mdpi,

        [Description("hdpi")]
        Hdpi,

        [Description("xhdpi")]
        Xhdpi,

        [Description("280")]
        Dpi280,

        [Description("360")]
        Dpi360,

        [Description("420")]
        Dpi420,

        [Description("480")]
        Dpi480,

        [Description("560")]
        Dpi560
    }

    internal enum ScreenOrientation
    {
        Null,
        Unspecified,
        Behind,
        Landscape,
        Portrait,
        ReverseLandscape,
        ReversePortrait,
        SensorLandscape,
        SensorPortrait,
        UserLandscape,
        UserPortrait,
        Sensor,
        FullSensor,
        NoSensor,
        User,
        FullUser,
        Locked
    }

    internal enum ScreenSize
    {
        Null,
        Small,
        Normal,
        Large,
        Xlarge
    }

    /// <summary>
    /// XmlProlog.AttributesContainer types its Standalone attribute with this enum.
    /// </summary>
    internal enum Standalone
    {
        Null,
        Yes,
        No
    }

    /// <summary>
    /// Because Null is 0, (int)First is 1 and (int)Second is 2, matching their texts 1 and 2.
    /// </summary>
    internal enum TargetSandboxVersion
    {
        [Description("null")]
        Null,

        [Description("1")]
        First,

        [Description("2")]
        Second
    }

    internal enum ToolsNode
    {
        [Description("null")]
        Null,

        [Description("merge")]
        Merge,

        [Description("merge-only-attributes")]
        MergeOnlyAttributes,

        [Description("remove")]
        Remove,

        [Description("removeAll")]
        RemoveAll,

        [Description("replace")]
        Replace,

        [Description("strict")]
        Strict
    }

    internal enum UIOptions
    {
        Null,
        None,
        SplitActionBarWhenNarrow
    }

    /// <summary>
    /// There is no Null member, so default(Unit) is Px.
    /// </summary>
    internal enum Unit
    {
        Px,
        In,
        Mm,
        Pt,
        Dp,
        Sp
    }

    internal enum WindowSoftInputMode
    {
        Null,
        StateUnspecified,
        StateUnchanged,
        StateHidden,
        StateAlwaysHidden,
        StateVisible,
        StateAlwaysVisible,
        AdjustUnspecified,
        AdjustResize,
        AdjustPan
    }
}
