using GARRIVAN.DeviceTypes;
using GARRIVAN.DeviceTypes.Enums;
using Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace GARRIVAN.LMBRAPI
{
  public class MessageEventArgs : EventArgs
  {
    public MessageEventArgs(string message) => Message = message;
    public string Message { get; set; }
  }

  public class WirelessDeviceDiscoveryEventArgs : EventArgs
  {
    /// <summary>
    /// The WirelessDeviceCollection being passed around contains control destination and source records, which are mostly opaque to the consumer of this event.
    /// </summary>
    public WirelessDeviceCollection Devices { get; set; }

    /// <summary>
    /// Are there more devices discovered than before?
    /// </summary>
    public bool NewDevicesFound { get; set; }

    public WirelessDeviceDiscoveryEventArgs(WirelessDeviceCollection devices, bool newDevicesFound)
    {
      Devices = devices;
      NewDevicesFound = newDevicesFound;
    }
  }

  public class WirelessDeviceVerifyEventArgs : EventArgs
  {
    public WebApiDevice Device { get; set; }
    public WirelessDeviceVerifyEventArgs(WebApiDevice device)
    {
      Device = device;
    }
  }

  /// <summary>
  /// This process repeats a scan, hop count and location sync every ten seconds until cancelled,
  /// and it can be paused.
  /// </summary>
  public class DeviceDiscoveryProcess
  {
    private string masterLmbrId;
    private string defaultLMBRID { get; set; }
    /// <summary>
    /// Contains all LMBR information (and its cloud ID) connected to our account
    /// </summary>
    private Dictionary<string, LmbrApiConsumer> allLMBRsById { get; set; }
    /// <summary>
    /// Discovered devices are stored by the LMBR that found them.
    /// </summary>
    private WirelessDeviceCollection devicesByNetwork { get; set; }
    private int foundDeviceCount { get; set; }
    /// <summary>
    /// Setting Paused stops further scans. PauseComplete becomes true on the next pass through the
    /// loop, once the current scan has finished.
    /// </summary>
    public bool Paused;
    public bool PauseComplete;

    /// <summary>
    /// Initializes a new instance of DeviceDiscoveryProcess.  This process provides a complete device discovery, hop calculation, read device operation.
    /// </summary>
    /// <param name="masterLmbrId">The LMBR that we are going to instruct to do the bulk of the requesting.  Typically, this is going to be the gateway (hop 0) LMBR.</param>
    /// <param name="defaultLMBRID">When set, only devices of this LMBR are scanned.</param>
    /// <param name="allLMBRsById">A collection of all the LMBRs to search through.</param>
    /// <param name="devicesByNetwork">The collection the discovered devices are merged into.</param>
    public DeviceDiscoveryProcess(string masterLmbrId, string defaultLMBRID, Dictionary<string, LmbrApiConsumer> allLMBRsById, WirelessDeviceCollection devicesByNetwork)
    {
      this.masterLmbrId = masterLmbrId;
      this.allLMBRsById = allLMBRsById;
      this.defaultLMBRID = defaultLMBRID;
      this.devicesByNetwork = devicesByNetwork;
      Paused = false;
      PauseComplete = false;
    }

    public async Task Commission(CancellationToken ct, IProgress<EventArgs> progress)
    {
      // A missing or null master consumer stops the process early, because every scan goes through
      // it.
      if (!this.allLMBRsById.ContainsKey(masterLmbrId) || this.allLMBRsById[masterLmbrId] == null)
      {
        progress.Report(new MessageEventArgs("Invalid LMBRs."));
        return;
      }
      this.foundDeviceCount = 0;
      while (!ct.IsCancellationRequested)
      {
        try
        {
          // Run the Discovery process.
          if (!Paused)
          {
            PauseComplete = false;
            await ScanLoop(progress, ct).ConfigureAwait(false);
            if (ct.IsCancellationRequested)
            {
              PauseComplete = true;
              return; // Get out before we call delay
            }
          }
          // Added this so that the PauseComplete indication can remain True long enough for my polling loop to check once a second. 
          if (Paused) PauseComplete = true;

          // The delay runs even while paused, so a pause is noticed within about ten seconds.
          // Cancelling the token during the delay throws into the catch below and then ends the
          // loop.
          await Task.Delay(10000, ct).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
          // A failed pass is logged and the loop keeps going, so one bad scan does not stop
          // discovery.
          this.allLMBRsById[masterLmbrId].Log("Exception in DeviceDiscoveryProcess.", LogType.Error, ex);
        }
      }
      Paused = false;
      PauseComplete = true;
    }

    private async Task ScanLoop(IProgress<System.EventArgs> progress, CancellationToken ct)
    {
      progress.Report(new MessageEventArgs("Scanning for new devices..."));
      try
      {
        WirelessDeviceCollection devices;

        if (string.IsNullOrWhiteSpace(defaultLMBRID))
        {
          devices = await allLMBRsById[masterLmbrId].GetAllDevicesByNetwork(ct).ConfigureAwait(false);
        }
        else
        {
          // The master is asked for one LMBR's devices. Any other network keys in the reply are
          // removed so that only that LMBR's devices are merged.
          devices = await allLMBRsById[masterLmbrId].GetAllDevicesByLMBR(defaultLMBRID, ct).ConfigureAwait(false);

          // The keys are copied with ToList so that entries can be removed while looping.
          foreach (var id in devices.Keys.ToList())
          {
            if (id != defaultLMBRID)
            {
              devices.Remove(id);
            }
          }
        }

        // Merges the discovered devices into the collection.
        this.devicesByNetwork.Merge(devices);
      }
      catch (JsonSerializationException)
      {

      }

      // Calculates the number of hops for each device
      await GetHops(progress, ct).ConfigureAwait(false);

      // Calculates the new total devices found in this process.
      int newDevices = this.devicesByNetwork.DeviceCount - this.foundDeviceCount;
      // Because the count is kept across passes, newDevices is the increase since the last pass.
      // For example, 12 devices before and 15 now gives 3.
      this.foundDeviceCount = this.devicesByNetwork.DeviceCount;
      progress.Report(new MessageEventArgs($"{newDevices} new devices found."));
      progress.Report(new WirelessDeviceDiscoveryEventArgs(this.devicesByNetwork, newDevices > 0));

      // If there are any new devices (hops are more stable than rssi, which updates quite often)
      if (newDevices > 0)
      {
        progress.Report(new MessageEventArgs("Reading device locations..."));
        // Locations are read again only when the device count has grown, which saves a request on
        // every pass.
        var parentLocationLookup = await allLMBRsById[masterLmbrId].GetDeviceLocations(ct).ConfigureAwait(false);
        foreach (var network in this.devicesByNetwork)
        {
          foreach (var item in network.Value)
          {
            // Parsing and reformatting the id gives the address in its standard written form so it
            // matches the lookup keys. An id that is not an IP address throws here.
            var networkIp = IPAddress.Parse(item.id).ToString();
            if(parentLocationLookup.ContainsKey(networkIp) && item.location_id != parentLocationLookup[networkIp])
            {
              item.location_id = parentLocationLookup[networkIp];
            }
          }
        }
      }
    }

    /// <summary>
    /// Retrieves a list of hops associated to the devices being discovered.
    /// </summary>
    private async Task GetHops(IProgress<EventArgs> progress, CancellationToken ct)
    {

      List<string> allLmbrIDs;
      {
        if (string.IsNullOrWhiteSpace(defaultLMBRID))
        {
          allLmbrIDs = allLMBRsById.Keys.ToList();
        }
        else
        {
          allLmbrIDs = new List<string>();
          allLmbrIDs.Add(defaultLMBRID);
        }
      }
      {
        progress.Report(new MessageEventArgs("Reading routes tables..."));
        foreach (string lmbrID in allLmbrIDs)
        {
          try
          {
            // LMBRs are queried one after another. A failure in one skips only that LMBR.
            int unfoundDeviceCount = await Task.Run(() => GetHopsForLMBR(lmbrID, ct)).ConfigureAwait(false);
            if (unfoundDeviceCount > 0)
            {
              progress.Report(new MessageEventArgs($"{unfoundDeviceCount} device(s) not found in LMBR {lmbrID}'s route table."));
            }
          }
          catch (Exception)
          {
            // One of these routine standard messages command could end up failing if for some reason this LMBR was removed from the process while we were waiting for information to come
            // back. We'll just do nothing and move on to the next LMBR in the list.
          }
        }
      }
    }

    private async Task<int> GetHopsForLMBR(string lmbrID, CancellationToken ct)
    {
      // Sometimes there are devices seen on the site in the process of adding that don't exist in the device list yet.
      int unfoundDeviceCount = 0;

      // Gets a list of routes associated with this lmbr
      var allRoutes = (await allLMBRsById[lmbrID].GetRoutesLog(ct).ConfigureAwait(false)).data.GetRoutes();
      if (null == allRoutes)
      {
        allRoutes = new List<Route>();
      }

      // Builds a temporary dictionary which will map the device's MAC to its hops count on the route table.
      Dictionary<string, int> hopsByMac = new Dictionary<string, int>();
      foreach (var route in allRoutes)
      {
        string MAC = StingExtensions.ConvertIPv6ToCloudMAC(route.TargetAddress);
        // If a MAC appears in more than one route, the last route wins.
        hopsByMac[MAC] = route.CountHops(allRoutes);
      }

      // Indexing by lmbrID expects the collection to already hold this LMBR's network, and the
      // catch in GetHops handles the case where it does not.
      foreach (WebApiDevice device in devicesByNetwork[lmbrID])
      {
        if (hopsByMac.ContainsKey(device.MacAddress))
        {
          device.hops = hopsByMac[device.MacAddress];
        }
        else
        {
          // A device missing from the route table has its hops cleared, so an old count is not
          // kept.
          device.hops = null;
          unfoundDeviceCount++;
        }
      }
      return unfoundDeviceCount;
    }
  }

  public class DeviceVerificationProcess
  {
    /// <summary>
    /// Contains all LMBR information (and its cloud ID) connected to our account
    /// </summary>
    private Dictionary<string, LmbrApiConsumer> allLMBRsById { get; set; }
    /// <summary>
    /// Discovered devices are stored by the LMBR that found them.
    /// </summary>
    private WirelessDeviceCollection devicesByNetwork { get; set; }
    private ConcurrentQueue<WebApiDevice> readPriority { get; set; }
    /// <summary>
    /// The bound of 8 limits how many devices can wait between the producer and the four consumers.
    /// </summary>
    private BlockingCollection<Tuple<string, WebApiDevice>> deviceQueue { get; set; }
    private const int NumberOfConsumers = 4;
    /// <summary>
    /// Holds devices that are queued or being read, so the producer does not queue the same device
    /// twice. Access is always under a lock on this set.
    /// </summary>
    private HashSet<WebApiDevice> inProgress { get; set; }
    private const int Retries = 5;

    public DeviceVerificationProcess(Dictionary<string, LmbrApiConsumer> allLMBRsById, WirelessDeviceCollection devicesByNetwork, ConcurrentQueue<WebApiDevice> readPriority = null)
    {
      this.allLMBRsById = allLMBRsById;
      this.devicesByNetwork = devicesByNetwork;
      this.readPriority = readPriority ?? new ConcurrentQueue<WebApiDevice>();
      deviceQueue = new BlockingCollection<Tuple<string, WebApiDevice>>(8);
      inProgress = new HashSet<WebApiDevice>();
    }

    /// <summary>
    /// This process detects devices that don't know their device type yet.  Also syncrhonizes down any location changes from the web.
    /// </summary>
    public async Task Commission(CancellationToken ct, IProgress<System.EventArgs> progress)
    {
      // Assemble our tasks.
      Task producerTask = Task.Run(() => Producer(ct));
      List<Task> consumerTasks = new List<Task>();
      for (int i = 0; i < NumberOfConsumers; i++)
      {
        consumerTasks.Add(Task.Run(() => Consumer(ct, progress)));
      }
      // Run our tasks.
      try
      {
        // The producer only returns on cancellation, so this await lasts until the token is
        // cancelled.
        await producerTask.ConfigureAwait(false);
        // Block until everything is done.
        await Task.WhenAll(consumerTasks).ConfigureAwait(false);
      }
      catch (OperationCanceledException)
      {
        // Expected
      }
      catch (Exception ex)
      {
        this.allLMBRsById.First().Value.Log("Exception in DeviceVerificationProcess.", LogType.Error, ex);
      }
    }

    private async Task Producer(CancellationToken ct)
    {
      while (!ct.IsCancellationRequested)
      {
        try
        {
          // Snapshots are taken with ToList, so changes made by discovery during the pass do not
          // break the loop.
          foreach (var network in devicesByNetwork.ToList())
          {
            // Networks without a known LMBR are skipped, because there is nothing to send the
            // requests to.
            if (!this.allLMBRsById.ContainsKey(network.Key))
            {
              if(ct.IsCancellationRequested)
              {
                return;
              }

              continue;
            }
            foreach (var device in network.Value.ToList())
            {
              if (ct.IsCancellationRequested)
              {
                return;
              }
              // This means we don't know the part type for the device
              // Or don't have the signal strength
              if ((device.part_type == null || !SignalStrengthValid(device.signal_strength)))
              {
                // Before we add this device to the queue deviceQueue, we need to make sure it isn't already queued for processing in some manner.
                // We use the inProgress hash to keep track of those devices that are either queued and/or processing the response.  As soon as a worker
                // completes the load for this device, it will get removed from the inProgress hash.

                lock (inProgress)
                {
                  if (inProgress.Contains(device))
                  {
                    continue;
                  }
                  inProgress.Add(device);
                }
                // TryAdd waits up to a second each try, and it keeps trying until there is room or
                // the token is cancelled. Cancellation can also throw out of TryAdd, and the outer
                // catch logs that.
                while (!deviceQueue.TryAdd(new Tuple<string, WebApiDevice>(network.Key, device), 1000, ct))
                {
                  if (ct.IsCancellationRequested)
                  {
                    return;
                  }

                  await Task.Delay(10).ConfigureAwait(false);
                }
                await Task.Delay(10).ConfigureAwait(false);
              }
            }
          }
        }
        catch (Exception ex)
        {
          Logger.Log(LogType.Error, "Exception in DeviceVerificationProcess.Producer", ex);
        }
      }
      // CompleteAdding is reached only when the loop sees cancellation between passes.
      deviceQueue.CompleteAdding();
    }

    /// <summary>
    /// This method processes the queues and sends out requests for the devices.
    /// </summary>
    private async Task Consumer(CancellationToken ct, IProgress<EventArgs> progress)
    {
      while (!ct.IsCancellationRequested)
      {
        try
        {
          await WorkLoop(ct, progress).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
          // Expected.
        }
        catch (Exception ex)
        {
          this.allLMBRsById.First().Value.Log("Exception in DeviceVerificationProcess.", LogType.Error, ex);
        }
      }
    }

    private async Task WorkLoop(CancellationToken ct, IProgress<EventArgs> progress)
    {
      WebApiDevice prioritizedDevice;
      // Devices in the priority queue are served before the shared queue. They never go into
      // inProgress, so the producer may also queue them.
      while (readPriority.TryDequeue(out prioritizedDevice))
      {
        // Figure out which LMBR we are connected to for this information.
        var networkWithPriorityDevice = devicesByNetwork.First(x => x.Value.Contains(prioritizedDevice));
        await ReadDeviceInformation(prioritizedDevice, networkWithPriorityDevice.Key, ct, progress).ConfigureAwait(false);
        var p = (DeviceTypeEnum)default(DeviceTypeEnum).FromDescription(prioritizedDevice.part_type);
        
        if (ct.IsCancellationRequested)
        {
          return; // Exit Task
        }
        await Task.Delay(1000, ct).ConfigureAwait(false);
      }

      Tuple<string, WebApiDevice> deviceTuple;
      if (deviceQueue.TryTake(out deviceTuple, 1000, ct))
      {
        // Work on deviceTuple.
        await ReadDeviceInformation(deviceTuple.Item2, deviceTuple.Item1, ct, progress).ConfigureAwait(false);
        var p = (DeviceTypeEnum)default(DeviceTypeEnum).FromDescription(deviceTuple.Item2.part_type);

        lock (inProgress)
        {
          // The device is released even if it is still unknown or weak, so the producer can queue
          // it again on a later pass.
          inProgress.Remove(deviceTuple.Item2);
        }
      }
      if (ct.IsCancellationRequested)
      {
        return; // Exit task
      }
      await Task.Delay(1000, ct).ConfigureAwait(false);
    }

    private async Task ReadDeviceInformation(WebApiDevice device, string networkKey, CancellationToken ct, IProgress<EventArgs> progress)
    {
      // Part Type as unknown is an indication that we have never seen the swinfo.
      if (device.part_type == null || device.part_type == "Unknown")
      {
        // Reading software info.
        if (ct.IsCancellationRequested)
        {
          return;
        }
        progress.Report(new MessageEventArgs($"Attempting to read device [{device.DisplayID}] information..."));
        try
        {
          LMBResponse<WebApiSWInfo> info = await allLMBRsById[networkKey].GetSWInfo(device.id, ct).ConfigureAwait(false);
          device.part_type = info.data.Name;
          device.sw_version = info.data.Version;
          device.sw_build = info.data.CompileTime;
          device.hw_version = info.data.HW;
          if (ct.IsCancellationRequested)
          {
            return;
          }
          progress.Report(new MessageEventArgs($"Received {device.part_type} [{device.DisplayID}] {{firmware = \"{device.sw_version}\"}}."));
        }
        catch (Exception)
        {
          if (ct.IsCancellationRequested)
          {
            return;
          }
          progress.Report(new MessageEventArgs($"Failed to read device [{device.DisplayID}] sw_info."));
          // If the software information could not be read, the signal read is skipped, and the
          // device is tried again on a later pass.
          return;
        }
      }


      if (!SignalStrengthValid(device.signal_strength))
      {
        if (ct.IsCancellationRequested)
        {
          return;
        }
        // Reading connection strength
        progress.Report(new MessageEventArgs($"Reading {device.part_type} [{device.DisplayID}] signal strength..."));
        try
        {
          var connectionStrengthResponse = await allLMBRsById[networkKey].GetConnectionStrength(device.id, ct).ConfigureAwait(false);

          var strength = connectionStrengthResponse.data?.GetEntryByName("RSSI");
          // A missing RSSI entry is stored as -120, the marker for "try again".
          device.signal_strength = strength == null ? -120 : (int)StringParsingExtensions.TryParseExponentialNotation(strength.Value);

          // It turns out that the real indication of the signal strength reading both timing out and failing to match a profile is in the response code.
          // Edge case: invalid and invalid.
          if ((connectionStrengthResponse.errors.Any()) || (device.signal_strength != null && (device.signal_strength > 0 || device.signal_strength <= -120)))
          {
            device.signal_strength = -120;
            if (ct.IsCancellationRequested)
            {
              return;
            }
            progress.Report(new MessageEventArgs($"Failed to read signal strength from device [{device.DisplayID}]."));
            return;
          }
          progress.Report(new WirelessDeviceVerifyEventArgs(device));
          if (ct.IsCancellationRequested)
          {
            return;
          }
          progress.Report(new MessageEventArgs($"Received device [{device.DisplayID}] signal strength of {device.signal_strength} dB."));
        }
        catch (Exception)
        {
          if (ct.IsCancellationRequested)
          {
            return;
          }
          progress.Report(new MessageEventArgs($"Failed to read signal strength from device [{device.DisplayID}]."));
        }
      }

    }

    private bool SignalStrengthValid(int? signalStrength)
    {
      if (signalStrength == null) return false;
      // -120 is the stored marker for a failed read, so the value is treated as invalid to make
      // the producer queue the device again.
      if (signalStrength == -120) return false; // Indicates it timed out last time, we want to try again.
      return true;
    }
  }
}
