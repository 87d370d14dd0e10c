using System;
using System.Data;
using System.Linq;
using GARRIVAN.DeviceTypes;
using GARRIVAN.DeviceTypes.Enums;

namespace GARRIVAN.Domain.Repository {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DLMdb : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ButtonRow : global::System.Data.DataRow {
            /// <summary>
            /// There can be only one row. The first is kept.
            /// </summary>        
            public void EnsureOnlyOneInputProfileRow() {
                if (GetInputProfileRows().Count() > 1) {
                    // Remove profiles
                    foreach (InputProfileRow rowToDelete in GetInputProfileRows().Where(f => f != GetInputProfileRows().First())) {
                        rowToDelete.SafeDelete();
                    }

                    (Table.DataSet as DLMdb).InputProfile.AcceptChanges();
                }
            }

            #region Exposing remaining wire protocol properties mapped to enumerations

            /// <summary>
            /// Gets or sets the fade rate mode.
            /// </summary>
            /// <value>The fade rate mode.</value>
            public GARRIVAN.DeviceTypes.FadeRateEnum FadeRateMode {
                get { return (GARRIVAN.DeviceTypes.FadeRateEnum)(FadeRateModeInt); }
                set { FadeRateModeInt = (int)value; }
            }

            /// <summary>
            /// Gets or sets the ramp rate mode.
            /// </summary>
            public GARRIVAN.DeviceTypes.RampRateEnum RampRateMode {
                get { return (GARRIVAN.DeviceTypes.RampRateEnum)(RampRateModeInt); }
                set { RampRateModeInt = (int)value; }
            }

            /// <summary>
            /// Gets or sets the button mode.
            /// </summary>
            public GARRIVAN.DeviceTypes.ButtonModeEnum ButtonMode {
                get { return (GARRIVAN.DeviceTypes.ButtonModeEnum)(byte)ButtonModeInt; }
                set { ButtonModeInt = (int)value; }
            }

            /// <summary>
            /// Gets or sets the event priority.
            /// </summary>
            public GARRIVAN.DeviceTypes.PriorityLevelEnum EventPriority {
                get { return (GARRIVAN.DeviceTypes.PriorityLevelEnum)(byte)EventPriorityInt; }
                set { EventPriorityInt = (int)value; }
            }

            /// <summary>
            /// Gets or sets the CCT level type.
            /// </summary>
            public GARRIVAN.DeviceTypes.CCTLevelTypeEnum CCTLevelType {
                get { return (GARRIVAN.DeviceTypes.CCTLevelTypeEnum)(byte)CCTLevelTypeInt; }
                set { CCTLevelTypeInt = (int)value; }
            }

            #endregion

            /// <summary>
            /// Deletes this row through the data set's SafeDelete.
            /// </summary>
            public void SafeDelete() {
                ((DLMdb)(Table.DataSet)).SafeDelete(this);
            }

            /// <summary>
            /// Used for lights that need the Button's FadeTime to be applied to the Load's Ramp Rate
            /// </summary>
            public bool UseLoadFadeRateForRamp {
                get {
                    if (RampRateMode == GARRIVAN.DeviceTypes.RampRateEnum.Immediate) {
                        RampRate = 0;
                        RampRateMode = GARRIVAN.DeviceTypes.RampRateEnum.UseRampRate;
                    }
                    return RampRateMode == GARRIVAN.DeviceTypes.RampRateEnum.UseLoadFadeRate;
                }
                set {
                    if (value)
                        RampRateMode = GARRIVAN.DeviceTypes.RampRateEnum.UseLoadFadeRate;
                    else
                        RampRateMode = GARRIVAN.DeviceTypes.RampRateEnum.UseRampRate;
                }
            }


            public string FadeTimeOnDisplay {
                get {
                    return FadeTimeToStringTimeFormat(FadeTimeOn);
                }
            }

            public string FadeTimeOffDisplay {
                get {
                    return FadeTimeToStringTimeFormat(FadeTimeOff);
                }
            }



            public GARRIVAN.DeviceTypes.ButtonTypeEnum ReportButtonTypeProfileOne {
                get { return GetButtonType(1); }
                set { SetButtonType(1, value); }
            }

            public DeviceTypes.ButtonTypeEnum ButtonType {
                get { return GetButtonType(SwitchRow.DeviceRow.RoomRow.ActiveProfileId); }
                set { SetButtonType(SwitchRow.DeviceRow.RoomRow.ActiveProfileId, value); }
            }

            public DeviceTypes.ButtonTypeEnum GetButtonType(byte profileId) {
                return GetButtonType(this, profileId);
            }

            /// <summary>
            /// For profiles other than 1, returns the type of profile 1 unless it is Disable, Momentary or LoadGroup_Control
            /// </summary>
            /// <param name="button">Button.</param>
            /// <param name="profileId">Profile identifier.</param>
            public static DeviceTypes.ButtonTypeEnum GetButtonType(DLMdb.ButtonRow button, byte profileId) {
                if (profileId != 1) {
                    var buttonType = GetButtonType(button, 1);
                    if (buttonType != DeviceTypes.ButtonTypeEnum.Disable &&
                        buttonType != DeviceTypes.ButtonTypeEnum.Momentary &&
                        buttonType != DeviceTypes.ButtonTypeEnum.Load)
                        return buttonType;
                }

                var dataset = (DLMdb)button.Table.DataSet;
                dataset.InputProfile.Where(p => p.ProfileRow == null).Delete();

                var buttonInputProfileRows = dataset.InputProfile
                        .Where(
                              bp => bp.ButtonRow != null &&
                              bp.ButtonRow.Key == button.Key &&
                              bp.ProfileRow.Id == profileId
                        );

                var inputProfileRow = (from bp in buttonInputProfileRows
                            select bp).FirstOrDefault();

                // Create on the fly if not found
                if (inputProfileRow == null) {
                    var defaultButtonType = DefaultButtonType(button.SwitchRow.DeviceRow.DeviceType, button.InputId);
                    inputProfileRow = dataset.InputProfile.AddInputProfileRow(button, dataset.GetProfileRow(button.SwitchRow.DeviceRow.RoomRow, profileId), (int)defaultButtonType);
                }

                return inputProfileRow.InputType;
            }

            public bool SetButtonType(byte profileId, GARRIVAN.DeviceTypes.ButtonTypeEnum inputType) {
                return SetButtonType(this, profileId, inputType);
            }

            /// <summary>
            /// For profiles other than 1, fails unless the type of profile 1 is Disable, Momentary or LoadGroup_Control
            /// </summary>
            /// <returns><c>true</c>, if button type was filled, <c>false</c> otherwise.</returns>
            /// <param name="button">Button.</param>
            /// <param name="profileId">Profile identifier.</param>
            /// <param name="inputType">Input type.</param>
            public static bool SetButtonType(DLMdb.ButtonRow button, byte profileId, GARRIVAN.DeviceTypes.ButtonTypeEnum inputType) {
                if (profileId != 1) {
                    var buttonType = GetButtonType(button, 1);
                    if (buttonType != DeviceTypes.ButtonTypeEnum.Disable &&
                        buttonType != DeviceTypes.ButtonTypeEnum.Momentary &&
                        buttonType != DeviceTypes.ButtonTypeEnum.Load)
                        return false;
                }

                var dataset = (DLMdb)button.Table.DataSet;
                var buttonInputProfileRows = dataset.InputProfile.Where(
                                                bp => bp.ButtonRow == button &&
                                                bp.ProfileRow.Id == profileId); 

                var item = (from bp in buttonInputProfileRows
                           select bp).FirstOrDefault();

                // Create on the fly if not found
                if (item == null) {
                    item = dataset.InputProfile.AddInputProfileRow(button, dataset.GetProfileRow(button.SwitchRow.DeviceRow.RoomRow, profileId), (int)inputType);
                }

                item.InputType = inputType;

                return true;
            }

            public static GARRIVAN.DeviceTypes.ButtonTypeEnum DefaultButtonType(DeviceTypes.Enums.DeviceTypeEnum dt, byte buttonId) {

                switch (dt) {
                    case DeviceTypes.Enums.DeviceTypeEnum.LMBRS08:
                    case DeviceTypes.Enums.DeviceTypeEnum.LMBRS06:
                    case DeviceTypes.Enums.DeviceTypeEnum.LMBRS09:
                    case DeviceTypes.Enums.DeviceTypeEnum.LMBRS10:
                        return buttonId == 1 ? GARRIVAN.DeviceTypes.ButtonTypeEnum.Load : GARRIVAN.DeviceTypes.ButtonTypeEnum.Momentary;

                    case DeviceTypes.Enums.DeviceTypeEnum.LMSW4:
                    case DeviceTypes.Enums.DeviceTypeEnum.LMWSS4:
                        return (buttonId == 1 || buttonId == 2) ? GARRIVAN.DeviceTypes.ButtonTypeEnum.Load : GARRIVAN.DeviceTypes.ButtonTypeEnum.Momentary;

                    case DeviceTypes.Enums.DeviceTypeEnum.WallStation:
                    case DeviceTypes.Enums.DeviceTypeEnum.LMAW1:
                        return GARRIVAN.DeviceTypes.ButtonTypeEnum.Atomic_Toggle_Request;

                    default:
                        return GARRIVAN.DeviceTypes.ButtonTypeEnum.Load;
                }

            }

            public System.Collections.Generic.List<LoadsRow> GetLoadsRows(byte profileId) {
                var inputLoadRows =
                ((DLMdb)tableButton.DataSet).InputLoad
                        .Where(il => il.ProfileRow.Id == profileId && il.ButtonRow == this)
                        .OrderBy(il => il.LoadsRow.LoadId);

                var resultLoadRows = new System.Collections.Generic.List<LoadsRow>(inputLoadRows.Count());

                foreach (var inputLoadRow in inputLoadRows)
                    resultLoadRows.Add(inputLoadRow.LoadsRow);

                return resultLoadRows;
            }

            public SceneRow Scene {
                get { return GetScene(SwitchRow.DeviceRow.RoomRow.ActiveProfileId); }
                set { SetScene(SwitchRow.DeviceRow.RoomRow.ActiveProfileId, value); }
            }

            public WirelessSceneRow WirelessScene {
                get {
                    WirelessSceneRow wsr = null;
                    var ds = (DLMdb)this.Table.DataSet;
                    if (SwitchRow.DeviceRow.DeviceType.IsWireless()) {


                        foreach (var deviceFunction in SwitchRow.DeviceRow.GetActionFunctionRows()) {
                            var af = ds.ActionFunction.FirstOrDefault(a => (a.var_1 & 0xFFFFFFFFFFFF) == (deviceFunction.var_1 & 0xFFFFFFFFFFFF));

                            if (af != null) {
                                if (InputId == 1) {
                                    if (((GARRIVAN.DeviceTypes.LinkIDReservations)deviceFunction.link_id).ToDescription().Contains("Rocker")) {
                                        wsr = af.WirelessSceneRow;
                                    }
                                }
                                else if (((GARRIVAN.DeviceTypes.LinkIDReservations)deviceFunction.link_id).ToDescription() == $"LMSW_B{InputId - 1}_PULSE_LINKID") {
                                    wsr = af.WirelessSceneRow;
                                }
                            }
                        }
                    }

                    return wsr;
                }
            }

            /// <summary>
            /// Binds the button to the scene in the given profile; a null scene removes the binding.
            /// </summary>
            public static void SetScene(DLMdb.ButtonRow button, byte profileId, SceneRow scene) {
                var dataset = (DLMdb)button.Table.DataSet;

                if (scene is null) {
                    button.RemoveScene(profileId);
                    return;
                }

                if (profileId != scene.ProfileRow.Id)
                    throw new ArgumentException("Scene not defined in given profile.");

                if (!SetButtonType(button, profileId, DeviceTypes.ButtonTypeEnum.Momentary))
                    throw new ArgumentException("Failed to set ButtonType to Scene.");

                var sbrc = dataset.SceneButton.Where(sb => sb.ButtonRow == button && sb.SceneRow.ProfileRow.Id == profileId);

                SceneButtonRow sbr = null;
                var sbrForDeletion = new System.Collections.Generic.List<SceneButtonRow>();

                if (sbrc.Count() > 1) {
                    foreach (SceneButtonRow s in sbrc) {
                        if (sbr == null)
                            sbr = s;
                        else
                            sbrForDeletion.Add(s);
                    }

                    foreach (var item in sbrForDeletion)
                        item.SafeDelete();

                } else if (sbrc.Count() < 1)
                    sbr = dataset.SceneButton.AddSceneButtonRow(scene, button);
                else 
                    sbr = sbrc.First();

                sbr.SceneRow = scene;
            }

            public void SetScene(byte profileId, SceneRow scene) {
                SetScene(this, profileId, scene);
            }

            public static void RemoveScene(DLMdb.ButtonRow button, byte profileId) {
                var dataset = (DLMdb)button.Table.DataSet;

                var sbrc = dataset.SceneButton.Where(sb => sb.ButtonRow == button &&
                                                           sb.SceneRow?.ProfileRow.Id == profileId);

                if (sbrc.Count() > 0) {
                    var sbrForDeletion = new System.Collections.Generic.List<SceneButtonRow>();
                    foreach (SceneButtonRow s in sbrc)
                        sbrForDeletion.Add(s);

                    foreach (var item in sbrForDeletion)
                        item.SafeDelete();

                    dataset.SceneButton.AcceptChanges();
                    dataset.SetHasChangesFlag();
                }
            }

            /// <summary>
            /// Removes the link between this button and the scene for the given profile
            /// </summary>
            /// <param name="profileId"></param>
            public void RemoveScene(byte profileId) {
                RemoveScene(this, profileId);
            }

            /// <summary>
            /// Determines the scene that this instance is in based upon the profile
            /// </summary>
            /// <returns>The scene.</returns>
            /// <param name="profileId">Profile identifier.</param>
            public static SceneRow GetScene(DLMdb.ButtonRow button, byte profileId) {
                if (button is null)
                    throw new ArgumentNullException("button parameter is null");

                var sbrc = ((DLMdb)button.Table.DataSet).SceneButton.Where(sb => sb.ButtonRow == button && sb.SceneRow.ProfileRow.Id == profileId);

                var sbr = sbrc.FirstOrDefault();
                if (sbr is null)
                    return null;

                return sbr.SceneRow;
            }

            public SceneRow GetScene(byte profileId) {
                return GetScene(this, profileId);
            }

            public GroupRow Group {
                get { return GetGroup(SwitchRow.DeviceRow.RoomRow.ActiveProfileId); }
                set { SetGroup(SwitchRow.DeviceRow.RoomRow.ActiveProfileId, value); }
            }

            public DLMdb.GroupRow GetGroup(byte profileId) {
                var ds = (DLMdb)tableButton.DataSet;
                var results = from g in ds.Group
                              join gb in ds.GroupButton on g.Key equals gb.GroupKey
                              select new { g, gb } into a
                              where a.gb.ButtonRow == this && a.gb.ProfileRow.Id == profileId
                              select a.g;

                if (results.Count() > 1)
                    throw new InvalidOperationException("Multiple Group Button references found");

                return results.FirstOrDefault();
            }

            public void SetGroup(byte profileId, GroupRow newGroup) {
                var ds = (DLMdb)tableButton.DataSet;

                var groupButtonRow = ds.GroupButton.Where(gb => gb.ProfileRow?.Id == profileId && gb.ButtonRow == this).FirstOrDefault();

                if (groupButtonRow != null) {
                    if (newGroup != null)
                        groupButtonRow.GroupKey = newGroup.Key;
                    else {
                        groupButtonRow.Delete();
                        ds.GroupButton.AcceptChanges();
                    }
                } else if (newGroup != null)
                    ds.GroupButton.AddGroupButtonRow(newGroup, this, ds.GetProfileRow(SwitchRow.DeviceRow.RoomRow, profileId));
            }

            // Copies all column values into a new row
            internal ButtonRow CopyRow() {
                var newRow = ((DLMdb)(Table.DataSet)).Button.NewButtonRow();

                foreach (System.Data.DataColumn col in Table.Columns) {
                    newRow[col] = this[col];
                }

                return newRow;
            }

            public bool IsCCTLevelTypeNull() {
                return IsCCTLevelTypeIntNull();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ButtonRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableButton = ((ButtonDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int Key {
                get {
                    return ((int)(this[this.tableButton.KeyColumn]));
                }
                set {
                    this[this.tableButton.KeyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int DeviceKey {
                get {
                    return ((int)(this[this.tableButton.DeviceKeyColumn]));
                }
                set {
                    this[this.tableButton.DeviceKeyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public byte InputId {
                get {
                    return ((byte)(this[this.tableButton.InputIdColumn]));
                }
                set {
                    this[this.tableButton.InputIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string Description {
                get {
                    if (IsDescriptionNull()) {
                        return "";
                    }
                    else {
                        return ((string)(this[this.tableButton.DescriptionColumn]));
                    }
                }
                set {
                    this[this.tableButton.DescriptionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRocker {
                get {
                    if (this.IsIsRockerNull()) {
                        return false;
                    }
                    else {
                        return ((bool)(this[this.tableButton.IsRockerColumn]));
                    }
                }
                set {
                    this[this.tableButton.IsRockerColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int FadeRateModeInt {
                get {
                    if (this.IsFadeRateModeIntNull()) {
                        return 101;
                    }
                    else {
                        return ((int)(this[this.tableButton.FadeRateModeColumn]));
                    }
                }
                set {
                    this[this.tableButton.FadeRateModeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public byte FadeRate {
                get {
                    if (this.IsFadeRateNull()) {
                        return 50;
                    }
                    else {
                        return ((byte)(this[this.tableButton.FadeRateColumn]));
                    }
                }
                set {
                    this[this.tableButton.FadeRateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int RampRateModeInt {
                get {
                    if (this.IsRampRateModeIntNull()) {
                        return 1;
                    }
                    else {
                        return ((int)(this[this.tableButton.RampRateModeColumn]));
                    }
                }
                set {
                    this[this.tableButton.RampRateModeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public byte RampRate {
                get {
                    if (this.IsRampRateNull()) {
                        return 17;
                    }
                    else {
                        return ((byte)(this[this.tableButton.RampRateColumn]));
                    }
                }
                set {
                    this[this.tableButton.RampRateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool UseLoadFTOn {
                get {
                    if (this.IsUseLoadFTOnNull()) {
                        return false;
                    }
                    else {
                        return ((bool)(this[this.tableButton.UseLoadFTOnColumn]));
                    }
                }
                set {
                    this[this.tableButton.UseLoadFTOnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public byte FadeTimeOn {
                get {
                    if (this.IsFadeTimeOnNull()) {
                        return 0;
                    }
                    else {
                        return ((byte)(this[this.tableButton.FadeTimeOnColumn]));
                    }
                }
                set {
                    this[this.tableButton.FadeTimeOnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool UseLoadFTOff {
                get {
                    if (this.IsUseLoadFTOffNull()) {
                        return false;
                    }
                    else {
                        return ((bool)(this[this.tableButton.UseLoadFTOffColumn]));
                    }
                }
                set {
                    this[this.tableButton.UseLoadFTOffColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public byte FadeTimeOff {
                get {
                    if (this.IsFadeTimeOffNull()) {
                        return 0;
                    }
                    else {
                        return ((byte)(this[this.tableButton.FadeTimeOffColumn]));
                    }
                }
                set {
                    this[this.tableButton.FadeTimeOffColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]

            public bool IsPresetOnLNZ {
                get {
                    if (this.IsIsPresetOnLNZNull()) {
                        return true;
                    }
                    else {
                        return ((bool)(this[this.tableButton.IsPresetOnLNZColumn]));
                    }
                }
                set {
                    this[this.tableButton.IsPresetOnLNZColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public byte PresetOn {
                get {
                    if (this.IsPresetOnNull()) {
                        return 100;
                    }
                    else {
                        return ((byte)(this[this.tableButton.PresetOnColumn]));
                    }
                }
                set {
                    this[this.tableButton.PresetOnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPresetOffRel {
                get {
                    if (this.IsIsPresetOffRelNull()) {
                        return true;
                    }
                    else {
                        return ((bool)(this[this.tableButton.IsPresetOffRelColumn]));
                    }
                }
                set {
                    this[this.tableButton.IsPresetOffRelColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public byte PresetOff {
                get {
                    if (this.IsPresetOffNull()) {
                        return 0;
                    }
                    else {
                        return ((byte)(this[this.tableButton.PresetOffColumn]));
                    }
                }
                set {
                    this[this.tableButton.PresetOffColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
