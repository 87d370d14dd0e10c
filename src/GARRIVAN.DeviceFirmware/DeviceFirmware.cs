/*
 * Resolves firmware images for devices from an XML manifest that maps device class, type and
 * hardware version to firmware entries, and reads those images into byte arrays.
 * DeviceVersionManifest is a shared, lock-guarded instance that holds a default manifest from the
 * firmware folder next to the assembly and, optionally, one from an imported folder.
 * GetLatestDefinition searches the imported manifest first, can fall back to the default one, and
 * builds a ProcessorDefinition from the chosen Firmware node. ProcessorDefinition parses that node
 * and its part description file, enforces signing for some device types, and loads flash and
 * EEPROM data through FirmwareManagerLocal.GetStream, which decrypts and strips signatures
 * according to the file extension. FirmwareManagerLocal also saves files, rewrites manifest
 * entries and resets downloaded firmware, after which the shared instance is rebuilt so later
 * lookups read what is on disk.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Reflection;
using System.ComponentModel;
using System.Xml;
using System.Xml.Schema;
using GARRIVAN.DeviceTypes;
using GARRIVAN.DeviceTypes.Enums;
namespace GARRIVAN.DeviceFirmware
{
	/// <summary>
	/// Loads and manages the firmware definitions listed in the device version manifest.
	/// Invalidate the instance when device definitions need to be reloaded.
	/// </summary>
    public class DeviceVersionManifest
    {
        #region Constants

        public static readonly string MANIFEST_FILE = "DeviceVersionManifest.xml";
        public static readonly string MANIFEST_DEFAULT_TEMPLATE_FILE = "TemplateDefaultDeviceVersionManifest.xml";
        public static readonly string MANIFEST_EMPTY_TEMPLATE_FILE = "TemplateEmptyDeviceVersionManifest.xml";
        /// <summary>
        /// Cached result of DefaultFirmwareDirectory and null until the first read. Because it is
        /// public and writable, assigning it directly overrides the computed path for all later
        /// reads.
        /// </summary>
        public static string defaultFirmwareDirectory = null;
        public static string DefaultFirmwareDirectory
        {
            get
            {
                if (defaultFirmwareDirectory != null)
                {
                    return defaultFirmwareDirectory;
                }
				// The path is computed once as the executing assembly's folder plus a Firmware
				// subfolder, then adjusted below for test runs.
				defaultFirmwareDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
				defaultFirmwareDirectory = Path.Combine(defaultFirmwareDirectory, "Firmware");

				// If we're running in a unit test, make sure we're pointing to the right izit hub
				// This is to handle izit hub unit tests because (currently) only the izit hub unit test project is part of the Jenkins job that pulls and builds in the latest GARRIVAN libs
                if (defaultFirmwareDirectory.Contains("TestResults"))
                {
                    // Cuts everything from TestResults onward and re-roots the path at the
                    // DALLAVIK100 project's Firmware folder. For example,
                    // /work/TestResults/run/out/Firmware becomes /work/ and then
                    // /work/GARRIVAN.DALLAVIK100/Firmware.
                    defaultFirmwareDirectory = defaultFirmwareDirectory.Substring(0, defaultFirmwareDirectory.IndexOf("TestResults"));
					// When the remaining prefix contains the build-job marker in either of the two
					// spellings tested here, an extra DALLAVIK-100v4 folder level is inserted
					// before the project folder.
					if (defaultFirmwareDirectory.Contains("jenkins") || defaultFirmwareDirectory.Contains("Jenkins"))
					{
						defaultFirmwareDirectory = Path.Combine(defaultFirmwareDirectory, "DALLAVIK-100v4", "GARRIVAN.DALLAVIK100", "Firmware");
					}
					else
					{
						defaultFirmwareDirectory = Path.Combine(defaultFirmwareDirectory, "GARRIVAN.DALLAVIK100", "Firmware");
					}
				}

				// Tests run from the devices test project use the firmware of the DALLAVIK100 project
				if (defaultFirmwareDirectory.Contains("GARRIVAN.Devices.Test"))
				{
					// This runs after the TestResults handling, so it only changes a path that
					// still names the devices test project. The replace swaps every occurrence of
					// that folder name.
					defaultFirmwareDirectory = defaultFirmwareDirectory.Replace("GARRIVAN.Devices.Test", "GARRIVAN.DALLAVIK100");
				}
				                
                return defaultFirmwareDirectory;
            }
        }
        /// <summary>
        /// Holds the folder of the imported manifest and is null when only the default manifest is
        /// used. getInstance compares it to decide whether the cached instance can be reused.
        /// </summary>
        public string ImportedFirmwareDirectory { get; set; }
        /// <summary>
        /// When true, GetLatestDefinition retries the default manifest after the imported one has
        /// no match. getInstance overwrites this on every call.
        /// </summary>
        public bool UseProductionAsFallback { get; set; }

		#endregion
		/// <summary>
		/// Each manifest stays null when the constructor did not load its folder, and lookups treat
		/// a null manifest as having no entries.
		/// </summary>
		private XmlDocument xmlImportedDevManifest;
        private XmlDocument xmlDefaultDevManifest;
        /// <summary>
        /// The shared instance. UpdateDeviceDefinition sets it to null so that the next getInstance
        /// reloads the manifests from disk.
        /// </summary>
        private static DeviceVersionManifest instance = null;
		/// <summary>
		/// Guards creation and replacement of the shared instance in getInstance and
		/// refreshInstance.
		/// </summary>
		private static object dvmLock = new object();
		
        #region Methods

		/// <summary>
		/// Prefers the imported manifest when one was loaded, which is the same order
		/// GetLatestDefinition searches in.
		/// </summary>
		public XmlDocument GetDevManifestDocForReport()
		{
			if (xmlImportedDevManifest != null) return xmlImportedDevManifest;
			else return xmlDefaultDevManifest;
		}
		
        /// <summary>
        /// Returns the cached instance when its imported folder equals fwDirectory (two nulls count
        /// as equal); otherwise it builds a new instance, which re-reads the manifests from disk.
        /// The fallback flag is applied to whichever instance is returned. A default manifest that
        /// was not loaded at construction stays null, and lookups against it return null.
        /// </summary>
        public static DeviceVersionManifest getInstance(string fwDirectory = null, bool useProdAsFallback = true)
        {
			lock (dvmLock)
            {
				if (instance == null || fwDirectory != instance.ImportedFirmwareDirectory)
				{
					instance = new DeviceVersionManifest(fwDirectory, useProdAsFallback);
				}
            }
			instance.UseProductionAsFallback = useProdAsFallback;
            return instance;
        }
        /// <summary>
        /// Always replaces the shared instance, so both manifests are re-read even when the folder
        /// is unchanged.
        /// </summary>
        public static DeviceVersionManifest refreshInstance(string fwDirectory = null, bool useProdAsFallback = true)
        {
            lock (dvmLock)
            {
                instance = new DeviceVersionManifest(fwDirectory, useProdAsFallback);
            }
            return instance;
        }
        /// <summary>
        /// The default manifest is loaded when fallback is requested or when no imported folder is
        /// given, and the imported one whenever a folder is passed. So fallback false together with
        /// an imported folder leaves the default manifest null.
        /// </summary>
        private DeviceVersionManifest(string fwDirectory, bool useProdAsFallback = false)
        {
            ImportedFirmwareDirectory = fwDirectory;
            UseProductionAsFallback = useProdAsFallback;

            if (useProdAsFallback || String.IsNullOrEmpty(ImportedFirmwareDirectory))
            {
                xmlDefaultDevManifest = LoadManifest(DefaultFirmwareDirectory);
            }   
            if (ImportedFirmwareDirectory != null)
            {
                xmlImportedDevManifest = LoadManifest(ImportedFirmwareDirectory);
            }
        }


        /// <summary>
        /// Throws a plain Exception when the sanitized path fails the .xml validation, and wraps
        /// any load or parse failure in DeviceVersionManifestException, so callers can see either
        /// type.
        /// </summary>
        XmlDocument LoadManifest(string directory)
        {
            string strFileManifest = Path.Combine(directory, MANIFEST_FILE);
            strFileManifest = Security.Utilities.SanitizePath(strFileManifest);
            if (!Security.Utilities.ValidateFilePath(strFileManifest, ".xml"))
            {
                throw new Exception("Error loading " + strFileManifest);
            }

            try
            {
                // With XmlResolver set to null, external DTDs and entities named by the file are
                // not fetched while loading.
                XmlDocument d = new XmlDocument { XmlResolver = null };
                d.Load(strFileManifest);
                return d;
            }
            catch (Exception ex)
            {
                throw new DeviceVersionManifestException("Error loading Device Version Manifest: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns the largest Hardware attribute among the Device parents of the nodes that
        /// deviceSelect matches, or 0 when there are none. Values that do not parse as a byte are
        /// skipped, so "1", "3" and "x" give 3. A parent with no Hardware attribute throws when
        /// Value is read.
        /// </summary>
        private byte GetLatestHardwareVersion(string deviceSelect, XmlDocument manifest)
        {
            byte highestHardwareVersion = 0;
            //get all hardware versions for this device, then loop through each one and keep the highest
            var hardwareVersions = from n in manifest.SelectNodes(deviceSelect).Cast<XmlNode>()
                                   let hardwareVersion = n.ParentNode.Attributes["Hardware"].Value
                                   select hardwareVersion;

            foreach (var value in hardwareVersions)
            {
                byte hardwareVer;
                if (byte.TryParse(value, out hardwareVer) && hardwareVer > highestHardwareVersion)
                {
                    highestHardwareVersion = hardwareVer;
                }
            }
            return highestHardwareVersion;
        }
        private string GetDeviceSelect(byte hwVersion, DeviceTypes.Enums.DeviceTypeEnum typeID)
        {
			if (255 == hwVersion || hwVersion == 0)
			{
				return "/DeviceVersionManifest/Device[@ClassID='"
						+ (int)(typeID.GetDeviceClass())
						+ "' and @TypeID='"
						+ (int)typeID
						+ "']"
						+ "/Firmware[last()]";
			}
			return "/DeviceVersionManifest/Device[@ClassID='"
						+ (int)(typeID.GetDeviceClass())
						+ "' and @TypeID='"
						+ (int)typeID
						+ "' and @Hardware='"
						+ hwVersion
						+ "']"
						+ "/Firmware[last()]";
        }
        /// <summary>
        /// Returns null when the manifest was not loaded or nothing matches. For hardware 0 or 255
        /// it first finds the highest hardware listed for the type and narrows the query to it, so
        /// entries for hardware 1 and 3 resolve to 3. If no value parses, the result is 0, the
        /// wildcard query is used again, and the first matching device in document order wins.
        /// </summary>
        private XmlNode GetLatestFirmwareNodeForDevice(byte hardwareVersion, DeviceTypes.Enums.DeviceTypeEnum typeID, XmlDocument manifest, string manifestName)
        {
            if (manifest == null) return null;

            try
            {
                string deviceSelect = GetDeviceSelect(hardwareVersion, typeID);
                if (hardwareVersion == 255 || hardwareVersion == 0)
                {
                    //grab the highest hardware version in this device folder, reset the deviceSelect using that hardware, then proceed
                    byte newHardwareVersion = GetLatestHardwareVersion(deviceSelect, manifest);
                    deviceSelect = GetDeviceSelect(newHardwareVersion, typeID);
                }

                // Firmware[last()] picks the last Firmware child within each Device, and
                // SelectSingleNode returns the first such node in document order. Newer firmware
                // for a device must therefore come after older entries.
                return manifest.SelectSingleNode(deviceSelect);

                }
            catch (Exception e)
            {
                // Any XPath or attribute error is wrapped with the type and the manifest name,
                // which shows which manifest failed.
                throw new Exception("Error selecting Firmware node for " + typeID.ToDescription() + " in " + manifestName, e);
            }
        }
        
        /// <summary>
        /// Searches only the default manifest when no imported one exists. Otherwise it searches
        /// the imported one, then the default one only if UseProductionAsFallback is set.
        /// rootDirectory follows the manifest the node came from, so file names resolve against the
        /// matching folder. Returns null when no entry is found.
        /// </summary>
        public ProcessorDefinition GetLatestDefinition(byte hwVersion, DeviceTypes.Enums.DeviceTypeEnum typeID)
        {
            XmlNode fwNode = null;
            string rootDirectory = null;
            if (xmlImportedDevManifest==null)
            {
                fwNode = GetLatestFirmwareNodeForDevice(hwVersion, typeID, xmlDefaultDevManifest, "Default Manifest");
                rootDirectory = DefaultFirmwareDirectory;
            }
            else
            {
                fwNode = GetLatestFirmwareNodeForDevice(hwVersion, typeID, xmlImportedDevManifest, "Imported Manifest");
                rootDirectory = ImportedFirmwareDirectory;
				
                // The fallback runs only when the imported manifest has no match; an exception
                // from the imported search propagates instead.
                if (fwNode == null && UseProductionAsFallback)
                {
                    fwNode = GetLatestFirmwareNodeForDevice(hwVersion, typeID, xmlDefaultDevManifest, "Default Manifest");
                    rootDirectory = DefaultFirmwareDirectory;
                }
            }

            if (fwNode == null) return null;

            // The hardware passed on is read from the matched Device, not taken from the request.
            // A request for 0 or 255 therefore yields the actual version, such as 3.
            return new ProcessorDefinition(fwNode, rootDirectory, typeID, byte.Parse(fwNode.ParentNode.Attributes["Hardware"].Value));
        }

		
		/// <summary>
		/// Blank or whitespace values remove the child element, and anything else sets or adds it.
		/// Callers clear an optional field by passing an empty string.
		/// </summary>
		private void ModifyNode(XmlNode firmwareNode, string nodeName, string nodeValue, bool useImportedManifest = false)
        {
        if (string.IsNullOrWhiteSpace(nodeValue))
        {
        DeleteNode(firmwareNode, nodeName);
        }
        else
        {
        UpdateOrCreateNode(firmwareNode, nodeName, nodeValue, useImportedManifest);
        }
        }

        /// <summary>
        /// Changes only the first matching child. A new element must be created by the document
        /// that will own it, because XmlNode.AppendChild rejects nodes from another document;
        /// useImportedManifest has to name the document that firmwareNode belongs to.
        /// </summary>
        private void UpdateOrCreateNode(XmlNode firmwareNode, string nodeName, string nodeValue, bool useImportedManifest = false)
        {
        if (firmwareNode == null) return;
        if (String.IsNullOrWhiteSpace(nodeName)) return;
        if (String.IsNullOrWhiteSpace(nodeValue)) return;

        if (firmwareNode.SelectSingleNode(nodeName) != null)
        {
        firmwareNode.SelectSingleNode(nodeName).InnerText = nodeValue;
        }
        else
        {
        XmlElement newNode = (useImportedManifest ? xmlImportedDevManifest : xmlDefaultDevManifest).CreateElement(nodeName);
        newNode.InnerText = nodeValue;
        firmwareNode.AppendChild(newNode);
        }
        }
        
        /// <summary>
        /// Removes only the first child with that name. A missing node or a blank name leaves the
        /// tree unchanged.
        /// </summary>
        private void DeleteNode(XmlNode firmwareNode, string nodeName)
        {
            if (firmwareNode == null) return;
            if (String.IsNullOrWhiteSpace(nodeName)) return;
            
            XmlNode node = firmwareNode.SelectSingleNode(nodeName);
            if (node != null)
            {
                firmwareNode.RemoveChild(node);
            }
        }
        /// <summary>
        /// Adds a new device definition or overwrites an existing definition if it exists,
        /// then saves the updated manifest to its file.
        /// </summary>
        /// <param name="classID">The class ID of the device being overridden or created.</param>
        /// <param name="typeID">The type ID of the device being overridden or created.</param>
        /// <param name="hwVersion">The hardware version number of the device being overridden or created.</param>
        /// <param name="interfaceVersion">The firmware interface version of the device being overridden or created.</param>
        /// <param name="featureVersion">The firmware feature version of the device being overridden or created.</param>
        /// <param name="flash">The name of the flash file with device's firmware.</param>
        /// <param name="eeprom">The name of the eeprom file with the device's variables</param>
        /// <param name="partDescriptionFileName">The name of the part description file.</param>
        /// <param name="flashAddress">The flash end address in hex.</param>
        /// <param name="saveToImportedManifest">If true and an imported manifest is loaded, the imported manifest is updated instead of the default one.</param>
        /// <returns>True if the manifest was updated and saved.</returns>
        public bool UpdateDeviceDefinition(DeviceTypes.Enums.DeviceClassEnum classID, DeviceTypes.Enums.DeviceTypeEnum typeID, byte hwVersion, byte interfaceVersion, byte featureVersion,
                                          string flash, string eeprom = "", string partDescriptionFileName = "", string flashAddress = "",
                                          bool saveToImportedManifest = false)
        {
            // Uses the default manifest when the imported one was requested but is not loaded.
            bool useImport = (saveToImportedManifest && xmlImportedDevManifest != null);
            XmlDocument targetManifest = useImport ? xmlImportedDevManifest : xmlDefaultDevManifest;
            // Any failure, including the save, is reported only as false, and the in-memory
            // document may already have been changed by then.
            try
            {
                // Hardware 0 or 255 matches any hardware here, so the update goes to the first
                // matching device's last Firmware entry. The lookup takes ClassID from
                // typeID.GetDeviceClass(), so an entry created below is found again only when
                // classID equals that value.
                string deviceSelect = GetDeviceSelect(hwVersion, typeID);

                XmlNode node = null;
                node = targetManifest.SelectSingleNode(deviceSelect);
                //If we're not already updating an existing node, create a new device section first
                if (node != null)
                {   
                    // device with that hardware version and typeID found
                    // just update the firmware version and the flash file name
                    node.Attributes["Interface"].Value = interfaceVersion.ToString();
                    // An existing Firmware element must already have Interface and Feature
                    // attributes and a Flash child. If one is missing, the null access throws and
                    // the method returns false without saving.
                    node.Attributes["Feature"].Value = featureVersion.ToString();
                    node.SelectSingleNode("Flash").InnerText = flash;
                    // Optional children go through ModifyNode, so an empty argument deletes an
                    // existing FlashAddress, EEPROM or PartDescription element instead of keeping
                    // the old value.
                    ModifyNode(node, "FlashAddress", flashAddress, useImport);
                    ModifyNode(node, "EEPROM", eeprom, useImport);
                    ModifyNode(node, "PartDescription", partDescriptionFileName, useImport);

                }
                else
                {
                    //create a device element with the vars above, along with it's first firmware version, flash and eeprom sections
                    XmlElement newDevice = targetManifest.CreateElement("Device");
                    // A new Device gets a single Firmware entry. UpdateOrCreateNode skips empty
                    // optional values, so no empty elements are written.
                    newDevice.SetAttribute("Model", typeID.ToDescription());
                    newDevice.SetAttribute("ClassID", ((int)classID).ToString());
                    newDevice.SetAttribute("TypeID", ((int)typeID).ToString());
                    newDevice.SetAttribute("Hardware", hwVersion.ToString());

                    XmlElement newFirmwareEntry = targetManifest.CreateElement("Firmware");
                    newFirmwareEntry.SetAttribute("Interface", interfaceVersion.ToString());
                    newFirmwareEntry.SetAttribute("Feature", featureVersion.ToString());

                    XmlElement newFlashEntry = targetManifest.CreateElement("Flash");
                    newFlashEntry.InnerText = flash;
                    newFirmwareEntry.AppendChild(newFlashEntry);
                    UpdateOrCreateNode(newFirmwareEntry, "FlashAddress", flashAddress, useImport);
                    UpdateOrCreateNode(newFirmwareEntry, "EEPROM", eeprom, useImport);
                    UpdateOrCreateNode(newFirmwareEntry, "PartDescription", partDescriptionFileName, useImport);

                    newDevice.AppendChild(newFirmwareEntry);
                    // The new device is appended at the end of the root, after the existing
                    // devices.
                    targetManifest.DocumentElement.AppendChild(newDevice);
                }

                // Saving overwrites the manifest file in the folder of the manifest that was
                // edited.
                string parentDirectory = useImport ? ImportedFirmwareDirectory : DefaultFirmwareDirectory;
                targetManifest.Save(Path.Combine(parentDirectory, MANIFEST_FILE));

                // Clears the shared instance so that the next getInstance rebuilds it from the
                // saved file. This object stays usable with its in-memory documents.
                instance = null;
                return true;
            }
            catch (System.Exception) { return false; }
        }

        #region Public Utilities

		/// <summary>
		/// Get the hardware versions of a device type whose firmware uses a certain image file, e.g. dallavik100eth_a_v2.img.
		/// </summary>
        public IEnumerable<Version> GetHardwareVersionsForDeviceFile(DeviceTypes.Enums.DeviceTypeEnum deviceType, string fileName)
        {
            List<Version> list = new List<Version>();
            // Searches the imported manifest when it is loaded and the default one otherwise, with
            // no fallback between them here.
            XmlDocument doc = xmlImportedDevManifest != null ? xmlImportedDevManifest : xmlDefaultDevManifest;
            // Matches on TypeID only, so devices of every hardware version are checked.
            foreach (XmlNode fwNode in doc.SelectNodes($"/DeviceVersionManifest/Device[@TypeID='{(int)deviceType}']"))
            {
                // Compares the Flash text of each device's last Firmware entry exactly and
                // case-sensitively. A Device without a Firmware/Flash child makes this access
                // throw.
                if (fwNode.SelectSingleNode("Firmware[last()]/Flash").InnerText != fileName) continue;
                
                // A missing Hardware attribute counts as 0. Each match becomes Version(hardware,
                // 0), so Hardware "2" gives 2.0.
                var skuText = fwNode.Attributes["Hardware"]?.Value ?? "0";
                list.Add(new Version(int.Parse(skuText), 0));
            }
            return list;
        }
        #endregion
        #endregion
    }
/// <summary>
/// Holds the device definition for a particular device type
/// </summary>
    public class ProcessorDefinition
    {
        // Placeholder: supply the legacy firmware key and IV
        byte[] key = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0a, 0x0b, 0x0c, 0x0d, 0x0e, 0x0f, 0x10, 0x11, 0x12, 0x13, 0x14, 0x15, 0x16, 0x17, 0x18 };
        byte[] IV = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 }; 
        /// <summary>
        /// The folder that Flash, EEPROM and PartDescription names are combined with; it is the
        /// folder of the manifest the node came from.
        /// </summary>
        private string _strDirectory;
        private DeviceTypes.Enums.DeviceTypeEnum DeviceType { get; }
        /// <summary>
        /// The resolved hardware version of the matched Device, used by the signing rule and by
        /// IsMD5Compatible.
        /// </summary>
        private byte _hardwareVersion { get; }

        /// <summary>
        /// ParseNode sets this according to whether an EEPROM element exists.
        /// </summary>
        private bool _hasEEProm = true;

        private string _flashName;
        private string _flashFile;
        private string _eepromHexFile;

        private string _partDescriptionName;
        private string _partDescriptionFile;
        //Added for CIT6883
        private List<string> _flashFileNames = new List<string>();

        /// <summary>
        /// True when the flash path contains ".enc" in any case; set in ParseNode.
        /// </summary>
        private bool _encrypted;

        /// <summary>
        /// Sizes start at 0 and stay 0 unless the node has a FlashAddress or a PartDescription. All
        /// parsing happens in this constructor, so a bad entry makes construction fail.
        /// </summary>
        internal ProcessorDefinition(System.Xml.XmlNode deviceNode, string strDirectory, DeviceTypes.Enums.DeviceTypeEnum typeID, byte hwVersion)
        {
            EndAddr = 0;
            FlashSize = 0;
            EEPROMSize = 0;
            PageSize = 0;
            DeviceType = typeID;
            _hardwareVersion = hwVersion;
            _strDirectory = strDirectory;

            ParseNode(deviceNode);
        }

        /// <summary>
        /// A null node leaves every property at its default. The steps run in this order: flash
        /// names, versions, EEPROM, end address, part description, and finally the signing check,
        /// which needs the FlashFilename set earlier.
        /// </summary>
        private void ParseNode(System.Xml.XmlNode fwNode)
        {
            if (fwNode == null) return;

            try
            {
                // Every Flash child is collected with its full path, while the single-file fields
                // below use only the first Flash child.
                foreach (XmlNode flashNode in fwNode.SelectNodes("Flash"))
                {
                    _flashFileNames.Add(Path.Combine(_strDirectory, flashNode.InnerXml));
                }

                var interfaceVersion = fwNode.SelectSingleNode("@Interface").InnerXml;
                // The value is parsed as an int and then cast to byte, so in an unchecked context
                // "300" becomes 44. A missing attribute throws and is wrapped below.
                InterfaceVersion = (byte)int.Parse(interfaceVersion);
                var featureVersion = fwNode.SelectSingleNode("@Feature").InnerXml;
                FeatureVersion = (byte)int.Parse(featureVersion);

                System.Xml.XmlNode node = fwNode.SelectSingleNode("Flash");
                _flashName = node.InnerXml;
                _flashFile = Path.Combine(_strDirectory, node.InnerXml);
                _encrypted = !(_flashFile.IndexOf(".enc", StringComparison.CurrentCultureIgnoreCase) == -1);

                node = fwNode.SelectSingleNode("EEPROM");
                if (node != null)
                {
                    _hasEEProm = true;
                    _eepromHexFile = Path.Combine(_strDirectory, node.InnerXml);
                }
                else
                {
                    _hasEEProm = false;
                }

                node = fwNode.SelectSingleNode("FlashAddress");
                if (node != null)
                {
                    // Parsed as hexadecimal with no prefix, so "1F000" gives 126976.
                    EndAddr = UInt32.Parse(node.InnerXml, System.Globalization.NumberStyles.HexNumber);
                }

                node = fwNode.SelectSingleNode("PartDescription");
                if (node != null)
                {
                    _partDescriptionName = node.InnerXml;
                    _partDescriptionFile = Path.Combine(_strDirectory, _partDescriptionName);
                    // A part file missing from the manifest's folder is looked up in the default
                    // firmware folder, so imported manifests can use the shared part files there.
                    if (!File.Exists(_partDescriptionFile))
                    {
                        string partDefinitionFile = Path.Combine(DeviceVersionManifest.DefaultFirmwareDirectory, _partDescriptionName);
                        if (!File.Exists(partDefinitionFile))
                        {
                            throw new DeviceVersionManifestException("Error finding file: " + _partDescriptionName);
                        }
                        _partDescriptionFile = partDefinitionFile;
                    }


                    XmlDocument partDoc = new XmlDocument{ XmlResolver = null };
                    // Loaded through GetStream, so an encrypted part file is decrypted, and a
                    // signed one stripped, before parsing.
                    partDoc.Load(GetStream(_partDescriptionFile));

                    string flashSize = partDoc.SelectSingleNode("/AVRPART/MEMORY/PROG_FLASH").InnerXml;
                    FlashSize = UInt32.Parse(flashSize);
                    string eepromSize = partDoc.SelectSingleNode("/AVRPART/MEMORY/EEPROM").InnerXml;
                    EEPROMSize = UInt32.Parse(eepromSize);
                    string pageSize = partDoc.SelectSingleNode("/AVRPART/MEMORY/BOOT_CONFIG/PAGESIZE").InnerXml;
                    // The stored value is doubled, so PAGESIZE 64 gives a PageSize of 128.
                    PageSize = (UInt32.Parse(pageSize)) * 2;

                    var signatures = partDoc.SelectNodes("/AVRPART/ADMIN/SIGNATURE");
                    byte[][] newSignatures = new byte[signatures.Count][];
                    for (int i = 0; i < signatures.Count; i++)
                    {
                        var signature = signatures.Item(i);
                        byte[] newSignature = new byte[3];

                        flashSize = signature.SelectSingleNode("./ADDR000").InnerXml;
                        // The first character of each ADDR value is dropped and the rest is read
                        // as hex, so "$1E" gives 0x1E. Each SIGNATURE element yields three bytes.
                        newSignature[0] = byte.Parse(flashSize.Substring(1), System.Globalization.NumberStyles.HexNumber);

                        flashSize = signature.SelectSingleNode("./ADDR001").InnerXml;
                        newSignature[1] = byte.Parse(flashSize.Substring(1), System.Globalization.NumberStyles.HexNumber);

                        flashSize = signature.SelectSingleNode("./ADDR002").InnerXml;
                        newSignature[2] = byte.Parse(flashSize.Substring(1), System.Globalization.NumberStyles.HexNumber);
                        newSignatures[i] = newSignature;
                    }

                    Signatures = newSignatures;
                }

                // Runs after parsing so the check opens the real flash path. For types that
                // require signing, an unsigned or unverified image prevents the definition from
                // being built.
                if (IsSignedFirmwareRequired(DeviceType, _hardwareVersion))
                {
                    if (!IsSignedFirmwareVerified(FlashFilename, DeviceType))
                    {
                        throw new UnsignedFirmwareException("Error: unable to load " + FlashName + " because it is not properly signed.");
                    }
                }
            }
            catch (UnsignedFirmwareException) { throw; }
            catch (System.Exception e)
            {
                // UnsignedFirmwareException is rethrown unchanged by the catch above. That catch
                // must come first because the type derives from DeviceVersionManifestException.
                // Every other failure is wrapped with the device type.
                throw new DeviceVersionManifestException($"Error reading firmware for {DeviceType}: {e.Message}", e);
            }

        }

        /// <summary>
        /// Reads the file first without a streaming decryptor so the signed-image check can inspect
        /// the data. A signed file is stripped from that copy; otherwise the file is opened again
        /// through GetStream. The parser receives nHexSize as the size, and its last address is
        /// kept in LastAddress for GetEEPROMData.
        /// </summary>
        public byte[] GetHexData(string hexFileName, UInt32 nHexSize)
        {
            try
            {
                var memoryStream = GetMemoryStream(hexFileName);
                StreamReader rawStreamReader;
                if (Security.FirmwareVerification.IsSignedImage(memoryStream.BaseStream))
                {
                    rawStreamReader = new StreamReader(Security.FirmwareVerification.StripVerificationInfo(memoryStream.BaseStream));
                } 
                else rawStreamReader = GetStream(hexFileName);
                HexParser hexParser = new HexParser(rawStreamReader, nHexSize);
                rawStreamReader.Close();
                LastAddress = hexParser.LastAddress;
                return hexParser.Data();
            }
            catch (System.Exception e)
            {
                throw new DeviceVersionManifestException("Unable to load " + hexFileName, e);
            }
        }

        /// <summary>
        /// Written by every GetHexData call, so it reflects only the most recently parsed file.
        /// </summary>
        public UInt32 LastAddress { get; set; }

        /// <summary>
        /// Parses with EEPROMSize, and when the file's last address is below that size, it shrinks
        /// EEPROMSize and parses again so the result fits the data. For example, a size of 4096
        /// with a last address of 511 leads to a second parse at 511. The shrink persists for later
        /// calls. With no EEPROM file, an empty array is returned.
        /// </summary>
        public byte[] GetEEPROMData()
        {
            byte[] eepromData = null;
            if (_eepromHexFile != null)
            {
                eepromData = GetHexData(_eepromHexFile, EEPROMSize);
                if (EEPROMSize > LastAddress)
                {
                    EEPROMSize = LastAddress;
                    eepromData = GetHexData(_eepromHexFile, EEPROMSize);
                }
            }
            else
            {
                eepromData = new byte[0];
            }

            return eepromData;
        }

        public byte[] GetHexFlashData()
        {
            // Parses the first Flash file with FlashSize as the size. FlashSize is 0 when the
            // entry has no PartDescription.
            return GetHexData(_flashFile, FlashSize);
        }

        /// <summary>
        /// Reads the whole file in 512-byte chunks after any decryption and signature stripping,
        /// and returns the raw bytes. Errors are wrapped with the file name.
        /// </summary>
        public byte[] GetBinData(string binFileName)
        {
            Stream binStream;
            try
            {
                binStream = GetStream(binFileName).BaseStream;
                // GetStream strips signatures from current-format and plain files but not from
                // legacy-encrypted ones, so this check covers the legacy case.
                if (Security.FirmwareVerification.IsSignedImage(binStream))
                {
                    binStream = Security.FirmwareVerification.StripVerificationInfo(binStream);
                }

                byte[] outputData = null;
                using (MemoryStream ms = new MemoryStream())
                {
                    byte[] buffer = new byte[512];
                    var read = 0;
                    while ((read = binStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        ms.Write(buffer, 0, read);
                    }
                    outputData = ms.ToArray();
                }
                binStream.Close();
                return outputData;
            }
            catch (System.Exception e)
            {
                throw new DeviceVersionManifestException("Unable to load " + binFileName, e);
            }
        }

        public byte[] GetBinFlashData()
        {
            return GetBinData(_flashFile);
        }

        /// <summary>
        /// Opens the file fully decrypted into memory with its signature left in place so that the
        /// signature can be checked. Wireless types use their own check; all others must be both
        /// signed and verified.
        /// </summary>
        static bool IsSignedFirmwareVerified(string FlashFilename, DeviceTypes.Enums.DeviceTypeEnum deviceType)
        {
            using (var flashBaseStream = FirmwareManagerLocal.GetStream(FlashFilename, cryptoStream: false, shouldStripSignature: false))
            {
                if (deviceType.IsWireless())
                {
                    return Security.FirmwareVerification.IsSignedWirelessImage(flashBaseStream.BaseStream);
                }

                if (!Security.FirmwareVerification.IsSignedImage(flashBaseStream.BaseStream)) return false; //we do not accept unsigned images in the location because the FW files are lightly encrypted and are easily reversed
                if (!Security.FirmwareVerification.Verify(flashBaseStream.BaseStream)) return false; //checks the digital signature
            }

            return true;
        }

        /// <summary>
        /// Signing is required for wireless types other than WYE and IZITHUB_4G_ATT, for panels,
        /// for METERPULSE, and for DALLAVIK100 from hardware 7 on. So DALLAVIK100 hardware 6 is
        /// exempt and hardware 7 is not.
        /// </summary>
        static bool IsSignedFirmwareRequired(DeviceTypes.Enums.DeviceTypeEnum deviceType, byte hardwareVersion)
        {
            if (deviceType.IsWireless() && deviceType != DeviceTypes.Enums.DeviceTypeEnum.WYE && deviceType != DeviceTypes.Enums.DeviceTypeEnum.IZITHUB_4G_ATT) return true;
            if (deviceType.IsPanel()) return true; 
            
            if (deviceType == DeviceTypes.Enums.DeviceTypeEnum.METERPULSE) return true;

            if (deviceType == DeviceTypes.Enums.DeviceTypeEnum.DALLAVIK100 && hardwareVersion >= 0x07) return true;

            return false;
        }

        /// <summary>
        /// Legacy files are decrypted as the stream is read, and signatures are stripped.
        /// </summary>
        private StreamReader GetStream(string filename)
        {
            return FirmwareManagerLocal.GetStream(filename, true, true);
        }

        /// <summary>
        /// Legacy files are decrypted fully into memory so that the base stream holds the whole
        /// plaintext, and signatures are stripped.
        /// </summary>
        private StreamReader GetMemoryStream(string filename)
        {
            return FirmwareManagerLocal.GetStream(filename, false, true);
        }

        #region Properties

        public bool hasEEProm { get { return _hasEEProm; } }
        public string FlashName { get { return _flashName; } }
        public string FlashFilename { get { return _flashFile; } }
        //Added for CIT6883
        public List<string> FlashFileNames { get { return _flashFileNames; } }
        public string PartDescriptionName => _partDescriptionName;
        public string PartDescriptionFilename => _partDescriptionFile;
        public string EEPromFilename { get { return _eepromHexFile; } }

        /// <summary>
        /// Flash always starts at address 0, and EndAddr comes from FlashAddress.
        /// </summary>
        public UInt32 StartAddr { get { return 0; } }
        public UInt32 EndAddr { get; set; }

        public UInt32 FlashSize { get; set; }
        public UInt32 EEPROMSize { get; set; }
        public UInt32 PageSize { get; set; }

        public byte[][] Signatures { get; set; }
        public byte InterfaceVersion { get; set; }
        public byte FeatureVersion { get; set; }
        /// <summary>
        /// Built on each read from the two firmware version bytes, so Interface 2 and Feature 5
        /// give 2.5.
        /// </summary>
        public Version Version => new Version(InterfaceVersion, FeatureVersion);
        public byte HardwareVersion => _hardwareVersion;

        /// <summary>
        /// Infers the build number from the flash file name when its major and minor numbers match this definition's version;
        /// otherwise returns the plain version.
        /// </summary>
        /// <returns></returns>
        public Version GetVersionWithInferredBuildNumber()
        {
            if (!String.IsNullOrEmpty(FlashFilename))
            {
                // Takes the first three-part dotted number in the flash name. "fw_2.5.13.enc"
                // gives 2.5.13 when Interface is 2 and Feature is 5; a different major or minor
                // number returns the two-part version. A part above 255 makes byte.Parse throw.
                var match = Regex.Match(FlashName ?? "", @"[0-9]+\.[0-9]+\.[0-9]+");
                if (match.Success)
                {
                    var versionString = match.Value;
                    var splitVersionString = versionString.Split('.');
                    var major = byte.Parse(splitVersionString[0]);
                    var minor = byte.Parse(splitVersionString[1]);
                    if (major == InterfaceVersion && minor == FeatureVersion)
                    {
                        return new Version(InterfaceVersion, FeatureVersion, (int)byte.Parse(versionString.Split('.')[2]));
                    }
                }
            }
            return Version; //fallback
        }

        /// <summary>
        /// Describes whether the device with this firmware version should be tested against the cloud firmware integrity check. 
        /// (Certain devices and / or firmware versions did not previously transmit the CRC.)
        /// </summary>
        [Browsable(false)] //Don't show up in reports
        public bool IsMD5Compatible
        {
            get
            {
                // && binds tighter than ||, so this is false for every lamp node, and for line
                // voltage sensors and meter pulse devices only at hardware 1.
                if (DeviceType == DeviceTypes.Enums.DeviceTypeEnum.GARRIVAN_LAMP_NODE
                    || DeviceType == DeviceTypes.Enums.DeviceTypeEnum.LINE_VOLTAGE_SENSOR && _hardwareVersion == 1
                    || DeviceType == DeviceTypes.Enums.DeviceTypeEnum.METERPULSE && _hardwareVersion == 1)
                {
                    return false;
                }
                else return true;
            }
        }

        #endregion
    }


    /// <summary>
    /// Base type for manifest and firmware loading failures; catching it also catches
    /// UnsignedFirmwareException.
    /// </summary>
    public class DeviceVersionManifestException : System.ApplicationException
    {
        public DeviceVersionManifestException(string msg)
            : base(msg)
        {

        }

        public DeviceVersionManifestException(string msg, Exception innerEx)
            : base(msg, innerEx)
        {

        }
    }

	/// <summary>
	/// Raised when a type that requires signing has a flash image that fails the check. ParseNode
	/// passes it through without wrapping.
	/// </summary>
	public class UnsignedFirmwareException : DeviceVersionManifestException
	{
		public UnsignedFirmwareException(string msg) : base (msg) { }
		public UnsignedFirmwareException(string msg, Exception innerEx) : base (msg, innerEx) { }
	}

    /// <summary>
    /// Static helpers that read and write firmware files; the name-based file operations resolve
    /// against DefaultFirmwareDirectory.
    /// </summary>
    public static class FirmwareManagerLocal
    {
        /// <summary>
        /// Path.Combine returns the second argument when it is rooted, so a full path also works
        /// here, and ClearDownloadedFirmware depends on that.
        /// </summary>
        public static void DeleteFile(string filename)
        {
            if (File.Exists(Path.Combine(DeviceVersionManifest.DefaultFirmwareDirectory, filename)))
            {
                File.Delete(Path.Combine(DeviceVersionManifest.DefaultFirmwareDirectory, filename));
            }
        }

        /// <summary>
        /// The destination is deleted first because File.Copy without overwrite fails when the file
        /// exists. A missing source leaves no destination file.
        /// </summary>
        static void CopyFile(string sourceFilename, string destFilename)
        {
            DeleteFile(destFilename);
            var source = Path.Combine(DeviceVersionManifest.DefaultFirmwareDirectory, sourceFilename);
            if (File.Exists(source))
            {
                var dest = Path.Combine(DeviceVersionManifest.DefaultFirmwareDirectory, destFilename);
                File.Copy(source, dest);
            }
        }

        /// <summary>
        /// Appends the encryption extension when the name lacks it, and deletes any earlier
        /// encrypted copy. FileMode.Create truncates an existing file.
        /// </summary>
        public static void SaveEncryptedFile(string filename, Stream stream)
        {
            if (!filename.Contains(Security.FirmwareEncryption.EXTENSION))
            {
                DeleteFile(filename + Security.FirmwareEncryption.EXTENSION);
            }
            using (var encrypted = Security.FirmwareEncryption.EncryptStream(stream))
            {
                var newFilename = filename.Contains(Security.FirmwareEncryption.EXTENSION) ? filename : filename + Security.FirmwareEncryption.EXTENSION;
                using (FileStream fs = new FileStream(Path.Combine(DeviceVersionManifest.DefaultFirmwareDirectory, newFilename), FileMode.Create, FileAccess.Write))
                {

                    fs.Write(encrypted.ToArray(), 0, (int)encrypted.Length);
                    fs.Flush();
                }
            }
        }

        /// <summary>
        /// Buffers the whole input in memory. The file is deleted first so that OpenOrCreate, which
        /// does not truncate, leaves no bytes from an older, longer file.
        /// </summary>
        public static void SaveFile(string filename, Stream stream)
        {
            DeleteFile(filename);
            using (MemoryStream memoryStream = new MemoryStream())
            {
                stream.CopyTo(memoryStream);
                using (FileStream fs = new FileStream(Path.Combine(DeviceVersionManifest.DefaultFirmwareDirectory, filename), FileMode.OpenOrCreate, FileAccess.Write))
                {

                    fs.Write(memoryStream.ToArray(), 0, (int)memoryStream.Length);
                    fs.Flush();
                }
            }
        }
        /// <summary>
        /// Stores file names with the encryption extension appended unless a name is empty or
        /// already ends with it, which matches the names SaveEncryptedFile writes. IZITHUB_4G_ATT
        /// names are stored as given. The update always targets the default manifest, because the
        /// imported-manifest flag is not passed.
        /// </summary>
        public static void UpdateManifest(DeviceVersionManifest manifest, DeviceTypes.Enums.DeviceTypeEnum deviceType, byte hardwareVersion, byte interfaceVersion, byte featureVersion,
                                          string flashName, string eepromName, string partDescriptionName, string flashAddress)
        {
            if (deviceType != DeviceTypes.Enums.DeviceTypeEnum.IZITHUB_4G_ATT)
            {
                manifest.UpdateDeviceDefinition(deviceType.GetDeviceClass(), deviceType, hardwareVersion, interfaceVersion, featureVersion,
                                            (String.IsNullOrEmpty(flashName) || flashName.EndsWith(Security.FirmwareEncryption.EXTENSION)) ? flashName : flashName + Security.FirmwareEncryption.EXTENSION,
                                            (String.IsNullOrEmpty(eepromName) || eepromName.EndsWith(Security.FirmwareEncryption.EXTENSION)) ? eepromName : eepromName + Security.FirmwareEncryption.EXTENSION,
                                            (String.IsNullOrEmpty(partDescriptionName) || partDescriptionName.EndsWith(Security.FirmwareEncryption.EXTENSION)) ? partDescriptionName : partDescriptionName + Security.FirmwareEncryption.EXTENSION,
                                            flashAddress);
            }
            else
            {
                manifest.UpdateDeviceDefinition(deviceType.GetDeviceClass(), deviceType, hardwareVersion, interfaceVersion, featureVersion,
                                                                            flashName, //does not need Encryption
                                                                            eepromName,
                                                                            partDescriptionName,
                                                                            flashAddress);
            }
        }

        /// <summary>
        /// Chooses the handling by extension: legacy files are TripleDES-decrypted, current
        /// encrypted files go through DecryptStream, and all others are read as they are.
        /// Signatures are stripped only on the current and plain paths, and only when
        /// shouldStripSignature is set.
        /// </summary>
        public static StreamReader GetStream(string filepath, bool cryptoStream = true, bool shouldStripSignature = true)
        { 
            var sanitizedFilePath = Security.Utilities.SanitizePath(filepath);
            // A path outside the accepted extension list is refused before any file is opened.
            if (!Security.Utilities.ValidateFilePath(sanitizedFilePath, ".bin", ".hex", ".img", ".xml", ".apk", Security.FirmwareEncryption.EXTENSION, Security.FirmwareEncryption.LEGACYEXTENSION))
            {
                throw new Exception("Invalid firmware path");
            }
            Stream fs = File.Open(filepath, FileMode.Open, FileAccess.Read, FileShare.Read);

            if (Path.GetExtension(filepath).Equals(Security.FirmwareEncryption.LEGACYEXTENSION, StringComparison.CurrentCultureIgnoreCase))
            {
                var tdes = TripleDES.Create();
                tdes.IV = IV;
                tdes.Key = key;

                var transform = tdes.CreateDecryptor();
                var crypto = new CryptoStream(fs, transform, CryptoStreamMode.Read);
                // With cryptoStream true, the reader decrypts as it reads. Otherwise the whole
                // file is decrypted into a MemoryStream that is rewound to position 0, and the
                // file handle is closed.
                if (cryptoStream)
                {
                    return new StreamReader(crypto);
                }
                else
                {
                    MemoryStream memoryStream = new MemoryStream();
                    crypto.CopyTo(memoryStream);
                    crypto.Close();
                    memoryStream.Position = 0;
                    return new StreamReader(memoryStream);
                }
            }
            else if (Path.GetExtension(filepath)
                    .Equals(Security.FirmwareEncryption.EXTENSION, StringComparison.CurrentCultureIgnoreCase))
            {
                try
                {
                    fs = Security.FirmwareEncryption.DecryptStream(fs);
                }
                catch (System.Exception e)
                {
                    // A decryption failure gets a message that tells the user to clear firmware
                    // and download it again.
                    throw new DeviceVersionManifestException("Could not decrypt file. Try clearing firmware and re-downloading from the cloud.", e);
                }
                
                if (shouldStripSignature && Security.FirmwareVerification.IsSignedImage(fs))
                {
                    fs = Security.FirmwareVerification.StripVerificationInfo(fs);
                }
                
                return new StreamReader(fs);
            }
            else
            {
                if (shouldStripSignature && Security.FirmwareVerification.IsSignedImage(fs))
                {
                    fs = Security.FirmwareVerification.StripVerificationInfo(fs);
                }
                return new StreamReader(fs);
            }
        }

		/// <summary>
		/// Only firmware files downloaded from the cloud.
		/// </summary>
		public static void ClearDownloadedFirmware()
		{
			// Deletes the downloaded .lfw and .tar files, resets the manifest from the default
			// template, and rebuilds the shared instance with no imported folder and fallback on.
			// The copy must come before the rebuild so the new instance reads the reset file.
			foreach (var file in Directory.GetFiles(DeviceVersionManifest.DefaultFirmwareDirectory, "*.lfw"))
			{
				FirmwareManagerLocal.DeleteFile(file);
			}
			foreach (var file in Directory.GetFiles(DeviceVersionManifest.DefaultFirmwareDirectory, "*.tar"))
			{
				FirmwareManagerLocal.DeleteFile(file);
			}
			FirmwareManagerLocal.CopyFile(DeviceVersionManifest.MANIFEST_DEFAULT_TEMPLATE_FILE, DeviceVersionManifest.MANIFEST_FILE);
			DeviceVersionManifest.refreshInstance(null, true);
		}

        #region Firmware encryption keys

        // Placeholder: supply the legacy firmware key and IV
        private static byte[] key = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0a, 0x0b, 0x0c, 0x0d, 0x0e, 0x0f, 0x10, 0x11, 0x12, 0x13, 0x14, 0x15, 0x16, 0x17, 0x18 };
        /// <summary>
        /// Key and IV for the legacy TripleDES path in GetStream. The key is 24 bytes and the IV 8,
        /// lengths that TripleDES accepts.
        /// </summary>
        private static byte[] IV = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
        #endregion
    }


	/// <summary>
	/// Thrown when a HEX file cannot be parsed.
	/// </summary>
	public class HexParserException : System.ApplicationException
	{
		/// <summary>
		/// Keeps the number of the input line that failed so callers can report it.
		/// </summary>
		public HexParserException(string msg, int lineNum)
			: base(msg)
		{ _lineNumber = lineNum; }

		public HexParserException(string msg, int lineNum, Exception innerEx)
			: base(msg, innerEx)
		{ _lineNumber = lineNum; }

		int _lineNumber;

		public int LineNumber
		{
			get { return _lineNumber; }
		}
	}
}
