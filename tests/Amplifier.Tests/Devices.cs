using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

/// <summary>
/// Frames of the device protocol: 0x50 0 0 CMD LEN payload SUM XOR CR LF.
/// </summary>
public static class Frames
{
    public static byte[] Build(byte command, int length, Action<byte[]> fill = null)
    {
        byte[] frame = new byte[length + 9];
        frame[0] = 0x50;
        frame[3] = command;
        frame[4] = (byte)length;
        fill?.Invoke(frame);
        for (int i = 1; i < length + 5; i++)
        {
            frame[length + 5] += frame[i];
            frame[length + 6] ^= frame[i];
        }
        frame[length + 7] = 0x0D;
        frame[length + 8] = 0x0A;
        return frame;
    }

    /// <summary>
    /// A 73-byte status reply with temperature 1 in hundredths and PD 1's status byte.
    /// </summary>
    public static byte[] Status(int t1, byte pd1Status = 0x01)
    {
        return Build(0x44, 64, f => { f[47] = (byte)(t1 >> 8); f[48] = (byte)t1; f[41] = pd1Status; });
    }
}

/// <summary>
/// Runs a socat command that makes a pseudo-terminal at link; stops it on Dispose.
/// </summary>
public abstract class Pty : IDisposable
{
    protected readonly Process socat;
    private readonly string link;
    private readonly List<string> log = new List<string>();

    protected Pty(string link, string other)
    {
        this.link = link;
        // A link left by a socat that was killed would stand for the new one.
        File.Delete(link);
        ProcessStartInfo start = new ProcessStartInfo("socat", "pty,link=" + link + ",raw,echo=0 " + other)
        {
            UseShellExecute = false,
            RedirectStandardError = true,
            RedirectStandardInput = other == "STDIO",
            RedirectStandardOutput = other == "STDIO"
        };
        socat = Process.Start(start);
        socat.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (log) log.Add(e.Data); };
        socat.BeginErrorReadLine();
        if (!ProgramRun.WaitUntil(() => File.Exists(link), 5000)) throw new IOException("socat made no " + link);
    }

    public string Link { get { return link; } }

    /// <summary>
    /// Whether a line that socat or its program wrote on standard error holds text.
    /// </summary>
    public bool Logged(string text)
    {
        lock (log) return log.Any(line => line.Contains(text));
    }

    public virtual void Dispose()
    {
        if (!socat.HasExited)
        {
            // SIGTERM lets socat stop its program and remove its link.
            Process.Start("kill", "-TERM " + socat.Id).WaitForExit();
            socat.WaitForExit(5000);
        }
        ProgramRun.WaitUntil(() => !File.Exists(link), 5000);
    }
}

/// <summary>
/// The stand-in amplifier on a pseudo-terminal.
/// </summary>
public sealed class StandIn : Pty
{
    public StandIn(string link, string config = null)
        : base(link, "exec:\"mono " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AmplifierStandIn.exe") + (config != null ? " " + config : "") + "\"")
    {
    }
}

/// <summary>
/// A pseudo-terminal whose other end the test holds (socat's standard input and output): it answers the program's handshake
/// queries with empty replies of the right length and each status query with the next chunk
/// the test queued, so that every chunk arrives in a read of its own.
/// </summary>
public sealed class PtyDevice : Pty
{
    private readonly Queue<byte[]> chunks = new Queue<byte[]>();
    private readonly Thread responder;
    private volatile bool running = true;

    public PtyDevice(string link)
        : base(link, "STDIO")
    {
        responder = new Thread(Respond) { IsBackground = true };
        responder.Start();
    }

    public void Reply(params byte[][] next)
    {
        lock (chunks) foreach (byte[] chunk in next) chunks.Enqueue(chunk);
    }

    public bool AllSent
    {
        get { lock (chunks) return chunks.Count == 0; }
    }

    private void Respond()
    {
        byte[] request = new byte[9];
        Stream input = socat.StandardOutput.BaseStream;
        Stream output = socat.StandardInput.BaseStream;
        try
        {
            while (running)
            {
                int read = 0;
                while (read < 9)
                {
                    int got = input.Read(request, read, 9 - read);
                    if (got == 0) return;
                    read += got;
                }
                byte[] reply = null;
                switch (request[3])
                {
                    case 0x00: reply = Frames.Build(0x40, 37, f => { for (int i = 5; i < 20; i++) f[i] = (byte)'0'; }); break;
                    case 0x01: reply = Frames.Build(0x41, 46); break;
                    case 0x02: reply = Frames.Build(0x42, 84); break;
                    case 0x03: reply = Frames.Build(0x43, 53); break;
                    case 0x04: lock (chunks) if (chunks.Count > 0) reply = chunks.Dequeue(); break;
                }
                if (reply != null)
                {
                    output.Write(reply, 0, reply.Length);
                    output.Flush();
                }
            }
        }
        catch (IOException)
        {
        }
    }

    public override void Dispose()
    {
        running = false;
        base.Dispose();
    }
}
