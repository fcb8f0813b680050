using System.IO;

namespace SPATHALib.Properties
{
    /// <summary>
    /// The library's resources. _277 is the factory image of the device memory (Resources/277.bin,
    /// 0x600 bytes from address 0: the global block, then profile blocks 0-4 of 0x100 bytes).
    /// </summary>
    internal class Resources
    {
        private static byte[] resource_277;

        internal static byte[] _277
        {
            get
            {
                if (resource_277 == null)
                {
                    using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("SPATHALib.Properties.Resources._277"))
                    {
                        byte[] byteData = new byte[stream.Length];
                        stream.Read(byteData, 0, byteData.Length);
                        resource_277 = byteData;
                    }
                }
                return resource_277;
            }
        }
    }
}
