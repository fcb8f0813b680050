using System.Collections.Generic;
using Xunit;

namespace MacroAgent.Tests
{
    public class KeyLookupTests
    {
        private const string KEYBOARD = @"\\.\HID#VID_0B05&PID_1845&KEYBOARD_Filter";
        private const string MOUSE = @"\\.\HID#VID_0B05&PID_1845&MOUSE_Filter";

        private static List<string> Send(params string[] lines)
        {
            Agent.ClearKeys();
            foreach (string line in lines)
            {
                DeviceControl.GetInstance().SendKey(KEYBOARD, MOUSE, line);
            }
            return Agent.Keys();
        }

        [Fact]
        public void SendKey_FindsTheCodeInTheTableOfTheActiveLayout()
        {
            // VK 'Z' (90) and VK_OEM_1 (0xBA) sit on other keys in the German layout.
            Assert.Equal(new[] { "K 2C 0", "K 27 1" }, Send("Press,90", "Release,186"));
            try
            {
                Agent.Layout("de-DE");
                Assert.Equal(new[] { "K 15 0", "K 1A 1" }, Send("Press,90", "Release,186"));
            }
            finally
            {
                Agent.Layout("en-US");
            }
        }

        [Theory]
        [InlineData("Press,44|Release,44", "K 2A 2|K 37 2|K 37 3|K 2A 3")]        // Print Screen
        [InlineData("Press,19|Release,19", "K 1D 4|K 45 0|K 1D 5|K 45 1")]        // Pause: E1 prefix
        [InlineData("Press,302|Release,302|Press,303|Release,303|Press,304|Release,304|Press,305|Release,305", "M 0 4|M 0 8|M 0 10|M 0 20|M 0 40|M 0 80|M 0 100|M 0 200")]   // right, middle, forward, back
        [InlineData("Press,307|Release,306", "M 78 400|M FF88 400")]              // wheel on press and release
        [InlineData("Press,400|Delay,50", "")]                                     // no such key; a delay sends nothing
        public void SendKey_SendsEachKindOfCodeAsTheDriverTakesIt(string lines, string events)
        {
            Assert.Equal(events == "" ? new string[0] : events.Split('|'), Send(lines.Split('|')));
        }
    }
}
