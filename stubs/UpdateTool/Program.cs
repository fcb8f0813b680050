// Stand-in for the firmware update tool (a host program the repository does not hold) that
// StrixKB's Upgrade window starts with "-info -progress_log FILE -silent". It updates no device:
// it writes [FWUPDATE] PROGRESS from 0 up to 100 into FILE, relative to its working directory,
// one step at a time, while Upgrade polls that file.
using System;
using System.IO;
using System.Threading;

static class UpdateTool
{
    static int Main(string[] args)
    {
        int iLog = Array.IndexOf(args, "-progress_log");
        if (iLog < 0 || iLog + 1 >= args.Length)
        {
            Console.Error.WriteLine("usage: UpdateTool -info -progress_log FILE -silent");
            return 1;
        }
        for (int iProgress = 0; iProgress <= 100; iProgress += 10)
        {
            File.WriteAllText(args[iLog + 1], "[FWUPDATE]\r\nPROGRESS=" + iProgress + "\r\n");
            Thread.Sleep(200);
        }
        return 0;
    }
}
