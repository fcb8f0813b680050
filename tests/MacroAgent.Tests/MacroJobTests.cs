using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;

namespace MacroAgent.Tests
{
    public class MacroJobTests
    {
        // Digit keys: slot s plays "Press/Release" of key s+1 ('0' for slot 9), make code 2 + s.
        private static void AssignDigitMacros(int pid, int buttons)
        {
            string[] names = new string[buttons];
            for (int slot = 0; slot < buttons; slot++)
            {
                names[slot] = "Digit" + slot;
                int vk = slot < 9 ? 0x31 + slot : 0x30;
                Agent.Macro(names[slot], "Press," + vk, "Release," + vk, "1");
            }
            Agent.Profile(pid, pid == Define.StrixImpact.PID ? "config.ini" : "config1.ini", names);
        }

        [Fact]
        public void Query_FindsAPluggedModelPastOtherDevices()
        {
            // MainWindow initialises only the models Query finds. Two HID devices: another vendor's
            // mouse, then a Pugio.
            string root = Path.Combine(Path.GetTempPath(), "hidraw-" + Guid.NewGuid().ToString("N"));
            string[] ids = { "0003:0000046D:0000C077", "0003:00000B05:" + Define.Pugio.PID.ToString("X8") };
            for (int i = 0; i < ids.Length; i++)
            {
                Directory.CreateDirectory(Path.Combine(root, "hidraw" + i, "device"));
                File.WriteAllText(Path.Combine(root, "hidraw" + i, "device", "uevent"), "HID_ID=" + ids[i] + "\n");
            }
            Environment.SetEnvironmentVariable("HIDRAW_CLASS", root);
            try
            {
                Assert.True(DeviceInfo.GetInstance().Query(0x0B05, Define.Pugio.PID));
                Assert.False(DeviceInfo.GetInstance().Query(0x0B05, Define.StrixImpact.PID));
            }
            finally
            {
                Environment.SetEnvironmentVariable("HIDRAW_CLASS", null);
                Directory.Delete(root, true);
            }
        }

        [Theory]
        [InlineData(Define.GladiusII.PID)]
        [InlineData(Define.GladiusII_Origin.PID)]
        [InlineData(Define.Pugio.PID)]
        [InlineData(Define.StrixImpact.PID)]
        public void Initialise_EnablesKeyReportsStoresFilterPathsAndLoadsTheCurrentProfile(int pid)
        {
            // The mouse is on its second profile (StrixImpact has one profile file).
            Agent.Macro("Current", "Press,65", "Release,65", "1");
            Agent.Profile(pid, pid == Define.StrixImpact.PID ? "config.ini" : "config2.ini", "Current");
            Agent.ChangeProfile(pid, 1);
            try
            {
                DeviceInfo.DeviceState state = Agent.Initialise(pid);

                string config = File.ReadAllText(Path.Combine(Agent.Folder(pid), "config.ini"));
                string device = "HID#VID_0B05&PID_" + pid.ToString("X4");
                Assert.Contains(@"Keyboard=\\.\" + device + "&KEYBOARD_", config);
                Assert.Contains(@"Mouse=\\.\" + device + "&MOUSE_", config);
                if (pid == Define.StrixImpact.PID)
                {
                    Assert.Equal(new[] { pid.ToString("X4") + ": 51-36-00-00-01" }, Agent.Written(5));
                }
                else
                {
                    Assert.Equal(new[] { pid.ToString("X4") + ": 51-36-00-00-01", pid.ToString("X4") + ": 12-00-00-00-00" }, Agent.Written(5));
                    Assert.Equal(1, state.iCurrentProfileIndex);
                    Assert.Equal(3, state.nProfileSize);
                    Assert.Equal(1600, state.iCurrentDPI);
                    Assert.Equal("0100", state.strVersion);
                }

                // The current profile and the stored paths are used: button 1 plays its macro.
                Agent.Press(pid, 4, 1);
                Assert.Equal(new[] { "K 1E 0", "K 1E 1" }, Agent.WaitKeys(2));
            }
            finally
            {
                Agent.ChangeProfile(pid, 0);
            }
        }

        [Theory]
        [InlineData(Define.GladiusII.PID, 9, "4=1:0 5=1:1 6=1:2 7=1:6 8=1:7 9=1:5 10=1:8 11=1:3 11=2:4")]
        [InlineData(Define.GladiusII_Origin.PID, 8, "4=1:0 5=1:1 6=1:2 7=1:6 8=1:7 9=1:5 11=1:3 11=2:4")]
        [InlineData(Define.Pugio.PID, 12, "4=1:0 5=1:1 6=1:2 7=1:6 8=1:7 9=1:5 11=1:3 11=2:4 12=1:8 13=1:9")]
        [InlineData(Define.StrixImpact.PID, 10, "4=1:0 5=1:1 6=1:2 9=1:5 11=1:3 11=2:4")]
        public void ButtonPress_PlaysTheMacroOfTheButtonsSlot(int pid, int buttons, string map)
        {
            AssignDigitMacros(pid, buttons);
            Agent.Initialise(pid);
            foreach (string entry in map.Split(' '))
            {
                string[] parts = entry.Split('=', ':');
                int slot = int.Parse(parts[2]);
                Agent.ClearKeys();
                Agent.Press(pid, int.Parse(parts[0]), int.Parse(parts[1]));
                string code = (2 + slot).ToString("X");
                Assert.Equal(new[] { "K " + code + " 0", "K " + code + " 1" }, Agent.WaitKeys(2));
            }
        }

        [Fact]
        public void ButtonPress_PlaysTheMacroLinesInOrder()
        {
            // Left Ctrl + A with a delay, a left click, Insert (extended).
            Agent.Macro("Lines", "Press,162", "Press,65", "Delay,20", "Release,65", "Release,162", "Press,301", "Release,301", "Press,45", "Release,45", "1");
            Agent.Profile(Define.GladiusII.PID, "config1.ini", "Lines");
            Agent.Initialise(Define.GladiusII.PID);
            Agent.Press(Define.GladiusII.PID, 4, 1);
            Assert.Equal(new[] { "K 1D 0", "K 1E 0", "K 1E 1", "K 1D 1", "M 0 1", "M 0 2", "K 52 2", "K 52 3" }, Agent.WaitKeys(8));
        }

        [Fact]
        public void ButtonPress_PlaysTheMacroAsOftenAsItsLastLineSays()
        {
            Agent.Macro("Thrice", "Press,65", "Release,65", "3");
            Agent.Profile(Define.Pugio.PID, "config1.ini", "Thrice");
            Agent.Initialise(Define.Pugio.PID);
            Agent.Press(Define.Pugio.PID, 4, 1);
            Assert.Equal(6, Agent.WaitKeys(6).Count);
        }

        [Fact]
        public void ButtonPress_LoopsARepeatZeroMacroUntilTheButtonIsPressedAgain()
        {
            Agent.Macro("Loop", "Press,65", "Delay,5", "Release,65", "0");
            Agent.Profile(Define.GladiusII_Origin.PID, "config1.ini", "Loop");
            Agent.Initialise(Define.GladiusII_Origin.PID);
            Agent.Press(Define.GladiusII_Origin.PID, 4, 1);
            Assert.True(Agent.WaitKeys(10).Count >= 10);

            Agent.Press(Define.GladiusII_Origin.PID, 4, 1);
            int stopped = Agent.WaitKeys(0).Count;
            Assert.Equal(stopped, Agent.WaitKeys(0).Count);
        }

        [Fact]
        public void ButtonPress_PlaysNothingWithoutAMacroNameOrWithoutTheMacroFile()
        {
            Agent.Macro("Present", "Press,65", "Release,65", "1");
            File.Delete(Path.Combine(Define.MACRO_DIR, "Missing.GMAC"));
            Agent.Profile(Define.GladiusII.PID, "config1.ini", "", "Missing", "Present");
            Agent.Initialise(Define.GladiusII.PID);
            Agent.Press(Define.GladiusII.PID, 4, 1);
            Agent.Press(Define.GladiusII.PID, 5, 1);
            Assert.Empty(Agent.WaitKeys(0));

            Agent.Press(Define.GladiusII.PID, 6, 1);
            Assert.Equal(2, Agent.WaitKeys(2).Count);
        }

        [DllImport("libuser32.so", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindWindowW(string className, string windowName);

        [DllImport("libuser32.so")]
        private static extern IntPtr SendMessageW(IntPtr hWnd, uint msg, IntPtr wParam, ref Receive.COPYDATASTRUCT lParam);

        [Fact]
        public void CopyDataToTheAgentsWindow_ReloadsThatDevicesMacroConfig()
        {
            Agent.Macro("Before", "Press,65", "Release,65", "1");
            Agent.Macro("After", "Press,66", "Release,66", "1");
            Agent.Profile(Define.GladiusII.PID, "config1.ini", "Before");
            Agent.Initialise(Define.GladiusII.PID);

            // MainWindow's start: the Register it creates is a local, dropped at once.
            Type register = typeof(Receive).Assembly.GetType("MacroAgent.Register");
            register.GetMethod("RegistFormMessage").Invoke(Activator.CreateInstance(register, true), null);
            GC.Collect();
            GC.WaitForPendingFinalizers();

            // A device program changes the macro of button 1 and tells the agent.
            Agent.Profile(Define.GladiusII.PID, "config1.ini", "After");
            IntPtr window = FindWindowW(Define.Message.CLASS_NAME, Define.Message.AGENT_NAME);
            Assert.NotEqual(IntPtr.Zero, window);
            Receive.COPYDATASTRUCT data = new Receive.COPYDATASTRUCT();
            data.dwData = (IntPtr)Define.Message.GLADIUS_II;
            SendMessageW(window, 0x4A, IntPtr.Zero, ref data);

            Agent.ClearKeys();
            Agent.Press(Define.GladiusII.PID, 4, 1);
            Assert.Equal(new[] { "K 30 0", "K 30 1" }, Agent.WaitKeys(2));
        }

        [Theory]
        [InlineData(Define.GladiusII.PID, "9+10=3 8+9=2 7+9=1")]
        [InlineData(Define.GladiusII_Origin.PID, "6+9=3 8+9=2 7+9=1")]
        [InlineData(Define.Pugio.PID, "6+9=3 8+9=2 7+9=1")]
        public void ButtonCombination_SwitchesProfileForTheNextPress(int pid, string combinations)
        {
            for (int profile = 1; profile <= 3; profile++)
            {
                Agent.Macro("Profile" + profile, "Press," + (0x30 + profile), "Release," + (0x30 + profile), "1");
                Agent.Profile(pid, "config" + profile + ".ini", "Profile" + profile);
            }
            Agent.Initialise(pid);
            foreach (string entry in combinations.Split(' '))
            {
                string[] parts = entry.Split('+', '=');
                Agent.Press(pid, int.Parse(parts[0]), 1, int.Parse(parts[1]), 1);
                Agent.ClearKeys();
                Agent.Press(pid, 4, 1);
                string code = (1 + int.Parse(parts[2])).ToString("X");
                Assert.Equal(new[] { "K " + code + " 0", "K " + code + " 1" }, Agent.WaitKeys(2));
            }
        }
    }
}
