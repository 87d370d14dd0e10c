/*
 * Adapts IRB messages to a BACnet connection: each outgoing IrbMessage is wrapped as an ASN.1
 * application octet string and sent with the IrbConnect service. Single replies and streams of
 * replies both come back as byte arrays, drop their first two bytes and are parsed into
 * IrbMessage. Reply streams are reported through Progress callbacks and filtered by a match
 * predicate. Most calls then close the IRB session; the bootload variants leave it open. Timeouts
 * and cancellations are caught rather than thrown, so callers get false, IrbMessage.NullMessage or
 * whatever replies were gathered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.IO.BACnet.Serialize;
using System.Threading;
using System.IO.BACnet;
using GARRIVAN.Irb;

namespace GARRIVAN.Bacnet;


public class BACnetIrbConnection : IIrbConnection
{
    private readonly IBacnetConnection connection;

    /// <summary>
    /// Milliseconds; the default for Send, SendRequest and the CloseIrb call in
    /// SendRequestMultiple.
    /// </summary>
    private const int DEFAULT_TIMEOUT = 15000;
    /// <summary>
    /// Milliseconds; used by the SendBootloadRequest overloads, which also map a timeout of -1 to
    /// this value.
    /// </summary>
    private const int DEFAULT_BOOTLOAD_TIMEOUT = 5000;

    /// <summary>
    /// Milliseconds of pause after Send and after a bootload batch before the caller can send
    /// again.
    /// </summary>
    readonly int INTERMESSAGE_DELAY = 50;

    public BACnetIrbConnection(IBacnetConnection connection)
    {
        this.connection = connection;
    }
    public async Task<bool> Send(IrbMessage msgToSend, bool closeIrb = true)
    {
        try
        {
            // No message or condition is passed, so no reply is parsed here; success only means
            // the call finished without a timeout or cancellation.
            await connection.SendUPT(ServiceNumber.IrbConnect, ConvertToByteArray(msgToSend), default, false, null, null, DEFAULT_TIMEOUT);
            if (closeIrb)
            {
                await connection.CloseIrb(default, DEFAULT_TIMEOUT);
            }
            await Task.Delay(INTERMESSAGE_DELAY);
            return true;
        }
        catch (TimeoutException)
        { }
        catch (OperationCanceledException)
        { }

        // Reached only when the send or close timed out or was cancelled.
        return false;
    }

    public async Task<IrbMessage> SendRequest(IrbMessage msgToSend, CancellationToken cancellationToken = default, bool closeIrb = true, int timeout = DEFAULT_TIMEOUT)
    {
        // Uses IrbMessage.SendRequestCheck as the rule that pairs the request with its reply.
        return await SendRequest(msgToSend, IrbMessage.SendRequestCheck, cancellationToken, closeIrb, timeout);
    }

    public async Task<IrbMessage> SendRequest(IrbMessage msgToSend, Func<IrbMessage, IrbMessage, bool> condition, CancellationToken cancellationToken = default, bool closeIrb = true, int timeout = DEFAULT_TIMEOUT)
    {
        try
        {
            // A timeout of -1 means the default rather than an infinite wait, so callers can pass
            // -1 to get 15000 ms.
            if (timeout == -1)
                timeout = DEFAULT_TIMEOUT;
            // Passes the request and condition so the connection can pick which reply belongs to
            // this request.
            byte[] response = await connection.SendUPT(ServiceNumber.IrbConnect, ConvertToByteArray(msgToSend), cancellationToken, true, msgToSend, condition, timeout);

            if (closeIrb)
            {
                await connection.CloseIrb(cancellationToken, timeout);
            }

            // A null response becomes the shared NullMessage instance, which SendWaitForAck
            // compares by reference.
            return response is null ? IrbMessage.NullMessage : new IrbMessage(response.Skip(2).ToList());
        }
        catch (TimeoutException)
        { }
        catch (OperationCanceledException)
        { }

        return IrbMessage.NullMessage;
    }

    public async Task<IrbMessage> ListenRequest(Func<IrbMessage, bool> condition, int timeout, CancellationToken cancellationToken = default)
    {
        List<IrbMessage> responses = new();

        try
        {
            _ = new TimeSpan(0, 0, 0, 0, timeout);

            CancellationTokenSource cancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            // The linked source ends the listen on the caller's token, on the timeout, or from the
            // callback once a match arrives.
            cancellationTokenSource.CancelAfter(timeout);

            Progress<byte[]> progressToCheck = new(x =>
            {
                IrbMessage irbMessage = new(x.Skip(2).ToList());

                if (condition(irbMessage))
                {
                    responses.Add(irbMessage);
                    cancellationTokenSource.Cancel(); //If we got our response, just stop and get out
                }
            });

            // An empty NullMessage is sent so that only incoming replies are collected; the
            // condition sees each one.
            await connection.SendMultipleUPT(ServiceNumber.IrbConnect, ConvertToByteArray(IrbMessage.NullMessage), timeout, cancellationTokenSource.Token, progressToCheck);

            await connection.CloseIrb(cancellationToken, timeout);

        }
        catch (TimeoutException) { }
        catch (OperationCanceledException) { }

        // Only the first matching reply is returned, even if more matched before the listen
        // stopped.
        return responses.Any() ? responses.FirstOrDefault() : IrbMessage.NullMessage;
    }


    public async Task<List<IrbMessage>> SendRequestMultiple(IrbMessage msgToSend, int requestMultipleTimeout,
                                    CancellationToken cancellationToken = default, IProgress<IrbMessage>? progress = null,
                                    int expectedResponseCount = -1)
    {
        List<IrbMessage> responses = new();


        try
        {
            // A separate linked source lets the callback stop the listen early without cancelling
            // the caller's token.
            CancellationTokenSource helperCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);


            Progress<byte[]> progressResponse = new(x =>
            {
                IrbMessage irbMessage = new(x.Skip(2).ToList());



                if (IrbMessage.SendRequestMultipleCheck(msgToSend, irbMessage))
                {
                    // Without a synchronization context, replies are reported on pool threads at
                    // the same time, so the list is shared between them.
                    lock (responses)
                    {
                        responses.Add(irbMessage);
                    }
                    progress?.Report(irbMessage);

                    // With the default -1 the listen runs until requestMultipleTimeout. With 3,
                    // the third accepted reply cancels the helper token.
                    if (expectedResponseCount != -1 && responses.Count() >= expectedResponseCount)
                    {
                        helperCts.Cancel();
                    }
                }

            });

            // If the early cancellation ends this call with OperationCanceledException, the catch
            // below still returns the replies collected so far.
            await connection.SendMultipleUPT(ServiceNumber.IrbConnect, ConvertToByteArray(msgToSend), requestMultipleTimeout, helperCts.Token, progressResponse);


            await connection.CloseIrb(cancellationToken, DEFAULT_TIMEOUT);

            return responses;
        }
        catch (TimeoutException)
        { }
        catch (OperationCanceledException)
        { }

        return responses;
    }

    public async Task<List<IrbMessage>> SendBootloadRequestMultiple(List<IrbMessage> messagesToSend, int requestMultipleTimeout, Func<IrbMessage, IrbMessage, bool> condition,
                                                                    CancellationToken cancellationToken = default, IProgress<IrbMessage>? progress = null)
    {
        List<IrbMessage> responses = new();

        try
        {
            List<byte[]> bufferList = new(messagesToSend.Count);
            int bufferIndex = 0;
            foreach (var message in messagesToSend)
            {
                bufferList.Add(ConvertToByteArray(message));
            }
            int stringSize = 0;
            const int MAX_STRING_SIZE = 400;
            const int MAX_MSGS = 10;
            const int WAIT_TIME_BETWEEN_REQUESTS = 500;
            bool moreToProcess = true;
            Progress<byte[]> progressResponse = new(x =>
            {
                IrbMessage irbMessage = new(x.Skip(2).ToList());

                // The condition gets null in place of the request because a frame holds several
                // requests, so it must judge the reply alone.
                if (condition(null!, irbMessage))
                {
                    responses.Add(irbMessage);
                    progress?.Report(irbMessage);
                }
            });

            // Each pass packs the next run of encoded messages into one frame and sends it. Only
            // the last frame uses the full timeout and the reply handler.
            while (moreToProcess && !cancellationToken.IsCancellationRequested)
            {
                moreToProcess = false;
                stringSize = 0;

                List<byte[]> currentFrame = new();

                // A frame takes at most 10 messages and 400 bytes. With three 150-byte messages,
                // the first two make 300 bytes. Adding the third would make 450, so bufferIndex
                // moves to 2 and another pass follows.
                for (int i = bufferIndex; i < bufferList.Count; ++i)
                {
                    if (bufferList[i].Length + stringSize <= MAX_STRING_SIZE && i - bufferIndex < MAX_MSGS)
                    {
                        stringSize += bufferList[i].Length;
                        currentFrame.Add(bufferList[i]);
                    }
                    else
                    {
                        moreToProcess = true;
                        bufferIndex = i;
                        break;
                    }
                }

                // The array is sized to exactly the bytes accepted, and the messages are copied in
                // order with no separator.
                byte[] frameToSend = new byte[stringSize];
                int[] indices = new int[currentFrame.Count];
                int indexIndex = 0, frameIndexCounter = 0;
                foreach (var messageBytes in currentFrame)
                {
                    indices[indexIndex++] = frameIndexCounter;
                    for (int i = 0; i < messageBytes.Length; ++i)
                        frameToSend[frameIndexCounter++] = messageBytes[i];
                }

                if (moreToProcess == false)
                {
                    // Replies are only collected for this final frame, which waits
                    // requestMultipleTimeout.
                    await connection.SendMultipleUPT(ServiceNumber.IrbConnect, frameToSend, requestMultipleTimeout, cancellationToken, progressResponse, condition);
                }
                else
                {
                    // Earlier frames are sent without a reply handler, and each waits 500 ms
                    // before the next frame is built.
                    await connection.SendMultipleUPT(ServiceNumber.IrbConnect, frameToSend, WAIT_TIME_BETWEEN_REQUESTS, cancellationToken);
                }
            }
            await Task.Delay(INTERMESSAGE_DELAY);
            return responses;
        }
        catch (TimeoutException)
        { }
        catch (OperationCanceledException)
        { }
        return responses;
    }

    public async Task<IrbMessage> SendBootloadRequest(IrbMessage irbMessage, CancellationToken cancellationToken = default, int timeout = DEFAULT_BOOTLOAD_TIMEOUT)
    {
        if (timeout == -1)
            timeout = DEFAULT_BOOTLOAD_TIMEOUT;

        // Bootload requests keep the IRB open (closeIrb false) and default to the shorter 5000 ms
        // timeout.
        return await SendRequest(irbMessage, IrbMessage.SendRequestCheck, cancellationToken, false, timeout);
    }

    public async Task<IrbMessage> SendBootloadRequest(IrbMessage irbMessage, Func<IrbMessage, IrbMessage, bool> condition, CancellationToken cancellationToken = default, int timeout = DEFAULT_BOOTLOAD_TIMEOUT)
    {
        if (timeout == -1)
            timeout = DEFAULT_BOOTLOAD_TIMEOUT;

        return await SendRequest(irbMessage, condition, cancellationToken, false, timeout);
    }

    public async Task<bool> SendWaitForAck(IrbMessage msgToSend, CancellationToken cancellationToken = default, int timeout = DEFAULT_TIMEOUT)
    {
        var resp = await SendRequest(msgToSend, IrbMessage.SendWaitForAckCheck, cancellationToken, true, timeout);
        // SendRequest returns the NullMessage instance on a timeout, a cancellation or no
        // response. Any other instance counts as an acknowledgement.
        return !ReferenceEquals(resp, IrbMessage.NullMessage);
    }


    /// <summary>
    /// Produces the BACnet-encoded payload that every send method passes to the connection.
    /// </summary>
    private byte[] ConvertToByteArray(IrbMessage msgToSend)
    {
        EncodeBuffer msg = new EncodeBuffer();
        byte[] msgBytes = msgToSend.ToByteArray();

        // Wraps the raw IRB bytes as an ASN.1 application-tagged octet string, so the tag and
        // length precede the message bytes.
        ASN1.encode_application_octet_string(msg, msgBytes, 0, msgBytes.Length);

        return msg.ToArray();
    }
}
