using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using MacroAgent;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MacroAgent.Tests
{
    /// <summary>
    /// Drives the agent's classes as MainWindow does, against the MacroControl.dll stand-in, and
    /// reads what reached the stand-in through its test API.
    /// </summary>
    internal static class Agent
    {
        [DllImport("libMacroControl.so")] private static extern void mc_reset();
        [DllImport("libMacroControl.so")] private static extern int mc_written_count();
        [DllImport("libMacroControl.so")] private static extern int mc_written(int index, byte[] report);
        [DllImport("libMacroControl.so")] private static extern int mc_input(int pid, byte[] report, int length);
        [DllImport("libMacroControl.so")] private static extern int mc_key_count();
        [DllImport("libMacroControl.so")] private static extern int mc_key(int index, out int isMouse, out int code, out int flags);
        [DllImport("libMacroControl.so")] private static extern IntPtr GetHidHandle(int vid, int pid, int usage, int usagePage);
        [DllImport("libMacroControl.so")] private static extern bool InterruptTransfer_Write(IntPtr hid, byte[] report, int length);
        [DllImport("libMacroControl.so")] private static extern void CloseHidHandle(IntPtr hid);

        static Agent()
        {
            Define.MACRO_DIR = Path.Combine(Define.EXE_DIR, "Macro");
            Directory.CreateDirectory(Define.MACRO_DIR);
        }

        public static string Folder(int pid)
        {
            string name = pid == Define.GladiusII.PID ? "GladiusII" : pid == Define.GladiusII_Origin.PID ? "GladiusII_Origin" : pid == Define.Pugio.PID ? "Pugio" : "StrixImpact";
            return Path.Combine(Define.EXE_DIR, "Config_" + name);
        }

        /// <summary>Writes a profile file: "Button N" -> macro name, for N = 1, 2, ...</summary>
        public static void Profile(int pid, string file, params string[] macroNames)
        {
            string text = "";
            for (int i = 0; i < macroNames.Length; i++)
            {
                text += "[Button " + (i + 1) + "]\r\nMacro Name=" + macroNames[i] + "\r\nMacro Index=" + i + "\r\n";
            }
            File.WriteAllText(Path.Combine(Folder(pid), file), text);
        }

        public static void Macro(string name, params string[] lines)
        {
            File.WriteAllText(Path.Combine(Define.MACRO_DIR, name + ".GMAC"), string.Join("\r\n", lines));
        }

        /// <summary>The start sequence MainWindow runs for a model that is present.</summary>
        public static DeviceInfo.DeviceState Initialise(int pid)
        {
            mc_reset();
            DeviceInfo.DeviceState state = null;
            switch (pid)
            {
                case Define.GladiusII.PID:
                    Assert.True(KeyEvent_GladiusII.GetInstance().SetCommunication());
                    KeyEvent_GladiusII.GetInstance().UpdateSymbolicLink();
                    Assert.True(KeyEvent_GladiusII.GetInstance().SetKeyState());
                    state = KeyEvent_GladiusII.GetInstance().GetDeviceInfo();
                    KeyEvent_GladiusII.GetInstance().LoadMacroConfig(state.iCurrentProfileIndex + 1);
                    break;
                case Define.GladiusII_Origin.PID:
                    Assert.True(KeyEvent_GladiusII_Origin.GetInstance().SetCommunication());
                    KeyEvent_GladiusII_Origin.GetInstance().UpdateSymbolicLink();
                    Assert.True(KeyEvent_GladiusII_Origin.GetInstance().SetKeyState());
                    state = KeyEvent_GladiusII_Origin.GetInstance().GetDeviceInfo();
                    KeyEvent_GladiusII_Origin.GetInstance().LoadMacroConfig(state.iCurrentProfileIndex + 1);
                    break;
                case Define.Pugio.PID:
                    Assert.True(KeyEvent_Pugio.GetInstance().SetCommunication());
                    KeyEvent_Pugio.GetInstance().UpdateSymbolicLink();
                    Assert.True(KeyEvent_Pugio.GetInstance().SetKeyState());
                    state = KeyEvent_Pugio.GetInstance().GetDeviceInfo();
                    KeyEvent_Pugio.GetInstance().LoadMacroConfig(state.iCurrentProfileIndex + 1);
                    break;
                case Define.StrixImpact.PID:
                    Assert.True(KeyEvent_StrixImpact.GetInstance().SetCommunication());
                    KeyEvent_StrixImpact.GetInstance().UpdateSymbolicLink();
                    Assert.True(KeyEvent_StrixImpact.GetInstance().SetKeyState());
                    KeyEvent_StrixImpact.GetInstance().LoadMacroConfig();
                    break;
            }
            return state;
        }

        /// <summary>A device program switches the mouse to profile index (0-based) with 50 02 index.</summary>
        public static void ChangeProfile(int pid, int index)
        {
            IntPtr hid = GetHidHandle(0x0B05, pid, 1, 0xFF01);
            byte[] report = new byte[64];
            report[0] = 0x50;
            report[1] = 0x02;
            report[2] = (byte)index;
            Assert.True(InterruptTransfer_Write(hid, report, report.Length));
            CloseHidHandle(hid);
        }

        /// <summary>Reports written to the mouse so far, as "pid: hex of the first bytes".</summary>
        public static List<string> Written(int bytes)
        {
            List<string> reports = new List<string>();
            for (int i = 0; i < mc_written_count(); i++)
            {
                byte[] report = new byte[64];
                int pid = mc_written(i, report);
                reports.Add(pid.ToString("X4") + ": " + BitConverter.ToString(report, 0, bytes));
            }
            return reports;
        }

        /// <summary>The mouse sends a key report (12 01) with the given byte = value pairs.</summary>
        public static void Press(int pid, params int[] byteAndValue)
        {
            byte[] report = new byte[64];
            report[0] = 0x12;
            report[1] = 0x01;
            for (int i = 0; i < byteAndValue.Length; i += 2)
            {
                report[byteAndValue[i]] = (byte)byteAndValue[i + 1];
            }
            Assert.Equal(1, mc_input(pid, report, report.Length));
        }

        public static void ClearKeys()
        {
            mc_reset();
        }

        /// <summary>Filter events so far: "K 1E 0" (keyboard make code, flags), "M 0 1" (mouse data, flags).</summary>
        public static List<string> Keys()
        {
            List<string> keys = new List<string>();
            for (int i = 0; i < mc_key_count(); i++)
            {
                int isMouse, code, flags;
                mc_key(i, out isMouse, out code, out flags);
                keys.Add((isMouse == 1 ? "M " : "K ") + code.ToString("X") + " " + flags.ToString("X"));
            }
            return keys;
        }

        /// <summary>Waits until the macro thread has sent at least count events and then stopped.</summary>
        public static List<string> WaitKeys(int count)
        {
            DateTime until = DateTime.Now.AddSeconds(5);
            while (mc_key_count() < count && DateTime.Now < until)
            {
                Thread.Sleep(10);
            }
            Thread.Sleep(100);
            return Keys();
        }

        /// <summary>
        /// Makes the given culture's layout the active input language. Mono knows a single input
        /// language and sets no other, so its current one is replaced directly.
        /// </summary>
        public static void Layout(string culture)
        {
            ConstructorInfo create = typeof(InputLanguage).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null,
                new Type[] { typeof(IntPtr), typeof(CultureInfo), typeof(string) }, null);
            FieldInfo current = typeof(InputLanguage).GetField("current_input", BindingFlags.Static | BindingFlags.NonPublic);
            Assert.True(create != null && current != null, "Mono's InputLanguage has no (handle, culture, name) constructor or current_input field");
            current.SetValue(null, create.Invoke(new object[] { IntPtr.Zero, new CultureInfo(culture), culture }));
            Assert.Equal(new CultureInfo(culture).KeyboardLayoutId, InputLanguage.CurrentInputLanguage.Culture.KeyboardLayoutId);
        }
    }
}
