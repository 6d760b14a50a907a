/*
 * Text fields describing the machine, such as OS, bitness, RAM and processor, plus two image
 * paths.
 */
namespace DFPBridge
{
    public class SystemInformationData
    {
        public string SystemType;

        public string OsName;

        public string BitVersion;

        public string Ram;

        public string Processor;

        public string ImagePath;

        public string LandingImagePath;
    }

}
