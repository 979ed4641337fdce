/*
 * Checks that every shared message type survives a BinaryFormatter round trip unchanged. Pass
 * serializes a message into a memory stream and reads it back, and each test compares what arrived
 * with what was sent. Request builds a PLCMData with fixed field values and a chosen hash, and
 * AssertRequest compares two requests field by field. Other tests cover the copy constructor that
 * swaps the hash, default-constructed messages, null fields and whether DateTimeKind is kept.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using PLCMServer.SharedData;
using Xunit;

public class MessageTests
{
    /// <summary>
    /// Passes a message from one end to the other as they do: serialized to a stream, then read back.
    /// </summary>
    private static T Pass<T>(T a_message)
    {
        var formatter = new BinaryFormatter();
        using var stream = new MemoryStream();
        formatter.Serialize(stream, a_message);
        // Serialize leaves the position at the end of the written data, so the stream must be
        // rewound or Deserialize would find nothing to read.
        stream.Position = 0;
        return (T)formatter.Deserialize(stream);
    }

    /// <summary>
    /// Only the hash varies between calls, so two requests built with equal hashes match in every
    /// field. GCodeType 3 is not a declared member of the empty enum, so it also checks that an
    /// undeclared enum value round-trips.
    /// </summary>
    private static PLCMData Request(byte[] a_hash) =>
        new PLCMData(42u, new DateTime(2026, 12, 13, 10, 30, 0, DateTimeKind.Utc), new byte[] { 1, 2, 3 },
            "fw-1.2", (GCodeType)3, "/jobs/part.gcode", a_hash);

    private static void AssertRequest(PLCMData a_expected, PLCMData a_actual)
    {
        Assert.Equal(a_expected.Serial, a_actual.Serial);
        Assert.Equal(a_expected.JobRequestTime, a_actual.JobRequestTime);
        // xUnit compares arrays element by element, so this checks the bytes and not the
        // reference.
        Assert.Equal(a_expected.PLCMCode, a_actual.PLCMCode);
        Assert.Equal(a_expected.Firmware, a_actual.Firmware);
        Assert.Equal(a_expected.GCodeType, a_actual.GCodeType);
        Assert.Equal(a_expected.GcodeFullName, a_actual.GcodeFullName);
        Assert.Equal(a_expected.Hash, a_actual.Hash);
    }

    [Fact]
    public void RequestArrivesIntact()
    {
        var request = Request(new byte[] { 9, 8 });

        var arrived = Pass(request);

        Assert.Equal(42u, arrived.Serial);
        Assert.Equal(new DateTime(2026, 12, 13, 10, 30, 0, DateTimeKind.Utc), arrived.JobRequestTime);
        Assert.Equal(new byte[] { 1, 2, 3 }, arrived.PLCMCode);
        Assert.Equal("fw-1.2", arrived.Firmware);
        Assert.Equal((GCodeType)3, arrived.GCodeType);
        Assert.Equal("/jobs/part.gcode", arrived.GcodeFullName);
        Assert.Equal(new byte[] { 9, 8 }, arrived.Hash);
    }

    [Fact]
    public void RequestWithAttachedHashArrivesIntact()
    {
        // Starts with no hash and attaches one through the copy constructor. The expected request
        // is then built directly with the same three bytes, so any field the copy or the round
        // trip dropped or altered would fail AssertRequest.
        var request = Request(null);

        var arrived = Pass(new PLCMData(request, new byte[] { 7, 7, 7 }));

        AssertRequest(Request(new byte[] { 7, 7, 7 }), arrived);
    }

    [Fact]
    public void PermissionArrivesIntact()
    {
        var permission = new SrvPermission
        {
            Serial = 42u, SessionID = 5000000000L, AccessPermission = true, ArchiveNeeded = true,
            EncryptedCode = new byte[] { 4, 5 }, JobCompleteNeeded = true,
        };

        var arrived = Pass(permission);

        Assert.Equal(42u, arrived.Serial);
        Assert.Equal(5000000000L, arrived.SessionID);
        Assert.True(arrived.AccessPermission);
        Assert.True(arrived.ArchiveNeeded);
        Assert.Equal(new byte[] { 4, 5 }, arrived.EncryptedCode);
        Assert.True(arrived.JobCompleteNeeded);
    }

    [Fact]
    public void JobCompletedAndConfirmationArriveIntact()
    {
        var end = new DateTime(2026, 12, 13, 11, 0, 0, DateTimeKind.Utc);

        // 4294967295 is uint.MaxValue, so the largest possible count of executed strings must
        // arrive without truncation.
        var completed = Pass(new JobCompleted(42u, 7L, 4294967295u, end, "spindle stalled"));
        var confirm = Pass(new JobConfirm { Serial = 42u, SessionID = 7L, StatusReceived = true });

        Assert.Equal(42u, completed.Serial);
        Assert.Equal(7L, completed.SessionID);
        Assert.Equal(4294967295u, completed.NumOfExctdStrings);
        Assert.Equal(end, completed.JobCompleteTime);
        Assert.Equal("spindle stalled", completed.ErrorMessage);
        Assert.Equal(42u, confirm.Serial);
        Assert.Equal(7L, confirm.SessionID);
        Assert.True(confirm.StatusReceived);
    }

    [Fact]
    public void ArchiveAndConfirmationArriveIntact()
    {
        // The archive bytes are arbitrary, and they are compared in order, byte by byte.
        var archive = Pass(new GcodeArchive(42u, 7L, new byte[] { 71, 49, 10 }));
        var confirm = Pass(new ArchiveConfirm { Serial = 42u, SessionID = 7L, ArchiveReceived = true });

        Assert.Equal(42u, archive.Serial);
        Assert.Equal(7L, archive.SessionID);
        Assert.Equal(new byte[] { 71, 49, 10 }, archive.Archive);
        Assert.Equal(42u, confirm.Serial);
        Assert.Equal(7L, confirm.SessionID);
        Assert.True(confirm.ArchiveReceived);
    }

    [Fact]
    public void ClientStateArrivesIntact()
    {
        // 2.5 is exactly representable as a double, so an exact equality check is valid here.
        var arrived = Pass(new ClientStateResponse { Serial = 42u, UpdFreq = 2.5 });

        Assert.Equal(42u, arrived.Serial);
        Assert.Equal(2.5, arrived.UpdFreq);
    }

    [Fact]
    public void HashCopy_ReplacesOnlyTheHashAndSharesTheCode()
    {
        var original = Request(new byte[] { 1 });
        var hash = new byte[] { 2 };

        var copy = new PLCMData(original, hash);

        // Assert.Same checks reference identity, so the copy holds the array it was given rather
        // than a duplicate of it.
        Assert.Same(hash, copy.Hash);
        Assert.Equal(new byte[] { 1 }, original.Hash);
        // The code array is shared, not copied, so a change to its bytes through either object
        // shows in both.
        Assert.Same(original.PLCMCode, copy.PLCMCode);
    }

    [Fact]
    public void BlankMessages_ArriveDenyingAndReportingNothing()
    {
        // Messages built with no fields set must arrive with false flags, a null EncryptedCode and
        // zero IDs. A receiver therefore reads a blank message as a denial that reports nothing.
        var permission = Pass(new SrvPermission());
        var jobConfirm = Pass(new JobConfirm());
        var archiveConfirm = Pass(new ArchiveConfirm());

        Assert.False(permission.AccessPermission);
        Assert.False(permission.ArchiveNeeded);
        Assert.False(permission.JobCompleteNeeded);
        Assert.Null(permission.EncryptedCode);
        Assert.Equal(0u, permission.Serial);
        Assert.Equal(0L, permission.SessionID);
        Assert.False(jobConfirm.StatusReceived);
        Assert.Equal(0u, jobConfirm.Serial);
        Assert.Equal(0L, jobConfirm.SessionID);
        Assert.False(archiveConfirm.ArchiveReceived);
        Assert.Equal(0u, archiveConfirm.Serial);
        Assert.Equal(0L, archiveConfirm.SessionID);
    }

    [Fact]
    public void NullArchiveAndNullErrorMessage_PassThrough()
    {
        var archive = Pass(new GcodeArchive(42u, 7L, null));
        var completed = Pass(new JobCompleted(42u, 7L, 0u, DateTime.UtcNow, null));

        Assert.Null(archive.Archive);
        Assert.Null(completed.ErrorMessage);
    }

    [Fact]
    public void JobCompleted_KeepsDateTimeKind()
    {
        var local = new DateTime(2026, 12, 13, 11, 0, 0, DateTimeKind.Local);

        // A Local time is sent so the test can detect whether the round trip converts it to UTC or
        // drops the kind.
        var arrived = Pass(new JobCompleted(1u, 1L, 1u, local, null)).JobCompleteTime;

        Assert.Equal(DateTimeKind.Local, arrived.Kind);
        // Equal ticks show that the clock value itself was not shifted while the kind was kept.
        Assert.Equal(local.Ticks, arrived.Ticks);
    }
}
