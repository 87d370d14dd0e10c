using System;
using GARRIVAN.Domain;
using GARRIVAN.Irb;
using System.Threading;
using System.Threading.Tasks;
using System.Security.Cryptography;
using System.Linq;
using GARRIVAN.Bacnet;
using GARRIVAN.Diagnostics;

namespace GARRIVAN.Domain.CommissioningProcesses
{
	public class WiredWriteFirmware : ICommissioningProcess
	{
		private readonly byte[] writeData;
		private byte[][] signatures;
		private readonly SerialNumber deviceID;
		private readonly bool isMD5Compatible;
		private readonly string flashFileName;
		private readonly IIrbConnection connection;

		private readonly uint sourceSerialNumber;
		private DateTime bootLoadTime;
		private uint pageSize;
		private byte bootVersion;
		private readonly uint startAddress;
		private readonly bool hasEEProm;    //these are used to do the eeprom
		private readonly byte[] eepromData;    //these are used to do the eeprom
		private uint endAddress;
		private const int MAX_BLOCK_SIZE = 256;
		private const int BL_MSG_RETRIES = 8;
		private const int PROCESS_RETRY_COUNT = 3;	// retries to execute a process
		private readonly bool bSilenceTraffic;
		private readonly bool doDelay = true;
		private readonly DeviceTypes.PTP_DEVICE_TYPE ptpType;
		private readonly byte hwVersion;
		private readonly Version fwVersion;

		public WiredWriteFirmware(SerialNumber deviceID, DeviceFirmware.ProcessorDefinition processorDefinition, byte[] writeData, IIrbConnection connection, bool bSilenceTraffic = true, DeviceTypes.PTP_DEVICE_TYPE ptpType = default(DeviceTypes.PTP_DEVICE_TYPE), byte hwVersion = 0, bool doDelay = true, uint sourceSerialNumber = 0xFFFF1111u)
		{
			if (processorDefinition == null)
			{
				throw new ArgumentNullException(nameof(processorDefinition));
			}

			this.connection = connection;

			this.deviceID = deviceID;
			this.writeData = writeData;
			this.isMD5Compatible = processorDefinition.IsMD5Compatible;
			this.signatures = processorDefinition.Signatures;
			this.bootLoadTime = DateTime.Now;
			this.pageSize = processorDefinition.PageSize;
			this.bootVersion = 0;
			this.startAddress = processorDefinition.StartAddr;
			this.flashFileName = processorDefinition.FlashFilename;
			this.hasEEProm = processorDefinition.hasEEProm;
			this.eepromData = processorDefinition.GetEEPROMData();
			this.endAddress = processorDefinition.EndAddr;
			this.bSilenceTraffic = bSilenceTraffic;
			this.ptpType = ptpType;
			this.hwVersion = hwVersion;
			this.fwVersion = processorDefinition.Version;
			this.doDelay = doDelay;
			this.sourceSerialNumber = sourceSerialNumber;
		}

		public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
		{
			if (token.IsCancellationRequested)
			{
				return false;
			}

			progress?.Report(string.Format("[{0}]: Beginning update process...", deviceID));

			if (bSilenceTraffic)
			{
				// Bootloader mode is entered only when silencing is on. Every exit path then sends
				// the matching exit, so silence is not left on.
				await new StartBootloaderMode(connection, doDelay, sourceSerialNumber).Execute(progress, token);
			}

			bool result = false;

			result = await ExecuteProcess(new WiredInitializeProcessor(deviceID, connection, doDelay, sourceSerialNumber), progress, token);
			if (!result || token.IsCancellationRequested)
			{
				return await ExitFirmwareUpdate(result, progress, token);
			}

			result = await ExecuteProcess(new WiredCheckProcessorName(deviceID, "AVRBOOT", connection), progress, token);
			if (!result || token.IsCancellationRequested)
			{
				return await ExitFirmwareUpdate(result, progress, token);
			}

			result = await ExecuteProcess(new WiredCheckSignature(deviceID, signatures, connection), progress, token);
			if (!result || token.IsCancellationRequested)
			{
				return await ExitFirmwareUpdate(result, progress, token);
			}

			var pageProcess = new WiredGetProcessorPageSize(deviceID, pageSize, connection);
			result = await ExecuteProcess(pageProcess, progress, token);
			if (!result || token.IsCancellationRequested)
			{
				return await ExitFirmwareUpdate(result, progress, token);
			}
			pageSize = pageProcess.GetPageSize();

			var bootVersionProcess = new WiredGetBootVersion(deviceID, connection);
			result = await ExecuteProcess(bootVersionProcess, progress, token);
			if (!result || token.IsCancellationRequested)
			{
				return await ExitFirmwareUpdate(result, progress, token);
			}

			bootVersion = bootVersionProcess.GetBootVersion();
			// Only bootloader versions 16, 17 and 18 are accepted. Version 18 also changes how the
			// device is restarted at the end.
			if ((bootVersion != 16) && (bootVersion != 17) && (bootVersion != 18))
			{
				progress?.Report($"[{deviceID}]: Invalid bootloader version {bootVersion}");
				return await ExitFirmwareUpdate(false, progress, token);

			}

			uint currentAddress = startAddress;
			// Each block sent within a page is capped at 256 bytes, even when the processor's page
			// is larger.
			uint blockSize = pageSize;
			if (blockSize > MAX_BLOCK_SIZE)
			{
				blockSize = MAX_BLOCK_SIZE;
			}

			// erase the first page of flash we will update, needed for firmware check comparison
			result = await ExecuteProcess(new WiredErasePage(deviceID, 0, connection), progress, token);
			if (!result || token.IsCancellationRequested)
			{
				return await ExitFirmwareUpdate(result, progress, token);
			}

			// attempt to erase master bootloader (uv, ddp)
			result = await ExecuteProcess(new WiredErasePage(deviceID, 0xFFFF, connection), progress, token);
			if (!result || token.IsCancellationRequested)
			{
				return await ExitFirmwareUpdate(result, progress, token);
			}

			// The file type is chosen by the file name. For hex images, the first page is skipped,
			// a safety jump is installed, and page 0 is written last.
			if (flashFileName.Contains(".hex"))
			{
				// for hex file uploads, we need to add in the safety jump instructions
				result = await ExecuteProcess(new WiredAddSafetyJump(deviceID, connection), progress, token);
				if (!result || token.IsCancellationRequested)
				{
					return await ExitFirmwareUpdate(result, progress, token);
				}
				// we need to jump a page on the write if we are writing a hex file (since we will download the first page at the very end).
				currentAddress = startAddress + pageSize;
			}
			else
			{
				// For non-hex images, the last address is taken from the data length. For example,
				// 4096 bytes end at address 4095.
				endAddress = (uint)(writeData.Length - 1);
			}

			// write the flash
			result = await WriteFile(currentAddress, endAddress, blockSize, writeData, MemoryEnum.Flash, progress, token);
			if (!result)
			{
				progress?.Report($"[{deviceID}]: Failed writing file.");
				return await ExitFirmwareUpdate(result, progress, token);
			}

			// if we are writing a hex, we need go back to first page and write those bytes
			if (flashFileName.Contains(".hex"))
			{
				// clear out so that we don't need to use the safety jump instruction, we have everything uploaded first...
				await ExecuteProcess(new WiredErasePage(deviceID, 0, connection), progress, token);
				// The hex first page covers start to start plus page size minus one. For example,
				// with start 0 and a page size of 128, it covers 0 to 127.
				result = await WriteFile(startAddress, startAddress + pageSize - 1, blockSize, writeData, MemoryEnum.Flash, progress, token);
			}

			// verify the checksum of the file
			if (result && isMD5Compatible)
			{
				// The MD5 check runs without a cancellation token so that the result still
				// reflects the device after a cancel.
				if (!await IsValidMD5Checksum(progress, CancellationToken.None).ConfigureAwait(false))
				{
					progress?.Report(string.Format("[{0}]: MD5 checksum did not match...", deviceID));
					// On a mismatch, a file-check pass runs and the MD5 is compared once more.
					var checkFileProcess = new WiredCheckFileWrite(deviceID, writeData, pageSize, bootVersion, bootLoadTime, connection, bSilenceTraffic, 0xFFFF1111u);
					result = await checkFileProcess.Execute(progress, token).ConfigureAwait(false);
					if (result)
					{
						result = await IsValidMD5Checksum(progress, CancellationToken.None).ConfigureAwait(false);
					}
				}
			}

			if (!result)
			{
				return await ExitFirmwareUpdate(result, progress, token);
			}

			progress?.Report($"[{deviceID}]: Flash successfully transferred");

			// write eeprom
			if ((result || !isMD5Compatible) && hasEEProm)
			{
				progress?.Report($"[{deviceID}]: Writing EEPROM...");
				// EEPROM addresses start at 0 and end at its length minus one.
				result = await WriteFile(0, (uint)(eepromData.Length - 1), blockSize, eepromData, MemoryEnum.EEProm, progress, token);
				if (!result)
				{
					progress?.Report($"[{deviceID}]: Failed writing EEPROM.");
					return await ExitFirmwareUpdate(result, progress, token);
				}
			}

			if (!token.IsCancellationRequested)
			{
				if (result && flashFileName.Contains(".hex"))
				{
					// reset and start the application program counter
					await new WiredRestartProcessor(deviceID, connection).Execute(progress, CancellationToken.None).ConfigureAwait(false);
				}
				else if (result || !isMD5Compatible)
				{
					// Bootloader version 18 needs its own setup-and-jump step, and a failure there
					// exits the update. Other versions use the plain restart, whose result is not
					// checked.
					if (bootVersion == 18)
					{
						// setup and jump to bootloader
						var setupResult = await ExecuteProcess(new WiredRestartProcessorV18(deviceID, connection), progress, token);
						if (!setupResult)
						{
							return await ExitFirmwareUpdate(setupResult, progress, token);
						}
					}
					else
					{
						await new WiredRestartProcessor(deviceID, connection).Execute(progress, CancellationToken.None).ConfigureAwait(false);
					}
				}
			}
			else
			{
				progress?.Report(String.Format("[{0}]: ERROR device did not complete the firmware update. The device is inoperable until a firmware update is completed.", deviceID));
				result = false;
			}

			if (bSilenceTraffic)
			{
				// Since the device may have been checked into the bootloader, turn off any silence until it re-attempts the check in
				await new ExitBootloaderMode(connection, true, sourceSerialNumber).Execute(progress, token);
			}

			return result;
		}

		private async Task<bool> WriteFile(uint currentAddress, uint endAddress, uint blockSize, byte[] data, MemoryEnum memory, IProgress<string> progress, CancellationToken token)
		{
			int retryCount = 0;

			bool result = true;
			// Addresses are inclusive, so the range is done once the current address passes the
			// end address. The loop stops once eight consecutive page writes have failed, because
			// a success resets the retry count.
			while (retryCount < BL_MSG_RETRIES)
			{

				// When the current address passes the end address, the range counts as done and
				// progress reports 100.
				if (endAddress + 1 == currentAddress)
				{
					progress?.Report($"Progress, {deviceID}, 100");
					return result;
				}

				// One page is written per pass. For example, with a page size of 128 and current
				// address 256, the page ends at 384, or just past the end address if that is smaller.
				var currentPageEnd = currentAddress + pageSize;
				if (currentPageEnd > endAddress + 1)
				{
					currentPageEnd = endAddress + 1;
				}

				var process = new WiredWritePage(deviceID, data, blockSize, currentAddress, currentPageEnd, currentAddress, bootVersion, bootLoadTime, memory, connection, bSilenceTraffic, sourceSerialNumber);
				result = await process.Execute(progress, token).ConfigureAwait(false);
				if (!result)
				{
					// After a failed page write, the processor is unlocked and, for flash only,
					// the page is erased before the next retry. EEPROM is retried without an
					// erase.
					if (await ExecuteProcess(new WiredUnlockProcessor(deviceID, connection), null, token))
					{
						// The page index is the byte address divided by the page size. For
						// example, address 384 with a page size of 128 is page 3.
						uint nPage = currentAddress / pageSize;

						if (memory == MemoryEnum.Flash)
						{
							var eraseProcessResult = await ExecuteProcess(new WiredErasePage(deviceID, (ushort)nPage, connection), null, token);
							if (!eraseProcessResult)
							{
								progress?.Report(string.Format("[{0}]: Failed erasing page {1}.", deviceID, nPage));
							}
						}
					}
					else
					{
						progress?.Report(string.Format("[{0}]: Failed unlocking processor.", deviceID));
					}

					if (token.IsCancellationRequested)
					{
						return false;
					}

					++retryCount;
				}
				else
				{
					// The write process reports how far it got, so the next pass starts from the
					// address it returned.
					currentAddress = process.CurrentAddress;
					// This is the percentage of the end address already covered. For example, with
					// end 1000 and current 500, it gives (1000 - 501) * 100 / 1000 = 49.
					progress?.Report(string.Format("Progress, {0}, {1}", deviceID, ((endAddress - (endAddress - currentAddress + 1)) * 100) / endAddress));
					retryCount = 0;
				}

				// The boot-load time from every attempt, including failed ones, is carried into
				// the next page write.
				bootLoadTime = process.BootLoadTime;
			}

			return result;
		}

		private async Task<bool> WritePTPType(IProgress<string> progress, CancellationToken token)
		{
			int retryCount = 0;

			bool result = false;
			// A success resets the retry count and also ends the loop, so the loop exits either on
			// success or after eight failures.
			while (!result && retryCount < BL_MSG_RETRIES )
			{
				// The MD5 of the whole image is sent with the device type. It is recomputed on
				// every attempt.
				byte[] md5 = null;

				using (var currentAssemblyMD5 = MD5.Create())
				{
					md5 = currentAssemblyMD5.ComputeHash(writeData);
				}

				var process = new WiredSelectDeviceType(deviceID, ptpType, hwVersion, fwVersion, writeData.Length, md5, connection);
				// The device-type write itself ignores cancellation; cancellation is only checked
				// after a failed attempt.
				result = await process.Execute(progress, CancellationToken.None).ConfigureAwait(false);
				if (!result)
				{
					if (!await ExecuteProcess(new WiredUnlockProcessor(deviceID, connection), null, token))
					{
						progress?.Report(string.Format("[{0}]: Failed unlocking processor.", deviceID));
					}

					if (token.IsCancellationRequested)
					{
						return false;
					}

					++retryCount;
				}
				else
				{
					progress?.Report(string.Format("[{0}]: Sent PTP Type.", deviceID));
					retryCount = 0;
				}
			}

			return result;
		}

		private async Task<bool> IsValidMD5Checksum(IProgress<string> progress, CancellationToken token)
		{
			// this is a bootloader 17+ command to get the flash checksum that was computed as its being written
			var process = new WiredGetMD5Checksum(deviceID, (uint)writeData.Length, 'a', connection, true);
			await process.Execute(progress, token).ConfigureAwait(false);
			var actualMD5Checksum = process.Bytes;

			string returnMD5StrVersion = "";
			string fileMD5StrVersion = "";
			// The device's digest is turned into uppercase hex so it can be compared with the
			// local hash.
			foreach (var val in actualMD5Checksum)
			{
				returnMD5StrVersion += val.ToString("X2");
			}

			// A reply that reads as the single byte 3F is treated as a pass with no comparison.
			// Any other reply must match the MD5 of the whole image.
			if (!returnMD5StrVersion.Equals("3F"))
			{

				using (var currentAssemblyMD5 = MD5.Create())
				{
					fileMD5StrVersion = BitConverter.ToString(currentAssemblyMD5.ComputeHash(writeData)).Replace("-", "").ToUpper();
				}
				return returnMD5StrVersion == fileMD5StrVersion;
			}

			return true;
		}

		private async Task<bool> ExitFirmwareUpdate(bool result, IProgress<string> progress, CancellationToken token)
		{
			if (bSilenceTraffic)
			{
				// Since the device may have been checked into the bootloader, turn off any silence until it re-attempts the check in
				await new ExitBootloaderMode(connection, true, 0xFFFF1111u).Execute(progress, CancellationToken.None);
			}

			// Cancellation turns even a successful step into a failure for the caller.
			if (!result || token.IsCancellationRequested)
			{
				return false;
			}

			return true;
		}

		private async Task<bool> ExecuteProcess(ICommissioningProcess process, IProgress<string> progress, CancellationToken token)
		{
			// retry the process a few times before giving up
			int nRetries = 0;
			while( nRetries < PROCESS_RETRY_COUNT )
			{
				bool result = await process.Execute(progress, token).ConfigureAwait(false);
				// A cancelled run returns that attempt's result at once, with no recovery and no
				// retry.
				if( result || token.IsCancellationRequested ) 
				{
					return result;
				}

				// Before each retry, wake bytes are sent and bootloader mode is re-checked. The
				// boot-load time that check returns is then used by later writes.
				await new WiredSendWakeupBytes(connection).Execute(progress, token).ConfigureAwait(false);
				var checkBootLoaderMode = new WiredCheckBootLoaderMode(false, bootLoadTime, connection, sourceSerialNumber);

				await checkBootLoaderMode.Execute(progress, token).ConfigureAwait(false);
				bootLoadTime = checkBootLoaderMode.BootLoadTime;

				// try it one more time if not successful
				nRetries++;
			}

			return false;
		}
	}
}
