#pragma warning disable 1591

using System;
using System.Collections.Generic;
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
        /// Main save function, this function will handle serializing the XML for disk.
        /// </summary>
        /// <param name="fileName"></param>
        public void Save(string fileName)
        {
            this.CurrentFileName = fileName;
            System.Version dlmVersion;
            if (System.Reflection.Assembly.GetEntryAssembly() != null)
            {
                dlmVersion = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
            }
            else
            {
                // Null GetEntryAssembly() case only happens during automation testing.
                dlmVersion = new System.Version(1, 1, 1, 100);
            }

            if (this.Version.Rows.Count < 1)
            {
                this.Version.AddVersionRow(dlmVersion.Major, dlmVersion.Minor, dlmVersion.Build, dlmVersion.Revision);
            }

            DLMdb.VersionRow versionRow = this.Version[0];
            versionRow.Major = dlmVersion.Major;
            versionRow.Minor = dlmVersion.Minor;
            versionRow.Build = dlmVersion.Build;
            versionRow.Revision = dlmVersion.Revision;

            try
            {
                if (System.IO.File.Exists(CurrentFileName))
                {
                    CurrentFileName = GARRIVAN.Security.Utilities.SanitizePath(CurrentFileName);
                    if (!GARRIVAN.Security.Utilities.ValidateFilePath(CurrentFileName, ".dlm"))
                    {
                        throw new Exception("Invalid file path");
                    }
                }

                using (GARRIVAN.Domain.Repository.DlmXmlWriter writer = new GARRIVAN.Domain.Repository.DlmXmlWriter(this.CurrentFileName))
                {
                    this.WriteXml(writer, System.Data.XmlWriteMode.IgnoreSchema);
                }

                this.AcceptChanges();
            }
            catch (System.IO.IOException)
            {
                throw;
            }
        }

        /// <summary>
        /// This function closes the DLMDB document, freeing the file.
        /// </summary>
        public void Close()
        {
            if (currentFileStream != null)
            {
                Clear();
                currentFileStream.Close();
                currentFileStream = null;
            }
        }

        /// <summary>
        /// Opens a DLMdb XML stream (Has Device,Room,Switch...etc. tags)
        /// </summary>
        /// <param name="fileStream"></param>
        /// <returns></returns>
        public bool Open(System.IO.Stream fileStream, out bool hadAutoresolvedErrors)
        {
            // Open the document XML

            try
            {
                Close();

                // open passed in file
                this.currentFileStream = fileStream;

                // open the stream...
                this.ReadXml(currentFileStream, System.Data.XmlReadMode.IgnoreSchema);

                this.AcceptChanges();

                this.LoadOperatingMode.TableNewRow += LoadOperatingMode_TableNewRow;

                hadAutoresolvedErrors = false;
                return true;
            }
            catch (System.Data.ConstraintException)
            {
                // Try auto-fixing the errors
                hadAutoresolvedErrors = HandleConstraintExceptionForDebugging(10);
                return hadAutoresolvedErrors;
            }
            catch (System.Data.DataException)
            {
            }
            catch (System.Exception)
            {
            }

            hadAutoresolvedErrors = false;
            return false;
        }

        private void LoadOperatingMode_TableNewRow(object sender, System.Data.DataTableNewRowEventArgs e)
        {
            // Enforce default value for LS105Mode if it's not set
            GARRIVAN.Domain.Repository.DLMdb.LoadOperatingModeRow lomRow = (GARRIVAN.Domain.Repository.DLMdb.LoadOperatingModeRow)e.Row;
            lomRow.LS105Mode = GARRIVAN.DeviceTypes.LS105ModeEnum.Ignore;
        }

        /// <summary>
        /// Opens a DLMdb XML file (Has Device,Room,Switch...etc. tags)
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool Open(string fileName, out bool hadAutoResolvedErrors)
        {
            hadAutoResolvedErrors = false;

            this.CurrentFileName = fileName;
            if (!System.IO.File.Exists(fileName))
            {
                return false;
            }

            Clear();

            if (this.IsFormatV4(CurrentFileName))
            {
                // open in memory
                string tmpName = System.IO.Path.GetTempFileName();
                tmpName = GARRIVAN.Security.Utilities.SanitizePath(tmpName);
                if (!GARRIVAN.Security.Utilities.ValidateFilePath(tmpName, ".tmp"))
                {
                    return false;
                }

                System.IO.File.Copy(this.CurrentFileName, tmpName, true);
                return this.Open(new System.IO.FileStream(tmpName, System.IO.FileMode.Open), out hadAutoResolvedErrors);
            }
            else
            {
                return false;
            }
        }

        bool IsFormatV4(string filename)
        {
            return System.Xml.Linq.XElement.Load(filename).Name.LocalName == "DLMdb";
        }

        /// <summary>
        /// Use this when deleting so that we can sync among tables too.
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public void SafeDelete(System.Data.DataRow row)
        {
            if (row.RowState != DataRowState.Deleted)
            {
                DeleteMultiParentNoKeyChildren(row);
            }

            row.Delete();
            SetHasChangesFlag();
        }

        /// <summary>
        /// Given a row to start with, perform a delete operation in reverse on all tables that do not have primary keys.  
        /// </summary>
        /// <param name="fromDataRow"></param>
        public void DeleteMultiParentNoKeyChildren(System.Data.DataRow fromDataRow)
        {
            if ((fromDataRow.RowState == DataRowState.Deleted) || (fromDataRow.RowState == DataRowState.Detached))
            {
                return;
            }

            foreach (System.Data.DataRelation relation in fromDataRow.Table.ChildRelations)
            {
                foreach (System.Data.DataRow childRow in fromDataRow.GetChildRows(relation))
                {
                    DeleteMultiParentNoKeyChildren(childRow);
                    if (childRow.Table.ParentRelations.Count > 1 && childRow.Table.PrimaryKey.Count() < 1)
                    {
                        childRow.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Given a row to start with, perform a delete operation in reverse on all tables that mean to be loads.
        /// </summary>
        /// <param name="fromDataRow"></param>
        public void DeleteLoadRelationships(System.Data.DataRow fromDataRow)
        {
            foreach (System.Data.DataRelation relation in fromDataRow.Table.ChildRelations)
            {
                foreach (System.Data.DataRow childRow in fromDataRow.GetChildRows(relation))
                {
                    // this is recursive
                    DeleteLoadRelationships(childRow);

                    if (childRow is DLMdb.InputLoadRow)
                    {
                        childRow.Delete();
                        InputLoad.AcceptChanges(); // This is important, without this FK errors will not be properly handled.
                    }
                    if (childRow is DLMdb.LoadsRow)
                    {
                        DLMdb.LoadsRow realChildRow = childRow as DLMdb.LoadsRow;
                        realChildRow.SetDLCircuitAKeyNull();
                        realChildRow.SetDLCircuitBKeyNull();
                    }
                    if (childRow is DLMdb.LMLS600Row)
                    {
                        DLMdb.LMLS600Row realChildRow = childRow as DLMdb.LMLS600Row;
                        realChildRow.SetParamFailLoadKeyNull();
                        realChildRow.SetSensorFailLoadKeyNull();
                    }
                    
                    if (childRow is DLMdb.DaylightingZoneRow && !(fromDataRow is DLMdb.LoadsRow))
                    {
                        // Might be unnecessary but keep the check here just in case more types are added to Loads tab.
                        foreach (System.Data.DataRelation childDayzoneRelation in DaylightingZone.ParentRelations)
                        {
                            foreach (System.Data.DataRow dayzoneParentRow in childRow.GetParentRows(childDayzoneRelation))
                            {
                                if (dayzoneParentRow is DLMdb.LoadsRow)
                                {
                                    DLMdb.LoadsRow realParentRow = dayzoneParentRow as DLMdb.LoadsRow;
                                    realParentRow.SetDLCircuitAKeyNull();
                                    realParentRow.SetDLCircuitBKeyNull();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tools > Bulk Change Group Fade Rate needs DLM 2.6.1+ version to operate correctly.
        /// This means the DLMdb file must be saved with a version after an implementation of a schema change that was required to provide enough row uniqueness to update Map Device LCD that was made at version 2.5.28.
        /// </summary>
        public bool IsNetworkTreeCompatible
        {
            get
            {
                return IsVersionGreaterThanOrEqualTo(NETWORK_TREE_MINIMUM_VERSION);
            }
        }

        public bool IsVersionGreaterThanOrEqualTo(System.Version v)
        {
            if (Version.Count == 0)
            {
                return false;
            }
            else if (Version[0].Major < v.Major)
            {
                return false;
            }
            else if (Version[0].Major == v.Major)
            {
                if (Version[0].Minor < v.Minor)
                {
                    return false;
                }
                else if (Version[0].Minor == v.Minor)
                {
                    if (Version[0].Build < v.Build)
                    {
                        return false;
                    }
                    else
                    {
                        // Build versions are equal, it's guaranteed that any additional revs will not be NetworkTree incompatible.
                        return true;
                    }
                }
                else
                {
                    // Minor is greater.
                    return true;
                }
            }
            else
            {
                // Major is greater.
                return true;
            }
        }

        /// <summary>
        /// Great for getting a DLM project.
        /// </summary>
        /// <returns></returns>
        public GARRIVAN.Domain.Repository.DLMdb.ProjectRow GetProject()
        {
            if (this.Project.Rows.Count < 1)
            {
                throw new Exception("Missing project row in DLMdb.");
            }

            return this.Project[0];
        }

        /// <summary>
        /// Converts a byte fade rate to a time string.
        /// </summary>
        /// <param name="fadeTime"></param>
        /// <returns></returns>
        public static string FadeTimeToStringTimeFormat(byte fadeTime)
        {
            if (fadeTime == 0)
            {
                return "00:00"; 
            }
            else if (fadeTime >= 1 && fadeTime <= 59)
            {
                return $"00:{fadeTime:00}";
            }
            // logos2minutes + 60
            else if (fadeTime >= 60 && fadeTime <= 239)
            {
                int minutes = fadeTime - 59;
                int hours = minutes / 60;
                minutes %= 60;
                if (hours > 0)
                {
                    return $"{hours}:{minutes:00}:00";
                }
                else
                {
                    return $"{minutes:00}:00";
                }
            }
            else if (fadeTime >= 240 && fadeTime <= 254) // max logos hour time
            {
                int hours = fadeTime - 236;
                return $"{hours}:00:00";
            }
            else
            {
                return GARRIVAN.DeviceTypes.GroupTimeDelayEnum.UseLoadTime.ToDescription();
            }
        }

        /// <summary>
        /// This function is to check for the large gap between then input ID and the button key.
        /// When users are changing input IDs, they can run into a FK issue going through WSGatewayDLL.
        /// </summary>
        public void VerifyButtonInputId()
        {
            var noIdButtons = ((DLMdb)Device.DataSet).Button.Where(x => x.InputId == 0).All(x => { x.InputId = 1; return true; });   
        }

        /// <summary>
        /// This function is to create folder under root project for scene without folder-linked key.
        /// </summary>
        public void CheckNotReservedScenesWithoutFolder()
        {
            var scenesWithoutFolder = WirelessScene.Where(x => (x.FoldersRow == null) && (!System.Enum.IsDefined(typeof(GARRIVAN.DeviceTypes.LinkIDReservations), x.LinkID)));
            if (!scenesWithoutFolder.Any())
            {
                return;
            }

            var projectFolder = Folders.Where(x => x.IsParentNull() || x.FoldersRowParent == null).First(x => x.Name == "Project");
            foreach (var scene in scenesWithoutFolder)
            {
                scene.FoldersRow = projectFolder;
            }
        }

        /// <summary>
        /// Adds panel load bank relation if a panel aready has a LoadRow and doesn't have a LoadBankRow.
        /// </summary>
        public void PanelLoadBankSanityCheck()
        {
            // Add a load bank if a panel has a LoadRow and doesn't have a LoadBankRow.
            foreach (var device in Device.Where(d => d.DeviceType.IsPanel() && d.DeviceType.GetControllerLoadCount() > 0 && !LoadBank.Any(b => b.DeviceKey == d.Key)))
            {
                for (var x = 0; x < Math.Ceiling(device.DeviceType.GetControllerLoadCount() / 12.0); x++)
                {
                    LoadBank.AddLoadBankRow(device, x, 0, 0);
                }
            }
        }

        /// <summary>
        /// Adds after hours load operating mode if missing.
        /// Adds after hours sensor operating mode if missing.
        /// </summary>
        public void NormalAfterHoursSanityCheck()
        {
            // Add mode for after hours if not currently in switch as manual on / auto off mode.
            // This is so that we always get the Mode 1 or Operating mode settings for a load in Device Info Standard and Extended. So we don't have to check the the loads for null values.
            foreach (var l in Loads
                .GroupJoin
                (
                    LoadOperatingMode,
                    l => l,
                    lom => lom.LoadsRow,
                    (l, opModeLoads) => new { l, opModeLoads }
                )
                // After hours requires second operating mode.
                .Where(a => a.l.ControllerRow.DeviceRow.RoomRow.IsAfterHoursEnabled && a.opModeLoads.Count() < 2)
                .Select (l => l.l)
             )
            {
                var lom = NewLoadOperatingModeRow(l, GARRIVAN.DeviceTypes.OperatingModeEnum.AfterHours);
                if (l.DeviceRow.DeviceType.IsPlugLoad())
                {
                    lom.SensorMode = GARRIVAN.DeviceTypes.SensorModeEnum.Nothing;
                }
                LoadOperatingMode.Rows.Add(lom);
            }
            LoadOperatingMode.AcceptChanges();

            // Add sensor operating mode for after hours if not already there.
            foreach (var s in SensorInput
                .GroupJoin
                (
                    SensorOperatingMode,
                    s => s,
                    som => som.SensorInputRow,
                    (s, opModeSensors) => new { s, opModeSensors }
                )
                // After hours requires second operating mode.
                .Where(a => a.s.SensorRow.DeviceRow.RoomRow.IsAfterHoursEnabled && a.opModeSensors.Count() < 2)
                .Select(s => s.s)
             )
            {
                    var som = NewSensorOperatingModeRow(s, GARRIVAN.DeviceTypes.OperatingModeEnum.AfterHours);
                    SensorOperatingMode.AddSensorOperatingModeRow(som);
            }
            SensorOperatingMode.AcceptChanges();
        }

        /// <summary>
        /// This create a new LoadOperatingModeRow with default values set based on the LoadsRow.
        /// </summary>
        /// <param name="parentLoad"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public GARRIVAN.Domain.Repository.DLMdb.LoadOperatingModeRow NewLoadOperatingModeRow(GARRIVAN.Domain.Repository.DLMdb.LoadsRow parentLoad, GARRIVAN.DeviceTypes.OperatingModeEnum mode)
        {
            GARRIVAN.Domain.Repository.DLMdb.LoadOperatingModeRow lomRow = LoadOperatingMode.NewLoadOperatingModeRow();
            lomRow.LoadsRow = parentLoad;
            lomRow.OperatingMode = mode;
            lomRow.ButtonAutoMode = GARRIVAN.DeviceTypes.InputModeEnum.ProgrammingMode;
            lomRow.PowerUpMode = GARRIVAN.DeviceTypes.PowerUpModeEnum.Off;
            lomRow.LS105Mode = GARRIVAN.DeviceTypes.LS105ModeEnum.Ignore;

            if (mode == OperatingModeEnum.NormalHours)
            {
                lomRow.SensorMode = SensorModeEnum.OnAndOff;
                lomRow.TransitionMode = TransitionModeEnum.GoToLevel;
            }
            else
            {
                lomRow.SensorMode = SensorModeEnum.OnAndOff;
                if (parentLoad.DeviceRow.DeviceType.IsWireless())
                {
                    lomRow.TransitionMode = TransitionModeEnum.KeepTimer;
                    lomRow.TransitionLevel = 0;
                }
                else
                {
                    lomRow.TransitionMode = TransitionModeEnum.Nothing;
                }

                lomRow.TimeDelay = 120;
            }
            return lomRow;
        }

        /// <summary>
        /// This creates a SensorOperatingModeRow with default values set based on the SensorInputRow.
        /// </summary>
        /// <param name="sensor"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public GARRIVAN.Domain.Repository.DLMdb.SensorOperatingModeRow NewSensorOperatingModeRow(GARRIVAN.Domain.Repository.DLMdb.SensorInputRow sensor, GARRIVAN.DeviceTypes.OperatingModeEnum mode)
        {
            GARRIVAN.Domain.Repository.DLMdb.SensorOperatingModeRow somRow = SensorOperatingMode.NewSensorOperatingModeRow();
            somRow.SensorInputRow = sensor;
            somRow.DetectionTrigger = GARRIVAN.DeviceTypes.DetectionSchemeEnum.Both;
            somRow.DetectionRetrigger = GARRIVAN.DeviceTypes.DetectionSchemeEnum.UltraSonic;
            somRow.OperatingMode = mode;

            if (mode == OperatingModeEnum.AfterHours)
            {
                somRow.TimeDelay = 5;
                somRow.PirSensitivity = 80;
                somRow.UsSensitivity = 40;
                somRow.IsWalkThruMode = true;
            }
            return somRow;
        }

        public static string DayOfWeekString(System.DayOfWeek dayOfWeek)
        {
            return String.Format("{0}, ", System.Globalization.DateTimeFormatInfo.CurrentInfo.GetAbbreviatedDayName(dayOfWeek));
        }

        public static string ActiveDays(int activeDays)
        {
            string dayStr = "";
            if ((activeDays & 2) != 0)
            {
                dayStr += DayOfWeekString(System.DayOfWeek.Monday);
            }
            if ((activeDays & 4) != 0)
            {
                dayStr += DayOfWeekString(System.DayOfWeek.Tuesday);
            }
            if ((activeDays & 8) != 0)
            {
                dayStr += DayOfWeekString(System.DayOfWeek.Wednesday);
            }
            if ((activeDays & 16) != 0)
            {
                dayStr += DayOfWeekString(System.DayOfWeek.Thursday);
            }
            if ((activeDays & 32) != 0)
            {
                dayStr += DayOfWeekString(System.DayOfWeek.Friday);
            }
            if ((activeDays & 64) != 0)
            {
                dayStr += DayOfWeekString(System.DayOfWeek.Saturday);
            }
            if ((activeDays & 128) != 0)
            {
                dayStr += DayOfWeekString(System.DayOfWeek.Sunday);
            }
            if ((activeDays & 1) != 0)
            {
                dayStr += "Holiday, ";
            }
            if (dayStr.Length > 2)
            {
                dayStr = dayStr.Remove(dayStr.Length - 2);
            }
            return dayStr;
        }
        public static string ActiveDaysAbbreviatedString(int activeDays)
        {
            // Monday Tuesday Wednesday Thursday Friday Saturday Sunday
            // Hm Mo Tu We Th Fr Sa Su
            return ActiveDays(activeDays).Replace("Holiday", "Ho").Replace("Monday", "Mo").Replace("Mon", "Mo").Replace("Tuesday", "Tu").Replace("Tue", "Tu").Replace("Wednesday", "We").Replace("Wed", "We").Replace("Thursday", "Th").Replace("Thu", "Th").Replace("Friday", "Fr").Replace("Fri", "Fr").Replace("Saturday", "Sa").Replace("Sat", "Sa").Replace("Sunday", "Su").Replace("Sun", "Su");
        }

        public static System.DayOfWeek GetDayOfWeek(byte byteDayOfWeek)
        {
            switch(byteDayOfWeek)
            {
                case 1: return System.DayOfWeek.Monday;
                case 2: return System.DayOfWeek.Tuesday;
                case 3: return System.DayOfWeek.Wednesday;
                case 4: return System.DayOfWeek.Thursday;
                case 5: return System.DayOfWeek.Friday;
                case 6: return System.DayOfWeek.Saturday;
                case 7: return System.DayOfWeek.Sunday;
                default: return System.DayOfWeek.Sunday;
            }
        }

        public static string AddOrdinal(int num)
        {
            if( num <= 0) return num.ToString();

            switch(num % 100)
            {
                case 11:
                case 12:
                case 13:
                    return num.ToString() + "th";
            }

            switch (num % 10)
            {
                case 1:
                    return num.ToString() + "st";
                case 2:
                    return num.ToString() + "nd";
                case 3:
                    return num.ToString() + "rd";
                default:
                    return num.ToString() + "th";
            }
        }

        /// <summary>
        /// General logic used for getting a list of groups.  There should be a lot of wrapper functions around this one.
        /// </summary>
        /// <returns></returns>
        public List<GARRIVAN.Domain.Repository.DLMdb.GroupRow> GetGroupList()
        {
            return this.Group.Select(g => g).ToList();
        }

        public GARRIVAN.Domain.Repository.DLMdb.GroupButtonRow GetGroupButton(GARRIVAN.Domain.Repository.DLMdb.ButtonRow btnRow, GARRIVAN.Domain.Repository.DLMdb.ProfileRow profile)
        {
            return this.GroupButton.Where(gb => gb.ButtonKey == btnRow.Key && gb.ProfileKey == profile.Key).FirstOrDefault();
        }

        /// <summary>
        /// Perform all the checks for the creation of a GroupButtonRow.
        /// </summary>
        /// <param name="grp"></param>
        /// <param name="profile"></param>
        public GARRIVAN.Domain.Repository.DLMdb.GroupButtonRow AddGroupButton(GARRIVAN.Domain.Repository.DLMdb.GroupRow grp, GARRIVAN.Domain.Repository.DLMdb.ButtonRow btnRow, GARRIVAN.Domain.Repository.DLMdb.ProfileRow profile)
        {
            var groupButtonTable = this.GroupButton.Where(gb => gb.GroupKey == grp.Key && gb.ButtonKey == btnRow.Key && gb.ProfileKey == profile.Key);

            if (groupButtonTable.Count() == 1)
            {
                return groupButtonTable.First();
            }
            else if (groupButtonTable.Count() > 1)// should never make it here
            {
                return groupButtonTable.FirstOrDefault();
            }
            return this.GroupButton.AddGroupButtonRow(grp, btnRow, profile);
        }
        
        /// <summary>
        /// General logic used for a getting a load scene.
        /// </summary>
        /// <param name="parentRoom"></param>
        /// <param name="load"></param>
        /// <param name="profileId"></param>
        /// <param name="sceneId"></param>
        /// <returns></returns>
        public GARRIVAN.Domain.Repository.DLMdb.LoadSceneRow GetLoadScene(GARRIVAN.Domain.Repository.DLMdb.RoomRow parentRoom, GARRIVAN.Domain.Repository.DLMdb.LoadsRow load, byte profileId, byte sceneId)
        {
            return this.LoadScene.Join
                    (
                        this.Scene,    
                        ls => ls.SceneKey,
                        s => s.Key,
                        (ls, s) => new { ls, s }
                    ).Join
                    (
                        this.Profile,
                        a => a.s.ProfileKey,
                        p => p.Key,
                        (a, p) => new { a, p }
                    )
                   .Where(a => a.p.RoomKey == parentRoom.Key && a.p.Id == profileId && a.a.s.Id == sceneId && a.a.ls.LoadsRow == load)
                   .Select(a => a.a.ls).FirstOrDefault();
        }

        /// <summary>
        /// Generic function for grabbing a switch row from the Switch table.
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public GARRIVAN.Domain.Repository.DLMdb.SwitchRow GetSwitch(GARRIVAN.Domain.Repository.DLMdb.DeviceRow device)
        {
            return this.Switch.Where(s => s.DeviceKey == device.Key).FirstOrDefault();
        }

        /// <summary>
        /// Generic function for grabbing a list of loads given an active profile, switch, and button.
        /// </summary>
        /// <returns></returns>
        public List<GARRIVAN.Domain.Repository.DLMdb.InputLoadRow> GetButtonLoadList(GARRIVAN.Domain.Repository.DLMdb.ProfileRow activeProfile, GARRIVAN.Domain.Repository.DLMdb.ButtonRow button)
        {
            return this.InputLoad.Where(il => il.ProfileRow == activeProfile && il.ButtonRow == button).ToList();
        }
        /// <summary>
        /// Gets the router row belonging to the passed-in deviceInstance.
        /// </summary>
        /// <param name="deviceInstance"></param>
        /// <returns></returns>
        public GARRIVAN.Domain.Repository.DLMdb.RouterRow GetRouterRow(int deviceInstance)
        {
            return this.Router.Where(r => r.NetDeviceId == deviceInstance).FirstOrDefault();
        }
    }
}
#pragma warning restore 1591
