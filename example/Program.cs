// Plays both ends of one exchange: each message is built with the library, passed through
// BinaryFormatter as the server and client pass it, and printed as it arrives.
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using PLCMServer.SharedData;

// All three arguments are needed: the G-code file path, the serial number and the firmware string.
if (args.Length < 3)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- <G-code file> <serial> <firmware>");
    // A nonzero exit code marks the usage error. The successful run ends with 0.
    return 1;
}

byte[] code = File.ReadAllBytes(args[0]);
// uint.Parse throws on text that is not a number or is out of range for uint, and that ends the
// run.
uint serial = uint.Parse(args[1]);
const long sessionId = 1001;

// default(GCodeType) is 0, because the enum declares no members. The hash starts as null and is
// attached in the next step.
var request = new PLCMData(serial, DateTime.Now, code, args[2], default(GCodeType), args[0], null);
// The copy constructor swaps in the SHA-256 hash of the code bytes and leaves the other fields as
// they were, so only the hashed request is sent.
var hashed = Pass(new PLCMData(request, SHA256.HashData(code)));
Console.WriteLine($"PLCMData: serial {hashed.Serial}, request time {hashed.JobRequestTime:O}, code length {hashed.PLCMCode.Length}, " +
    $"firmware {hashed.Firmware}, G-code type {hashed.GCodeType}, full name {hashed.GcodeFullName}, hash {Convert.ToHexString(hashed.Hash)}");

var permission = Pass(new SrvPermission { Serial = serial, SessionID = sessionId, AccessPermission = true, ArchiveNeeded = true, JobCompleteNeeded = true });
Console.WriteLine($"SrvPermission: serial {permission.Serial}, session {permission.SessionID}, access {permission.AccessPermission}, " +
    $"archive needed {permission.ArchiveNeeded}, encrypted code {(permission.EncryptedCode == null ? "null" : permission.EncryptedCode.Length + " bytes")}, job complete needed {permission.JobCompleteNeeded}");

// The number of lines in the G-code file is reported as the executed-string count. The cast to
// uint takes the line count from ReadAllLines.
var completed = Pass(new JobCompleted(serial, sessionId, (uint)File.ReadAllLines(args[0]).Length, DateTime.Now, null));
Console.WriteLine($"JobCompleted: serial {completed.Serial}, session {completed.SessionID}, executed strings {completed.NumOfExctdStrings}, " +
    $"end time {completed.JobCompleteTime:O}, error message {completed.ErrorMessage ?? "null"}");

var jobConfirm = Pass(new JobConfirm { Serial = serial, SessionID = sessionId, StatusReceived = true });
Console.WriteLine($"JobConfirm: serial {jobConfirm.Serial}, session {jobConfirm.SessionID}, status received {jobConfirm.StatusReceived}");

var archive = Pass(new GcodeArchive(serial, sessionId, code));
Console.WriteLine($"GcodeArchive: serial {archive.Serial}, session {archive.SessionID}, archive length {archive.Archive.Length}");

var archiveConfirm = Pass(new ArchiveConfirm { Serial = serial, SessionID = sessionId, ArchiveReceived = true });
Console.WriteLine($"ArchiveConfirm: serial {archiveConfirm.Serial}, session {archiveConfirm.SessionID}, archive received {archiveConfirm.ArchiveReceived}");

var state = Pass(new ClientStateResponse { Serial = serial, UpdFreq = 0.5 });
Console.WriteLine($"ClientStateResponse: serial {state.Serial}, update frequency {state.UpdFreq}");
return 0;

// Serializes a message to a stream and reads it back, as it crosses from one end to the other.
static T Pass<T>(T a_message)
{
    var formatter = new BinaryFormatter();
    using var stream = new MemoryStream();
    formatter.Serialize(stream, a_message);
    // The stream must be rewound to its start, or Deserialize would begin reading at the end of
    // the data just written.
    stream.Position = 0;
    return (T)formatter.Deserialize(stream);
}
