/*
 * Three scene modes, 0 to 2, with Description text; Recall_Off is the default 0.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes
{
    public enum SceneModeEnum
    {
        [Description("Recall/Off")] Recall_Off = 0,
        [Description("Recall Scene")] RecallScene = 1,
        [Description("Scene Off")] SceneOff = 2
    }
}
