/*
 * Joins one 6LoWPAN network to a primary network as its child, then remaps the project's wireless
 * devices to the identifiers the remote side reports for them. Remote work happens only when
 * isChild is true; otherwise Execute reports its start message and returns true. The child steps
 * run in a fixed order: read the child's MAC address and PAN profile, switch it to child mode,
 * register it on the primary, then resolve devices. Each remote step goes through LmbrCall with
 * the same retry settings, and the first failed step ends the process with false.
 */
using GARRIVAN.LMBRAPI;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    using GARRIVAN.Domain.Components.NetworkDeviceComponents;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    public class RejoinMultiNetwork : ICommissioningProcess
    {
        private readonly SixLoWPAN sixLoWPAN;
        /// <summary>
        /// primarySixLoWPAN and primaryConsumer are not null-checked; they are dereferenced only on
        /// the isChild path.
        /// </summary>
        private readonly SixLoWPAN primarySixLoWPAN;
        private readonly ILMBRApi consumer;
        private readonly ILMBRApi primaryConsumer;
        private readonly List<Device> wirelessDevices;
        private readonly bool isChild;

        public RejoinMultiNetwork(SixLoWPAN sixLoWPAN, SixLoWPAN primarySixLoWPAN, bool isChild, List<Device> wirelessDevices, ILMBRApi consumer, ILMBRApi primaryConsumer)
        {
            this.sixLoWPAN = sixLoWPAN ?? throw new ArgumentNullException(nameof(sixLoWPAN));
            this.primarySixLoWPAN = primarySixLoWPAN;
            this.consumer = consumer ?? throw new ArgumentNullException(nameof(consumer));
            this.primaryConsumer = primaryConsumer;
            this.wirelessDevices = wirelessDevices ?? throw new ArgumentNullException(nameof(wirelessDevices));
            this.isChild = isChild;
        }

        public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
        {
            if (token.IsCancellationRequested) return false;
            try
            {
                progress?.Report($"[{sixLoWPAN.Name}]: Rejoining multi network...");
                if (isChild)
                {
                    // A null or empty MAC string is declared a failure through
                    // WithCustomFailCondition, and the given message is the one reported for it.
                    var getMacAddressCall = new LmbrCall<string>(async () => await consumer.GetLMBRMacAddress(token).ConfigureAwait(false))
                                                        .WithRetries(20, 250)
                                                        .WithCustomFailCondition(x => string.IsNullOrEmpty(x), $"[{sixLoWPAN.Name}]: Failed to get MAC address.");
                    if (!await getMacAddressCall.Execute(progress, token)) return false;
                    var childMacAddress = getMacAddressCall.Value;

                    var getProfileCall = new LmbrCall<WebApiPan>(async () => await consumer.GetAssociatedPan(sixLoWPAN.LMBRID, sixLoWPAN.Name, token).ConfigureAwait(false))
                                                .WithRetries(20, 250);
                    if (!await getProfileCall.Execute(progress, token)) return false;
                    var profile = getProfileCall.Value;

                    // The MAC and profile are gathered first because the primary's AddChild call
                    // below takes both as arguments.
                    if (!await new LmbrCall<string>(async () => await consumer.SetToChild(primarySixLoWPAN.LMBRID, token).ConfigureAwait(false))
                                    .WithRetries(20, 250)
                                    .WithCustomFailCondition(x => string.IsNullOrEmpty(x), $"[{sixLoWPAN.Name}]: Failed to set as child of {primarySixLoWPAN.Name}.")
                                    .Execute(progress, token)) return false;

                    // Registration runs on the primary's consumer, keyed by the primary's LMBRID,
                    // and passes the child's LMBRID, MAC and profile.
                    if (!await new LmbrCall<LMBResponse<object>>(async () => await primaryConsumer.AddChild(primarySixLoWPAN.LMBRID, sixLoWPAN.LMBRID, childMacAddress, profile, token).ConfigureAwait(false))
                                    .WithRetries(20, 250)
                                    .WithCustomFailCondition(LmbrCall<object>.LmbrResponseFailCondition, $"[{primarySixLoWPAN.Name}]: Failed to set {sixLoWPAN.Name} as child.")
                                    .Execute(progress, token)) return false;

                    if (wirelessDevices.Any())
                    {
                        var devicesFromPrimary = await consumer.GetAllDevices(token).ConfigureAwait(false);
                        foreach (var device in wirelessDevices)
                        {
                            // For each device the list from consumer is fetched again until it
                            // holds an entry whose MacAddress equals the device's IPv6 address
                            // passed through ConvertIPv6ToCloudMAC; the loop ends only on such a
                            // match or an exception.
                            while (!devicesFromPrimary.Any(dd => dd.MacAddress == (device.Identity as Components.DeviceComponents.IWirelessDeviceIdentity).IPv6Address.ConvertIPv6ToCloudMAC()))
                            {
                                devicesFromPrimary = await consumer.GetAllDevices(token).ConfigureAwait(false);
                            }
                            (device.Identity as Components.DeviceComponents.IWirelessDeviceIdentity).IPv6Address = devicesFromPrimary.First(dd => dd.MacAddress == (device.Identity as Components.DeviceComponents.IWirelessDeviceIdentity).IPv6Address.ConvertIPv6ToCloudMAC()).id;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Unlike ReadScenes, exceptions here are only reported through progress and are
                // not logged.
                progress?.Report($"[{sixLoWPAN.Name}]: Error: {ex.Message}");
                return false;
            }
        }
    }
}
