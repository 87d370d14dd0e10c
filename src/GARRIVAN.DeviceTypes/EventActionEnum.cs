/*
 * Action byte for an event: 0 goes to a level, 100 marks it unused, and the other named actions
 * sit between 240 and 255.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;
public enum EventActionEnum : byte
{
    [Description("Go To Level")]
    GoToLevel = 0,

    [Description("Last Non Zero")]
    LastNonZero = 240,

    [Description("Do Nothing")]
    DoNothing = 241,

    [Description("Normal Hours Override")]
    NormalHoursOverride = 242,

    [Description("After Hours Override")]
    AfterHoursOverride = 243,

    [Description("Normal Hours")]
    NormalHours = 244,

    [Description("After Hours")]
    AfterHours = 245,

    /// <summary>
    /// Values 246 to 248, 252 and 254 have no member, so such a byte casts to an unnamed value.
    /// </summary>
    [Description("Scene On")]
    SceneOn = 249,

    [Description("Scene Off")]
    SceneOff = 253,

    [Description("Relinquish")]
    Relinquish = 255,

    [Description("Unused")]
    Unused = 100,

    [Description("Scheduled Scene")]
    ScheduledScene = 250,

    [Description("Universal Scene")]
    SCENE_Universal = 251
};
