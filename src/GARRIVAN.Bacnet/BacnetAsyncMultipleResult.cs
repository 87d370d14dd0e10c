/*
 * Tracks one outstanding request to a single device that may bring back several responses, and
 * passes a copy of each response payload to an optional progress callback. The constructor hooks
 * handlers onto the client's events, and every handler except OnUpt drops messages whose invoke id
 * differs from the one given. OnUpt filters by device address instead. Errors, aborts, rejects,
 * failed resends and a UPT reply that satisfies the condition signal the wait handle that
 * WaitForDone blocks on. Dispose must be called to detach the handlers, and after it the
 * wait-handle members can no longer be used.
 */
using GARRIVAN.Irb;
using System;
using System.IO;
using System.IO.BACnet;
using System.Linq;
using System.Threading;

namespace GARRIVAN.Bacnet
{
    public class BacnetAsyncMultipleResult : IAsyncResult, IDisposable
    {
        private BacnetIrbClient comm;
        public bool Segmented { get; private set; }

        /// <summary>
        /// Abort, reject, error, segment and complex-ack handlers ignore any message carrying
        /// another invoke id.
        /// </summary>
        private readonly byte waitInvokeId;
        private Exception error;

        private readonly byte[] transmitBuffer;
        private readonly int transmitLength;
        private readonly bool waitForTransmit;
        private readonly int transmitTimeout;

        /// <summary>
        /// Only the Error setter and a matching UPT reply in OnUpt set this handle; complex acks
        /// and segments never signal it.
        /// </summary>
        private ManualResetEventSlim waitHandle = null;
        public object AsyncState { get; set; } = default(object);
        public bool CompletedSynchronously { get; private set; } = false;
        public WaitHandle AsyncWaitHandle => waitHandle.WaitHandle;
        /// <summary>
        /// Polls with a zero timeout, so it reports whether the handle has already been set without
        /// blocking.
        /// </summary>
        public bool IsCompleted => waitHandle.Wait(0);
        public BacnetAddress Address { get; } = null;

        /// <summary>
        /// Called with a null request and the parsed reply; a true result ends the wait, and its
        /// presence also changes what WaitForDone returns on timeout.
        /// </summary>
        private Func<IrbMessage, IrbMessage, bool> condition;

        public Exception Error
        {
            get => this.error;
            // Any assignment, even null, marks the result as completed synchronously and releases
            // every waiter.
            set
            {
                error = value;
                CompletedSynchronously = true;
                waitHandle.Set();
            }
        }

        private IProgress<byte[]> progress;

        public BacnetAsyncMultipleResult(BacnetIrbClient comm, BacnetAddress adr, byte invokeId,
            byte[] transmitBuffer, int transmitLength, bool waitForTransmit, int transmitTimeout,
            Func<IrbMessage, IrbMessage, bool> condition = null, IProgress<byte[]> progress = default)
        {
            this.transmitTimeout = transmitTimeout;
            Address = adr;
            this.waitForTransmit = waitForTransmit;
            this.transmitBuffer = transmitBuffer;
            this.transmitLength = transmitLength;

            this.comm = comm;
            this.condition = condition;
            this.waitInvokeId = invokeId;
            // These subscriptions stay live until Dispose removes them, so an undisposed instance
            // keeps receiving the client's events.
            this.comm.OnComplexAck += new BacnetIrbClient.ComplexAckHandler(OnComplexAck);
            this.comm.OnError += new BacnetIrbClient.ErrorHandler(OnError);
            this.comm.OnAbort += new BacnetIrbClient.AbortHandler(OnAbort);
            this.comm.OnReject += new BacnetIrbClient.RejectHandler(OnReject);
            this.comm.OnSimpleAck += new BacnetIrbClient.SimpleAckHandler(OnSimpleAck);
            this.comm.OnSegment += new BacnetIrbClient.SegmentHandler(OnSegment);
            this.comm.OnUpt += new BacnetIrbClient.UptHandler(OnUpt);
            this.progress = progress;
            waitHandle = new ManualResetEventSlim(false);
        }

        private void OnUpt(BacnetIrbClient sender, BacnetAddress adr, ushort vendorId, ServiceNumber service, byte[] buffer)
        {
            if (!adr.Equals(Address))
                return;
            if (condition != null)
            {
                try
                {
                    // The first two bytes of the UPT buffer are skipped before parsing, but the
                    // full buffer is what gets reported.
                    IrbMessage response = new IrbMessage(buffer.Skip(2).ToList());
                    if (condition(null, response))
                    {
                        byte[] tmpBuffer = new byte[buffer.Length];
                        if (buffer.Length > 0)
                            Array.Copy(buffer, 0, tmpBuffer, 0, buffer.Length);
                        progress?.Report(tmpBuffer);
                        Segmented = false;
                        waitHandle.Set();
                    }
                    // With a condition set, a reply that parses but does not match is neither
                    // reported nor signals; only a parse or condition exception falls through to
                    // the report below.
                    return;
                }
                catch (Exception)
                {
                }
            }
            // Reached without a condition, or after an exception: the reply is reported but the
            // wait handle stays unset.
            byte[] tmpBuffer2 = new byte[buffer.Length];
            if (buffer.Length > 0)
                Array.Copy(buffer, 0, tmpBuffer2, 0, buffer.Length);
            progress?.Report(tmpBuffer2);
            Segmented = false;
        }
        public void Resend()
        {
            try
            {
                // The stored buffer is resent starting after the transport header; a negative
                // length is treated as a write timeout and completes the wait with an error.
                int len = comm.Transport.Send(transmitBuffer, comm.Transport.HeaderLength, transmitLength, Address, waitForTransmit, transmitTimeout);
                if (len < 0)
                {
                    Error = new IOException("Write Timeout");
                }
            }
            catch (Exception ex)
            {
                Error = new Exception("Write Exception: " + ex.Message);
            }
        }

        private void OnSegment(BacnetIrbClient sender, BacnetAddress adr, BacnetPduTypes type, BacnetConfirmedServices service, byte invokeId, BacnetMaxSegments maxSegments, BacnetMaxAdpu maxAdpu, byte sequenceNumber, byte[] buffer, int offset, int length)
        {
            if (invokeId != waitInvokeId)
                return;

            // Marks that a segmented reply is in progress; a complex ack or UPT reply clears it
            // again.
            Segmented = true;
        }

        private void OnSimpleAck(BacnetIrbClient sender, BacnetAddress adr, BacnetPduTypes type, BacnetConfirmedServices service, byte invokeId, byte[] data, int dataOffset, int dataLength)
        {
        }

        private void OnAbort(BacnetIrbClient sender, BacnetAddress adr, BacnetPduTypes type, byte invokeId, BacnetAbortReason reason, byte[] buffer, int offset, int length)
        {
            if (invokeId != waitInvokeId)
                return;

            Error = new Exception($"Abort from device, reason: {reason}");
        }

        private void OnReject(BacnetIrbClient sender, BacnetAddress adr, BacnetPduTypes type, byte invokeId, BacnetRejectReason reason, byte[] buffer, int offset, int length)
        {
            if (invokeId != waitInvokeId)
                return;

            Error = new Exception($"Reject from device, reason: {reason}");
        }

        private void OnError(BacnetIrbClient sender, BacnetAddress adr, BacnetPduTypes type, BacnetConfirmedServices service, byte invokeId, BacnetErrorClasses errorClass, BacnetErrorCodes errorCode, byte[] buffer, int offset, int length)
        {
            if (invokeId != waitInvokeId)
                return;

            Error = new Exception($"Error from device: {errorClass} - {errorCode}");
        }

        private void OnComplexAck(BacnetIrbClient sender, BacnetAddress adr, BacnetPduTypes type, BacnetConfirmedServices service, byte invokeId, byte[] buffer, int offset, int length)
        {
            if (invokeId != waitInvokeId)
                return;

            Segmented = false;
            // Only the payload slice is copied, e.g. offset 4 and length 10 give a new 10-byte
            // array holding buffer[4..13].
            byte[] tmpBuffer = new byte[length];
            if (length > 0)
                Array.Copy(buffer, offset, tmpBuffer, 0, length);
            progress?.Report(tmpBuffer);
        }

        /// <summary>
        /// Returns true when signalled or cancelled, and also on timeout if no condition was given;
        /// it returns false only when a condition was given and the timeout passed without a match.
        /// </summary>
        public bool WaitForDone(int timeout, CancellationToken cancellationToken)
        {
            try
            {
                bool ret = waitHandle.Wait(timeout, cancellationToken);
                if (ret == false)
                {
                    if (condition != null) 
                        return false;
                    return true;
                }
            }
            catch (OperationCanceledException) { }
            return true;
        }

        public void Dispose()
        {
            if (comm != null)
            {
                // Removing fresh delegate instances works because delegate equality compares
                // target and method; nulling comm makes a second Dispose skip this block.
                this.comm.OnComplexAck -= new BacnetIrbClient.ComplexAckHandler(OnComplexAck);
                this.comm.OnError -= new BacnetIrbClient.ErrorHandler(OnError);
                this.comm.OnAbort -= new BacnetIrbClient.AbortHandler(OnAbort);
                this.comm.OnReject -= new BacnetIrbClient.RejectHandler(OnReject);
                this.comm.OnSimpleAck -= new BacnetIrbClient.SimpleAckHandler(OnSimpleAck);
                this.comm.OnSegment -= new BacnetIrbClient.SegmentHandler(OnSegment);
                this.comm.OnUpt -= new BacnetIrbClient.UptHandler(OnUpt);
                this.comm = null;
            }
            
            if (this.waitHandle != null) 
            { 
                this.waitHandle.Dispose(); this.waitHandle = null; 
            }
        }
    }
}
